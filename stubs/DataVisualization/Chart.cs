// Stand-in for System.Windows.Forms.DataVisualization (Mono ships the assembly, but its chart throws
// NotImplementedException as soon as an area or a series is added): the chart members the forms use.
// It keeps the points and draws each series as a plain line or as dots inside its area's axis range.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line }

    public enum ChartValueType { Auto, Double, DateTime }

    public class Axis
    {
        public double Minimum = double.NaN;
        public double Maximum = double.NaN;
        public double Interval;
        public string Title = "";
    }

    public class ChartArea
    {
        public string Name;
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(object x, object y)
        {
            Add(new DataPoint { XValue = Convert.ToDouble(x), YValues = new[] { Convert.ToDouble(y) } });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name;
        public string ChartArea = "";
        public SeriesChartType ChartType = SeriesChartType.Point;
        public ChartValueType XValueType;
        public DataPointCollection Points { get; } = new DataPointCollection();
        public Series() { }
        public Series(string name) { Name = name; }
    }

    public class Title
    {
        public string Text;
        public Title(string text) { Text = text; }
    }

    public class TitleCollection : Collection<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    public class Chart : Control
    {
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Series> Series { get; } = new Collection<Series>();
        public TitleCollection Titles { get; } = new TitleCollection();

        public Chart()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Rectangle box = new Rectangle(40, 10 + 16 * Titles.Count, Width - 50, Height - 30 - 16 * Titles.Count);
            for (int i = 0; i < Titles.Count; i++)
                e.Graphics.DrawString(Titles[i].Text, Font, Brushes.Black, 40, 4 + 16 * i);
            e.Graphics.DrawRectangle(Pens.Gray, box);
            Axis ax = ChartAreas[0].AxisX, ay = ChartAreas[0].AxisY;
            var points = Series.SelectMany(s => s.Points).ToList();
            if (points.Count == 0 || box.Width <= 0 || box.Height <= 0) return;
            double x0 = double.IsNaN(ax.Minimum) ? points.Min(p => p.XValue) : ax.Minimum;
            double x1 = double.IsNaN(ax.Maximum) ? points.Max(p => p.XValue) : ax.Maximum;
            double y0 = double.IsNaN(ay.Minimum) ? Math.Min(0, points.Min(p => p.YValues[0])) : ay.Minimum;
            double y1 = double.IsNaN(ay.Maximum) ? points.Max(p => p.YValues[0]) : ay.Maximum;
            Func<DataPoint, PointF> at = p => new PointF(
                box.Left + (float)((p.XValue - x0) / (x1 > x0 ? x1 - x0 : 1) * box.Width),
                box.Bottom - (float)((p.YValues[0] - y0) / (y1 > y0 ? y1 - y0 : 1) * box.Height));
            Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown };
            for (int i = 0; i < Series.Count; i++)
            {
                PointF[] line = Series[i].Points.Select(at).ToArray();
                using (Pen pen = new Pen(colors[i % colors.Length]))
                {
                    if (Series[i].ChartType == SeriesChartType.Line && line.Length > 1) e.Graphics.DrawLines(pen, line);
                    else foreach (PointF p in line) e.Graphics.FillEllipse(pen.Brush, p.X - 2, p.Y - 2, 4, 4);
                }
            }
        }
    }
}
