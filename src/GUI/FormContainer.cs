using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CapstoneProject.GUI
{
    /// <summary>
    /// The main window. It holds the grid, statistics and new world screens as MDI children and
    /// shows one of them at a time, starting with the grid screen.
    /// </summary>
    public class FormContainer : Form
    {
        private GridGUIForm gridScreen;
        private StatisticsForm statsScreen;
        private NewWorldForm newWorldScreen;

        public FormContainer()
        {
            Text = "Hunter-Gatherer Simulation";
            ClientSize = new Size(1240, 640);
            IsMdiContainer = true;

            gridScreen = new GridGUIForm(this);
            statsScreen = new StatisticsForm(this);
            newWorldScreen = new NewWorldForm(this);
            foreach (Form screen in new Form[] { gridScreen, statsScreen, newWorldScreen })
            {
                screen.MdiParent = this;
                screen.Dock = DockStyle.Fill;
            }
            showGridScreen();
        }

        private void showScreen(Form screen)
        {
            foreach (Form child in MdiChildren)
            {
                if (child != screen)
                    child.Hide();
            }
            screen.Show();
        }

        public void showGridScreen()
        {
            showScreen(gridScreen);
        }

        public void showStatsScreen()
        {
            // The statistics are read again each time, and the chart starts on the first series.
            statsScreen.UpdateData();
            statsScreen.ATPButton_Click(this, null);
            showScreen(statsScreen);
        }

        public void showNewWorldScreen()
        {
            showScreen(newWorldScreen);
        }

        //used by stats screen to get the world data from the grid screen
        public void worldData(ref int timestep, ref List<float> ATPValues, ref List<float> ATBValues, ref List<float> ATFValues,
            ref List<float> TPValues, ref List<float> TBValues, ref List<float> TDValues,
            ref List<float> BBTValues, ref List<float> DBTValues)
        {
            gridScreen.worldData(ref timestep, ref ATPValues, ref ATBValues, ref ATFValues,
                ref TPValues, ref TBValues, ref TDValues, ref BBTValues, ref DBTValues);
        }

        //used by the new world screen to start a new simulation
        public void newWorld(int length, int height, int bands, int startingMembers)
        {
            gridScreen.newWorld(length, height, bands, startingMembers);
            showGridScreen();
        }
    }
}
