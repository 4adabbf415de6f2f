using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales (third part): each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class Sales2Tests
    {
        readonly DatabaseFixture database;

        public Sales2Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static string Label(Form screen, string name)
        {
            return screen.Controls.Find(name, true).Single().Text;
        }

        [Fact]
        public void UnsettledInvoicesShowTheSpeedAndReservedInvoicesWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewReferFactor");
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 1, 1, 0, DateTime.Today, 500m, 3m);
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 2, 4, 0, DateTime.Today, 0m, 2m);
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 3, 2, 0, DateTime.Today, 900m, 1m);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseSelectFactor>(main, "فاکتورهای تسویه نشده");
                var grid = (DataGridView)screen.Controls.Find("grdFactors", true).Single();
                Assert.Equal(new[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToInt32(r.Cells["SH_FAC"].Value)).ToArray());
                Assert.Equal("500", Label(screen, "labJamMablagFactor"));
                Assert.Equal("5", Label(screen, "labTedadFactor"));
                Assert.Equal("2", Label(screen, "laJamTedadFactor"));

                // A from-date after the invoices' date leaves none of them.
                screen.txtAzTarikh.Text = "1499/12/29";
                screen.txtTaTarikh.Text = "  /  /    ";
                ((Button)screen.Controls.Find("btnSetFilter", true).Single()).PerformClick();
                Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("0", Label(screen, "labJamMablagFactor"));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
