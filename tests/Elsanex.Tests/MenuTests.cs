using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>
    /// Every item of every area of the main window's menu opens a window without an error message (a message
    /// titled "خطا"), titled and sized; a screen may still tell that it found no rows.
    /// </summary>
    [Collection("Database")]
    public class MenuTests
    {
        readonly DatabaseFixture database;

        public MenuTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static object MessageText(Form box)
        {
            var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return text == null ? "" : text.GetValue(box);
        }

        [Fact]
        public void EveryMenuItemOpensAWindowWithoutAnErrorMessage()
        {
            var failures = new List<string>();
            // the cost items read the cost domains and tell an error where there is none
            // and the fishery invoices tell that their operation type is missing where none is defined
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([Name]) SELECT {0} WHERE NOT EXISTS (SELECT 1 FROM [dbo].[CostDomain])", "برش");
                foreach (var type in new[] { Utilities.EnTitleType.Fishery, Utilities.EnTitleType.FisheryForoosh })
                    db.ExecuteCommand("INSERT INTO [dbo].[title] ([Code], [FactorKind], [TitleType]) SELECT {0}, {1}, {2} WHERE NOT EXISTS (SELECT 1 FROM [dbo].[title] WHERE [Code] = {0})",
                        99451 + (int)type, Utilities.EN_Factor.MahiRizi.ToString(), (int)type);
            }
            Global.gLoginForm = new frmLogin(); // as Program.Main makes it before the login
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                foreach (ToolStripMenuItem area in main.mainMenu.Items.Cast<ToolStripMenuItem>().ToList())
                {
                    foreach (ToolStripItem item in area.DropDownItems.Cast<ToolStripItem>().ToList())
                    {
                        var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                        var opened = new List<Form>();
                        var messages = new List<string>();
                        // A modal dialog or message box runs its own loop: the timer ticks inside it, notes it and closes it.
                        var timer = new Timer { Interval = 50 };
                        timer.Tick += (s, e) =>
                        {
                            foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).Reverse().ToList())
                            {
                                if (IsMessageBox(f))
                                {
                                    messages.Add(f.Text + ": " + MessageText(f));
                                    f.Close();
                                }
                                else if (f.Modal)
                                {
                                    // a dialog opens titled and sized too
                                    if (f.Text == "" || f.Size == new System.Drawing.Size(300, 300))
                                        failures.Add(area.Text + " / " + item.Text + ": " + f.GetType().Name + " untitled or at 300x300");
                                    opened.Add(f);
                                    f.Close();
                                }
                            }
                        };
                        timer.Start();
                        try
                        {
                            item.PerformClick();
                            Application.DoEvents();
                        }
                        catch (System.Exception error)
                        {
                            failures.Add(area.Text + " / " + item.Text + ": " + error);
                            timer.Dispose();
                            continue;
                        }
                        var screens = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && !IsMessageBox(f)).ToList();
                        // a screen opens titled, and not at the Form's default size, which shows a few rows of its grid
                        foreach (var f in screens.Where(f => f.Text == "" || f.Size == new System.Drawing.Size(300, 300)))
                            failures.Add(area.Text + " / " + item.Text + ": " + f.GetType().Name + " untitled or at 300x300");
                        opened.AddRange(screens);
                        if (opened.Count == 0)
                            failures.Add(area.Text + " / " + item.Text + ": no window opened");
                        if (messages.Any(m => m.StartsWith("خطا")))
                            failures.Add(area.Text + " / " + item.Text + ": " + string.Join(" | ", messages));
                        // a screen that asks before it closes is answered by the timer too
                        foreach (var f in opened.Where(f => !f.IsDisposed).ToList())
                            f.Close();
                        Application.DoEvents();
                        timer.Dispose();
                    }
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }
    }
}
