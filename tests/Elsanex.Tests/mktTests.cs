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
        public void VisitorScheduleIsSavedWithItsSevenDaysOnlyOnceItsIntervalsAreChosen()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<FrmLevelAfloatScheduling>(main, "زمان بندی ویزیت بازاریاب");
                Named(screen, "txtVisitorAdd").Text = "7100";
                // No presence interval chosen: nothing is saved.
                ((ComboBox)Named(screen, "CmBoxTimeInterval")).SelectedIndex = -1;
                ((Button)Named(screen, "BtnSave")).PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == 7100));

                ((ComboBox)Named(screen, "CmBoxTimeInterval")).SelectedValue = (byte)10;
                ((ComboBox)Named(screen, "CmBoxMinDistance")).SelectedValue = 15;
                ((Button)Named(screen, "BtnSave")).PerformClick();
                Assert.Equal("ویزیتور جنوب", Named(screen, "LabNameVisitorAdd").Text);
                using (var db = new LinqDataBaseDataContext())
                {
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
    }
}
