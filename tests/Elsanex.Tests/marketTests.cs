using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class marketTests
    {
        public marketTests(DatabaseFixture database)
        {
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        static object Field(object screen, string name) =>
            screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);

        [Fact]
        public void MarketerCustomersListShowsEachCustomerOfTheVisitorWithWhatIsLeftOfItsInvoices()
        {
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Hesab = 88101L, Mablagh = 500000m, Naghd = 200000m, Return = false },
                    new { Hesab = 88101L, Mablagh = 100000m, Naghd = 0m, Return = false },
                    new { Hesab = 88101L, Mablagh = 90000m, Naghd = 0m, Return = true },
                    new { Hesab = 88102L, Mablagh = 70000m, Naghd = 70000m, Return = false } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, IsBargasht, CodeVisitor, NameVisitor, CodeStreet, NameStreet, CodeHesab, OnvanHesab, Mablagh, Naghd) " +
                        "VALUES ({0}, {1}, 9281, {2}, 7, {3}, {4}, {5}, {6}, {7})", "1399/01/10", f.Return, "ویزیتور شمال", "خیابان یاس", f.Hesab, "مشتری " + f.Hesab, f.Mablagh, f.Naghd);
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Browse_ListMoshtareyanBazaryab>(main, main.mnuMarketer, "لیست مشتریان بازاریاب");
                var grid = All(screen).OfType<NewAmin8DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewListMoshtareyanBazaryab)r.DataBoundItem).Where(r => r.CodeVisitor == 9281).ToList();
                Assert.Equal(new[] { 88101L, 88102L }, rows.Select(r => r.CodeHesab));
                // the return stays out: 500000 - 200000 + 100000 is left of the first customer, nothing of the second
                Assert.Equal(400000m, rows[0].Mandeh);
                Assert.Equal(0m, rows[1].Mandeh);
                Assert.Equal("مشتری 88101", grid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem == rows[0]).Cells["ColOnvanHesab"].Value);
                // the title sums the balances left (the second customer's none) and counts the rows
                Assert.Contains(((decimal)All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Sum(r => ((clsViewListMoshtareyanBazaryab)r.DataBoundItem).Mandeh)).EnTomanSqlToString(),
                    All(screen).OfType<UserControls.NewUCGroupPanel>().Single().Text);
            }
        }

        [Fact]
        public void AgentsReportListsTheAgentLinesOfTheYearAndSumsWhatFallsToTheAgents()
        {
            using (var db = new LinqDataBaseDataContext())
                foreach (var r in new[] { new { Factor = 9301L, Date = "1300/01/01", Amel = 25000m }, new { Factor = 9302L, Date = "", Amel = 40000m }, new { Factor = 9303L, Date = "", Amel = 0m } })
                    db.ExecuteCommand("INSERT INTO ViewGozareshAvamel (Factor, Date, Kh_for, Name, Mablagh_avamel, Price) VALUES ({0}, {1}, {2}, {3}, {4}, 100000)",
                        r.Factor, r.Date, "فروش", "عامل حمل", r.Amel);
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("UPDATE ViewGozareshAvamel SET Date = {0} WHERE Factor IN (9302, 9303)", Program.User.StartDate);
                var screen = OpenFromMenu<Browse_GozareshAvamel>(main, main.mnuHesabdari, "گزارش عوامل");
                var rows = All(screen).OfType<NewAmin8DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => (clsViewGozareshAvamel)r.DataBoundItem).Where(r => r.Factor > 9300 && r.Factor < 9400).ToList();
                // the invoice of another year stays out
                Assert.Equal(new[] { 9302L, 9303L }, rows.Select(r => r.Factor));
                Assert.Contains(40000m.EnTomanToString(), screen.Text);
            }
        }
    
        [Fact]
        public void GoodsExitSlipReportSumsThePacksAndCountsOfTheSlipsLinesPerGoodsGroupAndPerVisitor()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var r in new[] { new { Report = 71, Factor = "0000009501", Title = 1 }, new { Report = 71, Factor = "0000009502", Title = 2 }, new { Report = 72, Factor = "0000009501", Title = 1 } })
                    db.ExecuteCommand("INSERT INTO ViewReportBargKhorojKala (ReportID, PersonalCode, FactorCode, FactorDate, CodeTitleA, TitleAb) VALUES ({0}, 0, {1}, '1399/05/01', {2}, 'مسیر')",
                        r.Report, r.Factor, r.Title);
                db.ExecuteCommand("INSERT INTO ViewFactorAmaliat (R_F, yearkotaz, sh_F, kts, N_P, Hs_C, Price_Factor) VALUES (95001, 1399, '0000009501', 0, 0, 0, 250000)");
                foreach (var l in new[] { new { Report = 71, Group = 10L, Visitor = 601L, Beste = 2m, Count = 24.0 }, new { Report = 71, Group = 10L, Visitor = 601L, Beste = 3m, Count = 36.0 },
                    new { Report = 71, Group = 11L, Visitor = 602L, Beste = 5m, Count = 5.0 }, new { Report = 99, Group = 10L, Visitor = 601L, Beste = 7m, Count = 7.0 } })
                    db.ExecuteCommand("INSERT INTO ViewReportBargKhorojFactor (ReportBargKhorojKalaID, ReportBargKhorojKhadamatID, FactorVisitorCode, FactorVisitorName, StuffGroupID, StuffGroupCode, StuffGroupName, BesteCount, Count1) " +
                        "VALUES ({0}, {0}, {1}, {2}, {3}, {3}, {4}, {5}, {6})", l.Report, l.Visitor, "ویزیتور " + l.Visitor, l.Group, "گروه " + l.Group, l.Beste, l.Count);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala shown = null;
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala>().LastOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    fill.Stop();
                    shown = dialog;
                    ((RadioButton)All(dialog).Single(c => c.Name == "RBtnReportID")).Checked = true;
                    All(dialog).Single(c => c.Name == "laNameHesab").Text = "تمام حساب ها";
                    // a number no report has: nothing is read and the dialog stays
                    All(dialog).Single(c => c.Name == "TxtReportID").Text = "79";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                    Assert.Null(dialog.DtSelected);
                    All(dialog).Single(c => c.Name == "TxtReportID").Text = "71";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                };
                fill.Start();
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش برگ خروج کالا").PerformClick();
                fill.Dispose();
                var rows = shown.DtSelected.Rows.Cast<System.Data.DataRow>().ToList();
                Assert.Equal(new[] { "0000009501", "0000009502" }, rows.Select(r => (string)r["FactorCode"]));
                Assert.Equal(new[] { 250000m, 0m }, rows.Select(r => (decimal)r["Jam"]));
                Assert.Equal("مسیر ", shown.TitleExpLevelAfloat);
                // the report of the saved slips' lines (the line of a report never saved stays out)
                var report = main.MdiChildren.OfType<Menu__Marketer.Report.ReportBargKhoroj.Frm_ReportBargKhorojKala>().Last();
                Application.DoEvents();
                var kala = ((NewAmin8DataGridView)Field(report, "dGView_Kala")).List.Cast<DataBaseControlers.Class.F_Factor.View.clsViewReportBargKhorojFactor_Kala>().ToList();
                Assert.Equal(new[] { 10L, 11L }, kala.Select(k => k.StuffGroupCode));
                Assert.Equal(new[] { 5m, 5m }, kala.Select(k => k.SumBeste));
                Assert.Equal(new[] { 60.0, 5.0 }, kala.Select(k => k.SumTedad));
                var hesab = ((NewAmin8DataGridView)Field(report, "DGView_Hesab")).List.Cast<DataBaseControlers.Class.F_Factor.View.clsViewReportBargKhorojFactor_Hesab>().ToList();
                Assert.Equal(new[] { 601L, 602L }, hesab.Select(h => h.FactorVisitorCode));
                Assert.Equal("10", ((Control)Field(report, "LabSumBesteKala")).Text);
            }
        }
    
        [Fact]
        public void GoodsExitSlipDialogByInvoiceReadsItsSlipsOfTheDaysAndAddsTheInvoiceWithItsTotalAndRefusesAnUnknownInvoice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var r in new[] { new { Report = 61, Date = "1399/05/01" }, new { Report = 62, Date = "1398/05/01" } })
                    db.ExecuteCommand("INSERT INTO ViewReportBargKhorojKala (ReportID, PersonalCode, FactorCode, FactorDate, CodeTitleA, TitleAb) VALUES ({0}, 0, '0000009601', {1}, 3, 'مسیر')", r.Report, r.Date);
                db.ExecuteCommand("INSERT INTO ViewFactorAmaliat (R_F, yearkotaz, sh_F, Date_Factor, kts, N_P, Hs_C, Price_Factor) VALUES (96001, 1399, '0000009601', '1399/05/01', 0, 0, 0, 180000)");
            }
            using (var main = Program.Start("admin", "admin"))
            {
                Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala shown = null;
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala>().LastOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    fill.Stop();
                    shown = dialog;
                    All(dialog).Single(c => c.Name == "laNameHesab").Text = "تمام حساب ها";
                    All(dialog).Single(c => c.Name == "txtAzTarikh").Text = "13990101";
                    All(dialog).Single(c => c.Name == "txtTaTarikh").Text = "13991229";
                    // an invoice no one wrote: refused, nothing read
                    All(dialog).Single(c => c.Name == "TxtFactor").Text = "9999";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                    Assert.Null(dialog.DtSelected);
                    All(dialog).Single(c => c.Name == "TxtFactor").Text = "9601";
                    ((Button)All(dialog).Single(c => c.Name == "btnOK")).PerformClick();
                };
                fill.Start();
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش برگ خروج کالا").PerformClick();
                fill.Dispose();
                // the slip of last year stays out; the invoice joins as its own row with its total, first under the sort
                var rows = shown.DtSelected.DefaultView.Cast<System.Data.DataRowView>().ToList();
                Assert.Equal(new[] { 0, 3 }, rows.Select(r => (int)r["CodeTitleA"]));
                Assert.Equal(new[] { "0000009601", "0000009601" }, rows.Select(r => (string)r["FactorCode"]));
                Assert.Equal(180000m, (decimal)rows[0]["Jam"]);
                Assert.Equal(61, (int)rows[1]["ReportID"]);
            }
        }
    
        [Fact]
        public void MarketerCustomersOfAThirdLevelListOnlyThatLevelsCustomersAndSayTheLevelsRank()
        {
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Hesab = 88201L, Level3 = 8831L }, new { Hesab = 88202L, Level3 = 8832L } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, CodeHesab, OnvanHesab, IDLevel3, Mablagh) VALUES ('1399/01/10', 9282, 'ویزیتور', {0}, 'مشتری', {1}, 1000)",
                        f.Hesab, f.Level3);
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var screen = new Browse_ListMoshtareyanBazaryab(EnSetrr.Browse, Program.User, "", "", null, null, new List<long> { 8831 });
                main.OpenScreen(screen);
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewListMoshtareyanBazaryab)r.DataBoundItem).ToList();
                Assert.Equal(new[] { 88201L }, rows.Select(r => r.CodeHesab));
                Assert.EndsWith(" 1", screen.Text);
            }
        }
    }
}
