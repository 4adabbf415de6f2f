using System.Collections;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using DataBaseControlers;

namespace Elsanex.Reports
{
    /// <summary>Prints the lists of the base tables (currency units, ...): previewed in a window or sent to the printer.</summary>
    public class Print
    {
        /// <summary>The currency units (ghalam-e pul) list, with the user who prints it.</summary>
        public void DoGhalamPool(bool preview, user currentUser, IEnumerable rows)
        {
            var report = new ReportClass();
            report.SetDataSource(rows);
            report.SetParameterValue("User", USERINFO.USERINFO.GetAbout(currentUser));
            if (!preview)
            {
                report.PrintToPrinter(1, false, 0, 0);
                return;
            }
            using (var window = new Form { Text = "واحدهای پول", WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                window.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                window.ShowDialog();
            }
        }

        /// <summary>The cost profit and loss statement of the period and warehouses, with the user who prints it.</summary>
        public void DoCostReportSoodVaZiyan(bool preview, user currentUser, string azTarikh, string taTarikh, int codeAnbarAvalDore, int codeAnbarPayanDore,
            int codeAnbarKalaAvalDore, int codeAnbarKalaPayanDore, bool isEghdam, DataBaseControlers.Class.F_Reports.F_NewSoodVaZiyan.ClsViewNewSoodVaZiyan view)
        {
            var report = new ReportClass();
            report.SetDataSource(new[] { view });
            report.SetParameterValue("User", USERINFO.USERINFO.GetAbout(currentUser));
            report.SetParameterValue("AzTarikh", azTarikh);
            report.SetParameterValue("TaTarikh", taTarikh);
            if (!preview)
            {
                report.PrintToPrinter(1, false, 0, 0);
                return;
            }
            using (var window = new Form { Text = "هزینه، سود و زیان", WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                window.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                window.ShowDialog();
            }
        }
    }
}
