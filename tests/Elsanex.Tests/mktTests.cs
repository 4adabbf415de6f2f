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
    public class mktTests
    {
        public mktTests(DatabaseFixture database)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.ViewLevelAfloats.Any(v => v.IDLevelAfloat == 7100))
                    return;
                // A visitor as a floating level.
                db.ExecuteCommand("INSERT INTO ViewLevelAfloat (code, name, IDLevelAfloat) VALUES (9171, {0}, 7100)", "ویزیتور جنوب");
            }
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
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

        static Control Named(Form screen, string name) => All(screen).Single(c => c.Name == name);

        [Fact]
        public void VisitorScheduleIsSavedWithItsSevenDaysAndTheirHoursOnlyOnceItsIntervalsAreChosen()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<FrmLevelAfloatScheduling>(main, "زمان بندی ویزیت بازاریاب");
                Named(screen, "txtVisitorAdd").Text = "7100";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Named(screen, "txtVisitorAdd"), new object[] { EventArgs.Empty });
                Assert.Equal("ویزیتور جنوب", Named(screen, "LabNameVisitorAdd").Text);
                // The days' columns are titled by their days, and Monday's hours are typed in its row.
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal("شنبه", grid.Columns[0].HeaderText);
                grid.Rows[2].Cells["StartTime"].Value = "08:00";
                grid.Rows[2].Cells["EndTime"].Value = "12:30";
                // No presence interval chosen: nothing is saved.
                ((ComboBox)Named(screen, "CmBoxTimeInterval")).SelectedIndex = -1;
                ((Button)Named(screen, "BtnSave")).PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == 7100));

                ((ComboBox)Named(screen, "CmBoxTimeInterval")).SelectedValue = (byte)10;
                ((ComboBox)Named(screen, "CmBoxMinDistance")).SelectedValue = 15;
                ((Button)Named(screen, "BtnSave")).PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal("08:00-12:30", db.GetTable<levelafloatschedulingdetail>().Where(d => d.IDLevel == 7100 && d.DayOfWeek == 2).Select(d => d.StartTime + "-" + d.EndTime).Single());
                    var saved = db.GetTable<levelafloatscheduling>().Single(s => s.IDLevel == 7100);
                    Assert.Equal(10, saved.NOCDVisitorPresenceInterval);
                    Assert.Equal(15, saved.NOCDMinTimeBetweenVisitors);
                    Assert.True(saved.DoesActive);
                    Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5, 6 }, db.GetTable<levelafloatschedulingdetail>().Where(d => d.IDLevel == 7100).Select(d => d.DayOfWeek).OrderBy(d => d).ToArray());
                }
                // The next opening lists the visitor's days.
                var again = OpenFromMenu<FrmLevelAfloatScheduling>(main, "زمان بندی ویزیت بازاریاب");
                Assert.Equal(7, again.ListViewVisitorScheduling.Count(r => r.IDLevelAfloat == 7100 && r.NameVisitor == "ویزیتور جنوب"));
            }
        }

        [Fact]
        public void VisitorSalesPerGoodsSumTheLinesOfThisYearPerVisitorStreetAndGoodsLeavingReturnsOut()
        {
            string today = PersianDate.ToShamsi(DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = today, Return = false, Kala = 501, Tedad = 24m, Mablagh = 480000m, Takhfif = 10000m, Javayez = 2000m },
                    new { Date = today, Return = false, Kala = 501, Tedad = 12m, Mablagh = 240000m, Takhfif = 0m, Javayez = 0m },
                    new { Date = today, Return = true, Kala = 501, Tedad = 6m, Mablagh = 120000m, Takhfif = 0m, Javayez = 0m },
                    new { Date = lastYear, Return = false, Kala = 501, Tedad = 99m, Mablagh = 990000m, Takhfif = 0m, Javayez = 0m },
                    new { Date = today, Return = false, Kala = 502, Tedad = 5m, Mablagh = 50000m, Takhfif = 0m, Javayez = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryabKala (Tarikh, IsBargasht, CodeVisitor, NameVisitor, CodeStreet, NameStreet, CodeKala, NameKala, TedadInBaste, Tedad, Mablagh, Takhfif, Javayez) " +
                        "VALUES ({0}, {1}, 9171, {2}, 4, {3}, {4}, {5}, 12, {6}, {7}, {8}, {9})", f.Date, f.Return, "ویزیتور جنوب", "خیابان گلها", f.Kala, "کالا " + f.Kala, f.Tedad, f.Mablagh, f.Takhfif, f.Javayez);
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فروش بازاریاب به تفکیک کالا").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_ForoushBazaryab>().Last();
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewForoushBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeVisitor == 9171).ToList();
                Assert.Equal(new[] { 501, 502 }, rows.Select(r => r.CodeKala));
                // 36 units sold this year (the return and last year's line stay out) make 3 packs of 12.
                Assert.Equal(36, rows[0].TedadForoush);
                Assert.Equal(3, rows[0].BasteForoush);
                Assert.Equal(720000 - 10000 - 2000, rows[0].Khales);
                Assert.Equal("خیابان گلها", rows[0].NameSref);
            }
        }

        [Fact]
        public void VisitorSalesReportListsTheGoodsOfThePeriodWithTheirInvoicesAndTotals()
        {
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = "1399/02/01", Factor = "81", Kala = 601, Tedad = 4m, Mablagh = 40000m, Return = false },
                    new { Date = "1399/02/05", Factor = "82", Kala = 601, Tedad = 6m, Mablagh = 60000m, Return = false },
                    new { Date = "1399/02/05", Factor = "82", Kala = 602, Tedad = 1m, Mablagh = 7000m, Return = false },
                    new { Date = "1399/02/06", Factor = "83", Kala = 602, Tedad = 1m, Mablagh = 7000m, Return = true },
                    new { Date = "1399/03/01", Factor = "84", Kala = 601, Tedad = 50m, Mablagh = 500000m, Return = false } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryabKala (Tarikh, NumFactor, IsBargasht, CodeVisitor, CodeGorouhKala, NameGorouhKala, CodeKala, NameKala, Tedad, Mablagh) " +
                        "VALUES ({0}, {1}, {2}, 9171, 60, {3}, {4}, {5}, {6}, {7})", f.Date, f.Factor, f.Return, "لبنیات", f.Kala, "کالا " + f.Kala, f.Tedad, f.Mablagh);
            using (var main = Program.Start("admin", "admin"))
            {
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<frmGet_KarkerdKoliBazaryab>().LastOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    fill.Stop();
                    Named(dialog, "txtAzTarikh").Text = "1399/02/01";
                    Named(dialog, "txtTaTarikh").Text = "1399/02/31";
                    ((Button)Named(dialog, "btnRegister")).PerformClick();
                };
                fill.Start();
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش فروش ویزیتور به تفکیک کالا").PerformClick();
                fill.Dispose();
                var report = main.MdiChildren.OfType<Menu__Marketer.Report.ReportSellVisitor.Browse_ReportSellVisitor>().Last();
                Application.DoEvents();
                var grid = All(report).OfType<DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (ClsViewReportSellVisitor)r.DataBoundItem).ToList();
                // The return and the next month's invoice stay out.
                Assert.Equal(new[] { 601, 602 }, rows.Select(r => r.cCode));
                Assert.Equal(new[] { 10m, 1m }, rows.Select(r => r.Tedad));
                Assert.Equal(new[] { 2, 1 }, rows.Select(r => r.CountFactor));
                Assert.Equal("کالا، نام", grid.Columns["cName"].HeaderText);
                Assert.Equal(3m.ToString("N"), Named(report, "lblSumCountFactor").Text);
                Assert.Equal(107000m.ToString("N"), Named(report, "lblSumPredictPriceWorkDayTitle").Text);
            }
        }

        [Fact]
        public void CustomersOfAVisitorListTheInvoicesOfThisYearWithWhatIsLeftOfEachAndOfTheCustomer()
        {
            string today = PersianDate.ToShamsi(DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Date = today, Factor = "901", Hesab = 50101L, Return = false, Mablagh = 500000m, Takhfif = 20000m, Maliyat = 45000m, Naghd = 300000m, Chek = 0m },
                    new { Date = today, Factor = "902", Hesab = 50101L, Return = false, Mablagh = 200000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 150000m },
                    new { Date = today, Factor = "903", Hesab = 50101L, Return = true, Mablagh = 90000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m },
                    new { Date = lastYear, Factor = "904", Hesab = 50101L, Return = false, Mablagh = 900000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, NumFactor, IsBargasht, CodeHesab, OnvanHesab, Mablagh, Takhfif, Maliyat, Naghd, Chek) " +
                        "VALUES ({0}, 9171, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10})", f.Date, "ویزیتور جنوب", f.Factor, f.Return, f.Hesab, "فروشگاه نمونه", f.Mablagh, f.Takhfif, f.Maliyat, f.Naghd, f.Chek);
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "مشتریان بازاریاب").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_MoshtareyanBazaryab>().Last();
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewMoshtareyanBazaryab)r.DataBoundItem)
                    .Where(r => r.CodeHesab == 50101).ToList();
                // The return and last year's invoice stay out.
                Assert.Equal(new[] { "901", "902" }, rows.Select(r => r.ShFactor));
                Assert.Equal(new decimal?[] { 225000, 50000 }, rows.Select(r => r.MandehFactor));
                Assert.All(rows, r => Assert.Equal(275000, r.MandehMoshtari));
                Assert.Equal("4", rows[0].DarSadTakhfif);
            }
        }

        [Fact]
        public void VisitorScheduleOfTheCurrentRowIsDeletedWithItsDaysOnceConfirmed()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO levelafloatscheduling (IDLevel, DoesActive, NOCDVisitorPresenceInterval, NOCDMinTimeBetweenVisitors) VALUES (7105, 1, 5, 10)");
                foreach (var day in new[] { 0, 1 })
                    db.ExecuteCommand("INSERT INTO levelafloatschedulingdetail (IDLevel, DayOfWeek, StartTime, EndTime) VALUES (7105, {0}, '08:00', '12:00')", day);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<FrmLevelAfloatScheduling>(main, "زمان بندی ویزیت بازاریاب");
                var grid = All(screen).OfType<DataGridView>().Single();
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((clsViewVisitorScheduling)r.DataBoundItem).IDLevelAfloat == 7105);
                grid.CurrentCell = row.Cells[clsViewVisitorScheduling.IDLevelAfloatColumnName].Visible ? row.Cells[clsViewVisitorScheduling.IDLevelAfloatColumnName]
                    : row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                using (WhenAskedConfirm(main, screen))
                    ((Button)Named(screen, "BtnDelete")).PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.False(db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == 7105));
                    Assert.False(db.GetTable<levelafloatschedulingdetail>().Any(d => d.IDLevel == 7105));
                }
            }
        }

        /// <summary>Presses the confirming button of the question the screen asks, once the message loop shows it.</summary>
        static Timer WhenAskedConfirm(Form main, Form screen)
        {
            var confirm = new Timer { Interval = 50 };
            confirm.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f != main && f != screen && !(f is FrmLevelAfloatScheduling));
                var yes = box == null ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult != DialogResult.Cancel && b.DialogResult != DialogResult.No);
                if (yes == null)
                    return;
                confirm.Stop();
                yes.PerformClick();
            };
            confirm.Start();
            return confirm;
        }

        [Fact]
        public void VisitorScheduleOfTheCurrentRowIsReplacedByANewScheduleOfTheVisitorTyped()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO ViewLevelAfloat (code, name, IDLevelAfloat) VALUES (9177, {0}, 7107)", "ویزیتور غرب");
                db.ExecuteCommand("INSERT INTO levelafloatscheduling (IDLevel, DoesActive, NOCDVisitorPresenceInterval, NOCDMinTimeBetweenVisitors) VALUES (7106, 1, 5, 10)");
                db.ExecuteCommand("INSERT INTO levelafloatschedulingdetail (IDLevel, DayOfWeek, StartTime, EndTime) VALUES (7106, 3, '08:00', '12:00')");
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<FrmLevelAfloatScheduling>(main, "زمان بندی ویزیت بازاریاب");
                var grid = All(screen).OfType<DataGridView>().Single();
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((clsViewVisitorScheduling)r.DataBoundItem).IDLevelAfloat == 7106);
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Named(screen, "txtVisitorEdit").Text = "7107";
                using (WhenAskedConfirm(main, screen))
                    ((Button)Named(screen, "btnEdit")).PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.False(db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == 7106));
                    Assert.False(db.GetTable<levelafloatschedulingdetail>().Any(d => d.IDLevel == 7106));
                    Assert.True(db.GetTable<levelafloatscheduling>().Single(s => s.IDLevel == 7107).DoesActive);
                    Assert.Equal(7, db.GetTable<levelafloatschedulingdetail>().Count(d => d.IDLevel == 7107));
                }
            }
        }

        [Fact]
        public void SalesSummaryPerStreetTotalsEachVisitorsStreetAndWhatIsLeftOfItsInvoices()
        {
            string today = PersianDate.ToShamsi(DateTime.Today);
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] { new { Street = 41, Return = false, Mablagh = 300000m, Takhfif = 10000m, Maliyat = 27000m, Naghd = 100000m },
                    new { Street = 41, Return = true, Mablagh = 50000m, Takhfif = 0m, Maliyat = 4500m, Naghd = 0m },
                    new { Street = 42, Return = false, Mablagh = 80000m, Takhfif = 0m, Maliyat = 0m, Naghd = 80000m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, IDLevel1, CodeVisitor, NameVisitor, CodeStreet, NameStreet, IsBargasht, Mablagh, Takhfif, Maliyat, Naghd) " +
                        "VALUES ({0}, 7100, 9171, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})", today, "ویزیتور جنوب", f.Street, "مسیر " + f.Street, f.Return, f.Mablagh, f.Takhfif, f.Maliyat, f.Naghd);
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "خلاصه فروش بازاریاب به تفکیک مسیر").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_kholaseForoushBazaryabBtafkik>().Last();
                Application.DoEvents();
                var rows = All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewkholaseForoushBazaryabBtafkik)r.DataBoundItem)
                    .Where(r => r.CodeVisitor == 9171).ToList();
                Assert.Equal(new[] { 41, 42 }, rows.Select(r => r.CodeStreet));
                Assert.Equal(1, rows[0].TedadFactor);
                Assert.Equal(50000, rows[0].BargForoush);
                // 300,000 less 10,000 with 27,000 tax, less the return's 54,500, less the 100,000 paid.
                Assert.Equal(162500, rows[0].MandehFactor);
                Assert.Equal(0, rows[1].MandehFactor);
            }
        }
    }
}
