/*
 * Owns the current World and a FileManager, and advances the simulation one step at a time. After
 * each step it writes the cell grid, bands and birth/death totals to files. Requested dimensions
 * outside 1–21 fall back to 9. Every createNewWorld overload resets the step counter and closes
 * the old FileManager's writer streams before making a new one, so later steps are written to a
 * fresh set of files. worldData hands back the current step and the series read back from those
 * files.
 */
using System.Collections.Generic;

namespace CapstoneProject.EngineClasses
{
    class Engine
    {
        private int worldLength = 9, worldHeight = 9;
        private int timestep = 0;
        private World world;
        private FileManager fileManager;

        public int Timestep{ get { return timestep; } }
        public Engine()
        {
            worldLength = 9;
            worldHeight = 9;

            world = new World(worldLength, worldHeight);
            fileManager = new FileManager();
        }
        public Engine(int diffLength, int diffHeight)
        {
            
            // Out-of-range sizes, for example 0 or 30, become 9 rather than being rejected.
            if (diffLength >= 1 && diffLength <= 21)
                worldLength = diffLength;
            else worldLength = 9;

            if (diffHeight >= 1 && diffHeight <= 21)
                worldHeight = diffHeight;
            else worldHeight = 9;

            world = new World(worldLength, worldHeight);
            fileManager = new FileManager();
        }

        public void runTimeStep()
        {

            world.runTimeStep();
            // The step counter is incremented before writing, so the first write is labelled step
            // 1.
            timestep++;

            fileManager.WriteWorldToFiles(returnCellGrid(),world.Bands, timestep, world.TotalBirths, world.TotalDeaths);
        }

        public void createNewWorld()
        {
            worldLength = 9;
            worldHeight = 9;

            world = new World(worldLength, worldHeight);
            timestep = 0;
            // The old streams are closed before the FileManager is replaced, so the previous
            // writer is released rather than just dropped.
            fileManager.closeWriterStreams();
            fileManager = new FileManager();
        }
        public void createNewWorld(int diffLength, int diffHeight)
        {

            if (diffLength >= 1 && diffLength <= 21)
                worldLength = diffLength;
            else worldLength = 9;

            if (diffHeight >= 1 && diffHeight <= 21)
                worldHeight = diffHeight;
            else worldHeight = 9;

            world = new World(worldLength, worldHeight);
            timestep = 0;
            fileManager.closeWriterStreams();
            fileManager = new FileManager();
        }
        public void createNewWorld(int diffLength, int diffHeight, int initialBands, int startingMembers)
        {

            if (diffLength >= 1 && diffLength <= 21)
                worldLength = diffLength;
            else worldLength = 9;

            if (diffHeight >= 1 && diffHeight <= 21)
                worldHeight = diffHeight;
            else worldHeight = 9;

            world = new World(worldLength, worldHeight, initialBands, startingMembers);
            timestep = 0;
            fileManager.closeWriterStreams();
            fileManager = new FileManager();
        }

        public void worldData(ref int timestep, ref List<float> ATPValues, ref List<float> ATBValues, ref List<float> ATFValues,
                              ref List<float> TPValues, ref List<float> TBValues, ref List<float> TDValues, ref List<float> BBTValues, ref List<float> DBTValues)
        {
            timestep = this.timestep;
            fileManager.ReadFromFile(ref ATPValues, ref ATBValues, ref ATFValues, ref TPValues, ref TBValues, ref TDValues, ref BBTValues, ref DBTValues);           
        }
        public Cell[,] returnCellGrid()
        {
            return world.Cells;
        }
    }
}
