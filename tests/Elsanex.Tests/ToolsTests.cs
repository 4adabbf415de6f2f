/*
 * Exercises the tools menu screens. For each screen, the test opens it from the menu, sets its
 * controls, and checks the value it hands back or the file or settings it writes. Several tests
 * build frmMainDefualt directly instead of calling Program.Start, so the constructor sets
 * Program.User first. Private handlers and methods are reached by name through the Call and Field
 * helpers or through reflection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;
using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>
    /// Settings and tools: the calendar, the restore type, the theme maker, the shortcut keys and the goods print's
    /// input or output choice, each opened from the main window's menu on a fresh database.
    /// </summary>
    [Collection("Database")]
    public class ToolsTests
    {
        public ToolsTests(DatabaseFixture database)
        {
            // Logs in the administrator before each test, because the screens opened from a
            // directly built main window need a current user.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        [Fact]
        public void CalendarHandsBackTheChosenDaysAsPersianDates()
        {
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmTaghvim>(main, main.mnuTools, "تقویم");
                var month = Field<UserControls.PersianMonthCalendar>(screen, "persianMonthCalendar1");
                // The range 19 to 21 March 2024 crosses the Persian new year, so the dates handed
                // back run 1402/12/29, 1403/01/01 and 1403/01/02.
                month.SelectionRange = new SelectionRange(new System.DateTime(2024, 3, 19), new System.DateTime(2024, 3, 21));
                // Calls the private KeyDown handler with Enter, which confirms the range and
                // closes the calendar.
                Call(screen, "persianMonthCalendar1_KeyDown", month, new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { "1402/12/29", "1403/01/01", "1403/01/02" }, screen.PersianDateSelected.Select(d => d.ToString()).ToArray());
                Assert.True(screen.IsDisposed || !screen.Visible);
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void RestoreTypeDialogGivesTheTypeChosenAndWaitsForOne()
        {
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmSelectTypeRestore>(main, main.mnuTools, "بازیابی اطلاعات");
                var ok = Field<UserControls.UCButton>(screen, "BtnOK");
                // Pressing OK with no type chosen leaves the dialog open.
                ok.PerformClick();
                Assert.False(screen.IsDisposed);
                Field<UserControls.MyRadioButton>(screen, "rdoSerial").Checked = true;
                ok.PerformClick();
                // Choosing serial sets the private result to 4 and its title to سریال, and closes
                // the dialog with OK.
                Assert.Equal(new object[] { 4, "سریال", DialogResult.OK }, new[] { "result", "onvanResult" }.Select(n => Field<object>(screen, n)).Concat(new object[] { screen.DialogResult }));
                Assert.True(screen.IsDisposed || !screen.Visible);
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ThemeColoursAreSavedToAFileAndLoadedBack()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                // A fresh name in the temp folder, so the theme file never meets an existing one.
                // It is deleted in the finally block.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".thm");
                try
                {
                    main.Show();
                    main.mnuTools.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "ساخت پوسته").PerformClick();
                    screen = main.MdiChildren.OfType<FrmCreateTheme>().Last();
                    Application.DoEvents();
                    var line = screen.Controls.Find("txtGridLineColor", true).First();
                    var form = screen.Controls.Find("txtFormBackColor", true).First();
                    line.BackColor = System.Drawing.Color.FromArgb(255, 73, 48, 7);
                    var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // CreateTheme writes the current colours to the file. Both boxes are then
                    // reset to white, so that LoadTheme has to bring the colours back from the
                    // file.
                    screen.GetType().GetMethod("CreateTheme", flags).Invoke(screen, new object[] { file });
                    line.BackColor = System.Drawing.Color.White;
                    form.BackColor = System.Drawing.Color.White;
                    screen.GetType().GetMethod("LoadTheme", flags).Invoke(screen, new object[] { file });
                    Assert.Equal(System.Drawing.Color.FromArgb(255, 73, 48, 7).ToArgb(), line.BackColor.ToArgb());
                    // The form colour is loaded from the file as well, so it no longer stays at
                    // the white set just before loading.
                    Assert.NotEqual(System.Drawing.Color.White.ToArgb(), form.BackColor.ToArgb());
                    // The saved theme has 109 lines.
                    Assert.Equal(109, System.IO.File.ReadAllLines(file).Length);
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    if (System.IO.File.Exists(file))
                        System.IO.File.Delete(file);
                }
            }
        }

        [Fact]
        public void ThemeKeptOnOkColoursTheGroupPanelsOfTheScreensThatReadIt()
        {
            // Adds a cost domain only when none exists yet, so the cost periods screen opens with
            // at least one row.
            using (var db = new LinqDataBaseDataContext())
                if (!db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().Any())
                    db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([DomainName], [STRStartTime], [STREndTime]) VALUES ({0}, '08:00', '16:00')", "شیفت h6");
            var main = new frmMainDefualt();
            try
            {
                var theme = OpenFromMenu<FrmCreateTheme>(main, main.mnuTools, "ساخت پوسته");
                var group = Field<UserControls.UCButton>(theme, "txtGroupBackColor");
                // With no theme file kept, the group colour starts white.
                Assert.Equal(Color.White.ToArgb(), group.BackColor.ToArgb());
                group.BackColor = Color.FromArgb(255, 61, 70, 80);
                // The OK handler keeps the theme. Screens opened afterwards read it and paint
                // their group panels with it.
                Call(theme, "btnOk_Click", null, System.EventArgs.Empty);

                var periods = OpenFromMenu<Menu__Cost.Browse_CostTimeDomain>(main, main.mnuCost, "دوره های زمانی هزینه");
                Assert.Equal(Color.FromArgb(255, 61, 70, 80).ToArgb(), Field<UserControls.NewUCGroupPanel>(periods, "gpAll").BackgroundStyle.BackColor.ToArgb());
                theme = OpenFromMenu<FrmCreateTheme>(main, main.mnuTools, "ساخت پوسته");
                // A newly opened theme maker reads the kept colour back into its box.
                Assert.Equal(Color.FromArgb(255, 61, 70, 80).ToArgb(), Field<UserControls.UCButton>(theme, "txtGroupBackColor").BackColor.ToArgb());
            }
            finally
            {
                // Deletes the kept theme file so that a later run starts again from white.
                System.IO.File.Delete(Utilities.GlobalFields.ThemeFile);
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ShortcutListShowsTheUsersShortcutKeys()
        {
            // The ids start at 63301 so these rows can be told apart from other shortcuts in the
            // list. They are added to the shared static list before the main window starts.
            var shortcuts = new[] { new ShortcutStruct { ShortcutID = 63301, Key = "Control+M" }, new ShortcutStruct { ShortcutID = 63302, Key = "F4" } };
            clsPublicVariable.UserShortcuts.AddRange(shortcuts);
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<frmBrowse_Shortcut>(main, main.mnuTools, "کلیدهای میانبر");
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
                // UserShortcuts is shared by every test, so the two added entries are removed
                // again.
                foreach (var shortcut in shortcuts)
                    clsPublicVariable.UserShortcuts.Remove(shortcut);
            }
        }

        [Fact]
        public void InputOrOutputChoiceIsConfirmedWithEnter()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuTools.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ورودی یا خروجی در چاپ کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmSelectInpOutForPrintKala2>().Single();
                // Input is chosen by default. Enter, handled by RunHotkey, confirms the output
                // choice and closes with OK.
                Assert.True(screen.rdoInp.Checked);
                screen.rdoOut.Checked = true;
                Assert.True(screen.RunHotkey(Keys.Enter));
                Assert.Equal(DialogResult.OK, screen.DialogResult);
            }
            finally
            {
                main.Dispose();
            }
        }

    }
}
