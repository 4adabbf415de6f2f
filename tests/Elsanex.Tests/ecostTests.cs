using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__Cost;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Cost and fishery screens whose bodies were filled, opened from the main window's menu on a fresh database.</summary>
    [Collection("Database")]
    public class ecostTests
    {
        public ecostTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void CostClosingShowsEachAccountsTurnoverOfTheDaysAndTheTotalsOfEachKind()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostRelationHesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostRelationHesab] ([TypeHazineh], [CodeHesabControl], [CodeHesabReal], [CodeHesabOffset]) VALUES (1, 7731, 7732, 7733), (2, 7734, 7735, NULL), (1, 7736, NULL, NULL)");
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 77310, {0}, '', 1)", Utilities.PersianDate.TodayString);
                long today = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 77310").First();
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 77311, '1300/01/01', '', 1)");
                long old = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 77311").First();
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh], [bestan]) VALUES ({0}, 7731, 900, 0), ({0}, 7731, 0, 200), ({0}, 7732, 300, 0), ({0}, 7733, 0, 400), ({0}, 7734, 50, 0), ({0}, 7736, 11, 0), ({1}, 7731, 5000, 0)", today, old);
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = Open<Browse_CostCloseRealControlOffset>(main, main.mnuCost, "کنترل، واقعی و آفست");
                var grid = Field<DataGridView>(screen, "dgvCostRelationHesab");
                Assert.Equal(3, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(700m, grid.Rows[0].Cells["MablagHesabControl"].Value);
                Assert.Equal(-400m, grid.Rows[0].Cells["MablagHesabOffset"].Value);
                Assert.Equal("711", Field<Control>(screen, "labMablagControlKalaMasrafi").Text);
                Assert.Equal("300", Field<Control>(screen, "labMablagRealKalaMasrafi").Text);
                Assert.Equal("50", Field<Control>(screen, "labMablagControlMozd").Text);
                Field<CheckBox>(screen, "cbKalaMasrafi").Checked = false;
                Assert.Equal("7734", grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow).Cells["CodeHesabControl"].Value);
                Assert.Equal("0", Field<Control>(screen, "labMablagControlKalaMasrafi").Text);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] IN (77310, 77311))");
                    db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [san_no] IN (77310, 77311)");
                }
            }
        }

        [Fact]
        public void RegionStoneCostScreenShowsTheFirstRegionsBreakdownInItsGridUnderItsCaptions()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewCostStoneArea234]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewCostStoneArea234] ([RecordID], [CostDomain_ID], [Code], [Color_Name], [Sum_Price_All]) VALUES " +
                    "(7741, {0}, {1}, {2}, 7740), (7742, {3}, {4}, {5}, 7750), (7743, {0}, {6}, {7}, 260)", "3", "7741", "طوسی", "6", "7742", "قرمز", "7743", "زرد");
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_ReportCostStoneArea234>(main, main.mnuCost, "قیمت تمام شده مناطق");
                var grid = Field<DataGridView>(screen, "ADGVCostStoneArea234");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { "طوسی", "زرد" }, rows.Select(r => r.Cells["Color_Name"].Value));
                Assert.Equal(8000m, rows.Sum(r => (decimal)r.Cells["Sum_Price_All"].Value));
                Assert.True(grid.Columns["Sum_Price_All"].Visible);
                Assert.False(grid.Columns["RecordID"].Visible);
                Assert.Equal("نام رنگ", grid.Columns["Color_Name"].HeaderText);
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && (c.HeaderText == "" || c.HeaderText.StartsWith("Browse_")));
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void FeedingPlanShowsTheFishFoodsAtTheWaterTemperatureEntered()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[FoodCoefficient]");
                db.ExecuteCommand("DELETE FROM [dbo].[Foods] WHERE [ID] = 7752");
                db.ExecuteCommand("DELETE FROM [dbo].[Kala] WHERE [idKala] = 7751");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala]) VALUES (7751, {0})", "قزل آلا");
                db.ExecuteCommand("INSERT INTO [dbo].[Foods] ([ID], [Name]) VALUES (7752, {0})", "پلت");
                db.ExecuteCommand("INSERT INTO [dbo].[FoodCoefficient] ([FishID], [FoodID], [SizeFood], [FeedingCount], [WaterHeat], [FCR]) VALUES (7751, 7752, 2, 3, 14, 1.25), (7751, 7752, 4, 2, 18, 1.5)");
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = Open<frmBarnameGhazadehi>(main, main.mnuShilat, "جدول برنامه غذادهی");
                var grid = Field<DataGridView>(screen, "amin8DataGridView1");
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("قزل آلا", grid.Rows[0].Cells["NameFish"].Value);
                Assert.Equal("پلت", grid.Rows[0].Cells["NameFood"].Value);
                screen.txtWaterHeat.Text = "18";
                Field<Button>(screen, "btnWaterHeat").PerformClick();
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow);
                Assert.Equal(4f, row.Cells["SizeFood"].Value);
                Assert.Equal(1.5f, row.Cells["FCR"].Value);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
    }
}
