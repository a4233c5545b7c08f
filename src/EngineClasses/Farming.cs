/*
 * Farm food resource whose capacity and handling time are derived from the habitat's MaxBarley
 * rather than taken from its MaxFarm. Its NAR is fixed at construction, and grow refills it to
 * full capacity.
 */
using System;
namespace CapstoneProject.EngineClasses
{
    class Farming : FoodResource
    {
        private float staticNAR;
        private float farmTime;
        public Farming(Habitat habitat)
            : base(3390, 120, habitat.MaxFarm, 0, 0)
        {
            maxValue = habitat.MaxBarley / 300 / 600 * 100 * 4500;
            farmTime = 1 / (2 * (habitat.MaxBarley / 300 + maxValue)) * 365 + 120;

            staticNAR = energy / farmTime - 12;
        }
        /// <summary>
        /// These members use new, so they hide the FoodResource versions and are chosen only when
        /// the call is made through a Farming-typed reference.
        /// </summary>
        public new void calculateNAR()
        {
            NAR = staticNAR;
        }
        public new void grow()
        {
            currentValue = maxValue;
        }
        public new float[] calculateEnergy(float energyNeeded, float timeAvail)
        {
            float[] values = new float[2];
            // Capacity use is capped by stock and by the time available. Example: farmTime 200,
            // timeAvail 1000 and currentValue 10 give min(10, 5) = 5.
            float currTimeNeeded = Math.Min(currentValue, timeAvail / farmTime);
            float actualTimeToMeetNeed = energyNeeded / NAR / handleTime;
            float actualTimeUsed = Math.Min(currTimeNeeded, actualTimeToMeetNeed);

            values[0] = NAR * farmTime * actualTimeUsed; //Energy
            values[1] = farmTime * actualTimeUsed; //time
            currentValue = Math.Max(0, currentValue - actualTimeUsed);
            return values;
        }

    }
}
