using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class ModiriyatiTests
    {
        public ModiriyatiTests(DatabaseFixture database)
        {
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        static Form Open(ToolStripMenuItem area, string caption, frmMainDefualt main)
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild ?? main.MdiChildren.Last();
        }

        [Fact]
        public void SystemClockOpensFromTheManagementMenu()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<frmSaat>(Open(main.mnuModiriyati, "تنظیم ساعت سیستم", main));
                Assert.Equal(Utilities.EnAccess.A4_Edit, screen.EAccess);
                Assert.Single(All(screen).OfType<AnalogClock.Clock>());
            }
            finally
            {
                main.Dispose();
            }
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        static object[] Column(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[name].Value).ToArray();
        }

        [Fact]
        public void CashRegisterTerminalsListFromTheManagementMenuInTheChosenOrder()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.GetTable<DataBaseControlers.possetting>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.possetting>());
                db.GetTable<DataBaseControlers.PermissionsColumn>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.PermissionsColumn>());
                db.SubmitChanges();
                db.GetTable<DataBaseControlers.possetting>().InsertAllOnSubmit(new[]
                {
                    new DataBaseControlers.possetting { ProName = "صندوق ورودی", POS_IP = "127.0.0.11", System_IP = "127.0.0.1", POS_Code = 2, POS_CodeName = "الف" },
                    new DataBaseControlers.possetting { ProName = "صندوق انبار", POS_IP = "127.0.0.12", System_IP = "127.0.0.1", POS_Code = 1, POS_CodeName = "ب" },
                });
                db.SubmitChanges();
            }
            var admin = DataBaseControlers.LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.user>().First(u => u.user_name == "admin");
            DataBaseControlers.usercontroler.SetPermissionsColumn(admin.ID, Utilities.EnSetrr.Browse.ToString(), "System_IP", "View", false);
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<Browse_POSSetting>(Open(main.mnuModiriyati, "تنظیمات صندوق فروشگاهی", main));
                var grid = Grid(screen, "grdPOSSetting");
                Assert.Equal(new object[] { "صندوق انبار", "صندوق ورودی" }, Column(grid, "ProName"));
                Assert.False(grid.Columns["System_IP"].Visible); // the user may not see it
                Assert.True(grid.Columns["POS_IP"].Visible);

                ((RadioButton)screen.Controls.Find("optSearch2", true).Single()).Checked = true;
                ((CheckBox)screen.Controls.Find("optAsc", true).Single()).Checked = false;
                Assert.Equal(new object[] { "ب", "الف" }, Column(grid, "POS_CodeName"));
            }
            finally
            {
                main.Dispose();
                DataBaseControlers.usercontroler.SetPermissionsColumn(admin.ID, Utilities.EnSetrr.Browse.ToString(), "System_IP", "View", true);
            }
        }
    }
}
