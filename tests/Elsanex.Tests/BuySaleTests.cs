using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales, purchase and pricing: each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class BuySaleTests
    {
        readonly DatabaseFixture database;

        public BuySaleTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            var item = main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption);
            item.PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PricePatternsOpenFromTheMenuAndListThePatternsTheCallerHandsIn()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowsePricePattern>(main, "الگوی قیمت");
                var grid = Grid(screen, "grdPricePattern");
                Assert.Equal(5, grid.ColumnCount);
                Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(0, screen.PricePattern_ID);
            }
            finally
            {
                main.Dispose();
            }

            using (var screen = new BrowsePricePattern("الگوی قیمت", null, Utilities.EnSetrr.Browse))
            {
                var patterns = new DataTable();
                patterns.Columns.Add("PricingPattern_GUID", typeof(int));
                patterns.Columns.Add("Caption");
                patterns.Columns.Add("Description");
                patterns.Columns.Add("PricingPatternType");
                patterns.Rows.Add(1, "عمده", "فروش عمده", "فروش");
                patterns.Rows.Add(2, "خرده", "فروش خرده", "فروش");
                screen.DTPricePattern = patterns;
                screen.Show();
                Application.DoEvents();
                var grid = Grid(screen, "grdPricePattern");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { 1, 2 }, rows.Select(r => r.Cells[0].Value).ToArray());
                Assert.Equal("خرده", rows[1].Cells[2].Value);
                Assert.All(rows, r => Assert.Equal(false, r.Cells[1].Value));
            }
        }
    }
}
