using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class stockTests
    {
        static IEnumerable<Control> All(Control c) { foreach (Control d in c.Controls) { yield return d; foreach (var e in All(d)) yield return e; } }

        [Fact]
        public void ShareholdersListShowsTheKeptShareholdersAndItsDetailsEditOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholder");
                db.ExecuteCommand("DELETE FROM dbo.accountheaderforstockholder");
            }
            var keeper = new clsDBStockHolder();
            keeper.AddRecord(new viewstockholderPATTERN { Fld_ID = 5, Fld_oldID = 5, Fld_NameMember = "حسن رضایی", Fld_PhoneMobile = "0912" });
            keeper.AddRecord(new viewstockholderPATTERN { Fld_ID = 3, Fld_oldID = 3, Fld_NameMember = "مریم کریمی" });

            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فهرست سهامداران").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_StockHolder>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal("سهامداران", screen.Text);
                Assert.Equal(new[] { "مریم کریمی", "حسن رضایی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Fld_NameMember"].Value)));
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RowNumber"].Value));
                Assert.Equal("0912", grid.Rows[1].Cells["Fld_PhoneMobile"].Value);
            }
        }
    }
}
