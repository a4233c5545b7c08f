/*
 * Models one population group living on a world cell. Each time step it draws a year's calories
 * from its cell's prey, barley and farm resources, loses members if it falls short and otherwise
 * gains random births. Once it reaches 40 members it hands 20 to a new band, and at zero members
 * it detaches from both its cell and the world. runTimeStep dereferences cell, so the band must
 * already be placed, for example by moveToBestCell.
 */
using System;

namespace CapstoneProject.EngineClasses
{
    class Band
    {
        private World world;
        protected Cell cell;
        private int members;
        /// <summary>
        /// Per-step counts; runTimeStep zeroes them before each step so they describe only the
        /// latest step.
        /// </summary>
        private int births = 0, deaths = 0;
        /// <summary>
        /// Running totals across all steps, only ever increased by breedOrDie.
        /// </summary>
        private int totalBirths = 0, totalDeaths = 0;

        public int Members { get { return members; } }

        public int Births { get { return births; } }

        public int Deaths { get { return deaths; } }

        public int TotalDeaths { get { return totalDeaths; } }

        public int TotalBirths { get { return totalBirths; } }

        public Band(int members, World world, Cell cell)
        {
            this.members = members;
            this.world = world;
            this.cell = cell;
        }

        /// <summary>
        /// Leaves cell null; split builds bands this way, so such a band has no cell until it is
        /// placed.
        /// </summary>
        public Band(int members, World world)
        {
            this.members = members;
            this.world = world;
        }

        /// <summary>
        /// Picks the free cell with the highest Score, compared element by element: index 0 first,
        /// then 1, then 2 to break ties. On a full tie the cell met earlier in the array's
        /// enumeration order wins.
        /// </summary>
        public void moveToBestCell(ref Cell[,] cells)
        {
            // The first loop only seeds a free starting candidate; if no cell is free, the
            // candidate stays cells[0,0].
            Cell tempCell = cells[0, 0];
            foreach (Cell c in cells)
            {
                if (!c.Occupied)
                {
                    tempCell = c;
                    break;
                }
            }
            foreach (Cell c in cells)
            {
                if (!c.Occupied)
                {
                    if (c.Score[0] > tempCell.Score[0])
                        tempCell = c;
                    else if (c.Score[0] == tempCell.Score[0])
                    {
                        if (c.Score[1] > tempCell.Score[1])
                            tempCell = c;
                        else if (c.Score[1] == tempCell.Score[1])
                        {
                            if (c.Score[2] > tempCell.Score[2])
                                tempCell = c;
                        }
                    }
                }
            }

            // Guards the all-occupied case, where the candidate is an occupied cells[0,0]; the
            // band then keeps its current cell.
            if (!tempCell.Occupied)
            {
                tempCell.addBand(this);
                cell = tempCell;
            }
        }//end moveToBestCell

        public void runTimeStep(Random birthRandom)
        {
            births = 0;
            deaths = 0;
            // consume returns the calorie shortfall (needed minus gained), so it must run before
            // breedOrDie, which reads it.
            float netEnergy = consume();    
            breedOrDie(netEnergy, birthRandom);
            // The split runs before the empty check; split cannot take members to zero, since it
            // only removes 20 from at least 40.
            if (members >= 40)
            {
                split();
            }
            if (members == 0)
            {
                cell.removeBand();
                cell = null;
                world.removeBand(this);
            }
        }

        /// <summary>
        /// Splits a year's need of 2000 calories per member across resources in proportion to their
        /// NAR. fullBellyState is a time budget that each resource spends in turn, prey first. For
        /// example, prey NAR 30 and barley NAR 10 send 75% of the calories to prey. A positive
        /// result means the band is short of food.
        /// </summary>
        protected float consume()
        {
            float energy = 0;
            // When barley's NAR exceeds the farm's, the farm is left out of both the NAR total and
            // the split.
            if (cell.CellBarley.ResourceNAR > cell.CellFarm.ResourceNAR)
            {

                //SOLVING for preyTime and ResourceNAR
                float NARTotal = cell.CellBarley.ResourceNAR + cell.CellPrey.ResourceNAR;
                float fullBellyState = 306600 * members;
                float totalCalories = members * 2000 * 365;
                float[] values = new float[2];

                float preyCalNeeded = totalCalories * (cell.CellPrey.ResourceNAR / NARTotal);
                if (preyCalNeeded > 0)
                {
                    //values = [0] = energy
                    //values [1] = time
                    values = cell.CellPrey.calculateEnergy(preyCalNeeded, fullBellyState);
                    // Prey time is taken from the budget before barley is calculated, so barley
                    // can only use what prey left.
                    fullBellyState -= values[1];
                }
                float barleyCalNeeded = totalCalories * (cell.CellBarley.ResourceNAR / NARTotal);
                float[] values2 = new float[2];

                if (barleyCalNeeded > 0)
                {
                    values2 = cell.CellBarley.calculateEnergy(barleyCalNeeded, fullBellyState);                   
                }

                energy = values[0] + values2[0];

                float netEnergy = totalCalories - energy;

                return netEnergy;
            }
            else
            {
                //SOLVING for preyTime and ResourceNAR
                float NARTotal = cell.CellBarley.ResourceNAR + cell.CellPrey.ResourceNAR + cell.CellFarm.ResourceNAR;
                float fullBellyState = 306600 * members;
                float totalCalories = members * 2000 * 365;

                float[] values = new float[2];

                float preyCalNeeded = totalCalories * (cell.CellPrey.ResourceNAR / NARTotal);
                if (preyCalNeeded > 0)
                {
                    //values = [0] = energy
                    //values [1] = time
                    values = cell.CellPrey.calculateEnergy(preyCalNeeded, fullBellyState);                    
                    fullBellyState -= values[1];
                }

                float[] values2 = new float[2];

                float barleyCalNeeded = totalCalories * (cell.CellBarley.ResourceNAR / NARTotal);
                if (barleyCalNeeded > 0)
                {
                    values2 = cell.CellBarley.calculateEnergy(barleyCalNeeded, fullBellyState);
                    fullBellyState -= values2[1];
                }

                float[] values3 = new float[2];

                float farmCalNeeded = totalCalories * (cell.CellFarm.ResourceNAR / NARTotal);
                if (farmCalNeeded > 0)
                {
                    values3 = cell.CellFarm.calculateEnergy(farmCalNeeded, fullBellyState);
                }

                energy = values[0] + values2[0] + values3[0];
                float netEnergy = totalCalories - energy;

                return netEnergy;
            }
        }

        /// <summary>
        /// A shortfall above 1 calorie kills shortfall/730000 + 1 members, where 730000 is one
        /// member's 2000 × 365 calories. For example, a shortfall of 1,000,000 kills 1 + 1 = 2
        /// members, and the count is clamped at 0. Otherwise, each member independently has a 2%
        /// chance of adding one birth.
        /// </summary>
        protected void breedOrDie(float netEnergy, Random birthRandom)
        {
            if (netEnergy > 1)
            {
                int originalMembers = members;
                members = Math.Max(0, members - ((int)(netEnergy / 730000) + 1));
                deaths = originalMembers - members;
                totalDeaths += deaths;
            }
            else
            {
                int newMembers = 0;
                for (int i = 0; i < members; i++)
                {
                    if (birthRandom.NextDouble() < .02)  // 2 in 100 members add one birth
                        newMembers++;
                }
                members += newMembers;
                births = newMembers;
                totalBirths += newMembers;
            }
        }

        /// <summary>
        /// Does nothing if the world is full, so the band can grow past 40 and will try again on
        /// the next step.
        /// </summary>
        protected void split()
        {
            if (!world.isFull())
            {
                world.addBand(new Band(20, world));
                members -= 20;
            }
        }
    }
}
