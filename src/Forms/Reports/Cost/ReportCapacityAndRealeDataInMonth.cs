using System;
using System.Data;
using DataBaseControlers;
using DevExpress.XtraCharts;

namespace Elsanex.Forms.Reports.Cost.ReportCapacityAndRealeDataInMonth
{
    /// <summary>
    /// The chart of a workstation's capacity and actual output in each month of this year, as the month gauges
    /// show them: two bar series over the months that had a capacity.
    /// </summary>
    public class ReportCapacityAndRealeDataInMonth
    {
        private readonly long workStationID;

        public ReportCapacityAndRealeDataInMonth(long workStationID, user currentUser, Utilities.enumlanguage language)
        {
            this.workStationID = workStationID;
        }

        /// <summary>The chart; it has no series when no month had a capacity.</summary>
        public ChartControl GetChart()
        {
            var chart = new ChartControl();
            DataTable months = LinqDataBaseDataContext.CurrentContext.Prodact_Get_Summary_Volume_In_Month(Utilities.PersianDate.TodayString, workStationID);
            var capacity = new Series("ظرفیت", ViewType.Bar);
            var reales = new Series("تولید واقعی", ViewType.Bar);
            foreach (DataRow month in months.Rows)
                if (Convert.ToDecimal(month["Capacity"]) > 0)
                {
                    capacity.Points.Add(new SeriesPoint(month["Date_From"], Convert.ToDouble(month["Capacity"])));
                    reales.Points.Add(new SeriesPoint(month["Date_From"], Convert.ToDouble(month["Reales"])));
                }
            if (capacity.Points.Count > 0)
            {
                chart.Series.Add(capacity);
                chart.Series.Add(reales);
            }
            return chart;
        }
    }
}
