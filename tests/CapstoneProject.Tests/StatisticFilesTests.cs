/*
 * Runs the default engine for six steps while keeping its own tallies of population and of
 * cumulative births and deaths over every band ever seen. It then checks those tallies against
 * what worldData returns and against the files written to the working folder. A new world must
 * leave the lists empty, and a single step after that must add one entry to each.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CapstoneProject.EngineClasses;
using Xunit;

namespace CapstoneProject.Tests
{
    public class StatisticFilesTests : InTempFolder
    {
        private static List<float>[] WorldData(Engine engine, out int timestep)
        {
            // Every list is seeded with -1 and the timestep with -1, so the assertions prove that
            // worldData replaced them rather than appending to them.
            List<float>[] lists = Enumerable.Range(0, 8).Select(i => new List<float> { -1 }).ToArray();
            timestep = -1;
            engine.worldData(ref timestep, ref lists[0], ref lists[1], ref lists[2], ref lists[3], ref lists[4], ref lists[5], ref lists[6], ref lists[7]);
            return lists;
        }

        [Fact]
        public void EachStepAppendsItsFiguresAndANewWorldStartsThemAfresh()
        {
            Engine engine = new Engine();
            World world = Field<World>(engine, "world");
            // Bands that leave the world still count toward the totals, so the set keeps every
            // band ever seen.
            HashSet<Band> seen = new HashSet<Band>(world.Bands);
            Band starved = world.Bands[0];
            List<float> population = new List<float>(), births = new List<float>(), deaths = new List<float>();
            for (int step = 1; step <= 6; step++)
            {
                // The band starves between steps 3 and 4, so it leaves the world during step 4.
                if (step == 4)
                    Call(starved, "breedOrDie", 1e9f, new Random(1));
                engine.runTimeStep();
                seen.UnionWith(world.Bands);
                population.Add(engine.returnCellGrid().Cast<Cell>().Where(c => c.Occupied).Sum(c => c.CellBand.Members));
                births.Add(seen.Sum(b => b.TotalBirths));
                deaths.Add(seen.Sum(b => b.TotalDeaths));
            }
            Assert.DoesNotContain(starved, world.Bands);
            // The starved band began with 20 members, so at least 20 deaths are recorded.
            Assert.True(deaths.Last() >= 20);

            int timestep;
            List<float>[] lists = WorldData(engine, out timestep);
            Assert.Equal(6, timestep);
            Assert.All(lists, list => Assert.Equal(6, list.Count));
            IEnumerable<Cell> cells = engine.returnCellGrid().Cast<Cell>();
            // Lists 0 to 2 are per-cell averages, lists 3 to 5 are the population and cumulative
            // births and deaths, and lists 6 and 7 are per-step counts whose running sums give the
            // cumulative ones; for example, 1, 0, 2 sums to 1, 1, 3.
            Assert.Equal(cells.Average(c => c.CellPrey.CurrentValue), lists[0].Last(), 2);
            Assert.Equal(cells.Average(c => c.CellBarley.CurrentValue), lists[1].Last(), 2);
            Assert.Equal(cells.Average(c => c.CellFarm.CurrentValue), lists[2].Last(), 2);
            Assert.Equal(population, lists[3]);
            Assert.Equal(births, lists[4]);
            Assert.Equal(deaths, lists[5]);
            Assert.Equal(births, lists[6].Select((b, i) => lists[6].Take(i + 1).Sum()));
            Assert.Equal(deaths, lists[7].Select((d, i) => lists[7].Take(i + 1).Sum()));
            // Every file in the folder has one line per step.
            Assert.All(Directory.GetFiles("."), file => Assert.Equal(6, File.ReadAllLines(file).Length));

            engine.createNewWorld();
            lists = WorldData(engine, out timestep);
            Assert.Equal(0, timestep);
            Assert.All(lists, Assert.Empty);
            engine.runTimeStep();
            lists = WorldData(engine, out timestep);
            Assert.All(lists, list => Assert.Single(list));
        }
    }
}
