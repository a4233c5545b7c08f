/*
 * Main simulation window: holds an Engine and a Grid drawing of it, steps the engine on demand and
 * redraws after each change. Manual runs read a step count from the text box, clamp it to 0-100
 * and run that many steps at once. Automatic runs chain a BackgroundWorker that only sleeps off
 * the UI thread; each completion handler, back on the UI thread, runs one step and restarts the
 * worker while runAutomatically holds. Pausing, opening stats or starting a new world all clear
 * that flag through pauseButton_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CapstoneProject.EngineClasses;

namespace CapstoneProject.GUI
{
	public partial class GridGUIForm : Form
	{
		//used to hold world engine
		Engine engine;

		//grid containing all drawn panels and references
		Grid grid;

		FormContainer container;

        //show count or NAR for cells
        bool showingNAR = false;

		//automatic run state
		bool runAutomatically = false;
		/// <summary>
		/// Guards runAutomatically and the button states; all code that takes it runs on the UI
		/// thread.
		/// </summary>
		object autolock = new object();

		//simulation speed
		int speed = 1;

		public GridGUIForm(FormContainer container)
		{
			InitializeComponent();
            this.container = container;
			
			//create & run new world
			engine = new Engine();

			//create grid
			grid = new Grid(this, 64, 64, panel1.Right + 50, 25, 9, 9);

			//initial Update JUST the grid
			displayWorldData();
		}

		private void GridGUIForm_Load(object sender, EventArgs e)
		{

		}

		//redraw the grid from the engine's cell data
        public void displayWorldData()
		{
			grid.updateGrid(engine.returnCellGrid(), showingNAR);
		}

        //wrapper function used by stats screen to get world data after a new world is created
        public void worldData(ref int timestep, ref List<float> ATPValues, ref List<float> ATBValues, ref List<float> ATFValues,
            ref List<float> TPValues, ref List<float> TBValues, ref List<float> TDValues,
            ref List<float> BBTValues, ref List<float> DBTValues)
        {
            engine.worldData(ref timestep, ref ATPValues, ref ATBValues, ref ATFValues, 
                ref TPValues, ref TBValues, ref TDValues, ref BBTValues, ref DBTValues);
        }

///// Controls /////
///Event Handlers

///TIME STEP TEXT BOX
		private void ManualTimestepButton_Click(object sender, EventArgs e)
		{
			lock(autolock)
			{
				//cancel auto-running
				runAutomatically = false;
			}

			//retrive string from the textbox
			string statedTimestep = timeStepTextBox.Text;
			int timestep; 
			//convert text contents to a number
			try
			{
				timestep = Convert.ToInt32(statedTimestep);
				timeStepTextBox.BackColor = Color.White;
			}
			catch(FormatException fe)
			{
				// An empty box counts as one step; any other unparsable text shows an error and
				// runs no steps.
				if (statedTimestep == "")
					timestep = 1;
				else
				{
					timeStepTextBox.BackColor = Color.Red;
					Console.Error.WriteLine(fe);
					MessageBox.Show("The specified timestep is not in the correct format");
					timestep = 0;
				}
			}
			catch(OverflowException)
			{
				//a number past an int's range is past the bound on its side
				timeStepTextBox.BackColor = Color.White;
				// For example, -99999999999 becomes 0 and 99999999999 becomes 100.
				timestep = statedTimestep.Trim().StartsWith("-") ? 0 : 100;
			}
			//bound the timestep
			if (timestep < 0)
				timestep = 0;
			// A count of 0 runs nothing but still redraws the grid.
			if (timestep > 100)
				timestep = 100;
			//update state of world
			for (int ts = 0; ts < timestep; ts++)
				engine.runTimeStep();

			//update map GUI
			displayWorldData();
		}

///GENERIC
		//terminate the app
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		//show the stats screen
		private void showStatsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//pause
			pauseButton_Click(pauseButton, null);

            //display the stats screen
            container.showStatsScreen();
		}

///AUTOMATIC RUN
		private void runAutoButton_Click(object sender, EventArgs e)
		{
			// Inputs that change the step count or speed are locked while running, so only Pause
			// stays usable.
			lock(autolock)
			{
				runAutomatically = true;

				ManualTimestepButton.Enabled = false;
				trackBar1.Enabled = false;
				runAutoButton.Enabled = false;
				timeStepTextBox.Enabled = false;
				pauseButton.Visible = true;
			}
			// After a quick pause and resume the earlier sleep may still be running; its
			// completion sees runAutomatically true again and carries on, so no second chain
			// starts.
			if (!backgroundWorker2.IsBusy)
				backgroundWorker2.RunWorkerAsync();
		}

		//run one time step and redraw
        private void runTimeStep()
		{
			engine.runTimeStep();
			displayWorldData();
		}

        //perform the automated run action
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
		{
			//sleep
			Thread.Sleep(1000 / speed);
		}

		//at the speed speed, update the grid slightly out of sync with the event handler
		private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			lock(autolock)
			{
				 //if we werent interrupted, call the automatic run again.
				 if (runAutomatically == true)
				 {
				 	// This runs on the UI thread after each 1000/speed ms sleep: speed 1 waits
				 	// 1000 ms and speed 10 waits 100 ms, and trackBar1's minimum of 1 keeps the
				 	// divisor nonzero.
				 	runTimeStep();
				 	backgroundWorker2.RunWorkerAsync();
				 }
			}
		}

		//simulation speed
		private void trackBar1_ValueChanged(object sender, EventArgs e)
		{
			// Read by the next sleep, so a change applies from the following step.
			speed = trackBar1.Value;
		}

		// stop the autorun
		private void pauseButton_Click(object sender, EventArgs e)
		{
			lock(autolock)
			{
                // Clearing the flag does not cut short a sleep in progress; its completion handler
                // then simply runs no step.
                runAutomatically = false;
                ManualTimestepButton.Enabled = true;
                trackBar1.Enabled = true;
                runAutoButton.Enabled = true;
                timeStepTextBox.Enabled = true;
                pauseButton.Visible = false;
			}
		}

        //toggle between showing NAR for resources at cell, and showing the number of units for each resource
        private void NAROrValueButton_Click(object sender, EventArgs e)
        {
            // The button text always names the other view, the one the next click switches to.
            if (!showingNAR)
            {
                NAROrValueButton.Text = "Show count value";
                showingNAR = !showingNAR;
            }
            else
            {
                NAROrValueButton.Text = "Show NAR value";
                showingNAR = !showingNAR;
            }
            displayWorldData();
        }

        private void startNewSimulationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pauseButton_Click(pauseButton, null);
            container.showNewWorldScreen();
        }

        public void newWorld(int length, int height, int bands, int startingMembers)
        {
            // The engine world is replaced first, then the form is resized and the grid rebuilt at
            // the new size, so displayWorldData reads cells that match the grid; Update forces the
            // repaint at once.
            engine.createNewWorld(length, height, bands, startingMembers);
            resize(length, height);
            grid.newWorldGrid(length, height);
            displayWorldData();
            Update();
        }

        private void resize(int length, int height)
        {
            //cells are 64 wide, or 54 for larger worlds
            int cellSize = 64;
            // A 20x8 world uses 54-pixel cells, so the width becomes 380 + 20*54 = 1460 and the
            // height is left unchanged; a 9x9 world keeps the current size.
            if (length > 14 || height > 10)
            {
                cellSize = 54;
            }
            //if wider than 14 cells, widen the form
            if (length > 14)
            {
                this.Size = new Size(380 + (length * cellSize), this.Size.Height);
            }
            //if taller than 10 cells, heighten the form
            if (height > 10)
            {
                this.Size = new Size(this.Size.Width, 50 + (height * cellSize));
            }
        }

        private void statsButton_Click(object sender, EventArgs e)
        {
            pauseButton_Click(pauseButton, null);

            //display the stats screen
            container.showStatsScreen();
        }
	}
}
