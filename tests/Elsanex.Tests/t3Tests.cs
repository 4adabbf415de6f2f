using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The last empty bodies of their jobs' screens, run through the main window's menu.</summary>
    [Collection("Database")]
    public class t3Tests
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public t3Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, Flags).GetValue(screen);
        }

        static T Open<T>(ToolStripMenuItem area, string caption) where T : Form
        {
            Global.gMainForm.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return Global.gMainForm.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Runs the action on the first shown form that matches once the message loop that shows it runs.</summary>
        static Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ShortcutListShowsTheUsersShortcutKeys()
        {
            var shortcuts = new[] { new ShortcutStruct { ShortcutID = 63301, Key = "Control+M" }, new ShortcutStruct { ShortcutID = 63302, Key = "F4" } };
            clsPublicVariable.UserShortcuts.AddRange(shortcuts);
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = Open<frmBrowse_Shortcut>(main.mnuTools, "کلیدهای میانبر");
                var grid = Field<DataGridView>(screen, "grdShortcut");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToInt32(r.Cells["ShortcutID"].Value) >= 63301).ToList();
                Assert.Equal(new[] { "Control+M", "F4" }, rows.Select(r => (string)r.Cells["Key"].Value));
                Assert.Equal(new object[] { 63301, 63302 }, rows.Select(r => r.Cells["ShortcutID"].Value));
                Assert.Equal("کلید", grid.Columns["Key"].HeaderText);
                Assert.True(grid.ReadOnly);
            }
            finally
            {
                main.Dispose();
                foreach (var shortcut in shortcuts)
                    clsPublicVariable.UserShortcuts.Remove(shortcut);
            }
        }

        [Fact]
        public void StoppageReportShowsTheStoppagesColumnsWithoutTheKeyAndTick()
        {
            string day = Utilities.PersianDate.Today.Year.ToString("0000") + "/01/01";
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[CostMachineryInteruption] ([CostDomainID], [KalaMasrafi], [OnvanMachine], [StartDateShift], [FinalDateShift], [DurationShift], [DurationIde]) VALUES (63311, {0}, {1}, {2}, {2}, 8, 2.5)",
                    "ورق", "دستگاه تی سه", day);
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_CostMachineryInteruption>(main.mnuCost, "گزارش توقفات ماشین آلات");
                var grid = Field<DataGridView>(screen, "dgvCostMachineryInteruption");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Factor"].Value == "دستگاه تی سه");
                Assert.Equal("ورق", row.Cells["KalaMasrafi"].Value);
                Assert.Equal(2.5, row.Cells["LineBreakTime"].Value);
                // the key and the tick are left out of the grid (Mono's grid keeps its own order of the columns)
                Assert.Equal(new[] { "Factor", "FinalDateShift", "KalaMasrafi", "LineBreakTime", "StartDateShift" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).OrderBy(n => n, StringComparer.Ordinal));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[CostMachineryInteruption] WHERE [CostDomainID] = 63311");
            }
        }
    }
}
