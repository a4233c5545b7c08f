/*
 * Shows simulation statistics as one chart inside a borderless form hosted by a FormContainer.
 * UpdateData asks the container for a time step count and eight lists of values, and stores them
 * in this form's fields. Each statistic has a panel button and a matching Stats Menu item. Either
 * one redraws the single chart series from one list, plotting the first timestep values as a line,
 * or as columns for the two by-time-step counts. UpdateData must run before any chart handler so
 * that every list holds at least timestep entries. The Main Menu items hand navigation back to the
 * container or end the application.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace CapstoneProject.GUI
{
    /// <summary>
    /// Every chart handler below works on the one series "Series1" and the one chart area that
    /// InitializeComponent adds to chart1, reached through ElementAt(0).
    /// </summary>
    public class StatisticsForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so this check skips it in that
            // case; child controls such as chart1 are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startNewSimulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statsMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averageTotalPreyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averageTotalBarleyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averageTotalFarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalPopulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalBirthsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalDeathsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.birthsByTimestepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deathsByTimestepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel2 = new System.Windows.Forms.Panel();
            this.deathsByTimestepbutton = new System.Windows.Forms.Button();
            this.birthsByTimestepbutton = new System.Windows.Forms.Button();
            this.TDButton = new System.Windows.Forms.Button();
            this.TBButton = new System.Windows.Forms.Button();
            this.TPButton = new System.Windows.Forms.Button();
            this.ATFButton = new System.Windows.Forms.Button();
            this.ATBButton = new System.Windows.Forms.Button();
            this.ATPButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuToolStripMenuItem,
            this.statsMenuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1139, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainMenuToolStripMenuItem
            // 
            this.mainMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showGridToolStripMenuItem,
            this.startNewSimulationToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.mainMenuToolStripMenuItem.Name = "mainMenuToolStripMenuItem";
            this.mainMenuToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.mainMenuToolStripMenuItem.Text = "Main Menu";
            // 
            // showGridToolStripMenuItem
            // 
            this.showGridToolStripMenuItem.Name = "showGridToolStripMenuItem";
            this.showGridToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.showGridToolStripMenuItem.Text = "Show Grid";
            this.showGridToolStripMenuItem.Click += new System.EventHandler(this.showGridToolStripMenuItem_Click);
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
            // statsMenuToolStripMenuItem
            // 
            this.statsMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.averageTotalPreyToolStripMenuItem,
            this.averageTotalBarleyToolStripMenuItem,
            this.averageTotalFarmToolStripMenuItem,
            this.totalPopulationToolStripMenuItem,
            this.totalBirthsToolStripMenuItem,
            this.totalDeathsToolStripMenuItem,
            this.birthsByTimestepToolStripMenuItem,
            this.deathsByTimestepToolStripMenuItem});
            this.statsMenuToolStripMenuItem.Name = "statsMenuToolStripMenuItem";
            this.statsMenuToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.statsMenuToolStripMenuItem.Text = "Stats Menu";
            // 
            // averageTotalPreyToolStripMenuItem
            // 
            this.averageTotalPreyToolStripMenuItem.Name = "averageTotalPreyToolStripMenuItem";
            this.averageTotalPreyToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.averageTotalPreyToolStripMenuItem.Text = ATPTitle;
            this.averageTotalPreyToolStripMenuItem.Click += new System.EventHandler(this.averageTotalPreyToolStripMenuItem_Click);
            // 
            // averageTotalBarleyToolStripMenuItem
            // 
            this.averageTotalBarleyToolStripMenuItem.Name = "averageTotalBarleyToolStripMenuItem";
            this.averageTotalBarleyToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.averageTotalBarleyToolStripMenuItem.Text = ATBTitle;
            this.averageTotalBarleyToolStripMenuItem.Click += new System.EventHandler(this.averageTotalBarleyToolStripMenuItem_Click);
            // 
            // averageTotalFarmToolStripMenuItem
            // 
            this.averageTotalFarmToolStripMenuItem.Name = "averageTotalFarmToolStripMenuItem";
            this.averageTotalFarmToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.averageTotalFarmToolStripMenuItem.Text = ATFTitle;
            this.averageTotalFarmToolStripMenuItem.Click += new System.EventHandler(this.averageTotalFarmToolStripMenuItem_Click);
            // 
            // totalPopulationToolStripMenuItem
            // 
            this.totalPopulationToolStripMenuItem.Name = "totalPopulationToolStripMenuItem";
            this.totalPopulationToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.totalPopulationToolStripMenuItem.Text = TPTitle;
            this.totalPopulationToolStripMenuItem.Click += new System.EventHandler(this.totalPopulationToolStripMenuItem_Click);
            // 
            // totalBirthsToolStripMenuItem
            // 
            this.totalBirthsToolStripMenuItem.Name = "totalBirthsToolStripMenuItem";
            this.totalBirthsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.totalBirthsToolStripMenuItem.Text = TBTitle;
            this.totalBirthsToolStripMenuItem.Click += new System.EventHandler(this.totalBirthsToolStripMenuItem_Click);
            // 
            // totalDeathsToolStripMenuItem
            // 
            this.totalDeathsToolStripMenuItem.Name = "totalDeathsToolStripMenuItem";
            this.totalDeathsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.totalDeathsToolStripMenuItem.Text = TDTitle;
            this.totalDeathsToolStripMenuItem.Click += new System.EventHandler(this.totalDeathsToolStripMenuItem_Click);
            // 
            // birthsByTimestepToolStripMenuItem
            // 
            this.birthsByTimestepToolStripMenuItem.Name = "birthsByTimestepToolStripMenuItem";
            this.birthsByTimestepToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.birthsByTimestepToolStripMenuItem.Text = BBTTitle;
            this.birthsByTimestepToolStripMenuItem.Click += new System.EventHandler(this.birthsByTimestepToolStripMenuItem_Click);
            // 
            // deathsByTimestepToolStripMenuItem
            // 
            this.deathsByTimestepToolStripMenuItem.Name = "deathsByTimestepToolStripMenuItem";
            this.deathsByTimestepToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.deathsByTimestepToolStripMenuItem.Text = DBTTitle;
            this.deathsByTimestepToolStripMenuItem.Click += new System.EventHandler(this.deathsByTimestepToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chart1);
            this.panel1.Location = new System.Drawing.Point(293, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(787, 548);
            this.panel1.TabIndex = 1;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(35, 23);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(723, 500);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.deathsByTimestepbutton);
            this.panel2.Controls.Add(this.birthsByTimestepbutton);
            this.panel2.Controls.Add(this.TDButton);
            this.panel2.Controls.Add(this.TBButton);
            this.panel2.Controls.Add(this.TPButton);
            this.panel2.Controls.Add(this.ATFButton);
            this.panel2.Controls.Add(this.ATBButton);
            this.panel2.Controls.Add(this.ATPButton);
            this.panel2.Location = new System.Drawing.Point(12, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(275, 548);
            this.panel2.TabIndex = 0;
            // 
            // deathsByTimestepbutton
            // 
            this.deathsByTimestepbutton.Location = new System.Drawing.Point(26, 372);
            this.deathsByTimestepbutton.Name = "deathsByTimestepbutton";
            this.deathsByTimestepbutton.Size = new System.Drawing.Size(221, 45);
            this.deathsByTimestepbutton.TabIndex = 7;
            this.deathsByTimestepbutton.Text = DBTTitle;
            this.deathsByTimestepbutton.UseVisualStyleBackColor = true;
            this.deathsByTimestepbutton.Click += new System.EventHandler(this.deathsByTimestepbutton_Click);
            // 
            // birthsByTimestepbutton
            // 
            this.birthsByTimestepbutton.Location = new System.Drawing.Point(26, 321);
            this.birthsByTimestepbutton.Name = "birthsByTimestepbutton";
            this.birthsByTimestepbutton.Size = new System.Drawing.Size(221, 45);
            this.birthsByTimestepbutton.TabIndex = 6;
            this.birthsByTimestepbutton.Text = BBTTitle;
            this.birthsByTimestepbutton.UseVisualStyleBackColor = true;
            this.birthsByTimestepbutton.Click += new System.EventHandler(this.birthsByTimestepbutton_Click);
            // 
            // TDButton
            // 
            this.TDButton.Location = new System.Drawing.Point(26, 270);
            this.TDButton.Name = "TDButton";
            this.TDButton.Size = new System.Drawing.Size(221, 45);
            this.TDButton.TabIndex = 5;
            this.TDButton.Text = TDTitle;
            this.TDButton.UseVisualStyleBackColor = true;
            this.TDButton.Click += new System.EventHandler(this.TDButton_Click);
            // 
            // TBButton
            // 
            this.TBButton.Location = new System.Drawing.Point(26, 219);
            this.TBButton.Name = "TBButton";
            this.TBButton.Size = new System.Drawing.Size(221, 45);
            this.TBButton.TabIndex = 4;
            this.TBButton.Text = TBTitle;
            this.TBButton.UseVisualStyleBackColor = true;
            this.TBButton.Click += new System.EventHandler(this.TBButton_Click);
            // 
            // TPButton
            // 
            this.TPButton.Location = new System.Drawing.Point(26, 168);
            this.TPButton.Name = "TPButton";
            this.TPButton.Size = new System.Drawing.Size(221, 45);
            this.TPButton.TabIndex = 3;
            this.TPButton.Text = TPTitle;
            this.TPButton.UseVisualStyleBackColor = true;
            this.TPButton.Click += new System.EventHandler(this.TPButton_Click);
            // 
            // ATFButton
            // 
            this.ATFButton.Location = new System.Drawing.Point(26, 117);
            this.ATFButton.Name = "ATFButton";
            this.ATFButton.Size = new System.Drawing.Size(221, 45);
            this.ATFButton.TabIndex = 2;
            this.ATFButton.Text = ATFTitle;
            this.ATFButton.UseVisualStyleBackColor = true;
            this.ATFButton.Click += new System.EventHandler(this.ATFButton_Click);
            // 
            // ATBButton
            // 
            this.ATBButton.Location = new System.Drawing.Point(26, 66);
            this.ATBButton.Name = "ATBButton";
            this.ATBButton.Size = new System.Drawing.Size(221, 45);
            this.ATBButton.TabIndex = 1;
            this.ATBButton.Text = ATBTitle;
            this.ATBButton.UseVisualStyleBackColor = true;
            this.ATBButton.Click += new System.EventHandler(this.ATBButton_Click);
            // 
            // ATPButton
            // 
            this.ATPButton.Location = new System.Drawing.Point(26, 15);
            this.ATPButton.Name = "ATPButton";
            this.ATPButton.Size = new System.Drawing.Size(221, 45);
            this.ATPButton.TabIndex = 0;
            this.ATPButton.Text = ATPTitle;
            this.ATPButton.UseVisualStyleBackColor = true;
            this.ATPButton.Click += new System.EventHandler(this.ATPButton_Click);
            // 
            // StatisticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1139, 597);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "StatisticsForm";
            this.Text = "StatisticsForm";
            this.Load += new System.EventHandler(this.StatisticsForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// One list per statistic, where index i holds the value for time step i; UpdateData
        /// refills all of them through the container.
        /// </summary>
        List<float> ATPValues = new List<float>();
        List<float> ATBValues = new List<float>();
        List<float> ATFValues = new List<float>();
        List<float> TPValues = new List<float>();
        List<float> TBValues = new List<float>();
        List<float> TDValues = new List<float>();
        /// <summary>
        /// UpdateData does not clear these two lists, so worldData receives them with their current
        /// contents.
        /// </summary>
        List<float> BBTValues = new List<float>();
        List<float> DBTValues = new List<float>();
        /// <summary>
        /// Number of points each chart handler plots. It starts at 3 and is overwritten by
        /// worldData through its ref parameter, and every list must hold at least this many entries
        /// when a handler runs.
        /// </summary>
        int timestep = 3;

        /// <summary>
        /// Each title is used as button text, menu item text and chart title, and for most
        /// statistics also as the Y-axis title, so editing one changes all of these together.
        /// </summary>
        private const string ATPTitle = "Average Total Prey";
        private const string ATBTitle = "Average Total Barley";
        private const string ATFTitle = "Average Total Farm";
        private const string TPTitle = "Total Population";
        private const string TBTitle = "Total Births";
        private const string TDTitle = "Total Deaths";
        private const string BBTTitle = "Births by Time Step";
        private const string DBTTitle = "Deaths by Time Step";

        /** WINDOWS FORMS COMPONENT DEFINITION */
       
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mainMenuToolStripMenuItem;
        private ToolStripMenuItem showGridToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Panel panel1;
        private Chart chart1;
        private Panel panel2;
        private Button TDButton;
        private Button TBButton;
        private Button TPButton;
        private Button ATFButton;
        private Button ATBButton;
        private Button ATPButton;
        private ToolStripMenuItem statsMenuToolStripMenuItem;
        private ToolStripMenuItem averageTotalPreyToolStripMenuItem;
        private ToolStripMenuItem averageTotalBarleyToolStripMenuItem;
        private ToolStripMenuItem averageTotalFarmToolStripMenuItem;
        private ToolStripMenuItem totalPopulationToolStripMenuItem;
        private ToolStripMenuItem totalBirthsToolStripMenuItem;
        private ToolStripMenuItem totalDeathsToolStripMenuItem;
        private Button deathsByTimestepbutton;
        private Button birthsByTimestepbutton;
        private ToolStripMenuItem birthsByTimestepToolStripMenuItem;
        private ToolStripMenuItem deathsByTimestepToolStripMenuItem;

        private ToolStripMenuItem startNewSimulationToolStripMenuItem;

        /// <summary>
        /// Set once in the constructor; it supplies the data in UpdateData and performs the screen
        /// changes chosen from the Main Menu.
        /// </summary>
        private FormContainer container;

        public StatisticsForm(FormContainer container)
        {
            // Builds the controls and wires the click handlers; the handlers that use container
            // only run on user clicks, after the constructor has stored it.
            InitializeComponent();
            this.container = container;
        }

        /// <summary>
        /// Wired to Load but empty, so the chart shows no points until a button or menu item is
        /// clicked.
        /// </summary>
        private void StatisticsForm_Load(object sender, EventArgs e)
        {

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();
        }

        private void showGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Navigation is left to the container; this form does not hide or close itself here.
            container.showGridScreen();
        }

        private void startNewSimulationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            container.showNewWorldScreen();
        }

        /// <summary>
        /// Refreshes the stored lists and timestep from the container but does not redraw, so a
        /// chart already on screen keeps its old points until a handler is clicked again.
        /// </summary>
        public void UpdateData()
        {
            // Emptying the lists first means anything the container adds starts from an empty list
            // rather than after the earlier values.
            ATPValues.Clear();
            ATBValues.Clear();
            ATFValues.Clear();
            TPValues.Clear();
            TBValues.Clear();
            TDValues.Clear();
            
            // ref lets the container set timestep and also replace any list object; handlers read
            // the fields at click time, so they see the replacements. For example, if timestep
            // comes back as 10, each handler plots entries 0 to 9.
            container.worldData(ref timestep, ref ATPValues, ref ATBValues, ref ATFValues, ref TPValues,
                ref TBValues, ref TDValues, ref BBTValues, ref DBTValues);

            // Writes only to standard output; nothing on the form changes.
            Console.WriteLine("Data updated");
        }

        /// <summary>
        /// Plots prey averages as a line. Among the chart handlers, only this one sets the X-axis
        /// title and the chart's DataSource.
        /// </summary>
        public void ATPButton_Click(object sender, EventArgs e)
        {
            // The type is set on every click because the by-time-step handlers switch this same
            // series to Column.
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            // Titles are cleared just before this so the chart keeps exactly one title; otherwise
            // each click would add another.
            chart1.Titles.Add(ATPTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            // Points are cleared first so the new list replaces the previous statistic instead of
            // being appended to it; AddY places each value at the next position in list order.
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            // Reads indexes 0 to timestep-1; with timestep 3 and ATPValues {4, 6, 5} the line has
            // three points, at 4, 6 and 5.
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(ATPValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisX.Title = "Time Step";
            chart1.ChartAreas.ElementAt(0).AxisY.Title = ATPTitle;

            // The plotted points come from the loop above; the list is also assigned as the
            // chart's data source.
            chart1.DataSource = ATPValues;
            // Update forces the control to repaint any invalidated area now rather than waiting
            // for the next paint message.
            chart1.Update();
        }

        /// <summary>
        /// Same steps as ATPButton_Click, applied to the barley list; the X-axis title is left as
        /// last set.
        /// </summary>
        private void ATBButton_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(ATBTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(ATBValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = ATBTitle;

            chart1.Update();
        }

        /// <summary>
        /// Plots farm averages as a line, resetting the type, title, points and Y-axis title in the
        /// same order as the other handlers.
        /// </summary>
        private void ATFButton_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(ATFTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(ATFValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = ATFTitle;

            chart1.Update();

        }

        /// <summary>
        /// Plots total population as a line; only the title, the Y-axis title and the points
        /// change.
        /// </summary>
        private void TPButton_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(TPTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(TPValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = TPTitle;

            chart1.Update();
        }

        /// <summary>
        /// Plots total births as a line from TBValues.
        /// </summary>
        private void TBButton_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(TBTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(TBValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = TBTitle;

            chart1.Update();
        }

        /// <summary>
        /// Plots total deaths as a line from TDValues.
        /// </summary>
        private void TDButton_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(TDTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(TDValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = TDTitle;

            chart1.Update();
        }

        /// <summary>
        /// Switches the shared series to Column so each time step's births appear as a separate
        /// bar; the next line-chart handler switches it back.
        /// </summary>
        private void birthsByTimestepbutton_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Column;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(BBTTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(BBTValues[i]);
            }

            // This caption is a literal rather than BBTTitle, so renaming the constant leaves the
            // Y-axis text unchanged.
            chart1.ChartAreas.ElementAt(0).AxisY.Title = "Births for the Time Step";

            chart1.Update();
        }

        /// <summary>
        /// Plots deaths for each time step as columns from DBTValues, the counterpart of the births
        /// column chart.
        /// </summary>
        private void deathsByTimestepbutton_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Column;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(DBTTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(DBTValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = "Deaths for the Time Step";

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of ATPButton_Click with the same points and titles, but it sets neither
        /// the X-axis title nor DataSource; a change to one handler has to be copied to its twin.
        /// </summary>
        private void averageTotalPreyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(ATPTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(ATPValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = ATPTitle;

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of ATBButton_Click, drawing barley averages as a line.
        /// </summary>
        private void averageTotalBarleyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(ATBTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(ATBValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = ATBTitle;

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of ATFButton_Click, drawing farm averages as a line.
        /// </summary>
        private void averageTotalFarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(ATFTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(ATFValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = ATFTitle;

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of TPButton_Click, drawing total population as a line.
        /// </summary>
        private void totalPopulationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(TPTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(TPValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = TPTitle;

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of TBButton_Click, drawing total births as a line.
        /// </summary>
        private void totalBirthsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(TBTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(TBValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = TBTitle;

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of TDButton_Click, drawing total deaths as a line.
        /// </summary>
        private void totalDeathsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Line;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(TDTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(TDValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = TDTitle;

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of birthsByTimestepbutton_Click, again switching the series to Column.
        /// </summary>
        private void birthsByTimestepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Column;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(BBTTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                // With timestep 4 and BBTValues {0, 2, 1, 3}, four columns of heights 0, 2, 1 and
                // 3 are drawn in that order.
                points.AddY(BBTValues[i]);
            }

            chart1.ChartAreas.ElementAt(0).AxisY.Title = "Births for the Time Step";

            chart1.Update();
        }

        /// <summary>
        /// Menu counterpart of deathsByTimestepbutton_Click, drawing deaths for each time step as
        /// columns.
        /// </summary>
        private void deathsByTimestepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Series.ElementAt(0).ChartType = SeriesChartType.Column;

            //Start by setting the title of the Chart
            chart1.Titles.Clear();
            chart1.Titles.Add(DBTTitle);

            //Clear points of current series
            chart1.Series.ElementAt(0).Points.Clear();
            DataPointCollection points = chart1.Series.ElementAt(0).Points;
            for (int i = 0; i < timestep; i++)
            {
                points.AddY(DBTValues[i]);
            }

            // This literal caption is separate from DBTTitle, as in the button handler.
            chart1.ChartAreas.ElementAt(0).AxisY.Title = "Deaths for the Time Step";

            chart1.Update();
        }
    }
}
