using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elsanex
{
    partial class clsShowChart
    {
        /// <summary>Adds to the chart's area a series of that kind ("Column", "Bar", ...): one point a value, under the label of its place.</summary>
        private void chart_ChartAddNew(Chart chart, List<decimal> values, Array labels, string chartType, ChartArea area)
        {
            var series = chart.Series.Add("Series" + chart.Series.Count);
            series.ChartArea = area.Name;
            series.ChartType = (SeriesChartType)Enum.Parse(typeof(SeriesChartType), chartType);
            series.XValueType = ChartValueType.String;
            for (int i = 0; i < values.Count; i++)
                series.Points.AddXY(i < labels.Length ? labels.GetValue(i) : "", values[i]);
        }
    }
}
