// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Mono's copy throws as
// soon as a series is added. This plain control paints the title, one column per point ordered by
// X, the X values, the largest Y value, the axis titles and the legend text. Nothing more.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; }
        public List<Title> Titles { get; } = new List<Title>();

        public Chart() { Series = new SeriesCollection { Chart = this }; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            int y = 2;
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                g.DrawString(title.Text, font, Brushes.Black, 4, y);
                y += (int)font.GetHeight(g) + 2;
            }
            if (ChartAreas.Count == 0 || Series.Count == 0) return;
            ChartArea area = ChartAreas[0];
            // Only the first series of the first chart area is drawn, and the Legends list is
            // never read here; the real Chart draws every series in every area and renders its
            // legends.
            Series series = Series[0];
            int lineHeight = (int)Font.GetHeight(g) + 2;
            Rectangle plot = new Rectangle(90, y + lineHeight, Math.Max(1, Width - 100), Math.Max(1, Height - y - 4 * lineHeight));
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 4, y);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            List<DataPoint> points = series.Points.OrderBy(p => p.X).ToList();
            double max = points.Count == 0 ? 0 : points.Max(p => p.Y);
            g.DrawString(string.Format(area.AxisY.LabelStyle.Format ?? "{0}", max), Font, Brushes.Black, 2, plot.Top);
            if (points.Count > 0)
            {
                int width = plot.Width / points.Count;
                for (int i = 0; i < points.Count; i++)
                {
                    int height = max > 0 ? (int)(plot.Height * points[i].Y / max) : 0;
                    g.FillRectangle(Brushes.SteelBlue, plot.Left + i * width + width / 4, plot.Bottom - height, width / 2, height);
                    string x = points[i].XValue is DateTime ? ((DateTime)points[i].XValue).ToShortDateString() : points[i].XValue.ToString();
                    g.DrawString(x, Font, Brushes.Black, plot.Left + i * width, plot.Bottom + 2);
                }
            }
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left, plot.Bottom + lineHeight + 2);
            g.DrawString(series.LegendText, Font, Brushes.Black, plot.Right - 80, plot.Bottom + lineHeight + 2);
        }
    }

    public class SeriesCollection : List<Series>
    {
        internal Chart Chart;

        public Series this[string name] { get { return Find(s => s.Name == name); } }

        public new void Add(Series series)
        {
            series.Points.Chart = Chart;
            base.Add(series);
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public string Title { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : List<DataPoint>
    {
        // The chart repaints when the points change, as the real control does.
        internal Chart Chart;

        public void AddXY(object xValue, params object[] yValues)
        {
            // Only the first Y value is kept, whereas the real AddXY stores every Y value it is
            // given on the new point.
            Add(new DataPoint { XValue = xValue, Y = Convert.ToDouble(yValues[0]) });
            Chart?.Invalidate();
        }

        public new void Clear()
        {
            base.Clear();
            Chart?.Invalidate();
        }
    }

    public class DataPoint
    {
        public object XValue { get; set; }
        public double Y { get; set; }

        internal double X
        {
            get { return XValue is DateTime ? ((DateTime)XValue).ToOADate() : Convert.ToDouble(XValue); }
        }
    }
}
