// Stands in for the report-template window, which the first commit lacks: it shows the report through the
// ReportViewer stand-in. Named in README.
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Elsanex.Reports
{
    /// <summary>
    /// The window of a report template (.rdlc) of the web-shop reports: the template's path, the report's period,
    /// approval, account and totals as its parameters, printed on 58 mm paper after a preview.
    /// </summary>
    public class RpReportManager : Form
    {
        public RpReportManager(string path)
        {
            Text = "گزارش";
            reportViewer1.LocalReport.ReportPath = path;
            reportViewer1.Dock = DockStyle.Fill;
            Controls.Add(reportViewer1);
        }

        public ReportViewer reportViewer1 { get; } = new ReportViewer();

        public bool boolForPreview { get; set; }
        public string strFromDate { get; set; }
        public string strToDate { get; set; }
        public Utilities.EnStatusApproved xApproved { get; set; }
        public decimal param_Code_Hesab { get; set; }
        public string Subtotal { get; set; }
        public string Tedad { get; set; }
        public string WebCounter { get; set; }
        public string AppCounter { get; set; }
        public string Tax { get; set; }
        public string Discount { get; set; }
        public string PriceWeb { get; set; }
        public string Count { get; set; }

        /// <summary>The report's page width in hundredths of an inch (58 mm paper once set).</summary>
        public int PaperWidth { get; private set; }

        public void SetPrinterWith58mmPaperSize()
        {
            PaperWidth = 228;
        }

        public PrintPreviewTarget ptvPrint { get; } = new PrintPreviewTarget();

        /// <summary>What is previewed and printed: the report, shown in its viewer.</summary>
        public class PrintPreviewTarget
        {
            public LocalReport Document { get; set; }

            public void PrintPreviewDialog()
            {
                using (var window = new Form { Text = "پیش نمایش چاپ", WindowState = FormWindowState.Maximized })
                {
                    var viewer = new ReportViewer { Dock = DockStyle.Fill };
                    window.Controls.Add(viewer);
                    viewer.RefreshReport();
                    window.ShowDialog();
                }
            }
        }
    }
}
