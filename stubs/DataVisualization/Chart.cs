// Plain stand-in for System.Windows.Forms.DataVisualization.Charting's Chart control (the framework's chart
// control, which Mono does not implement): it keeps its chart areas with their axes' settings, its series and its
// line annotations, and draws each area plainly: each series' points as bars (Bar, horizontal) or columns (Column,
// vertical) against their labels, scaled to the largest value, a negative value on the other side of the zero line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class LabelStyle
    {
        public double Interval { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public double Crossing { get; set; } = double.NaN;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class ChartArea
    {
        public ChartArea(string name) { Name = name; }

        public string Name { get; set; }
        /// <summary>The axis of the points' labels.</summary>
        public Axis AxisX { get; } = new Axis();
        /// <summary>The axis of the points' values.</summary>
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        public ChartArea Add(string name)
        {
            var area = new ChartArea(name);
            Add(area);
            return area;
        }
    }

    public abstract class Annotation
    {
        /// <summary>The name of the chart area the annotation is drawn in.</summary>
        public string ClipToChartArea { get; set; } = "";
    }

    /// <summary>A line across the area's labels at the value AnchorY of its value axis.</summary>
    public class HorizontalLineAnnotation : Annotation
    {
        public Axis AxisY { get; set; }
        public double AnchorY { get; set; } = double.NaN;
    }

    public class AnnotationCollection : List<Annotation> { }

    public class Chart : Control
    {
        private static readonly Color[] palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public AnnotationCollection Annotations { get; } = new AnnotationCollection();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // the areas one under the other; a series without a known area is drawn in the first
            for (int a = 0; a < ChartAreas.Count; a++)
            {
                var area = ChartAreas[a];
                var band = new Rectangle(8, 8 + a * (Height - 16) / ChartAreas.Count, Width - 16, (Height - 16) / ChartAreas.Count);
                var series = Series.Where(s => s.ChartArea == area.Name || (a == 0 && !ChartAreas.Any(c => c.Name == s.ChartArea))).ToList();
                var lines = Annotations.OfType<HorizontalLineAnnotation>().Where(l => l.ClipToChartArea == area.Name || (a == 0 && !ChartAreas.Any(c => c.Name == l.ClipToChartArea)));
                DrawArea(e.Graphics, area, band, series, lines.Select(l => l.AnchorY).Where(v => !double.IsNaN(v)).ToList());
            }
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle band, List<Series> series, List<double> lineValues)
        {
            var labels = series.SelectMany(s => s.Points.Select(p => p.AxisLabel)).Distinct().ToList();
            var values = series.SelectMany(s => s.Points.Select(p => Value(p))).Concat(lineValues).ToList();
            double min = Math.Min(0, values.DefaultIfEmpty(0).Min()), max = Math.Max(0, values.DefaultIfEmpty(0).Max());
            if (max == min) max = min + 1;
            bool horizontal = series.Count > 0 && series[0].ChartType == SeriesChartType.Bar;
            Func<double, string> text = v => v.ToString("#,0.##", CultureInfo.InvariantCulture);
            var scale = Enumerable.Range(0, 5).Select(k => min + (max - min) * k / 4).ToList();
            float valueWidth = scale.Max(v => g.MeasureString(text(v), Font).Width) + 4;
            float labelWidth = labels.Select(l => g.MeasureString(l, Font).Width).DefaultIfEmpty(0).Max() + 6;
            // the plot leaves room for the labels (left of bars, under columns) and the values' scale (under bars, left of columns)
            RectangleF plot = horizontal
                ? new RectangleF(band.X + labelWidth, band.Y + 4, band.Width - labelWidth - valueWidth / 2, band.Height - Font.Height - 8)
                : new RectangleF(band.X + valueWidth, band.Y + Font.Height / 2f, band.Width - valueWidth - 4, band.Height - Font.Height * 2 - 4);
            if (plot.Width < 10 || plot.Height < 10)
                return;
            float valueLength = horizontal ? plot.Width : plot.Height;
            // the place of a value along the value axis, and of a label's slot along the labels' axis
            Func<double, float> at = v => horizontal ? plot.Left + (float)((v - min) / (max - min)) * valueLength : plot.Bottom - (float)((v - min) / (max - min)) * valueLength;
            float slot = labels.Count == 0 ? 0 : (horizontal ? plot.Height : plot.Width) / labels.Count;
            using (var labelBrush = new SolidBrush(area.AxisX.LabelStyle.ForeColor))
            using (var valueBrush = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
            using (var labelPen = new Pen(area.AxisX.LineColor))
            using (var valuePen = new Pen(area.AxisY.LineColor))
            using (var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near })
            {
                // the values' scale, five steps from the least to the largest
                foreach (var v in scale)
                {
                    if (horizontal)
                        g.DrawString(text(v), Font, valueBrush, new RectangleF(at(v) - valueWidth / 2, plot.Bottom + 4, valueWidth, Font.Height), center);
                    else
                        g.DrawString(text(v), Font, valueBrush, new RectangleF(band.X, at(v) - Font.Height / 2f, valueWidth - 4, Font.Height), right);
                }
                if (horizontal)
                    g.DrawLine(valuePen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                else
                    g.DrawLine(valuePen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                for (int i = 0; i < labels.Count; i++)
                {
                    if (horizontal)
                        g.DrawString(labels[i], Font, labelBrush, new RectangleF(band.X, plot.Top + i * slot, labelWidth - 6, slot), right);
                    else
                        g.DrawString(labels[i], Font, labelBrush, new RectangleF(plot.Left + i * slot, plot.Bottom + 4, slot, Font.Height * 2), center);
                }
                // the points: each series takes its share of a label's slot, PointWidth of it filled (0.8 when not given)
                for (int k = 0; k < series.Count; k++)
                {
                    double width;
                    if (!double.TryParse(series[k]["PointWidth"], NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                        width = 0.8;
                    float share = slot * (float)width / series.Count;
                    using (var brush = new SolidBrush(series[k].Color.IsEmpty ? palette[k % palette.Length] : series[k].Color))
                        foreach (var p in series[k].Points)
                        {
                            float from = (horizontal ? plot.Top : plot.Left) + labels.IndexOf(p.AxisLabel) * slot + slot * (1 - (float)width) / 2 + k * share;
                            float zero = at(0), end = at(Value(p));
                            var bar = horizontal
                                ? new RectangleF(Math.Min(zero, end), from, Math.Abs(end - zero), share)
                                : new RectangleF(from, Math.Min(zero, end), share, Math.Abs(end - zero));
                            g.FillRectangle(brush, bar);
                        }
                }
                // the zero line, and the lines the annotations ask for
                foreach (var v in new[] { 0.0 }.Concat(lineValues))
                {
                    if (horizontal)
                        g.DrawLine(labelPen, at(v), plot.Top, at(v), plot.Bottom);
                    else
                        g.DrawLine(labelPen, plot.Left, at(v), plot.Right, at(v));
                }
            }
        }

        private static double Value(DataPoint p) => p.YValues.Length > 0 ? p.YValues[0] : 0;
    }
}
