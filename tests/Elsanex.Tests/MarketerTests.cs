using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__EShop.Setting;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class MarketerTests
    {
        public MarketerTests(DatabaseFixture database)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.ViewLevelAfloats.Any(v => v.IDLevelAfloat == 700))
                    return;
                // A visitor (code 70) and three areas (codes 71..73) as floating levels.
                foreach (var row in new[] { new { Id = 700, Code = 70, Name = "ویزیتور شمال" }, new { Id = 701, Code = 71, Name = "خیابان آزادی" },
                    new { Id = 702, Code = 72, Name = "خیابان انقلاب" }, new { Id = 703, Code = 73, Name = "خیابان بهار" } })
                    db.ExecuteCommand("INSERT INTO ViewLevelAfloat (code, name, IDLevelAfloat) VALUES ({0}, {1}, {2})", row.Code, row.Name, row.Id);
            }
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Types the text into the box and leaves it, as the user does.</summary>
        static void TypeAndLeave(Form screen, string box, string text)
        {
            var input = (TextBox)Named(screen, box);
            input.Text = text;
            typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(input, new object[] { System.EventArgs.Empty });
        }

        static List<View_LevelAfloat> Areas(Form screen) =>
            All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (View_LevelAfloat)r.DataBoundItem).ToList();

        /// <summary>Runs the action on the first shown message box once the message loop shows it.</summary>
        static Timer WhenMessageShown(Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>The areas whose tick box shows ticked.</summary>
        static long[] ShownTicked(Form screen) =>
            All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                .Where(r => true.Equals(r.Cells["CheckState"].Value)).Select(r => ((View_LevelAfloat)r.DataBoundItem).LevelCode).OrderBy(c => c).ToArray();

        /// <summary>Clicks the tick box of the area with that code.</summary>
        static void Tick(Form screen, long code)
        {
            var grid = All(screen).OfType<DataGridView>().Single();
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((View_LevelAfloat)r.DataBoundItem).LevelCode == code);
            typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["CheckState"].Index, row.Index) });
        }

        [Fact]
        public void VisitorIsLinkedToTheTickedAreasAndTheLinksOfTheTickedAreasAreRemoved()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var add = OpenFromMenu<FrmLevelAfloatRelation>(main, "ارتباط بازاریاب و منطقه");
                TypeAndLeave(add, "txtVisitorAdd", "70");
                Assert.Equal("ویزیتور شمال", Named(add, "LabNameVisitorAdd").Text);
                Tick(add, 71);
                Tick(add, 72);
                ((Button)Named(add, "BtnSave")).PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 701, 702 }, db.levelafloatrelations.Where(r => r.IDLevelAFloat == 700).Select(r => r.IDLevel).OrderBy(i => i).ToArray());

                var edit = OpenFromMenu<FrmLevelAfloatRelation>(main, "ویرایش ارتباط بازاریاب و منطقه");
                TypeAndLeave(edit, "txtVisitorEdit", "70");
                Assert.Equal(new long[] { 71, 72 }, ShownTicked(edit));
                Tick(edit, 71);
                ((Button)Named(edit, "BtnSave")).PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 702 }, db.levelafloatrelations.Where(r => r.IDLevelAFloat == 700).Select(r => r.IDLevel).ToArray());

                // Linking the visitor again to an area it already serves is refused, and nothing is added.
                var again = OpenFromMenu<FrmLevelAfloatRelation>(main, "ارتباط بازاریاب و منطقه");
                TypeAndLeave(again, "txtVisitorAdd", "70");
                Tick(again, 72);
                Tick(again, 73);
                bool refused = false;
                using (WhenMessageShown(m => { refused = true; m.Close(); }))
                    ((Button)Named(again, "BtnSave")).PerformClick();
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 702 }, db.levelafloatrelations.Where(r => r.IDLevelAFloat == 700).Select(r => r.IDLevel).ToArray());

                // The assignment list shows the link with the visitor's and the area's names.
                var list = OpenFromMenu<BrowseLevelAfloatRelation>(main, "تخصیص منطقه به فروشگاه");
                var shown = All(list).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewVisitorStreet)r.DataBoundItem)
                    .Where(v => v.NameVisitor == "ویزیتور شمال").Select(v => v.IDStreet + " " + v.NameStreet).ToArray();
                Assert.Equal(new[] { "702 خیابان انقلاب" }, shown);
            }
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

        static Control Named(Form screen, string name) => All(screen).Single(c => c.Name == name);

        [Fact]
        public void CommissionPatternsListOpensFromTheMarketersMenuInTheMainWindow()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var list = OpenFromMenu<Browse_PorsantPattern>(main, "الگوهای پورسانت");
                Assert.Same(main, list.MdiParent);
                Assert.EndsWith("لیست درصد کالا", list.Text);
                Assert.Equal(EnSetrr.Browse, list.ESetrr);
                Assert.Empty(All(list).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>());
            }
        }

        [Fact]
        public void MarketerMapShowsTheVisitorsPointsOfTheTimesAndItsLastPointOfTheDay()
        {
            string today = PersianDate.ToShamsi(System.DateTime.Today), yesterday = PersianDate.ToShamsi(System.DateTime.Today.AddDays(-1));
            using (var db = new LinqDataBaseDataContext())
                foreach (var p in new[] { new { Date = today, Time = "10:30", Lat = 35.70, Battery = 80 }, new { Date = today, Time = "09:05", Lat = 35.60, Battery = 90 },
                    new { Date = yesterday, Time = "18:00", Lat = 35.90, Battery = 20 } })
                    db.ExecuteCommand("INSERT INTO TbMarketerPoint (IDLevelAfloat, PointDate, PointTime, Lat, Lng, Speed, BattryLevel) VALUES (700, {0}, {1}, {2}, 51.4, 12.5, {3})",
                        p.Date, p.Time, p.Lat, p.Battery);
            using (var main = Program.Start("admin", "admin"))
            {
                var map = OpenFromMenu<FrmViewMarketerPoint>(main, "نقاط بازاریاب روی نقشه");
                var gmap = All(map).OfType<GMap.NET.WindowsForms.GMapControl>().Single();
                // An unknown visitor is refused and nothing is drawn.
                TypeAndLeave(map, "txtVisitor", "79");
                bool refused = false;
                using (WhenMessageShown(m => { refused = true; m.Close(); }))
                    ((Button)Named(map, "BtnShow")).PerformClick();
                Assert.True(refused);
                Assert.Empty(gmap.Overlays);

                // Show draws the day's points of the visitor, from the start time typed.
                TypeAndLeave(map, "txtVisitor", "70");
                ((Button)Named(map, "BtnShow")).PerformClick();
                Assert.Equal(new[] { 35.60, 35.70 }, gmap.Overlays.Single().Markers.Select(m => m.Position.Lat));
                Named(map, "txtStartTime").Text = "10:00";
                ((Button)Named(map, "BtnShow")).PerformClick();
                Assert.Equal(35.70, gmap.Overlays.Single().Markers.Single().Position.Lat, 5);

                // The timer adds the visitor's last point.
                typeof(FrmViewMarketerPoint).GetMethod("timerLodeDate_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(map, new object[] { null, System.EventArgs.Empty });
                var shown = gmap.Overlays.Single(o => o.Id == "marker").Markers.Last();
                Assert.Equal(35.70, shown.Position.Lat, 5);
                Assert.Contains("ویزیتور شمال", shown.ToolTipText);
                Assert.Contains("10:30", shown.ToolTipText);
                Assert.Contains("80%", shown.ToolTipText);

                // Leaving the visitor box once shown starts the time range at the visitor's last point.
                TypeAndLeave(map, "txtVisitor", "70");
                Assert.Equal("10:30", Named(map, "txtStartTime").Text);
            }
        }

        [Fact]
        public void WebShopRecordInfoShowsTheSentRecordAndHighlightsTheFieldCopiedLast()
        {
            using (var info = new frmShowInfo(EnSetrr.Show, null, 125.50m, 1, "میز چوبی", "R-77", "14030105", "10:30", 3))
            {
                info.Show();
                Assert.Equal("125.50", Named(info, "LabCode").Text);
                Assert.Equal("R-77", Named(info, "LabRecordID").Text);
                Assert.Equal("میز چوبی", info.labName.Text);

                var copyCode = (Button)Named(info, "BtnCopyCode");
                var copyRecord = (Button)Named(info, "BtnCopyRecordID");
                try { copyRecord.PerformClick(); } catch (System.Exception) { /* no clipboard on this display */ }
                Assert.Equal(System.Drawing.Color.LightBlue, copyRecord.BackColor);
                Assert.Equal(System.Drawing.Color.White, copyCode.BackColor);

                ((Button)Named(info, "btnOK")).PerformClick();
                Assert.Equal(DialogResult.OK, info.DialogResult);
            }
        }

        [Fact]
        public void VisitsReportShowsTheVisitsWithASaleOfTheDaysTyped()
        {
            string today = PersianDate.ToShamsi(System.DateTime.Today), lastWeek = PersianDate.ToShamsi(System.DateTime.Today.AddDays(-7));
            using (var db = new LinqDataBaseDataContext())
                foreach (var v in new[] { new { Date = today, Code = "1201", Factor = "501", Visit = true }, new { Date = today, Code = "1202", Factor = "", Visit = true },
                    new { Date = lastWeek, Code = "1203", Factor = "502", Visit = true }, new { Date = today, Code = "1204", Factor = "503", Visit = false } })
                    db.ExecuteCommand("INSERT INTO VisitVisitor (Date, CodeHesab, NameHesab, VisitorNameHesab, NumFactor, IsVisit, TedadFactor) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                        v.Date, v.Code, "مشتری " + v.Code, "ویزیتور شمال", v.Factor, v.Visit, "2");
            using (var main = Program.Start("admin", "admin"))
            {
                var report = OpenFromMenu<Browse_ReportVisitVisitor>(main, "گزارش ویزیت بازاریاب");
                Assert.True(report.HavSale);
                Assert.False(report.OnlyVisit);
                var shown = All(report).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => ((clsViewReportVisitVisitor)r.DataBoundItem).CodeHesab).OrderBy(c => c);
                // Today's visits with an invoice, the visitor there or not: the visit without a sale and last week's stay out.
                Assert.Equal(new[] { "1201", "1204" }, shown);

                // Visits only: those where the visitor was and sold nothing.
                ((RadioButton)Named(report, "rbVisit")).Checked = true;
                report.setGrid();
                Assert.Equal(new[] { "1202" }, All(report).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => ((clsViewReportVisitVisitor)r.DataBoundItem).CodeHesab));
                ((RadioButton)Named(report, "rbNotVisit")).Checked = true;

                Named(report, "txtAzTarikh").Text = lastWeek;
                Named(report, "txtCodeHesab").Text = "1203";
                report.setGrid();
                Assert.Equal("1203", ((clsViewReportVisitVisitor)All(report).OfType<DataGridView>().Single().Rows[0].DataBoundItem).CodeHesab);
                Assert.Single(All(report).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>());

                // Confirming with no row selected is refused and the report stays open.
                All(report).OfType<DataGridView>().Single().ClearSelection();
                bool refused = false;
                using (WhenMessageShown(m => { refused = true; m.Close(); }))
                    ((Button)Named(report, "btnOK")).PerformClick();
                Assert.True(refused);
                Assert.False(report.IsDisposed);
            }
        }

        [Fact]
        public void SalesSummaryTotalsEachVisitorsInvoicesAndReturnsOfThisYear()
        {
            string today = PersianDate.ToShamsi(System.DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = today, Visitor = 70, Return = false, Tedad = 10m, Mablagh = 1000000m, Naghd = 600000m },
                    new { Date = today, Visitor = 70, Return = false, Tedad = 5m, Mablagh = 500000m, Naghd = 0m },
                    new { Date = today, Visitor = 70, Return = true, Tedad = 2m, Mablagh = 200000m, Naghd = 0m },
                    new { Date = lastYear, Visitor = 70, Return = false, Tedad = 99m, Mablagh = 9900000m, Naghd = 0m },
                    new { Date = today, Visitor = 71, Return = false, Tedad = 1m, Mablagh = 300000m, Naghd = 300000m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, IsBargasht, Tedad, Mablagh, Naghd) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                        f.Date, f.Visitor, "ویزیتور " + f.Visitor, f.Return, f.Tedad, f.Mablagh, f.Naghd);
            using (var main = Program.Start("admin", "admin"))
            {
                var summary = OpenFromMenu<Browse_kholaseForoushBazaryab>(main, "خلاصه فروش بازاریاب");
                var rows = All(summary).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewkholaseForoushBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeVisitor == 70 || r.CodeVisitor == 71).ToList();
                Assert.Equal(new[] { 70, 71 }, rows.Select(r => r.CodeVisitor));
                // Last year's invoice stays out; the return is shown apart from the sales.
                Assert.Equal(2, rows[0].TedadFactor);
                Assert.Equal(15, rows[0].SumTedad);
                Assert.Equal(1500000, rows[0].Forooshناخالص);
                Assert.Equal(200000, rows[0].BargForoush);
                Assert.Equal(600000, rows[0].Naghd);
                // The footer totals every visitor shown.
                long shownGross = All(summary).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Sum(r => ((clsViewkholaseForoushBazaryab)r.DataBoundItem).Forooshناخالص ?? 0);
                Assert.True(shownGross >= 1800000);
                Assert.Equal(shownGross.RoundToString(), ((ClsColumnProperties)typeof(Browse_kholaseForoushBazaryab).GetField("ColForoush", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(summary)).FooterValue);
            }
        }

        [Fact]
        public void StreetsSalesListTheStreetThatSoldMostFirstWithWhatIsLeftAfterDiscountsAndPrizes()
        {
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Street = 5, Name = "خیابان آزادی", Return = false, Mablagh = 400000m, Takhfif = 10000m, Javayez = 5000m },
                    new { Street = 6, Name = "خیابان انقلاب", Return = false, Mablagh = 900000m, Takhfif = 50000m, Javayez = 0m },
                    new { Street = 5, Name = "خیابان آزادی", Return = false, Mablagh = 100000m, Takhfif = 0m, Javayez = 0m },
                    new { Street = 6, Name = "خیابان انقلاب", Return = true, Mablagh = 700000m, Takhfif = 0m, Javayez = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, CodeStreet, NameStreet, IsBargasht, Mablagh, Takhfif, Javayez) VALUES ({0}, 90, {1}, {2}, {3}, {4}, {5}, {6})",
                        today, f.Street, f.Name, f.Return, f.Mablagh, f.Takhfif, f.Javayez);
            using (var main = Program.Start("admin", "admin"))
            {
                var streets = OpenFromMenu<Browse_MaxPathBazaryab>(main, "بیشترین فروش مسیر بازاریاب");
                Application.DoEvents();
                var rows = All(streets).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewMaxPathBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeStreet == 5 || r.CodeStreet == 6).ToList();
                // Returns stay out: street 6 sold 900,000 less 50,000 discount, street 5 sold 500,000 less 15,000.
                Assert.Equal(new[] { 6, 5 }, rows.Select(r => r.CodeStreet));
                Assert.Equal("850000", rows[0].Khales);
                Assert.Equal("485000", rows[1].Khales);
                Assert.Equal(5000, rows[1].Javayez);
            }
        }
    }
}
