using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Elsanex.Reports
{
    /// <summary>
    /// The list of invoices due within a period, on the small printer paper: set DataSource (the rows
    /// to print), CreateReport, then preview or print.
    /// </summary>
    public class ListFactorAHM : ReportClass
    {
        /// <summary>setting: the program's settings of the screen that prints (its paper size picks this report).</summary>
        public ListFactorAHM(object setting)
        {
            Setting = setting;
        }

        public object Setting { get; private set; }

        public object DataSource { get; set; }

        public void CreateReport()
        {
            SetDataSource(DataSource);
        }

        public void PrintPreview(int zoom)
        {
            using (var window = new Form { Text = "لیست فاکتورهای مدت دار", WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                var viewer = new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = this };
                viewer.Zoom(zoom);
                window.Controls.Add(viewer);
                window.ShowDialog();
            }
        }

        public void PrintReport()
        {
            PrintToPrinter(1, false, 0, 0);
        }
    }
}
