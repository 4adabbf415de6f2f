using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The fishery/slaughter loss report (J47), opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class oftTests
    {
        readonly DatabaseFixture database;

        public oftTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static NewAmin8DataGridView Grid(Form form, string name)
        {
            return (NewAmin8DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void LossReportShowsTheYearsPurchasesWithTheirDiscountsAndEachWarehousesSlaughterLoss()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewOftAndKoshtar");
                db.ExecuteCommand("INSERT INTO dbo.store (Code, Name, Type) VALUES ({0}, {1}, 0)", 9471, "سردخانه");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 9471001m, "مرغداری الف");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 9471002m, "تخفیف وزنی");
                db.ExecuteCommand("INSERT INTO dbo.cnfhesab (CodeHesab, HesabType) VALUES ({0}, 4)", 9471002m);
                db.ExecuteCommand("INSERT INTO dbo.cnfhesab (CodeHesab, HesabType) VALUES ({0}, 2)", 9471001m);
                string line = "INSERT INTO dbo.ViewOftAndKoshtar (Kind, Date, Factor, Code_kf, CodeAnbar, Tedad, Wazn, Price, WaznTozie, WaznKasri) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})";
                db.ExecuteCommand(line, 1, start, 5, 9471001m, 0, 100d, 250d, 1000d, 0d, 0d);
                db.ExecuteCommand(line, 1, start, 5, 9471002m, 0, 0d, 10d, 1000d, 0d, 0d);
                db.ExecuteCommand(line, 1, "1300/01/01", 4, 9471001m, 0, 10d, 30d, 1000d, 0d, 0d);
                db.ExecuteCommand(line, 2, start, 8, 9471003m, 0, 20d, 40d, 1000d, 0d, 0d);
                db.ExecuteCommand(line, 4, start, 6, 0m, 9471, 0d, 200d, 1500d, 180d, 4d);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش افت و کشتار").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_OftAndKoshtarBRiz>().Last();

                // the year's purchase line in the purchase columns, its discount line in the discount ones
                var buyer = Grid(screen, "dgvOftAndKoshtarBRiz1");
                var rows = buyer.Rows.Cast<DataGridViewRow>().Select(r => (clsViewOftAndKoshtarBRiz)r.DataBoundItem).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("مرغداری الف", rows[0].Code_kf_onvan1);
                Assert.Equal(250000d, rows[0].PriceKol1);
                Assert.Equal(2.5d, rows[0].Moadel1);
                Assert.Equal("کشتار", rows[0].AC_hesabgroup_MkzKharid);
                Assert.Equal("تخفیف وزنی", rows[1].Code_kf_onvan2);
                Assert.Equal(10000d, rows[1].PriceKol2);
                Assert.Equal(250000m, buyer.FormSummary["PriceKol1"]);
                Assert.Equal(10000m, buyer.GroupSummary["تخفیف"]["PriceKol2"]);
                // a line of an account in none of the lists stands under its table's caption
                var seller = (clsViewOftAndKoshtarBRiz)Assert.Single(Grid(screen, "dgvOftAndKoshtarBRiz2").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                Assert.Equal("خرید - فروشنده", seller.AC_hesabgroup_MkzKharid);

                // the search's filter (as DoSearch sets it on the tab's binding source) keeps the rows that match, until cleared
                var source = (BindingSource)buyer.DataSource;
                source.Filter = "Wazn1 = '250'";
                Assert.Equal(250000d, ((clsViewOftAndKoshtarBRiz)Assert.Single(buyer.Rows.Cast<DataGridViewRow>()).DataBoundItem).PriceKol1);
                source.Filter = null;
                Assert.Equal(2, buyer.Rows.Count);

                // delivered 200, distributed 180, short 4: a loss of 16, 8 percent
                var loss = (clsViewOftAndKoshtarBRiz2)Assert.Single(Grid(screen, "dgvOftAndKoshtarBRiz3").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                Assert.Equal("سردخانه", loss.NameAnbar);
                Assert.Equal(16d, loss.Oft);
                Assert.Equal(8d, loss.DarSad);
                Assert.Equal(270000d, loss.PriceForoush);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.ViewOftAndKoshtar");
                    db.ExecuteCommand("DELETE FROM dbo.cnfhesab WHERE CodeHesab IN ({0}, {1})", 9471001m, 9471002m);
                    db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN ({0}, {1})", 9471001m, 9471002m);
                    db.ExecuteCommand("DELETE FROM dbo.store WHERE Code = {0}", 9471);
                }
            }
        }
    }
}
