/*
 * Draws the world as a grid of Buttons added to a host form. Each button sits at its cell's
 * indices times the button size, offset on the form. newWorldGrid disposes the current buttons and
 * rebuilds the grid for new dimensions, choosing a smaller size and font for large worlds.
 * updateGrid must be called with a cell array whose X and Y fit the current button array. It
 * writes each cell's band size and either its resource amounts or its NARs, and colours the button
 * by habitat name.
 */
using System.Windows.Forms;

namespace CapstoneProject.GUI
{
    class Grid
    {
        private Button[,] theGrid;
        private Form hostForm;
        private int height;
        private int width;
        private int xOffset, yOffset;
        private int rows, cols;
        private System.Drawing.Font currentFont;
        private System.Drawing.Font defaultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        private System.Drawing.Font smallFont = new System.Drawing.Font("Microsoft Sans Serif", 6);
        public Grid(Form host, int heightVal, int widthVal, int xOffsetVal, int yOffsetValue, int nrRows, int nrCol)
        {
            hostForm = host;
            height = heightVal;
            xOffset = xOffsetVal;
            yOffset = yOffsetValue;
            width = widthVal;
            rows = nrRows;
            cols = nrCol;
            currentFont = defaultFont;
            theGrid = new Button[rows, cols];
            generateGrid();
        }

        private void generateGrid()
        {
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < cols; j++)
                {
                    Button temp = new Button();
                    temp.Height = height;
                    temp.Width = width;
                    // The first index i sets the horizontal position and j the vertical, so rows
                    // run left to right across the form.
                    temp.Top = yOffset + j * temp.Height;
                    temp.Left = xOffset + i * temp.Width;
                    temp.BackColor = System.Drawing.Color.White;
                    temp.Font = currentFont;
                    theGrid[i, j] = temp;
                    hostForm.Controls.Add(temp);
                }
        }

        public void newWorldGrid(int length, int height)
        {
            // Disposing each button also removes it from the form's Controls, so old buttons do
            // not stay on screen.
            foreach (Button b in theGrid)
            {
                b.Dispose();
            }

            rows = length;
            cols = height;

            // Large worlds get 54-pixel buttons and the small font. For example, 12 × 9 qualifies
            // because 12 > 10, while 10 × 14 keeps 64-pixel buttons.
            if (cols >= 15 || rows > 10)
            {
                width = 54;
                this.height = 54;
                currentFont = smallFont;
            }
            else
            {
                width = 64;
                this.height = 64;
                currentFont = defaultFont;
            }
 
            theGrid = new Button[rows, cols];
            generateGrid();
        }

        public void updateGrid(EngineClasses.Cell[,] cellGrid, bool showingNAR)
        {
            foreach (EngineClasses.Cell c in cellGrid)
            {
                // The text is cleared first so each update rebuilds it instead of appending to
                // last step's values.
                theGrid[c.X, c.Y].Text = "";
                if (c.Occupied){
                    theGrid[c.X, c.Y].BackgroundImage = Properties.Resources.Band;
                    theGrid[c.X, c.Y].Text += c.CellBand.Members + "\n";
                }
                else
                    theGrid[c.X, c.Y].BackgroundImage = null;

                if (!showingNAR)
                    theGrid[c.X, c.Y].Text += c.CellPrey.CurrentValue + "\n" + c.CellBarley.CurrentValue + "\n" + c.CellFarm.CurrentValue;
                else
                    theGrid[c.X, c.Y].Text += c.CellPrey.ResourceNAR + "\n" + c.CellBarley.ResourceNAR + "\n" + c.CellFarm.ResourceNAR;


                // A habitat with any other name keeps the button's existing BackColor, which is
                // white when the button is created.
                if (c.CellHabitat.Name == "Lush")
                {
                    theGrid[c.X, c.Y].BackColor = System.Drawing.Color.ForestGreen;
                }
                else if (c.CellHabitat.Name == "Medium")
                {
                    theGrid[c.X, c.Y].BackColor = System.Drawing.Color.Yellow;
                }
                else if (c.CellHabitat.Name == "Desert")
                {
                    theGrid[c.X, c.Y].BackColor = System.Drawing.Color.Red;
                }
            }
        }
    }
}
