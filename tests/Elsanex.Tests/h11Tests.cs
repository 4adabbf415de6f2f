using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The program's grid drawing, and screens whose empty bodies were filled, opened from the main window's menu.</summary>
    [Collection("Database")]
    public class h11Tests
    {
        public h11Tests(DatabaseFixture database)
        {
        }

        [Fact]
        public void GridRowsAreTallEnoughForTheTextTheGridPaintsInThem()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<factor>().DeleteAllOnSubmit(db.GetTable<factor>());
                db.GetTable<clsViewNotParentRadif>().DeleteAllOnSubmit(db.GetTable<clsViewNotParentRadif>());
                db.GetTable<clsViewNotParentRadif>().InsertOnSubmit(new clsViewNotParentRadif { Radif1 = 86432, Factor1 = "86431", Namekala1 = "عدس" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ردیف های بدون والد").PerformClick();
                Application.DoEvents();
                var grid = (DataGridView)main.MdiChildren.OfType<BrowseNotParentRadif>().Last().Controls.Find("dgv", true).Single();
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                Assert.Equal("عدس", row.Cells[4].Value);
                // OnCellPainting draws up to 14 points, offset by size * (height - 3 * size) / (height - size) from the row's top.
                Assert.True(row.Height > 3 * 14, "row height " + row.Height);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
