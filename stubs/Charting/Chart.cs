// Stand-in for System.Windows.Forms.DataVisualization.Charting (Chart), which throws under Mono here.
// It paints the enabled series' points as simple bars. It defines no GradientStyle (the code takes MonthCalendar's).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea { public string Name { get; set; } }
    public class Legend { public string Name { get; set; } }

    public class DataPoint { public double[] YValues; }

    public class DataPointCollection : List<DataPoint>
    {
        internal Chart Chart;
        public new void Clear() { base.Clear(); Chart?.Invalidate(); }
        public void Add(params double[] y) { Add(new DataPoint { YValues = y }); Chart?.Invalidate(); }
    }

    public class Series
    {
        bool enabled = true;
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Points.Chart?.Invalidate(); } }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class NamedCollection<T> : List<T>
    {
        readonly Func<T, string> name;
        internal NamedCollection(Func<T, string> name) { this.name = name; }
        public T this[string key] { get { return this.First(x => name(x) == key); } }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        readonly Chart chart;
        internal SeriesCollection(Chart chart) : base(s => s.Name) { this.chart = chart; }
        public new void Add(Series s) { s.Points.Chart = chart; base.Add(s); chart.Invalidate(); }
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Brush[] brushes = { Brushes.SteelBlue, Brushes.Orange, Brushes.SeaGreen };

        public Chart() { BackColor = Color.White; DoubleBuffered = true; Series = new SeriesCollection(this); }

        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>(a => a.Name);
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>(l => l.Name);
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every enabled series is drawn into one bar plot, with its legend at the top left,
            // whatever its ChartArea or Legend names. This is unlike the real Chart, which places
            // each series in its named area and legend.
            List<Series> shown = Series.Where(s => s.Enabled).ToList();
            int n = shown.Count == 0 ? 0 : shown.Max(s => s.Points.Count);
            // Only each point's first Y value is drawn; the real Chart uses every Y value its
            // chart type needs.
            double max = shown.SelectMany(s => s.Points).Select(p => p.YValues.Length > 0 ? p.YValues[0] : 0).DefaultIfEmpty(0).Max();
            if (n == 0) return;
            int top = 20 + 16 * shown.Count, h = Height - top - 20, slot = (Width - 20) / n, w = Math.Max(1, (slot - 6) / shown.Count);
            for (int k = 0; k < shown.Count; k++)
            {
                Brush b = brushes[k % brushes.Length];
                e.Graphics.FillRectangle(b, 10, 6 + 16 * k, 10, 10);
                e.Graphics.DrawString(shown[k].Name, Font, Brushes.Black, 24, 4 + 16 * k);
                for (int i = 0; i < shown[k].Points.Count; i++)
                {
                    double y = shown[k].Points[i].YValues.Length > 0 ? shown[k].Points[i].YValues[0] : 0;
                    int bh = max > 0 ? (int)(h * y / max) : 0, x = 10 + i * slot + 3 + k * w;
                    e.Graphics.FillRectangle(b, x, top + h - bh, w - 1, bh);
                    e.Graphics.DrawString(y.ToString("0.##"), Font, Brushes.Black, x, top + h - bh - 14);
                }
            }
        }
    }
}
