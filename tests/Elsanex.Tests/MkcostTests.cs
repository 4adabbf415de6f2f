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
    }
}
