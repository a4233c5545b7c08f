/*
 * Models one harvestable food stock in a cell, with its own growth and foraging yield. grow
 * applies a bounded growth step capped at maxValue. calculateNAR first refreshes searchTime from
 * the current stock, then derives NAR from energy, the two times and the two costs.
 * calculateEnergy relies on the searchTime and NAR left by the last calculateNAR call, so that
 * call must come first, and it removes the units it takes from the stock. repopulate resets an
 * emptied stock to just below its viable value.
 */
using System;

namespace CapstoneProject.EngineClasses
{
    //resource that a band can harvest from
    abstract class FoodResource
    {
        protected float searchTime;//tf
        protected float handleTime;//th
        protected float searchCost = 4;
        protected float handleCost = 6;
        protected float energy;
        protected float maxValue;
        protected float growthRate;
        protected float viableValue;
        public float ViableValue { get { return viableValue; } }

        //currently, per cell we calculate NAR
        protected float NAR;
        public float ResourceNAR { get { return NAR; } }

        protected float currentValue;
        public float CurrentValue { get { return currentValue; } }

        public FoodResource(float energy, float handleTime, float maxValue, float growthRate, float viableValue)
        {
            this.energy = energy;
            this.handleTime = handleTime;
            this.maxValue = maxValue;
            // The rate is stored as e raised to it, so a rate of 1 becomes about 2.718 and is used
            // as the growth factor in grow.
            this.growthRate = (float)Math.Pow(Math.E, growthRate);
            this.viableValue = viableValue;
            currentValue = maxValue;
        }

        //for timestep, grow
        public void grow()
        {
            // With maxValue 1000, currentValue 500 and growthRate e, x = 500*2718/(1000+859),
            // about 731; a stock of zero stays zero.
            float x = currentValue * (maxValue * growthRate) / (maxValue - (currentValue * (1 - growthRate)));
            if (x < maxValue)
                currentValue = x;
            else
                currentValue = maxValue;
        }

        //search time determined by value at cell
        private void calculateSearchTime()
        {
            // At currentValue 300 this is 1/0.0175, about 57.1; a stock of zero divides by zero
            // and gives infinity, which is handled below.
            float st = 1 / (0.0175f * (currentValue / 300));
            if (float.IsInfinity(st))//if there is no resource, just set st to 100000
            {
                st = 100000;
            }
            searchTime = st;
        }

        //the NAR according to valuePerResource
        public void calculateNAR()
        {
            calculateSearchTime();
            NAR = energy / (searchTime + handleTime) - (searchTime / (searchTime + handleTime)) * searchCost - (handleTime / (searchTime + handleTime)) * handleCost;
        }

        //band grabs the resource from the cell it is on and returns the energy gained and the time spent
        public float[] calculateEnergy(float energyNeeded, float timeAvail)
        {
            float[] temp = new float[] { 0, 0 };
            if (currentValue == 0)
                return temp;
            float maxUnits = Math.Min(currentValue, timeAvail / (searchTime + handleTime));//beta value - number of units / 10 minutes
            float maxHandlingUnits = energyNeeded / NAR / handleTime;
            float unitsHandled = Math.Max(0, Math.Min(maxUnits, maxHandlingUnits));//a negative NAR gains nothing, so nothing is taken

            // Slot 0 is the energy gained and slot 1 the time used, both per unit multiplied by
            // unitsHandled.
            temp[0] = NAR * (searchTime + handleTime) * unitsHandled;
            temp[1] = (searchTime + handleTime) * unitsHandled;

            currentValue = Math.Max(0, currentValue - unitsHandled);//lose the consumed resources
            return temp;
        }

        public void repopulate(int viableCells, int chance)
        {
            if(chance < viableCells)
            {
                currentValue = viableValue - 1;
            }
        }
    }
}
