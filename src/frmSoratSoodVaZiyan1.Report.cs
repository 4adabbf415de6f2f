using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The statements the income statement dialog runs (an income statement, a trial balance) over the voucher rows
    /// (dbo.rooz, dbo.roozheader), and the parts of the dialog its first file uses and does not make.
    /// An account's group is the first digit of its code: 6 revenue, 7 cost of goods sold (purchases), 8 expenses
    /// are the temporary accounts the income statement reads; the others are permanent.
    /// </summary>
    public partial class frmSoratSoodVaZiyan1
    {
        /// <summary>The two statements the dialog runs.</summary>
        public enum EnReportType
        {
            سود_و_زیان,
            تراز_آزمایشی,
        }

        /// <summary>The groups of the chart of accounts (the first digit of an account's code) and the sales accounts under revenue.</summary>
        private static class Codes
        {
            public const string Group_Daramad = "6", Group_BahaTamamShode = "7", Group_Hazineh = "8";
            public const string Group_Forosh = "61", GroupMarjooee_Forosh = "62", GroupBarkashtbazargani = "63",
                GroupAlert_Forosh = "64", GroupShortAlert_Forosh = "65", GroupShortMarjooee_Forosh = "66";
        }

        /// <summary>The table names of the goods group levels a report of levels names.</summary>
        private static class Keys
        {
            public const string KeyTableNameProductGroup1 = "ProductGroup1", KeyTableNameProductGroup2 = "ProductGroup2", KeyTableNameProductGroup3 = "ProductGroup3";
        }

        /// <summary>The goods whose stock the dialog values.</summary>
        private static class Database
        {
            public static Tgoods Tgoods { get { return new Tgoods(); } }
        }

        /// <summary>The stock selector's default choice (all stock unless one is set).</summary>
        private static class MojodiDKomak
        {
            public static readonly DefaultChoice Mojodi1 = new DefaultChoice();
        }

        private class DefaultChoice
        {
            public int? Value { get; set; }

            /// <summary>The set choice, else the one given.</summary>
            public int IsTrue(int otherwise)
            {
                return Value ?? otherwise;
            }
        }

        /// <summary>Which statement OK runs.</summary>
        public EnReportType sReportType { get; set; }

        public EnSetrr SStatus
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        /// <summary>The report store of the program, emptied when the dialog closes.</summary>
        public ElsanexRepository ERepository { get { return UtilitiesElsanex.ERepository; } }

        private ClosingDisposer closing;

        private ClosingDisposer disposer { get { return closing ?? (closing = new ClosingDisposer(this)); } }

        /// <summary>Disposes what it is given when the form closes.</summary>
        private class ClosingDisposer
        {
            private readonly Form form;

            public ClosingDisposer(Form form)
            {
                this.form = form;
            }

            public void AddForClosing(IDisposable item)
            {
                form.FormClosed += (s, e) => item.Dispose();
            }
        }

        private string reportName = "rptSoratSoodVaZiyan", lTitle;

        /// <summary>The report design the statement is shown in.</summary>
        public string ReportName { get { return reportName; } set { reportName = value; } }

        /// <summary>The report's title: the dialog's title unless a statement sets its own.</summary>
        public string LTitle { get { return lTitle ?? groupBox1.Text; } set { lTitle = value; } }

        /// <summary>The report the last OK ran.</summary>
        public ReportDocument Report { get; private set; }

        /// <summary>Runs the report design on the tables gathered in ERepository and shows it. The layout flags shape only
        /// a printed design, which the report stand-in does not lay out.</summary>
        private void RunReport(string ReportName, bool AddRecordSelectionFormula = false, string Title = "", int Orientation = 1,
            bool AddColumnSortIfFieldExists = false, bool AddColumnSortOrder = false, bool OnlySetPageSetup = false)
        {
            Report = new ReportDocument();
            Report.Load(ReportName + ".rpt");
            Report.PrintOptions.PaperOrientation = Orientation == 2 ? CrystalDecisions.Shared.PaperOrientation.Landscape : CrystalDecisions.Shared.PaperOrientation.Portrait;
            Report.SetDataSource(ERepository.TakeTables());
            Report.SetParameterValue("Title", Title);
            Report.SetParameterValue("AzTarikh", AzTaTarikh ? AzTarikh : "");
            Report.SetParameterValue("TaTarikh", TaTarikh);
            Report.Content.Title = Title;
            var window = Report.Content.CreateWindow();
            window.Show(this);
        }

        private static void Messages_Error(string text)
        {
            UserControls.UCMessageBox.Show(text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>The dialog keeps no settings between openings.</summary>
        private void SaveFormSetting()
        {
        }

        private readonly Panel spButtons1 = new Panel();
        private readonly UserControls.UCLabel lblTitle = new UserControls.UCLabel();

        /// <summary>The screen area the dialog is centred in.</summary>
        private System.Drawing.Rectangle _FormReactngle { get { return Screen.FromControl(this).WorkingArea; } }

        private KeyItems keyItems;

        /// <summary>Key combinations of the dialog, each running its handler.</summary>
        private KeyItems ccKeyItems { get { return keyItems ?? (keyItems = new KeyItems(this)); } }

        private class KeyItems
        {
            private readonly Amin8Form form;

            public KeyItems(Amin8Form form)
            {
                this.form = form;
            }

            /// <summary>Each item: the keys of one combination, then its handler.</summary>
            public void AddRange(object[] items)
            {
                foreach (object[] item in items)
                {
                    var keys = item.OfType<System.Windows.Forms.Keys>().Aggregate(System.Windows.Forms.Keys.None, (a, k) => a | k);
                    var handler = item.OfType<EventHandler>().Single();
                    form.AddKey(keys, () => handler(form, EventArgs.Empty));
                }
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Report != null)
                Report.Content.Print();
        }

        /// <summary>Shows the last report's tables; the stand-in report has no designer, so the designer shows them too.</summary>
        private void dataTableViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Report != null)
                Report.Content.CreateWindow().Show(this);
        }

        private void designerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataTableViewToolStripMenuItem_Click(sender, e);
        }

        /// <summary>A voucher row's account and amounts.</summary>
        private class VoucherLine
        {
            public decimal code { get; set; }
            public decimal bedeh { get; set; }
            public decimal bestan { get; set; }
        }

        /// <summary>The voucher rows dated from the date (the first one when empty) to the date (the last one when empty).</summary>
        private List<VoucherLine> VoucherLines(string from, string to)
        {
            return db.ExecuteQuery<VoucherLine>("SELECT r.[code], r.[bedeh], r.[bestan] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE h.[Date] >= {0} AND h.[Date] <= {1}",
                from ?? "", string.IsNullOrEmpty(to) ? "9999/99/99" : to).ToList();
        }

        private static string Group(decimal code)
        {
            return code.ToString("0").Substring(0, 1);
        }

        /// <summary>
        /// The income statement from the first date (the filter's, else the beginning) to TaTarikh: a row a general
        /// (kol) account of revenue (credit less debit), the cost of goods sold (on a permanent inventory the cost
        /// accounts; else the opening stock, the purchases and less the closing stock), the gross profit, a row a
        /// general account of expenses (debit less credit) and the net profit or loss.
        /// </summary>
        private DataTable GetSoratSoodVaIzian()
        {
            var accounts = db.hesabs.ToList();
            var table = new DataTable("SoratSoodVaZiyan");
            table.Columns.Add("Radif", typeof(int));
            table.Columns.Add("TypeTableCode", typeof(int));
            table.Columns.Add("CodeHesab", typeof(decimal));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Mablagh", typeof(decimal));
            Action<string, decimal, string, decimal> add = (group, code, title, amount) =>
                table.Rows.Add(table.Rows.Count + 1, int.Parse(group), code, title, amount);
            var lines = VoucherLines(AzTaTarikh ? AzTarikh : "", TaTarikh);
            // each general account of the group, credit less debit (sign 1) or debit less credit (sign -1)
            Func<string, int, decimal> section = (group, sign) =>
            {
                decimal sum = 0;
                foreach (var kol in lines.Where(l => Group(l.code) == group)
                    .GroupBy(l => accounts.Where(a => a.code == l.code).Select(a => a.Code_Hesab_kol).FirstOrDefault() ?? l.code).OrderBy(g => g.Key))
                {
                    decimal amount = sign * kol.Sum(l => l.bestan - l.bedeh);
                    add(group, kol.Key, accounts.Where(a => a.code == kol.Key).Select(a => a.title).FirstOrDefault(), amount);
                    sum += amount;
                }
                return sum;
            };
            decimal revenue = section(Codes.Group_Daramad, 1);
            add("0", 0, "جمع درآمدها", revenue);
            decimal cost;
            if (IsDaemi)
                cost = section(Codes.Group_BahaTamamShode, -1);
            else
            {
                add(Codes.Group_BahaTamamShode, 0, "موجودی اول دوره", MojodiyeAvalDore);
                cost = MojodiyeAvalDore + section(Codes.Group_BahaTamamShode, -1) - MojodiyePayanDore;
                add(Codes.Group_BahaTamamShode, 0, "موجودی پایان دوره", -MojodiyePayanDore);
            }
            add("0", 0, "بهای تمام شده کالای فروش رفته", cost);
            add("0", 0, "سود ناخالص", revenue - cost);
            decimal expenses = section(Codes.Group_Hazineh, -1);
            add("0", 0, "جمع هزینه ها", expenses);
            add("0", 0, revenue - cost - expenses >= 0 ? "سود خالص" : "زیان خالص", revenue - cost - expenses);
            return table;
        }

        /// <summary>
        /// The trial balance of general and subsidiary accounts: a row an account posted to, with its debit and credit
        /// turnover and its debit or credit balance, from the filter's first date (Filter) or the beginning, to TaTarikh.
        /// </summary>
        private DataTable TarazeAzmayeshi1(EnTarazAzmayeshi sType)
        {
            var accounts = db.hesabs.ToList();
            var table = new DataTable("TarazAzmayeshi");
            table.Columns.Add("CodeKol", typeof(decimal));
            table.Columns.Add("NameKol", typeof(string));
            table.Columns.Add("CodeMoin", typeof(decimal));
            table.Columns.Add("NameMoin", typeof(string));
            foreach (var column in new[] { "Bedeh", "Bestan", "MandehBedeh", "MandehBestan" })
                table.Columns.Add(column, typeof(decimal));
            Func<decimal, hesab> find = code => accounts.FirstOrDefault(a => a.code == code);
            foreach (var moin in VoucherLines(sType == EnTarazAzmayeshi.Filter ? AzTarikh : "", TaTarikh).GroupBy(l => l.code)
                .Select(g => new { Code = g.Key, Kol = find(g.Key)?.Code_Hesab_kol ?? g.Key, Bedeh = g.Sum(l => l.bedeh), Bestan = g.Sum(l => l.bestan) })
                .OrderBy(m => m.Kol).ThenBy(m => m.Code))
                table.Rows.Add(moin.Kol, find(moin.Kol)?.title, moin.Code, find(moin.Code)?.title, moin.Bedeh, moin.Bestan,
                    Math.Max(moin.Bedeh - moin.Bestan, 0), Math.Max(moin.Bestan - moin.Bedeh, 0));
            return table;
        }

        /// <summary>Lays out the boxes and choices InitializeComponent makes, in the dialog's group box.</summary>
        protected override void OnLoad(EventArgs e)
        {
            // the stock of each goods item at the start and the end of the period, filled as the dates are left
            lstMojoudiAdvanceAvalDore = lstMojoudiAdvanceAvalDore ?? new List<clsViewMojoudiAdvance>();
            lstMojoudiAdvancePayanDore = lstMojoudiAdvancePayanDore ?? new List<clsViewMojoudiAdvance>();
            label2.Text = "تا تاریخ";
            amin8Label1.Text = "از تاریخ";
            label3.Text = "موجودی اول دوره";
            label5.Text = "موجودی پایان دوره";
            RBtnFirst.Text = "از ابتدای دوره";
            RBtnFilter.Text = "از تاریخ تا تاریخ";
            RBtnFirst.Checked = true;
            RBtnAuto.Text = "محاسبه موجودی";
            RBtnDasti.Text = "موجودی دستی";
            RBtnAuto.Checked = true;
            RBtnMoadleKharid.Text = "میانگین خرید";
            RBtnLastPrice.Text = "آخرین قیمت";
            RBtnPattern.Text = "الگو";
            ckLevel.Text = "با سطح";
            ckLevel1.Text = "سطح 1";
            ckLevel2.Text = "سطح 2";
            ckLevel3.Text = "سطح 3";
            ckSeriall.Text = "با سریال";
            ChBoxWithOutCostCodeHesab.Text = "بدون حساب های بهای تمام شده";
            BtnOK.Text = "تایید";
            btnExit.Text = "خروج";
            txtAzTarikh.BeforeEnter(DateTimePickerFormat.Short, DateTime.Now.BeginningOfYear());
            txtTaTarikh.BeforeEnter(DateTimePickerFormat.Short, DateTime.Now);

            var rows = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            Action<Control, Control> row = (left, right) =>
            {
                rows.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                if (right == null)
                {
                    rows.Controls.Add(left);
                    rows.SetColumnSpan(left, 2);
                }
                else
                {
                    rows.Controls.Add(left);
                    rows.Controls.Add(right);
                }
                left.Dock = DockStyle.Fill;
                if (right != null) right.Dock = DockStyle.Fill;
            };
            Func<Control[], Control> line = controls =>
            {
                var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                panel.Controls.AddRange(controls);
                return panel;
            };
            amin8GroupPanel2.Controls.Add(line(new Control[] { RBtnFirst, RBtnFilter }));
            amin8GroupPanel2.Height = 55;
            row(amin8GroupPanel2, null);
            row(amin8Label1, txtAzTarikh);
            row(label2, txtTaTarikh);
            GPnlMojodi.Controls.Add(line(new Control[] { RBtnAuto, RBtnDasti }));
            GPnlMojodi.Height = 55;
            GPanelType.Controls.Add(line(new Control[] { RBtnMoadleKharid, RBtnLastPrice, RBtnPattern }));
            GPanelType.Height = 55;
            row(GPnlMojodi, GPanelType);
            row(label3, txtMojodiyeAvalDore);
            row(label5, txtMojodiyePayanDore);
            row(ucMojodi1, null);
            pnlWithSerialKala2.Controls.Add(ckSeriall);
            pnlWithSerialKala2.Height = 26;
            row(line(new Control[] { ckLevel, pnlWithSerialKala2 }), ucLevel);
            tLPnlWithLevel.ColumnCount = 3;
            tLPnlWithLevel.Controls.AddRange(new Control[] { ckLevel1, ckLevel2, ckLevel3 });
            tLPnlWithLevel.Height = 30;
            row(tLPnlWithLevel, null);
            pnlWithOutCostCodeHesab.Controls.Add(ChBoxWithOutCostCodeHesab);
            ChBoxWithOutCostCodeHesab.Dock = DockStyle.Fill;
            pnlWithOutCostCodeHesab.Height = 26;
            row(pnlWithOutCostCodeHesab, null);
            panel9.Controls.Add(line(new Control[] { BtnOK, btnExit }));
            panel9.Height = 40;
            row(panel9, null);
            groupBox1.Controls.Add(rows);
            groupBox1.Dock = DockStyle.Fill;
            ClientSize = new System.Drawing.Size(650, 560);
            base.OnLoad(e);
        }
    }

    /// <summary>The keys of the goods that are materials: raw materials and spare materials (no goods of this database carry them).</summary>
    public static class Query
    {
        public const string SqlGuidKalaMavadAvalieh = "6f1c2b5e-0d3a-4c1e-9a51-6e0b3a2d1f01", SqlGuidKalaMavadYadakhteh = "6f1c2b5e-0d3a-4c1e-9a51-6e0b3a2d1f02";
    }
}
