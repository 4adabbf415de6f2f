using System;
using DevExpress.XtraGauges.Win.Gauges.Circular;

namespace Elsanex.Menu__Cost.ReportCost.Gauge
{
    public partial class Browse_GaugeCapacityAndRealeDataInMonth
    {
        /// <summary>The program's screens are Persian; the Arabic layout is not among them.</summary>
        private bool ArabicForm
        {
            get { return false; }
        }

        /// <summary>The language the screen's labels and reports are in.</summary>
        private Utilities.enumlanguage InfoLanguage
        {
            get { return Utilities.enumlanguage.F; }
        }

        /// <summary>
        /// Sets the gauge of month index + 1 (CiG_M1 ... CiG_M12): its scale runs from 0 to the capacity, its needle
        /// stands at the actual output, its first label names the month and its second gives output against capacity.
        /// </summary>
        private void Connect_Gauge(int index, double reales, double capacity)
        {
            var gauge = (CircularGauge)GetType().GetField("CiG_M" + (index + 1), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this);
            var scale = gauge.Single;
            scale.MinValue = 0;
            scale.MaxValue = (float)capacity;
            scale.Value = (float)reales;
            if (gauge.Labels.Count > 0)
                gauge.Labels[0].Text = Utilities.PersianDate.MonthNames[index];
            if (gauge.Labels.Count > 1)
                gauge.Labels[1].Text = string.Format("{0:#,0.##} / {1:#,0.##}", reales, capacity);
        }
    }
}
