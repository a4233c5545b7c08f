using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CapstoneProject.EngineClasses
{
    /// <summary>
    /// Keeps one text file per statistic in the working directory, a line for each time step. A new
    /// FileManager starts the files afresh.
    /// </summary>
    class FileManager
    {
        // In the order of ReadFromFile's parameters.
        private static readonly string[] fileNames = { "AverageTotalPrey.txt", "AverageTotalBarley.txt", "AverageTotalFarm.txt",
            "TotalPopulation.txt", "TotalBirths.txt", "TotalDeaths.txt", "BirthsByTimeStep.txt", "DeathsByTimeStep.txt" };
        private StreamWriter[] writers;

        // Totals written for the previous step, so each step's own births and deaths are the difference.
        private int lastBirths = 0, lastDeaths = 0;

        public FileManager()
        {
            writers = fileNames.Select(name => new StreamWriter(name, false)).ToArray();
        }

        public void WriteWorldToFiles(Cell[,] cells, List<Band> bands, int timestep, int totalBirths, int totalDeaths)
        {
            IEnumerable<Cell> allCells = cells.Cast<Cell>();
            // World's totals hold the bands that died out; the living bands add their own.
            int births = totalBirths + bands.Sum(b => b.TotalBirths);
            int deaths = totalDeaths + bands.Sum(b => b.TotalDeaths);
            float[] values = { allCells.Average(c => c.CellPrey.CurrentValue), allCells.Average(c => c.CellBarley.CurrentValue),
                allCells.Average(c => c.CellFarm.CurrentValue), bands.Sum(b => b.Members), births, deaths,
                births - lastBirths, deaths - lastDeaths };
            lastBirths = births;
            lastDeaths = deaths;

            for (int i = 0; i < writers.Length; i++)
            {
                writers[i].WriteLine(values[i].ToString("R", CultureInfo.InvariantCulture));
                writers[i].Flush();
            }
        }

        public void ReadFromFile(ref List<float> ATPValues, ref List<float> ATBValues, ref List<float> ATFValues, ref List<float> TPValues,
                                 ref List<float> TBValues, ref List<float> TDValues, ref List<float> BBTValues, ref List<float> DBTValues)
        {
            List<float>[] lists = { ATPValues, ATBValues, ATFValues, TPValues, TBValues, TDValues, BBTValues, DBTValues };
            for (int i = 0; i < fileNames.Length; i++)
            {
                lists[i].Clear();
                // The writers keep the files open, so they are read with sharing allowed.
                using (StreamReader reader = new StreamReader(new FileStream(fileNames[i], FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        lists[i].Add(float.Parse(line, CultureInfo.InvariantCulture));
                }
            }
        }

        public void closeWriterStreams()
        {
            foreach (StreamWriter writer in writers)
                writer.Close();
        }
    }
}
