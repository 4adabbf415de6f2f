using System;
using System.Data;
using DataBaseControlers;
using DevExpress.XtraCharts;

namespace Elsanex.Forms.Reports.Cost.ReportProdactCapacityAndAcualProdactDataInWeek
{
    /// <summary>
    /// The chart of a workstation's capacity and actual output on each day of a date's week: two bar series over
    /// the days that had a capacity.
    /// </summary>
    public class ReportProdactCapacityAndAcualProdactDataInWeek
    {
        private readonly long workStationID;
        private readonly string currentDate;

        public ReportProdactCapacityAndAcualProdactDataInWeek(long workStationID, string currentDate, user currentUser, Utilities.enumlanguage language)
        {
            this.workStationID = workStationID;
            this.currentDate = currentDate;
        }

        /// <summary>The chart; it has no series when no day had a capacity.</summary>
        public ChartControl GetChart()
        {
            var chart = new ChartControl();
            DataTable days = LinqDataBaseDataContext.CurrentContext.Prodact_Get_Summary_Volume_In_Week(currentDate, workStationID);
            var capacity = new Series("ظرفیت", ViewType.Bar);
            var reales = new Series("تولید واقعی", ViewType.Bar);
            foreach (DataRow day in days.Rows)
                if (Convert.ToDecimal(day["Capacity"]) > 0)
                {
                    string name = Utilities.Date_Time.ReDay(day["Day"].ToString());
                    capacity.Points.Add(new SeriesPoint(name, Convert.ToDouble(day["Capacity"])));
                    reales.Points.Add(new SeriesPoint(name, Convert.ToDouble(day["Reales"])));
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
