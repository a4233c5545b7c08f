// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono does not implement. It holds only the members that StatisticsForm uses and draws
// plainly: the title, the axis titles and each series' points, as a line or as columns.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Paints the joined titles, two axes and every series with points, scaling each series into a
    /// range that always takes in zero; the library's SeriesChartType has many more members than
    /// Line and Column.
    /// </summary>
    public enum SeriesChartType { Line, Column }

    public class Axis
    {
        public string Title { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public string Text { get; set; }
    }

    public class TitleCollection : List<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title { Text = text };
            Add(title);
            return title;
        }
    }

    public class DataPointCollection : List<double>
    {
        public void AddY(double y)
        {
            Add(y);
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();
        public TitleCollection Titles { get; } = new TitleCollection();
        /// <summary>
        /// DataSource is stored but never read, so unlike the library chart it binds no data; the
        /// legends are likewise never drawn.
        /// </summary>
        public object DataSource { get; set; }

        public Chart()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void BeginInit() { }

        public void EndInit() { }

        // The data lives in plain collections, so the chart is marked for repainting here.
        public new void Update()
        {
            Invalidate();
            base.Update();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(70, 50, Width - 100, Height - 100);
            string title = string.Join(" ", Titles.Select(t => t.Text));
            g.DrawString(title, Font, Brushes.Black, (Width - g.MeasureString(title, Font).Width) / 2, 8);
            if (ChartAreas.Count > 0)
            {
                g.DrawString(ChartAreas[0].AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2 - 30, plot.Bottom + 25);
                g.DrawString(ChartAreas[0].AxisY.Title, Font, Brushes.Black, 5, plot.Top - 20);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            foreach (Series series in Series.Where(s => s.Points.Count > 0))
            {
                double max = Math.Max(series.Points.Max(), 0), min = Math.Min(series.Points.Min(), 0);
                double range = max > min ? max - min : 1;
                g.DrawString(max.ToString("G6"), Font, Brushes.Black, 5, plot.Top);
                g.DrawString(min.ToString("G6"), Font, Brushes.Black, 5, plot.Bottom - Font.Height);
                float step = (float)plot.Width / series.Points.Count;
                PointF[] points = series.Points.Select((y, i) => new PointF(
                    plot.Left + step * (i + 0.5f), plot.Bottom - (float)((y - min) / range * plot.Height))).ToArray();
                float zero = plot.Bottom - (float)(-min / range * plot.Height);
                if (series.ChartType == SeriesChartType.Column)
                    foreach (PointF p in points)
                        g.FillRectangle(Brushes.SteelBlue, p.X - step * 0.4f, Math.Min(p.Y, zero), step * 0.8f, Math.Abs(zero - p.Y));
                else if (points.Length > 1)
                    g.DrawLines(Pens.SteelBlue, points);
                else
                    g.FillEllipse(Brushes.SteelBlue, points[0].X - 2, points[0].Y - 2, 4, 4);
            }
        }
    }
}
