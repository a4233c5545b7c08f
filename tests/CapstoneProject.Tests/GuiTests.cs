/*
 * Builds and shows a FormContainer for each test, reaches its grid and statistics forms and the
 * Engine behind the grid by member name through Field, and drives them the way a user would, by
 * typing into text boxes and calling PerformClick. Each assertion then checks the engine's state
 * and the visible button grid or chart against each other. xUnit makes a new instance for every
 * test, so each test starts from a fresh default world, and Dispose closes that window. The tests
 * assume the default world is 9 by 9, with three occupied cells whose bands have 20 members each.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CapstoneProject.EngineClasses;
using CapstoneProject.GUI;
using Xunit;

namespace CapstoneProject.Tests
{
    /// <summary>
    /// The jobs driven through the main window, as a user presses its buttons and menu items.
    /// </summary>
    public class GuiTests : InTempFolder, IDisposable
    {
        private readonly FormContainer container;
        private readonly GridGUIForm gridScreen;
        private readonly StatisticsForm statsScreen;

        public GuiTests()
        {
            container = new FormContainer();
            // The container is shown before anything is checked, because a WinForms control
            // reports Visible true only when its parents are shown as well, and every
            // screen-switch assertion rests on that.
            container.Show();
            gridScreen = Field<GridGUIForm>(container, "gridScreen");
            statsScreen = Field<StatisticsForm>(container, "statsScreen");
        }

        public void Dispose()
        {
            container.Dispose();
        }

        /// <summary>
        /// This is read again on every use, so after a new world or a screen switch it gives
        /// whichever engine the grid form holds at that moment; ShowGridGoesBackToTheSameWorld
        /// relies on this to compare instances.
        /// </summary>
        private Engine Engine { get { return Field<Engine>(gridScreen, "engine"); } }

        /// <summary>
        /// The button array is fetched afresh on each call, so after a new world it reflects the
        /// rebuilt grid; it is indexed [x, y], the same way as the cell grid.
        /// </summary>
        private Button[,] GridButtons { get { return Field<Button[,]>(Field<object>(gridScreen, "grid"), "theGrid"); } }

        /// <summary>
        /// The step count is taken from the text box when the button is clicked, so the text must
        /// be set first.
        /// </summary>
        private void RunSteps(string text)
        {
            Field<TextBox>(gridScreen, "timeStepTextBox").Text = text;
            Field<Button>(gridScreen, "ManualTimestepButton").PerformClick();
        }

        /// <summary>
        /// Only occupied cells are read, so the band of an empty cell is never touched.
        /// </summary>
        private static int Population(Engine engine)
        {
            return engine.returnCellGrid().Cast<Cell>().Where(c => c.Occupied).Sum(c => c.CellBand.Members);
        }

        [Fact]
        public void StartShowsTheDefaultWorldOnTheGridScreen()
        {
            Assert.True(gridScreen.Visible);
            Assert.False(statsScreen.Visible);
            Button[,] buttons = GridButtons;
            Assert.Equal(new[] { 9, 9 }, new[] { buttons.GetLength(0), buttons.GetLength(1) });
            // Nine columns split into thirds, so cell.X / 3 picks the colour; for example X = 4
            // gives 1, which is Yellow.
            Color[] columns = { Color.ForestGreen, Color.Yellow, Color.Red };
            foreach (Cell cell in Engine.returnCellGrid())
            {
                Button button = buttons[cell.X, cell.Y];
                Assert.Equal(columns[cell.X / 3], button.BackColor);
                Assert.Equal(cell.Occupied, button.BackgroundImage != null);
                // The button text ends with the prey, barley and farm values on separate lines,
                // and an occupied cell's text begins with its band size.
                Assert.EndsWith(cell.CellPrey.CurrentValue + "\n" + cell.CellBarley.CurrentValue + "\n" + cell.CellFarm.CurrentValue, button.Text);
                if (cell.Occupied)
                    Assert.StartsWith("20\n", button.Text);
            }
            Assert.Equal(3, Engine.returnCellGrid().Cast<Cell>().Count(c => c.Occupied));
        }

        [Fact]
        public void RunTimeStepRunsTheNumberInTheBoxClampedTo100()
        {
            RunSteps("5");
            Assert.Equal(5, Engine.Timestep);
            Cell cell = Engine.returnCellGrid()[4, 4];
            Assert.EndsWith(cell.CellPrey.CurrentValue + "\n" + cell.CellBarley.CurrentValue + "\n" + cell.CellFarm.CurrentValue, GridButtons[4, 4].Text);

            // Traced from 5 steps: an empty box runs one step (6), "-3" runs none, "150" is held
            // to 100 (106), a number too large for an int still runs 100 (206), and a negative one
            // that is too large runs none.
            RunSteps("");
            Assert.Equal(6, Engine.Timestep);
            RunSteps("-3");
            Assert.Equal(6, Engine.Timestep);
            RunSteps("150");
            Assert.Equal(106, Engine.Timestep);
            RunSteps("99999999999");
            Assert.Equal(206, Engine.Timestep);
            RunSteps("-99999999999");
            Assert.Equal(206, Engine.Timestep);
        }

        [Fact]
        public void RunAutomaticallyStepsUntilPause()
        {
            Field<TrackBar>(gridScreen, "trackBar1").Value = 10;
            Field<Button>(gridScreen, "runAutoButton").PerformClick();
            // While the automatic run goes on, every control that could start or change a run
            // stays disabled.
            Control[] controls = { Field<Button>(gridScreen, "ManualTimestepButton"), Field<TrackBar>(gridScreen, "trackBar1"),
                Field<Button>(gridScreen, "runAutoButton"), Field<TextBox>(gridScreen, "timeStepTextBox") };
            Assert.All(controls, c => Assert.False(c.Enabled));

            // DoEvents pumps window messages so that the form's queued work can run on this
            // thread; the loop gives up after 10 seconds rather than hanging.
            Stopwatch watch = Stopwatch.StartNew();
            while (Engine.Timestep < 2 && watch.ElapsedMilliseconds < 10000)
                Application.DoEvents();
            Assert.True(Engine.Timestep >= 2);

            // After the pause, half a second more of pumping must add no steps, and the controls
            // must be enabled again.
            Field<Button>(gridScreen, "pauseButton").PerformClick();
            int stepsAtPause = Engine.Timestep;
            watch.Restart();
            while (watch.ElapsedMilliseconds < 500)
                Application.DoEvents();
            Assert.Equal(stepsAtPause, Engine.Timestep);
            Assert.All(controls, c => Assert.True(c.Enabled));
            Assert.False(Field<Button>(gridScreen, "pauseButton").Visible);
        }

        [Fact]
        public void ShowNarTogglesTheCellsBetweenStockAndNar()
        {
            Button toggle = Field<Button>(gridScreen, "NAROrValueButton");
            Cell cell = Engine.returnCellGrid()[0, 0];
            // The button's text always names the other mode, so after the first click the cells
            // show NAR values and the button offers the counts.
            toggle.PerformClick();
            Assert.Equal("Show count value", toggle.Text);
            Assert.EndsWith(cell.CellPrey.ResourceNAR + "\n" + cell.CellBarley.ResourceNAR + "\n" + cell.CellFarm.ResourceNAR, GridButtons[0, 0].Text);
            toggle.PerformClick();
            Assert.Equal("Show NAR value", toggle.Text);
            Assert.EndsWith(cell.CellPrey.CurrentValue + "\n" + cell.CellBarley.CurrentValue + "\n" + cell.CellFarm.CurrentValue, GridButtons[0, 0].Text);
        }

        [Fact]
        public void StatisticsChartsEachSeriesOfTheStepsRunSoFar()
        {
            // The population is recorded after each single step so that it can be compared with
            // TPValues at the end.
            List<float> population = new List<float>();
            for (int i = 0; i < 4; i++)
            {
                RunSteps("1");
                population.Add(Population(Engine));
            }
            Field<Button>(gridScreen, "statsButton").PerformClick();
            Assert.True(statsScreen.Visible);
            Assert.False(gridScreen.Visible);

            Series series = Field<Chart>(statsScreen, "chart1").Series[0];
            // When the statistics screen opens, its first series already shows the ATP values.
            Assert.Equal(Field<List<float>>(statsScreen, "ATPValues").Select(v => (double)v), series.Points);
            // These three arrays are aligned by index: list i is shown by button i and by the menu
            // item named items[i] plus "ToolStripMenuItem".
            string[] lists = { "ATPValues", "ATBValues", "ATFValues", "TPValues", "TBValues", "TDValues", "BBTValues", "DBTValues" };
            string[] buttons = { "ATPButton", "ATBButton", "ATFButton", "TPButton", "TBButton", "TDButton", "birthsByTimestepbutton", "deathsByTimestepbutton" };
            string[] items = { "averageTotalPrey", "averageTotalBarley", "averageTotalFarm", "totalPopulation",
                "totalBirths", "totalDeaths", "birthsByTimestep", "deathsByTimestep" };
            for (int i = 0; i < lists.Length; i++)
            {
                List<float> values = Field<List<float>>(statsScreen, lists[i]);
                // The first six figures are drawn as lines and the last two, births and deaths per
                // step, as columns.
                SeriesChartType type = i < 6 ? SeriesChartType.Line : SeriesChartType.Column;
                foreach (Action press in new Action[] { Field<Button>(statsScreen, buttons[i]).PerformClick,
                    Field<ToolStripMenuItem>(statsScreen, items[i] + "ToolStripMenuItem").PerformClick })
                {
                    // The points are cleared and the opposite chart type is set before each press,
                    // so the assertions prove that the press itself reloaded the points and chose
                    // the type. This is checked for both the button and the menu item.
                    series.Points.Clear();
                    series.ChartType = i < 6 ? SeriesChartType.Column : SeriesChartType.Line;
                    press();
                    // Four single steps were run, so every list holds four values.
                    Assert.Equal(4, series.Points.Count);
                    Assert.Equal(values.Select(v => (double)v), series.Points);
                    Assert.Equal(type, series.ChartType);
                }
            }
            Assert.Equal(population, Field<List<float>>(statsScreen, "TPValues"));
        }

        [Fact]
        public void ShowGridGoesBackToTheSameWorld()
        {
            // Steps are run first, so a timestep of 3 after returning shows that the world was
            // kept rather than rebuilt.
            RunSteps("3");
            Engine engine = Engine;
            container.showStatsScreen();
            Field<ToolStripMenuItem>(statsScreen, "showGridToolStripMenuItem").PerformClick();
            Assert.True(gridScreen.Visible);
            Assert.False(statsScreen.Visible);
            Assert.Same(engine, Engine);
            Assert.Equal(3, Engine.Timestep);
        }

        [Fact]
        public void StartNewSimulationMakesTheEnteredWorld()
        {
            // Stepping first makes the reset of Timestep to 0 in the new world a meaningful check.
            RunSteps("3");
            Field<ToolStripMenuItem>(gridScreen, "startNewSimulationToolStripMenuItem").PerformClick();
            NewWorldForm newWorldScreen = Field<NewWorldForm>(container, "newWorldScreen");
            Assert.True(newWorldScreen.Visible);
            Assert.False(gridScreen.Visible);

            // Length 12, height 8, 5 bands of 30 members, entered into the matching boxes by
            // index.
            string[] entries = { "12", "8", "5", "30" };
            string[] boxes = { "lengthTextBox", "heightTextBox", "bandsTextBox", "membersTextBox" };
            for (int i = 0; i < boxes.Length; i++)
                Field<TextBox>(newWorldScreen, boxes[i]).Text = entries[i];
            Field<Button>(newWorldScreen, "startButton").PerformClick();

            Assert.True(gridScreen.Visible);
            Assert.False(newWorldScreen.Visible);
            Cell[,] cells = Engine.returnCellGrid();
            Assert.Equal(new[] { 12, 8 }, new[] { cells.GetLength(0), cells.GetLength(1) });
            Assert.Equal(new[] { 12, 8 }, new[] { GridButtons.GetLength(0), GridButtons.GetLength(1) });
            // Exactly five occupied cells, each holding a band of 30.
            Assert.Equal(Enumerable.Repeat(30, 5), cells.Cast<Cell>().Where(c => c.Occupied).Select(c => c.CellBand.Members));
            Assert.Equal(0, Engine.Timestep);
            container.showStatsScreen();
            // The new world also clears the statistics, so the chart's first series is empty.
            Assert.Empty(Field<Chart>(statsScreen, "chart1").Series[0].Points);
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            Field<ToolStripMenuItem>(gridScreen, "exitToolStripMenuItem").PerformClick();
            // Exit leaves the container no longer visible.
            Assert.False(container.Visible);
        }
    }
}
