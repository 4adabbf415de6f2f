using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class hoghTests
    {
        public hoghTests(DatabaseFixture database)
        {
        }

        static Form Open(ToolStripMenuItem area, string caption, frmMainDefualt main)
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild ?? main.MdiChildren.Last();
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
        public void SubstationsListFromTheManagementMenuByCode()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.GetTable<DataBaseControlers.substation>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.substation>());
                db.SubmitChanges();
                db.GetTable<DataBaseControlers.substation>().InsertAllOnSubmit(new[]
                {
                    new DataBaseControlers.substation { SubstationID = 7, SubstationName = "پست شمال" },
                    new DataBaseControlers.substation { SubstationID = 3, SubstationName = "پست جنوب" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<BrowseSubstation>(Open(main.mnuModiriyati, "پست ها", main));
                Application.DoEvents();
                var grid = Grid(screen, "dataGridView1");
                Assert.Equal(new object[] { 3L, 7L }, Column(grid, "SubstationID"));
                Assert.Equal("کد پست", grid.Columns["SubstationID"].HeaderText);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CitiesListFromTheManagementMenuWithoutTheirTownships()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM citytownship");
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 2L, "تهران", 0L, "تهران", 0);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 0L, "اصفهان", 0);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 5L, "کاشان", 1);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<BrowseViewCityTownship>(Open(main.mnuModiriyati, "شهرها", main));
                Application.DoEvents();
                var grid = Grid(screen, "dataGridView1");
                Assert.Equal(new object[] { "اصفهان", "تهران" }, Column(grid, "TownshipName"));
                Assert.Equal("نام شهر", grid.Columns["CityName"].HeaderText);
                Assert.False(grid.Columns["Town"].Visible);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
