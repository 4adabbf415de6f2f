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

                // From the bar a terminal is added (a code that is not a number is refused), changed and deleted.
                var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
                var messages = new List<string>();
                var answers = new Queue<string[]>(new[] { new[] { "صندوق فروش", "127.0.0.13", "127.0.0.1", "x", "ج" }, new[] { null, null, null, "3", null }, new[] { "صندوق فروش ۲", null, null, null, null } });
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                            if (f.GetType().Name.Contains("MessageBox"))
                            {
                                messages.Add(System.Convert.ToString(f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f)));
                                f.DialogResult = DialogResult.OK;
                            }
                            else if (f.Controls.Find("POS_Code", true).Length > 0 && answers.Count > 0)
                            {
                                var values = answers.Dequeue();
                                foreach (var field in new[] { "ProName", "POS_IP", "System_IP", "POS_Code", "POS_CodeName" }.Select((n, i) => new { n, v = values[i] }).Where(x => x.v != null))
                                    f.Controls.Find(field.n, true).Single().Text = field.v;
                                ((Button)f.AcceptButton).PerformClick();
                            }
                    };
                    timer.Start();
                    System.Func<string, DevComponents.DotNetBar.BaseItem> button = name => bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BaseItem>()).Single(b => b.Name == name);
                    bar.PerformClickItem(button("btnAdd"));
                    Assert.Contains(messages, m => m.Contains("کد صندوق باید عدد باشد"));
                    Assert.Equal(new object[] { "ج", "ب", "الف" }, Column(grid, "POS_CodeName"));
                    grid.CurrentCell = grid.Rows[0].Cells["ProName"];
                    bar.PerformClickItem(button("btnEdit"));
                    Assert.Equal(new object[] { "صندوق فروش ۲", 3 }, new object[] { grid.Rows[0].Cells["ProName"].Value, grid.Rows[0].Cells["POS_Code"].Value });
                    bar.PerformClickItem(button("btnDelete"));
                    Assert.Equal(new object[] { "ب", "الف" }, Column(grid, "POS_CodeName"));
                }
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                    Assert.Equal(new[] { "صندوق ورودی", "صندوق انبار" }, db.GetTable<DataBaseControlers.possetting>().Select(p => p.ProName).ToArray());
            }
            finally
            {
                main.Dispose();
                DataBaseControlers.usercontroler.SetPermissionsColumn(admin.ID, Utilities.EnSetrr.Browse.ToString(), "System_IP", "View", true);
            }
        }
    }
}
