// Plain stand-in for DevExpress XtraCharts' ChartControl: a control that draws its series plainly,
// as bars side by side per argument (or lines for line series), under its titles, with a legend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// This stub knows only bars and lines; the ViewType of DevExpress has many more, such as Pie
    /// and Area.
    /// </summary>
    public enum ViewType { Bar, Line }

    /// <summary>One point of a series: its argument (the label on the axis) and its value.</summary>
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = Convert.ToString(argument);
            Values = values ?? new double[0];
        }

        public string Argument { get; set; }
        public double[] Values { get; set; }
        public double Value => Values.Length > 0 ? Values[0] : 0;
    }

    public class Series
    {
        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType) { Name = name; ViewType = viewType; }

        public string Name { get; set; }
        public ViewType ViewType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    public class Legend
    {
        public bool Visible { get; set; } = true;
    }

    public class ChartControl : Control
    {
        private static readonly Color[] palette =
            { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkOrange, Color.CadetBlue };

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Size = new Size(600, 400);
        }

        /// <summary>
        /// These are plain lists here, whereas DevExpress uses its own SeriesCollection and
        /// ChartTitleCollection types.
        /// </summary>
        public List<Series> Series { get; } = new List<Series>();
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();
        public Legend Legend { get; } = new Legend();

        private Color ColorOf(int i) => Series[i].Color.IsEmpty ? palette[i % palette.Length] : Series[i].Color;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var area = ClientRectangle;
            area.Inflate(-8, -8);
            using (var text = new SolidBrush(ForeColor))
            using (var center = new StringFormat { Alignment = StringAlignment.Center })
            {
                foreach (var t in Titles)
                {
                    g.DrawString(t.Text ?? "", Font, text, new RectangleF(area.X, area.Y, area.Width, Font.Height), center);
                    area.Y += Font.Height + 2; area.Height -= Font.Height + 2;
                }
                if (Legend.Visible && Series.Count > 0)
                {
                    float x = area.X;
                    for (int i = 0; i < Series.Count; i++)
                    {
                        using (var b = new SolidBrush(ColorOf(i))) g.FillRectangle(b, x, area.Bottom - Font.Height + 2, 10, 10);
                        g.DrawString(Series[i].Name ?? "", Font, text, x + 12, area.Bottom - Font.Height);
                        x += 24 + g.MeasureString(Series[i].Name ?? "", Font).Width;
                    }
                    area.Height -= Font.Height + 4;
                }
                var args = Series.SelectMany(s => s.Points.Select(p => p.Argument)).Distinct().ToList();
                if (args.Count == 0) return;
                double max = Math.Max(0, Series.SelectMany(s => s.Points).Max(p => p.Value));
                double min = Math.Min(0, Series.SelectMany(s => s.Points).Min(p => p.Value));
                if (max == min) max = min + 1;
                int axisW = 60, labelH = Font.Height + 2;
                var plot = new Rectangle(area.X + axisW, area.Y + Font.Height / 2, area.Width - axisW, area.Height - labelH - Font.Height / 2);
                if (plot.Width < 10 || plot.Height < 10) return;
                Func<double, float> y = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
                g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(Pens.Gray, plot.Left, y(0), plot.Right, y(0));
                for (int k = 0; k <= 4; k++)
                {
                    double v = min + (max - min) * k / 4;
                    g.DrawString(v.ToString("#,0.##"), Font, text, area.X, y(v) - Font.Height / 2f);
                }
                float slot = (float)plot.Width / args.Count;
                var bars = Series.Where(s => s.ViewType == ViewType.Bar).ToList();
                for (int a = 0; a < args.Count; a++)
                    g.DrawString(args[a], Font, text, new RectangleF(plot.X + a * slot, plot.Bottom + 2, slot, Font.Height), center);
                for (int i = 0; i < Series.Count; i++)
                {
                    var s = Series[i];
                    using (var b = new SolidBrush(ColorOf(i)))
                    using (var pen = new Pen(ColorOf(i), 2))
                    {
                        PointF? last = null;
                        foreach (var p in s.Points)
                        {
                            int a = args.IndexOf(p.Argument);
                            if (s.ViewType == ViewType.Line)
                            {
                                var pt = new PointF(plot.X + (a + 0.5f) * slot, y(p.Value));
                                if (last.HasValue) g.DrawLine(pen, last.Value, pt);
                                g.FillEllipse(b, pt.X - 3, pt.Y - 3, 6, 6);
                                last = pt;
                            }
                            else
                            {
                                float w = slot * 0.8f / bars.Count, x = plot.X + a * slot + slot * 0.1f + bars.IndexOf(s) * w;
                                float top = Math.Min(y(p.Value), y(0)), h = Math.Abs(y(p.Value) - y(0));
                                g.FillRectangle(b, x, top, Math.Max(1, w - 1), h);
                            }
                        }
                    }
                }
            }
        }
    }
}
