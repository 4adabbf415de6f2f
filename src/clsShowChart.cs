/*
 * Builds bar and column charts from clsDBChart queries and shows each in a new frmChart window.
 * Each method reads a DataTable, picks the rows whose Col value is 'L', 'S1', 'S2' or 'S3', and
 * takes the second column of each row as a point value or label. The chart's layout panel is
 * hidden while the chart area and series are set up, then the form's VisibleChanged handler is
 * called directly and the panel shown again before the window opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elsanex
{
    partial class clsShowChart
    {
        #region Methods
        internal void MandeHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
            clsDBChart objDBChart = new clsDBChart(pESetrr, pCurrentUsers);
            DataTable dt = objDBChart.MandeHesab();
            // Labels come from MandeHesab and the values from a second query, MandeHesabS3; the
            // two arrays pair up by index.
            Array Barxlabel = dt.Select("Col='L'").Select(x => x[1]).ToArray();

            dt = objDBChart.MandeHesabS3();
            Array Series3 = dt.Select("Col='S3'").Select(x => x[1]).ToArray();

            frmChart frmChart = new frmChart(pESetrr, pCurrentUsers, "لیست چک ها");
            TableLayoutPanel MytablayoutChart = frmChart.MytablayoutChart;
            Chart newChart = frmChart.newChart;
            MytablayoutChart.Visible = false;

            ChartArea chartArea = newChart.ChartAreas.Add("ChartArea0");

            //Style Chart
            chartArea.AxisX.LabelStyle.Interval = 1;
            // Interval 1 on the X axis and its labels puts a label on every category;
            // IntervalOffset starts the intervals one unit in.
            chartArea.AxisX.Interval = 1;
            chartArea.AxisX.IntervalOffset = 1;
            Axis axisY2 = chartArea.AxisY2;
            axisY2.IsMarginVisible = true;
            axisY2.Crossing = -0.5;
            chartArea.AxisX.LabelStyle.ForeColor =
            chartArea.AxisX.LineColor =
            chartArea.AxisY.LabelStyle.ForeColor =
            chartArea.AxisY2.LabelStyle.ForeColor =
            chartArea.AxisY.LineColor = Color.LightGray;

            Series series = newChart.Series.Add("کالای ورودی");

            series.ChartType = SeriesChartType.Bar;
            series.XValueType = ChartValueType.String;
            series.YValueType = ChartValueType.Int64;
            series.Color = Color.FromArgb(160, 81, 43);

            series["PointWidth"] = "0.6";
            series["PixelPointDepth"] = "20";

            // Each S3 value is used as X and the label at the same index as Y, e.g. j = 0 plots
            // (S3[0], L[0]); the label array needs at least as many items as S3.
            for (int j = 0; j < Series3.Length; j++)
            {
                series.Points.AddXY(Series3.GetValue(j), Barxlabel.GetValue(j));
            }

            // The handler is called directly with null arguments before the panel is made visible
            // again.
            frmChart.MytablayoutChart_VisibleChanged(null, null);
            MytablayoutChart.Visible = true;

            // Show is non-modal, so the method returns while the chart window stays open.
            frmChart.Show();
        }
        internal void ChartMogSynehKar(EnSetrr pESetrr, user pCurrentUsers)
        {
            clsDBChart objDBChart = new clsDBChart(pESetrr, pCurrentUsers);
            DataTable dt = objDBChart.DataSaleProfit();

            Array Barxlabel = dt.Select("Col='L'").Select(x => x[1]).ToArray();
            Array Series1 = dt.Select("Col='S1'").Select(x => x[1]).ToArray();

            frmChart frmChart = new frmChart(pESetrr, pCurrentUsers, "نمودار مالی");
            TableLayoutPanel MytablayoutChart = frmChart.MytablayoutChart;
            Chart newChart = frmChart.newChart;
            MytablayoutChart.Visible = false;

            ChartArea chartArea = newChart.ChartAreas.Add("ChartArea0");

            //Style Chart
            chartArea.AxisX.LabelStyle.Interval = 1;
            chartArea.AxisX.Interval = 1;
            chartArea.AxisX.IntervalOffset = 1;


            Series series = newChart.Series.Add("کالای ورودی");

            series.ChartType = SeriesChartType.Bar;
            series.XValueType = ChartValueType.String;
            series.YValueType = ChartValueType.Int64;
            series.Color = Color.FromArgb(160, 81, 43);

            series["PointWidth"] = "0.6";
            series["PixelPointDepth"] = "20";

            // Plots L[j] against S1[j], one bar per S1 value.
            for (int j = 0; j < Series1.Length; j++)
            {
                series.Points.AddXY(Barxlabel.GetValue(j), Series1.GetValue(j));
            }

            frmChart.MytablayoutChart_VisibleChanged(null, null);
            MytablayoutChart.Visible = true;

            frmChart.Show();
        }
        internal void ChartSynehKar(EnSetrr pESetrr, user pCurrentUsers)
        {
            clsDBChart objDBChart = new clsDBChart(pESetrr, pCurrentUsers);
            DataTable dt = objDBChart.DataSaleProfit();

            Array Barxlabel = dt.Select("Col='L'").Select(x => x[1]).ToArray();
            Array Series1 = dt.Select("Col='S1'").Select(x => x[1]).ToArray();
            Array Series2 = dt.Select("Col='S2'").Select(x => x[1]).ToArray();

            frmChart frmChart = new frmChart(pESetrr, pCurrentUsers, "نمودار مالی");
            TableLayoutPanel MytablayoutChart = frmChart.MytablayoutChart;
            Chart newChart = frmChart.newChart;
            MytablayoutChart.Visible = false;

            ChartArea chartArea = newChart.ChartAreas.Add("ChartArea0");

            //Style Chart
            chartArea.AxisX.LabelStyle.Interval = 1;
            chartArea.AxisX.Interval = 1;
            chartArea.AxisX.IntervalOffset = 1;


            Series series = newChart.Series.Add("کالای ورودی");

            series.ChartType = SeriesChartType.Bar;
            series.XValueType = ChartValueType.String;
            // Y values are typed Int32 here, while the other bar charts use Int64.
            series.YValueType = ChartValueType.Int32;
            series.Color = Color.FromArgb(160, 81, 43);

            series["PointWidth"] = "0.6";
            series["PixelPointDepth"] = "20";

            // The loop count comes from S1 but the plotted values are S2, so S2 needs at least as
            // many items as S1.
            for (int j = 0; j < Series1.Length; j++)
            {
                series.Points.AddXY(Barxlabel.GetValue(j), Series2.GetValue(j));
            }

            frmChart.MytablayoutChart_VisibleChanged(null, null);
            MytablayoutChart.Visible = true;

            frmChart.Show();
        }
        internal void CahrtKarkerdOneHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
            clsDBChart objDBChart = new clsDBChart(pESetrr, pCurrentUsers);
            DataTable dt = objDBChart.DataSaleProfit();

            Array Barxlabel = dt.Select("Col='L'").Select(x => x[1]).ToArray();
            // Cast<decimal> requires the second column to hold decimal values; each is rounded to
            // two places with Math.Round's default to-even rule, so 12.345 becomes 12.34 and
            // 12.355 becomes 12.36.
            List<decimal> Series1 = dt.Select("Col='S1'").Select(x => x[1]).Cast<decimal>().ToList();
            Series1 = Series1.Select(x => Math.Round(x, 2)).ToList();
            List<decimal> Series2 = dt.Select("Col='S2'").Select(x => x[1]).Cast<decimal>().ToList();
            Series2 = Series2.Select(x => Math.Round(x, 2)).ToList();

            frmChart frmChart = new frmChart(pESetrr, pCurrentUsers, "نمودار مالی");
            TableLayoutPanel MytablayoutChart = frmChart.MytablayoutChart;
            Chart newChart = frmChart.newChart;
            MytablayoutChart.Visible = false;

            ChartArea chartArea = newChart.ChartAreas.Add("ChartArea0");

            //Style Chart
            chartArea.AxisX.LabelStyle.Interval = 1;


            // Both series go to chart_ChartAddNew with the same labels and chart area, as "Column"
            // charts.
            chart_ChartAddNew(newChart, Series1, Barxlabel, "Column", chartArea);
            chart_ChartAddNew(newChart, Series2, Barxlabel, "Column", chartArea);

            // add horizontal line annotation in chart
            HorizontalLineAnnotation horizontalLineAnnotation = new HorizontalLineAnnotation();
            // With AxisY set, AnchorY 0 places the line at the Y value 0, clipped to this chart
            // area, so it marks the zero level between the two series' bars.
            horizontalLineAnnotation.AxisY = chartArea.AxisY;
            horizontalLineAnnotation.ClipToChartArea = chartArea.Name;
            horizontalLineAnnotation.AnchorY = 0;
            newChart.Annotations.Add(horizontalLineAnnotation);

            frmChart.MytablayoutChart_VisibleChanged(null, null);
            MytablayoutChart.Visible = true;

            frmChart.Show();


        }
        #endregion
    }
}
