using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The titles of the program's reports.</summary>
    public static class LangResource
    {
        public const string BazehShomeFactore = "بازه شماره فاکتور";
        public const string GardeshKol = "گردش کل";
        public const string To = "تا";
        public const string AmlakList = "گردش حساب های کل";
        public const string jam = "جمع";
    }

    /// <summary>
    /// A report of the program: its title and header (a subtitle and the period), the table of its rows, with the
    /// fields its design prints, and the header's texts, each of which can be hidden.
    /// </summary>
    public class StiBaseReport
    {
        /// <summary>The fields each report's design prints, by its title.</summary>
        private static readonly Dictionary<string, string[]> Fields = new Dictionary<string, string[]>
        {
            { LangResource.BazehShomeFactore, new[] { "FactNum", "fac_CustomerName", "fac_AshkhasName", "fac_HesabCode" } }
        };

        public StiBaseReport(string title, object design, string subTitle, string fromDate, string toDate)
        {
            Title = title;
            ReportTable = new DataTable(title);
            string[] fields;
            if (Fields.TryGetValue(title ?? "", out fields))
                foreach (string field in fields)
                    ReportTable.Columns.Add(field);
            ReportText = new List<ReportTextItem> { new ReportTextItem(subTitle), new ReportTextItem(fromDate), new ReportTextItem(toDate) };
        }

        public string Title { get; }
        public DataTable ReportTable { get; }
        public List<ReportTextItem> ReportText { get; }

        public class ReportTextItem
        {
            public ReportTextItem(string text) { Text = text; }
            public string Text { get; set; }
            public bool Visible { get; set; } = true;
        }
    }

    /// <summary>A table a report prints, under the name its design reads it by.</summary>
    public class ReportInput
    {
        public ReportInput(string name, DataTable table)
        {
            Name = name;
            Table = table;
        }

        public string Name { get; }
        public DataTable Table { get; }
    }

    /// <summary>
    /// The dialog that shows a report's tables (its title, settings code and report key; the paper's width and zoom; and
    /// the print, preview and export choices it offers), with the buttons drawn on it.
    /// </summary>
    public class StiQuickMenuTool : Form
    {
        public StiQuickMenuTool(string title, string settingCode, string reportKey, int width, int zoom, bool print, bool preview, bool word, bool excel,
            bool pdf, bool image, bool mail, bool design)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 60);
        }

        public ReportInput[] ReportInputs { get; set; } = new ReportInput[0];
        public string reportname { get; set; }

        /// <summary>Shows the report's tables in the report window.</summary>
        public void ShowReport()
        {
            var report = new Stubs.Reports.PlainReport { Title = Text };
            foreach (var input in ReportInputs)
                report.AddData(input.Name, input.Table);
            report.CreateWindow().Show();
        }
    }

    /// <summary>What the screens share to lay out their dialogs.</summary>
    public static class ControlerPublicMethod
    {
        /// <summary>Puts on the report dialog its buttons: show the report, and close.</summary>
        public static void DrawButtons(StiQuickMenuTool menu)
        {
            var show = new Button { Text = "نمایش گزارش", Dock = DockStyle.Right, Width = 120 };
            var close = new Button { Text = "بستن", Dock = DockStyle.Left, Width = 120, DialogResult = DialogResult.Cancel };
            show.Click += (s, e) => { menu.ShowReport(); menu.DialogResult = DialogResult.OK; };
            menu.Controls.Add(show);
            menu.Controls.Add(close);
            menu.CancelButton = close;
        }
    }
}
