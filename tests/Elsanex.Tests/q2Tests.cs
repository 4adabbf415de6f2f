using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The regions' stone cost report, opened from the cost menu on a fresh database.</summary>
    [Collection("Database")]
    public class q2Tests
    {
        public q2Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        [Fact]
        public void RegionStoneCostShowsOnlyTheFirstRegionsRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewCostStoneArea234]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewCostStoneArea234] ([RecordID], [CostDomain_ID], [Code], [Color_Name], [Sum_Price_All]) VALUES " +
                    "(1, {0}, {1}, {2}, 1200), (2, {3}, {4}, {5}, 900), (3, {0}, {6}, {7}, 300)", "2", "10", "سفید", "5", "11", "مشکی", "12", "کرم");
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "قیمت تمام شده مناطق").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ReportCostStoneArea234>().Last();
                // the screen's form has no controls (its InitializeComponent is empty): its breakdown query is read as its fetch runs it
                var rows = new DataBaseControlers.Class.F_Cost.View.clsViewCostStoneArea234().selectAll(
                    screen.filterMethodCostStoneArea234("CostDomain_ID", "2", Utilities.FilterOperand.Equal)).ToList();
                Assert.Equal(new[] { "سفید", "کرم" }, rows.Select(r => r.Color_Name));
                Assert.Equal(1500m, rows.Sum(r => r.Sum_Price_All));
            }
        }
    }
}
