using System.Data;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>How the print form shows the page at first.</summary>
    public enum PreviewZoom
    {
        PageWidth,
        NativeSize,
    }

    /// <summary>
    /// The screens' print form: the rows a screen hands it, under the title and lines of its master data,
    /// shown in the report window (with preview) or sent to the printer.
    /// </summary>
    public class PrintForm
    {
        private DataTable table;
        private DataSources.MasterClass master;
        private bool withoutPreview;

        public PrintForm(PreviewZoom zoom)
        {
            Zoom = zoom;
        }

        public PreviewZoom Zoom { get; private set; }

        /// <summary>The screen the print is made for.</summary>
        public string FormName { get; set; }

        /// <summary>The most pages a print without preview makes.</summary>
        public int MaxNoOfPages { get; set; }

        /// <summary>The report's layout: its name and the file that holds it.</summary>
        public string ReportName { get; private set; }
        public string ReportFile { get; private set; }

        /// <summary>The page margins of a print without preview.</summary>
        public string TopMargin { get; private set; }
        public string SideMargin { get; private set; }

        public void SetDataTable(DataTable table)
        {
            this.table = table;
        }

        public void SetBaseData(BaseConfig config, DataSources.MasterClass master)
        {
            this.master = master;
        }

        public void SetDictionary(string reportName, string reportFile)
        {
            ReportName = reportName;
            ReportFile = reportFile;
        }

        /// <summary>Prints straight to the printer with these margins, with no preview.</summary>
        public void UsePreview(string topMargin, string sideMargin)
        {
            TopMargin = topMargin;
            SideMargin = sideMargin;
            withoutPreview = true;
        }

        /// <summary>The report: the master's title and lines, then the rows.</summary>
        public Stubs.Reports.PlainReport Report
        {
            get
            {
                var report = new Stubs.Reports.PlainReport { Title = master == null ? FormName : master.Title };
                if (master != null)
                    foreach (string line in master.Lines)
                        if (!string.IsNullOrEmpty(line))
                            report.SetParameter(report.Parameters.Count.ToString(), line);
                if (table != null)
                    report.AddData(ReportName ?? FormName, table);
                return report;
            }
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(Report, !withoutPreview);
            return DialogResult.OK;
        }
    }
}
