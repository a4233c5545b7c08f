/*
 * Exercises the engine classes directly, without the window. It covers how Engine holds the world
 * size, how World lays out habitats and places bands, how a band picks its cell and breeds or
 * dies, and how resources grow, are foraged and repopulate. The private breedOrDie is reached
 * through Call with a seeded Random, so each outcome can be repeated.
 */
using System;
using System.Linq;
using CapstoneProject.EngineClasses;
using Xunit;

namespace CapstoneProject.Tests
{
    /// <summary>
    /// The simulation rules that the steps rest on.
    /// </summary>
    public class RulesTests : InTempFolder
    {
        /// <summary>
        /// Gives the size along the first index, then the second, as the grid is indexed [x, y].
        /// </summary>
        private static int[] Size(Cell[,] cells)
        {
            return new[] { cells.GetLength(0), cells.GetLength(1) };
        }

        [Fact]
        public void EngineHoldsTheWorldSizeAndCountsSteps()
        {
            // The test expects 0 to become 9 while 21 is kept; then 22 becomes 9 while 1 is kept;
            // then -4 becomes 9 while 21 is kept. So 1 and 21 are accepted, and 0, 22 and -4 fall
            // back to 9.
            Engine engine = new Engine(0, 21);
            Assert.Equal(new[] { 9, 21 }, Size(engine.returnCellGrid()));
            engine.createNewWorld(22, 1);
            Assert.Equal(new[] { 9, 1 }, Size(engine.returnCellGrid()));
            engine.createNewWorld(21, -4, 2, 5);
            Assert.Equal(new[] { 21, 9 }, Size(engine.returnCellGrid()));

            engine.runTimeStep();
            engine.runTimeStep();
            Assert.Equal(2, engine.Timestep);
            // With no arguments a new world is again 9 by 9, and the step count starts over.
            engine.createNewWorld();
            Assert.Equal(0, engine.Timestep);
            Assert.Equal(new[] { 9, 9 }, Size(engine.returnCellGrid()));
        }

        [Fact]
        public void HabitatsSplitTheColumnsIntoThirds()
        {
            foreach (int length in new[] { 9, 7 })
            {
                // This counts the cells of row 0 per habitat; GroupBy keeps first-seen order, so
                // the first count belongs to column 0's habitat. Nine columns give 3, 3, 3, and
                // seven give 3, 2, 2.
                int[] counts = new World(length, 2).Cells.Cast<Cell>().Where(c => c.Y == 0)
                    .GroupBy(c => c.CellHabitat.Name).Select(g => g.Count()).ToArray();
                Assert.Equal(length == 9 ? new[] { 3, 3, 3 } : new[] { 3, 2, 2 }, counts);
            }
            World world = new World(9, 1);
            // In a row of nine, columns 0, 3 and 8 fall in the first, second and third thirds.
            Assert.Equal(new[] { "Lush", "Medium", "Desert" }, new[] { 0, 3, 8 }.Select(x => world.Cells[x, 0].CellHabitat.Name));
        }

        [Fact]
        public void InitialBandsEachHaveTheirOwnCellUntilTheWorldIsFull()
        {
            World world = new World(2, 2, 4, 7);
            Assert.Equal(4, world.Bands.Count);
            Assert.All(world.Bands, b => Assert.Equal(7, b.Members));
            // All four cells' bands, sorted by their index in the world, equal the band list, so
            // each band holds exactly one cell and no cell is empty.
            Assert.Equal(world.Bands, world.Cells.Cast<Cell>().Select(c => c.CellBand).OrderBy(b => world.Bands.IndexOf(b)));
            Assert.True(world.isFull());
            Assert.False(new World(2, 2, 3, 7).isFull());
        }

        [Fact]
        public void AWorldOneCellWideOrHighRepopulatesWithinItsCells()
        {
            // The cell at (0, 0) has its prey and barley stripped by foraging with unlimited
            // inputs, then a step runs. The test passes as long as repopulating in a world one
            // cell wide or high throws nothing.
            foreach (World world in new[] { new World(1, 3), new World(3, 1) })
            {
                Cell cell = world.Cells[0, 0];
                cell.CellPrey.calculateEnergy(float.MaxValue, float.MaxValue);
                cell.CellBarley.calculateEnergy(float.MaxValue, float.MaxValue);
                world.runTimeStep();
            }
        }

        [Fact]
        public void MoveToBestCellPicksTheBestFreeCellByPreyThenBarleyThenFarm()
        {
            // No bands are created, so the world only supplies habitats, and the cells are built
            // by hand.
            World world = new World(4, 1, 0, 0);
            Cell[,] cells = new Cell[4, 1];
            // Ordered by prey, then barley, then farm: cell 1 has the most prey but is occupied,
            // and cells 2 and 3 tie on prey 1 and barley 6. Cell 3 wins on farm, 2 against 0,
            // while cell 0 loses on barley despite its farm of 9.
            float[][] scores = { new float[] { 1, 5, 9 }, new float[] { 3, 0, 0 }, new float[] { 1, 6, 0 }, new float[] { 1, 6, 2 } };
            for (int x = 0; x < 4; x++)
            {
                cells[x, 0] = new Cell(x, 0, world.Habitats[0]);
                scores[x].CopyTo(cells[x, 0].Score, 0);
            }
            cells[1, 0].addBand(new Band(5, world));

            Band band = new Band(5, world);
            band.moveToBestCell(ref cells);
            Assert.Same(band, cells[3, 0].CellBand);

            // With no free cell left, the band is not placed.
            Band last = new Band(5, world);
            // With cells 0 and 2 filled as well, every cell now holds a band.
            cells[0, 0].addBand(new Band(5, world));
            cells[2, 0].addBand(new Band(5, world));
            last.moveToBestCell(ref cells);
            Assert.DoesNotContain(last, cells.Cast<Cell>().Select(c => c.CellBand));
        }

        [Fact]
        public void BreedOrDieKillsForAShortfallAndBreedsWhenTheNeedIsMet()
        {
            World world = new World(1, 1, 0, 0);
            // Each case is starting members, the amount passed to breedOrDie and the members
            // expected: 10 with 2 loses one, 10 with 1500000 loses three, and 5 with 1000000000
            // loses all. Both Deaths and TotalDeaths count the loss.
            int[][] cases = { new[] { 10, 1500000, 7 }, new[] { 10, 2, 9 }, new[] { 5, 1000000000, 0 } };
            foreach (int[] c in cases)
            {
                Band band = new Band(c[0], world);
                Call(band, "breedOrDie", (float)c[1], new Random(1));
                Assert.Equal(c[2], band.Members);
                Assert.Equal(c[0] - c[2], band.Deaths);
                Assert.Equal(c[0] - c[2], band.TotalDeaths);
            }

            Band fed = new Band(100, world);
            Random draws = new Random(7);
            // An identically seeded Random predicts the births: each of the 100 members breeds
            // when its draw is below 0.02. The count therefore matches only if breedOrDie draws
            // once per member in this order.
            int births = Enumerable.Range(0, 100).Count(i => draws.NextDouble() < .02);
            Call(fed, "breedOrDie", 1f, new Random(7));
            Assert.Equal(100 + births, fed.Members);
            Assert.Equal(births, fed.TotalBirths);
            Assert.Equal(0, fed.Deaths);
        }

        [Fact]
        public void ABandOfFortySplitsOnlyWhenTheWorldHasRoom()
        {
            // One band of 45 in a two-cell world splits off a band of 20 into the other cell,
            // leaving the first with at least 25 and fewer than 45. In a one-cell world there is
            // no room, so it keeps at least 45.
            World roomy = new World(2, 1, 1, 45);
            roomy.runTimeStep();
            Assert.Equal(2, roomy.Bands.Count);
            Assert.Equal(20, roomy.Bands[1].Members);
            Assert.True(roomy.Bands[0].Members >= 25 && roomy.Bands[0].Members < 45);
            Assert.True(roomy.Cells[0, 0].Occupied && roomy.Cells[1, 0].Occupied);

            World full = new World(1, 1, 1, 45);
            full.runTimeStep();
            Assert.Single(full.Bands);
            Assert.True(full.Bands[0].Members >= 45);
        }

        [Fact]
        public void AnEmptiedBandLeavesItsCellAndTheWorld()
        {
            // After the band starves, the next step removes it and frees its cell, and the world
            // still counts its 5 deaths.
            World world = new World(1, 1, 1, 5);
            Call(world.Bands[0], "breedOrDie", 1e9f, new Random(1));
            world.runTimeStep();
            Assert.Empty(world.Bands);
            Assert.False(world.Cells[0, 0].Occupied);
            Assert.Equal(5, world.TotalDeaths);
        }

        [Fact]
        public void ResourcesRegrowTowardTheirMaximumAndNeverPastIt()
        {
            Habitat lush = new World(1, 1, 0, 0).Habitats[0];
            Prey prey = new Prey(lush);
            prey.calculateNAR();
            // Foraging with unlimited time and 100000 of energy leaves the stock below its
            // maximum, so the growth that follows can be watched.
            prey.calculateEnergy(float.MaxValue, 100000);
            float last = prey.CurrentValue;
            Assert.True(last < lush.MaxPrey);
            for (int i = 0; i < 100; i++)
            {
                prey.grow();
                Assert.True(prey.CurrentValue >= last && prey.CurrentValue <= lush.MaxPrey);
                last = prey.CurrentValue;
            }
            // After 100 growth steps the stock has reached the maximum to two decimal places.
            Assert.Equal(lush.MaxPrey, last, 2);
        }

        [Fact]
        public void ForagingTakesNoMoreThanIsThere()
        {
            Barley barley = new Barley(new World(1, 1, 0, 0).Habitats[2]);
            barley.calculateNAR();
            // Unlimited inputs take the whole stock, and both returned figures are positive; a
            // second forage on the empty stock returns zeros.
            float[] taken = barley.calculateEnergy(float.MaxValue, float.MaxValue);
            Assert.True(taken[0] > 0 && taken[1] > 0);
            Assert.Equal(0, barley.CurrentValue);
            Assert.Equal(new float[] { 0, 0 }, barley.calculateEnergy(float.MaxValue, float.MaxValue));
        }

        [Fact]
        public void ForagingAtALossTakesNothing()
        {
            // A unit of a full stock takes 1 / 0.14 to find and 235 to handle. The 3 units left
            // cost more to find than they give, so the band takes none.
            Habitat lush = new World(1, 1, 0, 0).Habitats[0];
            Prey scarce = new Prey(lush);
            scarce.calculateNAR();
            scarce.calculateEnergy(float.MaxValue, (1 / 0.14f + 235) * (lush.MaxPrey - 3));
            // The NAR is recalculated on the 3 units that are left, which makes it negative.
            scarce.calculateNAR();
            float left = scarce.CurrentValue;
            Assert.True(left > 0 && scarce.ResourceNAR < 0);
            // Even with ample inputs, a negative NAR makes foraging return zeros and leaves the
            // stock unchanged.
            Assert.Equal(new float[] { 0, 0 }, scarce.calculateEnergy(1000000, float.MaxValue));
            Assert.Equal(left, scarce.CurrentValue);
        }

        [Fact]
        public void FarmingFillsUpEachYearAndKeepsItsNar()
        {
            Farming farm = new Farming(new World(1, 1, 0, 0).Habitats[1]);
            farm.calculateNAR();
            float nar = farm.ResourceNAR;
            // The farm yields nothing until grow fills it. Foraging lowers the stock but not the
            // NAR, and the next grow refills it to the same full value.
            farm.grow();
            float full = farm.CurrentValue;
            Assert.True(full > 0);
            farm.calculateEnergy(float.MaxValue, 1000000);
            Assert.True(farm.CurrentValue < full);
            farm.calculateNAR();
            Assert.Equal(nar, farm.ResourceNAR);
            farm.grow();
            Assert.Equal(full, farm.CurrentValue);
        }

        [Fact]
        public void RepopulationNeedsAChanceBelowTheViableNeighbours()
        {
            Prey prey = new Prey(new World(1, 1, 0, 0).Habitats[0]);
            prey.calculateEnergy(float.MaxValue, float.MaxValue);
            // Repopulation happens only when the second argument is below the first: 3 with 3
            // leaves the stock at 0, and 3 with 2 sets it to one under its viable value.
            prey.repopulate(3, 3);
            Assert.Equal(0, prey.CurrentValue);
            prey.repopulate(3, 2);
            Assert.Equal(prey.ViableValue - 1, prey.CurrentValue);
        }
    }
}
