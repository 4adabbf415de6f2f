using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>Prints the lists' reports: the report's title and header, the conditions asked, and the rows of the list's
    /// grid (those that meet the conditions), previewed in the report window or sent to the printer.</summary>
    public static class ReportPrinter
    {
        public static void Browse_ListMoshtareyanBazaryab(ScreenPrintSetting setting, string caption, object data, bool byGrid, string mailRoot,
            ScreenReport report, string title, string footer, bool preview, string headerExtraTable, object parameters,
            string pconditions = "", bool plavePreview = false, string psma_Address = "")
        {
            report.Report.SetParameter("آدرس", psma_Address);
            Print(setting, report, title, preview || plavePreview, headerExtraTable, pconditions);
        }

        public static void Browse_GozareshAvamel(ScreenPrintSetting setting, string caption, object data, bool byGrid, string mailRoot,
            ScreenReport report, string title, string footer, bool preview, string headerExtraTable, object parameters,
            string azTarikh, string taTarikh, int azFactor, int taFactor)
        {
            report.Report.SetParameter("از تاریخ", azTarikh);
            report.Report.SetParameter("تا تاریخ", taTarikh);
            report.Report.SetParameter("از فاکتور", azFactor);
            report.Report.SetParameter("تا فاکتور", taFactor);
            Print(setting, report, title, preview, headerExtraTable, "");
        }

        /// <summary>The report of the screen's grid rows that meet the condition (a row filter; all rows for none).</summary>
        public static void Print(ScreenPrintSetting setting, ScreenReport report, string title, bool preview, string header, string condition)
        {
            report.Report.Title = string.IsNullOrEmpty(report.lblTitleReport.Text) ? title : report.lblTitleReport.Text;
            report.Report.SetParameter("سربرگ", header);
            DataGridView grid = setting.Screen.GridHandle;
            object rows = grid == null ? null : grid.DataSource is BindingSource ? ((BindingSource)grid.DataSource).List : grid.DataSource;
            if (rows is IEnumerable)
            {
                DataTable table = Stubs.Reports.PlainReport.ToTable(rows);
                if (!string.IsNullOrEmpty(condition))
                    table = table.Select(condition).Aggregate(table.Clone(), (t, r) => { t.ImportRow(r); return t; });
                report.Report.AddData(setting.Screen.Name, table);
            }
            if (preview)
                report.Report.CreateWindow().Show();
            else
                report.Report.Print(null, setting.TedadChapBargeha);
        }
    }

    /// <summary>A list's report (a Crystal Reports report in the program): its title label and extra header, on the plain
    /// report stand-in.</summary>
    public class ScreenReport
    {
        public ScreenReport(string headerExtraTable)
        {
            HeaderExtraTable = headerExtraTable;
        }

        public string HeaderExtraTable { get; private set; }
        public Label lblTitleReport { get; } = new Label();
        public Stubs.Reports.PlainReport Report { get; } = new Stubs.Reports.PlainReport();

        /// <summary>The extra header of the lists' reports: the day printed.</summary>
        public static string GetHeaderExtraTable()
        {
            return PersianDate.ToShamsi(DateTime.Today);
        }
    }

    /// <summary>The report of a marketer's customers.</summary>
    public class InfoBazaryab_rpt : ScreenReport
    {
        public InfoBazaryab_rpt(string headerExtraTable) : base(headerExtraTable) { }
    }

    /// <summary>The report of the agents of the invoices.</summary>
    public class GozareshAvamel_rpt : ScreenReport
    {
        public GozareshAvamel_rpt(string headerExtraTable) : base(headerExtraTable) { }
    }

    /// <summary>Prints a list's grid or tree as it shows: its rows (or its nodes, one line a node, indented by level) in the
    /// report window.</summary>
    public class PrintRaw : Form
    {
        private readonly Control source;

        public PrintRaw(Control source, object data, bool landscape, string title)
        {
            this.source = source;
            Text = title;
            Size = new System.Drawing.Size(700, 500);
        }

        public bool ShowDgv { get; set; }
        public bool ShowTv { get; set; }
        public ScreenPrintSetting Setrr { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var report = new Stubs.Reports.PlainReport { Title = Text };
            var tree = source as TreeView;
            if (tree != null)
            {
                var table = new DataTable(tree.Name);
                table.Columns.Add("شرح");
                foreach (TreeNode node in Nodes(tree.Nodes))
                    table.Rows.Add(new string(' ', node.Level * 4) + node.Text);
                report.AddData(tree.Name, table);
            }
            else if (source is DataGridView)
                report.AddData(source.Name, ((DataGridView)source).DataSource);
            var view = new Stubs.Reports.PlainReportView { Dock = DockStyle.Fill };
            Controls.Add(view);
            view.Display(report);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Nodes(node.Nodes))
                    yield return child;
            }
        }
    }
}
