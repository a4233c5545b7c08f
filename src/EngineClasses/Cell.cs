/*
 * A grid square that owns one prey, one barley and one farming resource, all built from the same
 * habitat, and records at most one band standing on it. Each world step calls grow, then
 * calculateScore, then removeBand on every cell, so scores are refreshed from the grown stocks and
 * the square is emptied before bands move again.
 */
namespace CapstoneProject.EngineClasses
{
    //hold resources
    class Cell
    {
        private int x;
        private int y;

        protected float[] score;

        public float[] Score
        {
            get { return score; }
        }

        public int X { get { return x; } }
        public int Y { get { return y; } }

        //a band occupies the cell, may be null
        private Band band;
        public Band CellBand { get { return band; } }

        //is the cell occupied by a band, this indicates band != null
        private bool occupied = false;
        public bool Occupied { get { return occupied; } }

        private Habitat cellHabitat;
        private Prey prey;
        public Prey CellPrey { get { return prey; } }
        private Barley barley;
        public Barley CellBarley { get { return barley; } }
        private Farming farm;
        public Farming CellFarm { get { return farm; } }

        public Habitat CellHabitat{ get {return cellHabitat; } set{ cellHabitat = value; } }

        public Cell(int x, int y, Habitat habitat)
        {
            this.x = x;
            this.y = y;
            cellHabitat = habitat;
            prey = new Prey(cellHabitat);
            barley = new Barley(cellHabitat);
            farm = new Farming(cellHabitat);
            // Score slots are fixed: 0 is prey, 1 is barley and 2 is farming, as calculateScore
            // fills them.
            score = new float[3];
        }

        public void calculateScore()
        {
            prey.calculateNAR();
            barley.calculateNAR();
            farm.calculateNAR();
            score[0] = prey.ResourceNAR;
            score[1] = barley.ResourceNAR;
            score[2] = farm.ResourceNAR;
        }

        public void addBand(Band newBand)
        {
            occupied = true;
            // Replaces any band already here without checking Occupied, so callers must check it
            // first.
            band = newBand;
        }

        public void removeBand()
        {
            // The null check makes a second call harmless and leaves Occupied false.
            if (band != null)
            {
                occupied = false;
                band = null;
            }
        }

        public void grow()
        {
            prey.grow();
            barley.grow();
            farm.grow();
        }

    }
}
