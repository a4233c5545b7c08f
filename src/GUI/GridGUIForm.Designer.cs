namespace CapstoneProject.GUI
{
	partial class GridGUIForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.NAROrValueButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pauseButton = new System.Windows.Forms.Button();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.statsButton = new System.Windows.Forms.Button();
			this.timeStepTextBox = new System.Windows.Forms.TextBox();
			this.runAutoButton = new System.Windows.Forms.Button();
			this.ManualTimestepButton = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mainMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startNewSimulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.NAROrValueButton);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.pauseButton);
			this.panel1.Controls.Add(this.trackBar1);
			this.panel1.Controls.Add(this.statsButton);
			this.panel1.Controls.Add(this.timeStepTextBox);
			this.panel1.Controls.Add(this.runAutoButton);
			this.panel1.Controls.Add(this.ManualTimestepButton);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(12, 27);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(317, 581);
			this.panel1.TabIndex = 0;
			// 
			// NAROrValueButton
			// 
			this.NAROrValueButton.Location = new System.Drawing.Point(21, 451);
			this.NAROrValueButton.Name = "NAROrValueButton";
			this.NAROrValueButton.Size = new System.Drawing.Size(262, 55);
			this.NAROrValueButton.TabIndex = 7;
			this.NAROrValueButton.Text = "Show NAR value";
			this.NAROrValueButton.UseVisualStyleBackColor = true;
			this.NAROrValueButton.Click += new System.EventHandler(this.NAROrValueButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Location = new System.Drawing.Point(21, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(222, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Number of steps in each Time Step (max 100)";
			// 
			// pauseButton
			// 
			this.pauseButton.Location = new System.Drawing.Point(21, 266);
			this.pauseButton.Name = "pauseButton";
			this.pauseButton.Size = new System.Drawing.Size(262, 41);
			this.pauseButton.TabIndex = 5;
			this.pauseButton.Text = "Pause";
			this.pauseButton.UseVisualStyleBackColor = true;
			this.pauseButton.Visible = false;
			this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
			// 
			// trackBar1
			// 
			this.trackBar1.BackColor = System.Drawing.SystemColors.Control;
			this.trackBar1.Location = new System.Drawing.Point(21, 215);
			this.trackBar1.Minimum = 1;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(262, 45);
			this.trackBar1.TabIndex = 4;
			this.trackBar1.Value = 1;
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			// 
			// statsButton
			// 
			this.statsButton.Location = new System.Drawing.Point(21, 367);
			this.statsButton.Name = "statsButton";
			this.statsButton.Size = new System.Drawing.Size(262, 55);
			this.statsButton.TabIndex = 3;
			this.statsButton.Text = "Statistics";
			this.statsButton.UseVisualStyleBackColor = true;
			this.statsButton.Click += new System.EventHandler(this.statsButton_Click);
			// 
			// timeStepTextBox
			// 
			this.timeStepTextBox.BackColor = System.Drawing.Color.White;
			this.timeStepTextBox.Location = new System.Drawing.Point(21, 96);
			this.timeStepTextBox.Name = "timeStepTextBox";
			this.timeStepTextBox.Size = new System.Drawing.Size(262, 20);
			this.timeStepTextBox.TabIndex = 2;
			// 
			// runAutoButton
			// 
			this.runAutoButton.Location = new System.Drawing.Point(21, 153);
			this.runAutoButton.Name = "runAutoButton";
			this.runAutoButton.Size = new System.Drawing.Size(262, 55);
			this.runAutoButton.TabIndex = 1;
			this.runAutoButton.Text = "Run Automatically";
			this.runAutoButton.UseVisualStyleBackColor = true;
			this.runAutoButton.Click += new System.EventHandler(this.runAutoButton_Click);
			// 
			// ManualTimestepButton
			// 
			this.ManualTimestepButton.Location = new System.Drawing.Point(21, 25);
			this.ManualTimestepButton.Name = "ManualTimestepButton";
			this.ManualTimestepButton.Size = new System.Drawing.Size(262, 48);
			this.ManualTimestepButton.TabIndex = 0;
			this.ManualTimestepButton.Text = "Run Time Step";
			this.ManualTimestepButton.UseVisualStyleBackColor = true;
			this.ManualTimestepButton.Click += new System.EventHandler(this.ManualTimestepButton_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.Control;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Location = new System.Drawing.Point(12, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(283, 128);
			this.panel3.TabIndex = 2;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Location = new System.Drawing.Point(12, 137);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(283, 213);
			this.panel2.TabIndex = 2;
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mainMenuToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1240, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mainMenuToolStripMenuItem
			// 
			this.mainMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.showStatsToolStripMenuItem,
			this.startNewSimulationToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.mainMenuToolStripMenuItem.Name = "mainMenuToolStripMenuItem";
			this.mainMenuToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
			this.mainMenuToolStripMenuItem.Text = "Main Menu";
			// 
			// showStatsToolStripMenuItem
			// 
			this.showStatsToolStripMenuItem.Name = "showStatsToolStripMenuItem";
			this.showStatsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.showStatsToolStripMenuItem.Text = "Show Stats";
			this.showStatsToolStripMenuItem.Click += new System.EventHandler(this.showStatsToolStripMenuItem_Click);
			// 
			// startNewSimulationToolStripMenuItem
			// 
			this.startNewSimulationToolStripMenuItem.Name = "startNewSimulationToolStripMenuItem";
			this.startNewSimulationToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.startNewSimulationToolStripMenuItem.Text = "Start New Simulation";
			this.startNewSimulationToolStripMenuItem.Click += new System.EventHandler(this.startNewSimulationToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// backgroundWorker2
			// 
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
			this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
			// 
			// GridGUIForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(1240, 640);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "GridGUIForm";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.GridGUIForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button statsButton;
		private System.Windows.Forms.TextBox timeStepTextBox;
		private System.Windows.Forms.Button runAutoButton;
		private System.Windows.Forms.Button ManualTimestepButton;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mainMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showStatsToolStripMenuItem;
		private System.ComponentModel.BackgroundWorker backgroundWorker2;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Button pauseButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStripMenuItem startNewSimulationToolStripMenuItem;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button NAROrValueButton;
	}
}
