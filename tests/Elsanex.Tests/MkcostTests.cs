using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Jobs of the marketer, web shop, warehouse and cost menus, opened from the main window on a fresh database.</summary>
    [Collection("Database")]
    public class MkcostTests
    {
        public MkcostTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void DailyInvoicesOfTheLatestGoodsLeaveOutPurchasesAndCountTheRest()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewTedadAmaliatFactor]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewTedadAmaliatFactor] ([FactorKharidID], [FactorKharidTypeName], [jtCalaName], [StoreName], [StoreID], [Code_cala], [FactorKharidDate], [ShomareFactor], [AsnadQuantity]) VALUES " +
                    "(15, {0}, {2}, {3}, 2, 5, '1405/02/10', 104, 1), (11, {0}, {2}, {3}, 1, 5, '1405/02/10', 101, 4), (12, {1}, {2}, {3}, 1, 5, '1405/02/10', 102, 7), " +
                    "(13, {0}, {2}, {3}, 1, 5, '1405/02/10', 103, 2.5), (14, {0}, {2}, {3}, 1, 5, '1405/02/09', 99, 9)",
                    "فروش", "خرید", "پیچ", "انبار مرکزی");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Browse_JameMehgdarFactorYekRooz>(main, main.mnuWarehouse, "جمع مقدار فاکتورهای یک روز");
                var rows = Field<BindingSource>(screen, "bindingSource1").List.Cast<clsViewTedadAmaliatFactor>().ToList();
                Assert.Equal(new[] { 101, 103 }, rows.Select(r => r.ShomareFactor));
                Assert.Equal("2", Field<Control>(screen, "lblRowCount").Text);
                Assert.Equal("6.5", Field<Control>(screen, "lblSumQuantity").Text);
                Assert.Equal("پیچ", screen.LeftPanelText);
                Assert.StartsWith("انبار مرکزی : از تاریخ 1405/02/10 تا تاریخ 1405/02/10", screen.TopBoxText);
            }
        }

        [Fact]
        public void ChangePiecesOfTheWorkstationShowPlannedAgainstActualUse()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostChangePiece]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostChangePiece] ([CostDomainID], [WorkStationID], [WorkStationName], [AzTarikh], [TaTarikh], [DefaultUse], [RealUse], [TedadKalaa], [Description]) VALUES " +
                    "(1, 7, {0}, '1405/01/01', '1405/01/31', 10, 12.5, NULL, 'a'), (1, 7, {0}, '1405/02/01', '1405/02/31', 8, 6, NULL, 'b'), " +
                    "(1, 7, {0}, '1405/03/01', '1405/03/31', 5, 5, 3, 'c'), (1, 9, {1}, '1405/01/01', '1405/01/31', 4, 4, NULL, 'd')", "پرس", "برش");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_ReportCostChangePiece>(main, main.mnuCost, "گزارش هزینه های تغییر قطعه ساخت");
                var grid = Field<DataGridView>(screen, "dgvCostDomain");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostChangePiece)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.Description));
                Assert.Equal(new[] { 2.5m, -2m }, rows.Select(r => r.differ));
                Assert.Equal("پرس", grid.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "WorkStationName").Value);
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CostDomainValueForHahsableID").Visible);
            }
        }

        [Fact]
        public void ConsumptionPriceDiscrepancyShowsTheWorkstationsGoodsOfThePeriodWithBothPrices()
        {
            string year = string.Format("{0:0000}", Utilities.PersianDate.Today.Year);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewMoghayeratGheymatMasraf]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewMoghayeratGheymatMasraf] ([WorkStationID], [Tarikh], [CodeKooteh], [NameKooteh], [GheymatPishbin], [RealPrice]) VALUES " +
                    "(4, {0}, 'K2', {2}, 1200, 1350), (4, {0}, 'K1', {3}, 500, 480), (4, {1}, 'K3', {3}, 1, 1), (6, {0}, 'K9', {2}, 7, 7)",
                    year + "/01/01", (int.Parse(year) - 1) + "/12/29", "پیچ", "مهره");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_CostMoghayeratGheymatMasraf>(main, main.mnuCost, "گزارش مغایرت گیری قیمت مصرف");
                var grid = Field<DataGridView>(screen, "newAmin8DataGridView1");
                Assert.Equal(new[] { "K1", "K2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CalaCode"].Value));
                Assert.Equal(new object[] { 500m, 1200m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PredictedPrice"].Value));
                Assert.Equal(new[] { 480m, 1350m }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf)r.DataBoundItem).RealPrice));
                Assert.True(grid.ReadOnly);
            }
        }

        [Fact]
        public void CouponEfficiencyReadsTheDomainsWorkstationLinesThroughItsProcedureWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewEfflciencyKup]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewEfflciencyKup] ([CostDomain_ID], [Cost_WorkStation_ID], [FactorCode], [Tarikh], [FullKala], [Count], [Price]) VALUES " +
                    "(2, 5, 12, '1405/01/03', {0}, 3, 1000), (2, 5, 11, '1405/01/02', {0}, 2.5, 400), (2, 8, 13, '1405/01/01', {0}, 1, 1), (3, 5, 14, '1405/01/01', {0}, 1, 1)", "کوپن");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_CostReportEfflciencyKup>(main, main.mnuCost, "گزارش راندمان کوپن");
                var rows = Field<BindingSource>(screen, "BindingSource1").List.Cast<DataBaseControlers.Class.F_Cost.clsViewEfflciencyKup>().ToList();
                Assert.Equal(new[] { 11, 12 }, rows.Select(r => r.FactorCode));
                Assert.Equal(new[] { 1000m, 3000m }, rows.Select(r => r.PriceSum));
                var grid = Field<DataGridView>(screen, "Amin8DataGridView1");
                Assert.Equal("شماره فاکتور", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "FactorCode").HeaderText);
            }
        }
    }
}
