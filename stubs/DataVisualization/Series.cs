// Plain stand-in for System.Windows.Forms.DataVisualization.Charting (the framework's chart control, which Mono
// does not implement): a series with its kind, value types, colour, custom properties ("PointWidth", ...) and
// points, each point a label and its values.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn: Bar as horizontal bars, Column as vertical columns.</summary>
    public enum SeriesChartType { Bar, Column }

    public enum ChartValueType { Auto, String, Int32, Int64 }

    /// <summary>One point: the label of its place (its X given as text) and its values.</summary>
    public class DataPoint
    {
        public string AxisLabel { get; set; } = "";
        public double[] YValues { get; set; } = new double[0];
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>Adds a point under the label of its X, with its values (numbers); returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            var point = new DataPoint { AxisLabel = Convert.ToString(xValue) };
            point.YValues = Array.ConvertAll(yValue ?? new object[0], v => v == null || v is DBNull ? 0 : Convert.ToDouble(v));
            Add(point);
            return Count - 1;
        }
    }

    public class Series
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();

        public Series(string name) { Name = name; }

        public string Name { get; set; }
        /// <summary>The name of the chart area it is drawn in; empty for the chart's first area.</summary>
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>A custom property by name ("PointWidth", "PixelPointDepth"); null when not set.</summary>
        public string this[string name]
        {
            get { string value; return custom.TryGetValue(name, out value) ? value : null; }
            set { custom[name] = value; }
        }
    }

    public class SeriesCollection : List<Series>
    {
        public Series Add(string name)
        {
            var series = new Series(name);
            Add(series);
            return series;
        }
    }
}
