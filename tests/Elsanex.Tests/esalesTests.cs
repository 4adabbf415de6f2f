using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;
using KolVorodkhoroj = DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala;

namespace Elsanex.Tests
{
    /// <summary>Sales and marketer screens whose fetch was empty: each opened from the main window's menu.</summary>
    [Collection("Database")]
    public class esalesTests
    {
        public esalesTests(DatabaseFixture database)
        {
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object screen, string name) =>
            (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(screen);

        [Fact]
        public void GoodsInOutReportListsTheMovementsUpToTheDateLimitWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var t = db.GetTable<KolVorodkhoroj>();
                t.DeleteAllOnSubmit(t.Where(v => v.Kh_code >= 73201 && v.Kh_code <= 73203));
                db.SubmitChanges();
                t.InsertAllOnSubmit(new[]
                {
                    new KolVorodkhoroj { Kh_code = 73201, Factor = 7320, Tarikh = "1000/01/01", Zaman = "10:00", CodeKala = 7321, NameKala = "کالای الف", Meghdar = 3, PriceKol = 3000 },
                    new KolVorodkhoroj { Kh_code = 73202, Factor = 7320, Tarikh = "1000/01/02", Zaman = "11:00", CodeKala = 7322, NameKala = "کالای ب", Meghdar = 2, PriceKol = 5000 },
                    new KolVorodkhoroj { Kh_code = 73203, Factor = 7321, Tarikh = "9999/12/29", Zaman = "12:00", CodeKala = 7321, NameKala = "کالای الف", Meghdar = 7, PriceKol = 70000 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Menu__BuySale.ReportBuySell.Browse_KolVorodkhorojKala>(main, main.mnuBuySale, "ورود و خروج کالا");
                var rows = Field<Fennotro8BindingList<KolVorodkhoroj>>(screen, "AList");
                // the movement after the fiscal year's end is left out
                Assert.Equal(new[] { 73201, 73202 }, rows.Select(r => r.Kh_code));
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(11, grid.ColumnCount);
                // each column shows its field under its caption
                Assert.Equal("کالای ب", grid.Rows[1].Cells["NameKala"].Value);
                Assert.Equal("شماره فاکتور", grid.Columns["Factor"].HeaderText);
                Assert.Equal("2", Field<UserControls.UCLabel>(screen, "labCount").Text);
                Assert.Equal(string.Format("{0:n0}", 5m), Field<UserControls.UCLabel>(screen, "labSumTedad").Text);
                Assert.Equal(string.Format("{0:n0}", 8000m), Field<UserControls.UCLabel>(screen, "labSumPriceKol").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CommissionPatternsListShowsThePatternsByCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<ViewPorsantPattern>().InsertAllOnSubmit(new[]
                {
                    new ViewPorsantPattern { ID = 73302, Code = 7332, Name = "الگوی دوم", TypePeriodPorsantName = "ماهانه" },
                    new ViewPorsantPattern { ID = 73301, Code = 7331, Name = "الگوی اول", TypePeriodPorsantName = "فصلی" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var list = OpenFromMenu<Browse_PorsantPattern>(main, main.mnuMarketer, "الگوهای پورسانت");
                var grid = Field<NewAmin8DataGridView>(list, "grdPorsantPattern");
                Assert.Equal(new[] { "الگوی اول", "الگوی دوم" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                Assert.Equal("ماهانه", grid.Rows[1].Cells["TypePeriodPorsantName"].Value);
                Assert.EndsWith(": 2", Field<UserControls.UCLabel>(list, "lblSearch").Text);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<ViewPorsantPattern>().DeleteAllOnSubmit(db.GetTable<ViewPorsantPattern>().Where(p => p.ID == 73301 || p.ID == 73302));
                    db.SubmitChanges();
                }
            }
        }
    }
}
