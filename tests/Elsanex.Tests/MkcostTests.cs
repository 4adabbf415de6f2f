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
    }
}
