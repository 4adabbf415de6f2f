using System.Windows.Forms;
using Stubs.Reports;

namespace Elsanex
{
    /// <summary>The reports the report viewer shows.</summary>
    public enum CEnumReportType
    {
        KhalaseKharidForoush,
    }

    /// <summary>The report design of the purchase and sale summary (its rows are the summary's lines).</summary>
    public class StiClsViewKhalaseKharidForoush
    {
        public string Title { get { return "خلاصه خرید و فروش"; } }
    }

    /// <summary>Makes a grid's report: its title and the count of its rows.</summary>
    public static class CPrint
    {
        /// <summary>The report of the grid's rows under the title, with the counts given.</summary>
        public static PlainReport GeneratePrintFactor(DataGridView grid, object filter, string title, StiClsViewKhalaseKharidForoush design, int[] counts,
            int p1, int p2, int p3, int p4, int p5)
        {
            var report = new PlainReport { Title = title };
            report.SetParameter("Report", design.Title);
            if (counts != null && counts.Length > 0)
                report.SetParameter("Count", counts[0]);
            return report;
        }

        /// <summary>Prints the rows under the title, without a preview.</summary>
        public static void Print(StiClsViewKhalaseKharidForoush design, object filter, DataGridView grid, System.Collections.IEnumerable rows, Utilities.EnPrintType type, string title)
        {
            var report = GeneratePrintFactor(grid, filter, title, design, null, 0, 0, 0, 0, 0);
            report.AddData("Rows", rows);
            report.Print();
        }
    }

    /// <summary>Shows a report: its title, values and the rows handed to it.</summary>
    public class frmReportViewer : Form
    {
        readonly CEnumReportType reportType;
        readonly PlainReport report;
        readonly PlainReportView view = new PlainReportView { Dock = DockStyle.Fill };

        public frmReportViewer(CEnumReportType reportType, PlainReport report)
        {
            this.reportType = reportType;
            this.report = report;
            Text = report.Title;
            Size = new System.Drawing.Size(900, 600);
            Controls.Add(view);
        }

        /// <summary>The rows of the purchase and sale summary.</summary>
        public System.Collections.IEnumerable StiRepKhalaseKharidForoush { get; set; }

        /// <summary>Puts the rows handed over into the report and shows it.</summary>
        public void Initialize()
        {
            if (reportType == CEnumReportType.KhalaseKharidForoush && StiRepKhalaseKharidForoush != null)
                report.AddData("KhalaseKharidForoush", StiRepKhalaseKharidForoush);
            view.Display(report);
        }
    }
}
