/*
 * Drives the management menu's screens end to end against the shared test database. Each test
 * seeds rows with LINQ to SQL or raw SQL, starts a main form (through Program.Start or as a bare
 * frmMainDefualt), opens a screen, works its boxes, bar buttons and non-public handlers (often by
 * reflection), then checks the grid and the stored rows; where it added marked rows it removes
 * them again in a finally block. A modal window blocks the code that showed it but runs its own
 * message loop, so a WinForms timer started before that call keeps ticking inside it. The helpers
 * Messages, ShowDetails and Answer use this to read, fill and close message boxes and dialogs.
 * Each such timer has to be started before the call that shows the window and disposed after it,
 * or its ticks go on answering windows of later steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_TaxStuff;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>The management menu's jobs (the clock, cash registers, cities, shareholders and their purchases, scales,
    /// chart designs, order errors, report previews and the tax invoice sending), each opened from its menu item on a
    /// fresh database.</summary>
    [Collection("Database")]
    public class ModiriyatiTests
    {
        /// <summary>
        /// Instance members of any access, public ones included, so a single GetMethod call finds a
        /// handler whatever its visibility; the tax header test uses it to reach
        /// btnChooseFactor_Click, btnOK_Click, fetch and the key handler of the sending screen.
        /// </summary>
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// xUnit creates a new instance for every test and passes in the "Database" collection's
        /// fixture, so this body runs again before each test of the class.
        /// </summary>
        public ModiriyatiTests(DatabaseFixture database)
        {
            // Program.User holds the logged-in admin. Screens built here with new take it as their
            // user argument, so it has to be set before any of them is constructed, including in
            // tests that use a bare frmMainDefualt instead of Program.Start.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        /// <summary>Runs an action, closing each message box it shows; gives the messages' texts.</summary>
        static System.Collections.Generic.List<string> Messages(Action action)
        {
            // Texts are kept in the order the boxes were found. An action that shows no box gives
            // back an empty list, which is how the tax code test asserts that a good save raised
            // no message.
            var texts = new System.Collections.Generic.List<string>();
            // A WinForms timer ticks on the UI thread, so its handler runs inside the modal loop
            // of any box the action shows; with 50 ms between ticks each box waits only briefly.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a form changes
                // Application.OpenForms and changing it while it is being enumerated would throw.
                // Only visible forms whose type name contains MessageBox are taken.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // The box's text is read from its non-public msgbox_text field. When the type
                    // has no such field the null-conditional yields null, and Convert.ToString
                    // turns that into an empty string, so every box still adds one entry.
                    texts.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
                    // Closing the box ends its modal loop, so the action continues from the line
                    // that showed it.
                    box.Close();
                }
            };
            // Started before the action, since the action does not return while a box is up.
            timer.Start();
            // The finally disposes the timer even when the action throws, so no stray tick closes
            // a box that belongs to a later step.
            try { action(); }
            finally { timer.Dispose(); }
            // Read only after the action has returned, by which time every box it showed has been
            // closed.
            return texts;
        }

        static void Type(Form form, string name, string text)
        {
            // Find also searches nested containers. Single throws when no control, or more than
            // one, carries the name, so a renamed or duplicated box fails here instead of the text
            // going into the wrong one.
            form.Controls.Find(name, true).Single().Text = text;
        }

        static void Raise(Control control, string onEvent)
        {
            // Invokes a protected Control method such as OnLeave through reflection with empty
            // event arguments. The call dispatches virtually, so an override on the screen runs
            // and the matching event (Leave for OnLeave) is raised as if focus had left the
            // control.
            typeof(Control).GetMethod(onEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        static void ClearShareholders()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Both shareholder tables are emptied, so the tests that count rows afterwards
                // start from zero.
                db.ExecuteCommand("DELETE FROM dbo.stockholder");
                db.ExecuteCommand("DELETE FROM dbo.accountheaderforstockholder");
            }
        }

        /// <summary>Two shareholders kept (5, then 3), the second one inactive where asked.</summary>
        static void KeepShareholders(bool secondInactive)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholder");
                db.ExecuteCommand("DELETE FROM dbo.accountheaderforstockholder");
            }
            // Both records go through clsDBStockHolder.AddRecord, ID 5 first and ID 3 second. The
            // list tests read them back in ID order, so the grid's row 0 is ID 3, the second one
            // added here.
            var keeper = new clsDBStockHolder();
            keeper.AddRecord(new viewstockholderPATTERN { Fld_ID = 5, Fld_oldID = 5, Fld_NameMember = "حسن رضایی", Fld_PhoneMobile = "0912" });
            keeper.AddRecord(new viewstockholderPATTERN { Fld_ID = 3, Fld_oldID = 3, Fld_NameMember = "مریم کریمی" });
            // The inactive flag is set afterwards with SQL on ID 3; the inactive test then picks
            // row 0, which is that shareholder.
            if (secondInactive)
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("UPDATE dbo.stockholder SET ItsActive = 0 WHERE ID = 3");
        }

        /// <summary>Clicks the list's Info button (or the one named) on that row; the edit dialog, once shown, is handed to edit, and every
        /// message box shown meanwhile is answered OK (its text kept in messages).</summary>
        static void ShowDetails(Browse_StockHolder screen, DataGridView grid, int row, Action<frmAddEditDeleteStockHolder> edit, List<string> messages, string button = "buttonXInfo")
        {
            // Setting CurrentCell selects the row the bar button acts on. The cell must belong to
            // a visible column, because DataGridView throws when CurrentCell is set to a cell of a
            // hidden one.
            grid.CurrentCell = grid.Rows[row].Cells["Fld_NameMember"];
            // Re-evaluated on every call, so each tick sees a fresh snapshot of the visible modal
            // forms.
            var modal = new Func<IEnumerable<Form>>(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList());
            // Two timers run side by side. One waits for the edit dialog and hands it over once;
            // the other answers every other modal box, including those raised while edit is still
            // working inside the dialog.
            using (var dialogs = new Timer { Interval = 50 })
            using (var boxes = new Timer { Interval = 50 })
            {
                dialogs.Tick += (s, e) =>
                {
                    var dialog = modal().OfType<frmAddEditDeleteStockHolder>().FirstOrDefault();
                    // Until the dialog shows, each tick returns without acting. For an inactive
                    // shareholder the button opens no dialog, so this timer never acts at all.
                    if (dialog == null)
                        return;
                    // Stopped before edit runs, so a tick that arrives while edit is still busy (a
                    // box it raises pumps messages) cannot hand the same dialog over a second
                    // time.
                    dialogs.Stop();
                    // edit runs inside the tick on the UI thread, while the dialog is modal; any
                    // box it causes is caught by the boxes timer, which keeps ticking in the
                    // nested loop.
                    edit(dialog);
                    // Closing ends the dialog's ShowDialog, so the bar click below returns and
                    // both timers can then be disposed.
                    dialog.Close();
                };
                boxes.Tick += (s, e) =>
                {
                    // The edit dialog is left out, so this timer never answers it with OK before
                    // edit has filled it.
                    foreach (var box in modal().Where(f => !(f is frmAddEditDeleteStockHolder)))
                        Answer(box, messages);
                };
                dialogs.Start();
                boxes.Start();
                // The screen is expected to hold exactly one Amin8BubbleBar anywhere in its
                // control tree.
                var bar = All(screen).OfType<Amin8BubbleBar>().Single();
                // PerformClickItem does not return until the windows it opened modally are closed;
                // after that the using blocks dispose both timers. With buttonXDelete the
                // confirmation box is answered OK by the boxes timer and its text is kept.
                bar.PerformClickItem(bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == button));
            }
        }

        static void Answer(Form box, List<string> messages)
        {
            var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // A message box gives its text from the non-public msgbox_text field; any other modal
            // form gives its caption instead, so both kinds add one entry to messages.
            messages.Add(text == null ? box.Text : Convert.ToString(text.GetValue(box)));
            // OK is set before Close, so the code that showed the box reads OK as the result of
            // its ShowDialog.
            box.DialogResult = DialogResult.OK;
            box.Close();
        }

        /// <summary>
        /// Answers one text prompt. The started timer is returned to the caller, who disposes it
        /// with using once the action that opens the prompt has returned.
        /// </summary>
        static Timer Answer(Form owner, string text)
        {
            // A 20 ms interval lets the prompt be answered almost as soon as it shows.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form is taken to be the prompt just opened; nothing
                // happens until one shows.
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                    return;
                // Stopped after the first prompt, so each timer answers exactly one. A second
                // prompt needs a second call, as the chart design test does for DoAdd and then
                // DoRename.
                timer.Stop();
                // The prompt must hold exactly one top-level TextBox, since Single throws
                // otherwise.
                box.Controls.OfType<TextBox>().Single().Text = text;
                // Clicking the AcceptButton confirms the typed text in the same way pressing Enter
                // would.
                box.AcceptButton.PerformClick();
            };
            timer.Start();
            return timer;
        }

        // The clock, the cash registers, the substations, the cities and the guilds.
        [Fact]
        public void SystemClockOpensFromTheManagementMenu()
        {
            // Program.Start logs in with these credentials and returns the main form; the finally
            // disposes it even when an assert fails.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The menu item is found by its caption; IsType also fails the test if the screen
                // opened is of any other type.
                var screen = Assert.IsType<frmSaat>(OpenFromMenu<Form>(main, main.mnuModiriyati, "تنظیم ساعت سیستم"));
                // The clock screen opens with edit access and holds exactly one analog clock among
                // all its nested controls.
                Assert.Equal(Utilities.EnAccess.A4_Edit, screen.EAccess);
                Assert.Single(All(screen).OfType<AnalogClock.Clock>());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CashRegisterTerminalsListFromTheManagementMenuInTheChosenOrder()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                // All terminals and all column permission rows are deleted and submitted first, so
                // the inserts below start from an empty table and no earlier hidden-column rule is
                // left behind.
                db.GetTable<DataBaseControlers.possetting>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.possetting>());
                db.GetTable<DataBaseControlers.PermissionsColumn>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.PermissionsColumn>());
                db.SubmitChanges();
                // Two terminals: the first inserted has code 2 and letter الف, the second has code
                // 1 and letter ب. The list's order is then checked against this insertion order.
                db.GetTable<DataBaseControlers.possetting>().InsertAllOnSubmit(new[]
                {
                    new DataBaseControlers.possetting { ProName = "صندوق ورودی", POS_IP = "127.0.0.11", System_IP = "127.0.0.1", POS_Code = 2, POS_CodeName = "الف" },
                    new DataBaseControlers.possetting { ProName = "صندوق انبار", POS_IP = "127.0.0.12", System_IP = "127.0.0.1", POS_Code = 1, POS_CodeName = "ب" },
                });
                db.SubmitChanges();
            }
            // The admin's ID is read through the shared CurrentContext, so his column permission
            // can be set.
            var admin = DataBaseControlers.LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.user>().First(u => u.user_name == "admin");
            // Hides System_IP from the admin on Browse screens. The finally block makes it visible
            // again, because the permission row outlives this test.
            DataBaseControlers.usercontroler.SetPermissionsColumn(admin.ID, Utilities.EnSetrr.Browse.ToString(), "System_IP", "View", false);
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<Browse_POSSetting>(OpenFromMenu<Form>(main, main.mnuModiriyati, "تنظیمات صندوق فروشگاهی"));
                var grid = Find<DataGridView>(screen, "grdPOSSetting");
                // The second terminal inserted comes first, so the grid does not keep insertion
                // order; the hidden column follows from the permission set above.
                Assert.Equal(new object[] { "صندوق انبار", "صندوق ورودی" }, Column(grid, "ProName"));
                Assert.False(grid.Columns["System_IP"].Visible); // the user may not see it
                Assert.True(grid.Columns["POS_IP"].Visible);

                ((RadioButton)screen.Controls.Find("optSearch2", true).Single()).Checked = true;
                ((CheckBox)screen.Controls.Find("optAsc", true).Single()).Checked = false;
                // Choosing the second search option and unchecking ascending re-sorts the grid on
                // its own: the letter column now reads ب before الف.
                Assert.Equal(new object[] { "ب", "الف" }, Column(grid, "POS_CodeName"));

                // From the bar a terminal is added (a code that is not a number is refused), changed and deleted.
                var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
                var messages = new List<string>();
                // Each array fills ProName, POS_IP, System_IP, POS_Code and POS_CodeName in that
                // order, and a null leaves that box as it stands. The first answer fills a new
                // terminal with code x, which is refused; the second, on the dialog still open,
                // only sets the code to 3 and saves; the third serves Edit and only renames the
                // terminal.
                var answers = new Queue<string[]>(new[] { new[] { "صندوق فروش", "127.0.0.13", "127.0.0.1", "x", "ج" }, new[] { null, null, null, "3", null }, new[] { "صندوق فروش ۲", null, null, null, null } });
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // One tick serves both kinds of window: message boxes get OK and the entry
                        // dialog gets the next answer. The snapshot keeps the enumeration valid
                        // while forms close.
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                            if (f.GetType().Name.Contains("MessageBox"))
                            {
                                messages.Add(System.Convert.ToString(f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f)));
                                // Setting DialogResult on a modal form closes it, so the box's
                                // ShowDialog returns OK.
                                f.DialogResult = DialogResult.OK;
                            }
                            else if (f.Controls.Find("POS_Code", true).Length > 0 && answers.Count > 0)
                            {
                                // A form holding a POS_Code box is taken to be the entry dialog.
                                // Once the three answers are used up the guard leaves dialogs
                                // alone, so a fourth one would stay open.
                                var values = answers.Dequeue();
                                // Select with an index pairs each box name with the value at the
                                // same position; null values are dropped, so those boxes keep
                                // their text.
                                foreach (var field in new[] { "ProName", "POS_IP", "System_IP", "POS_Code", "POS_CodeName" }.Select((n, i) => new { n, v = values[i] }).Where(x => x.v != null))
                                    f.Controls.Find(field.n, true).Single().Text = field.v;
                                ((Button)f.AcceptButton).PerformClick();
                            }
                    };
                    timer.Start();
                    // Looks a button up by name across every tab of the bar; Single throws if a
                    // name is missing or appears twice.
                    System.Func<string, DevComponents.DotNetBar.BaseItem> button = name => bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BaseItem>()).Single(b => b.Name == name);
                    // Blocks until the add dialog closes; by then the non-numeric code has been
                    // refused once and the second answer has saved the terminal.
                    bar.PerformClickItem(button("btnAdd"));
                    Assert.Contains(messages, m => m.Contains("کد صندوق باید عدد باشد"));
                    // The new terminal, letter ج, heads the list in the descending order still in
                    // force, ahead of ب and الف.
                    Assert.Equal(new object[] { "ج", "ب", "الف" }, Column(grid, "POS_CodeName"));
                    // Row 0 is the terminal just added. Edit renames it with the third answer, and
                    // its code stays the 3 saved by the second.
                    grid.CurrentCell = grid.Rows[0].Cells["ProName"];
                    bar.PerformClickItem(button("btnEdit"));
                    // The code comes back as an int, 3, while the name shows the edit.
                    Assert.Equal(new object[] { "صندوق فروش ۲", 3 }, new object[] { grid.Rows[0].Cells["ProName"].Value, grid.Rows[0].Cells["POS_Code"].Value });
                    // Delete removes the current row, the added terminal; any confirmation box is
                    // answered OK by the tick.
                    bar.PerformClickItem(button("btnDelete"));
                    Assert.Equal(new object[] { "ب", "الف" }, Column(grid, "POS_CodeName"));
                }
                // Only the two seeded terminals remain, in insertion order, so add, edit and
                // delete all wrote through to the database.
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                    Assert.Equal(new[] { "صندوق ورودی", "صندوق انبار" }, db.GetTable<DataBaseControlers.possetting>().Select(p => p.ProName).ToArray());
            }
            finally
            {
                main.Dispose();
                DataBaseControlers.usercontroler.SetPermissionsColumn(admin.ID, Utilities.EnSetrr.Browse.ToString(), "System_IP", "View", true);
            }
        }

        [Fact]
        public void SubstationsListFromTheManagementMenuByCode()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                // Cleared and submitted before the inserts, so these two substations are the only
                // ones.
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
                var screen = Assert.IsType<BrowseSubstation>(OpenFromMenu<Form>(main, main.mnuModiriyati, "پست ها"));
                // DoEvents lets queued load and shown handlers fill the grid before it is read.
                Application.DoEvents();
                var grid = Find<DataGridView>(screen, "dataGridView1");
                // The codes come back as long values in ascending order, 3 before 7, although 7
                // was inserted first.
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
                // Three rows: two cities, each with TownshipID 0 and Town 0 and naming itself, and
                // one township (Town 1) under city 1.
                db.ExecuteCommand("DELETE FROM citytownship");
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 2L, "تهران", 0L, "تهران", 0);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 0L, "اصفهان", 0);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 5L, "کاشان", 1);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<BrowseViewCityTownship>(OpenFromMenu<Form>(main, main.mnuModiriyati, "شهرها"));
                Application.DoEvents();
                var grid = Find<DataGridView>(screen, "dataGridView1");
                // Only the Town 0 rows are listed, so the township under city 1 is left out, and
                // the Town column itself is hidden.
                Assert.Equal(new object[] { "اصفهان", "تهران" }, Column(grid, "TownshipName"));
                Assert.Equal("نام شهر", grid.Columns["CityName"].HeaderText);
                Assert.False(grid.Columns["Town"].Visible);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TownshipsOfACityListUnderTheCity()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                // The same city and township layout, plus a township under city 2 that must not
                // appear.
                db.ExecuteCommand("DELETE FROM citytownship");
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 0L, "اصفهان", 0);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 5L, "کاشان", 1);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 2L, "تهران", 6L, "ری", 1);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // Built directly as a township list for city 1 with Program.User; only city 1's
                // Town 1 row is expected, not city 2's township.
                var screen = new BrowseViewCityTownship(EnTypeCityTownship.Township, 1, EnSetrr.Browse, Program.User);
                // OpenScreen places the screen in the main form, and DoEvents then lets its
                // handlers fill the grid.
                main.OpenScreen(screen);
                Application.DoEvents();
                var grid = Find<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new object[] { "کاشان" }, Column(grid, "TownshipName"));
                Assert.Equal("نام شهرستان", grid.Columns["TownshipName"].HeaderText);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GuildsListTheGuildsByName()
        {
            // The main form is disposed by using; the guild screen is closed and disposed in the
            // finally before the rows are removed.
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                try
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        // The 7343 suffix marks this test's guilds, so they can be picked out of a
                        // table that may already hold others and deleted again afterwards.
                        db.GetTable<guild>().InsertAllOnSubmit(new[] { new guild { Name = "صنف نانوایان 7343" }, new guild { Name = "صنف بزازان 7343" } });
                        db.SubmitChanges();
                    }
                    main.Show();
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "اصناف").PerformClick();
                    // The last Browse_Guild among the MDI children is the one the menu click just
                    // opened.
                    screen = main.MdiChildren.OfType<Browse_Guild>().Last();
                    Application.DoEvents();
                    var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                    // Skips the new-row placeholder, reads each row's bound guild and keeps only
                    // the marked ones; they must come back sorted by name.
                    var names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((guild)r.DataBoundItem).Name).Where(n => n.EndsWith("7343")).ToArray();
                    Assert.Equal(new[] { "صنف بزازان 7343", "صنف نانوایان 7343" }, names);
                    Assert.Equal("نام صنف", grid.Columns["Name"].HeaderText);
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var table = db.GetTable<guild>();
                        table.DeleteAllOnSubmit(table.Where(g => g.Name.EndsWith("7343")));
                        db.SubmitChanges();
                    }
                }
            }
        }

        // The shareholders, their share settings and their purchases.
        [Fact]
        public void ShareholderIsAddedWithItsTwoAccountsAndATakenNumberIsRefused()
        {
            // Starts from empty shareholder tables, so the single-row query below finds only what
            // this test saves.
            ClearShareholders();
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<frmAddEditDeleteStockHolder>(main, main.mnuModiriyati, "سهامداران");
                var messages = new List<string>();
                // messages gathers the texts of the boxes shown inside the block; the asserts read
                // its count and its last entry.
                using (AnswerMessages(messages))
                {
                    Type(screen, "txtOldID", "7");
                    Type(screen, "txtName", "رضا احمدی");
                    Type(screen, "TxtFatherName", "علی");
                    Type(screen, "TxtCodeHesabStock", "1001");
                    Type(screen, "TxtCodeHesabBuy", "1002");
                    // The share value is typed with three decimals; the stored row holds 12.35, so
                    // it is kept rounded to two places.
                    Type(screen, "TxtAuthenticity", "12.346");
                    // A single click saves the shareholder and both account headers, and the
                    // Assert.Single below shows it answers with exactly one message.
                    Click(screen, "btnAddUpDate");
                    using (var db = new LinqDataBaseDataContext())
                    {
                        // ID is read into Fld_ID. It equals the 7 typed as the old number, and
                        // AccountAndSharesCode stays null.
                        var row = db.ExecuteQuery<viewstockholderPATTERN>("SELECT ID AS Fld_ID, Fld_oldID, Fld_NameMember, Fld_FatherName, Fld_Authenticity, AccountAndSharesCode FROM dbo.stockholder").Single();
                        Assert.Equal(7, row.Fld_ID);
                        Assert.Equal("رضا احمدی", row.Fld_NameMember);
                        Assert.Equal(12.35, row.Fld_Authenticity);
                        Assert.Null(row.AccountAndSharesCode);
                        // The two typed codes become two account rows, ordered here by code so
                        // that 1001 comes first.
                        var accounts = db.ExecuteQuery<accountheaderforstockholder>("SELECT Fld_CodeHesab, Fld_EType, ItemID FROM dbo.accountheaderforstockholder ORDER BY Fld_CodeHesab").ToList();
                        Assert.Equal(new[] { 1001m, 1002m }, accounts.Select(a => a.Fld_CodeHesab));
                        // Both rows are tied to ItemID 1 and carry type 20.
                        Assert.All(accounts, a => { Assert.Equal(1, a.ItemID); Assert.Equal(20, a.Fld_EType); });
                    }
                    Assert.Single(messages);

                    // The same number again (typed anew, as the saved values were cleared): refused with its message, nothing more is kept.
                    Type(screen, "txtOldID", "");
                    Type(screen, "txtOldID", "7");
                    Type(screen, "TxtCodeHesabStock", "1003");
                    Type(screen, "TxtCodeHesabBuy", "1004");
                    Click(screen, "btnAddUpDate");
                    // The same number is refused with ER165 in the last message, and the account
                    // table still holds only the first save's two rows.
                    Assert.Contains("ER165", messages.Last());
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(2, db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.accountheaderforstockholder").First());
                }
            }
        }

        [Fact]
        public void ShareholderWhoseShareAccountIsTakenOrMissingIsRefused()
        {
            ClearShareholders();
            // An account header 2001 already exists with no shareholder behind it, so this code
            // counts as taken.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO dbo.accountheaderforstockholder (Fld_CodeHesab, Fld_OnvanHesab, ItemID) VALUES ({0}, {1}, 1)", 2001m, "سهام قبلی");
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<frmAddEditDeleteStockHolder>(main, main.mnuModiriyati, "سهامداران");
                var messages = new List<string>();
                using (AnswerMessages(messages))
                {
                    Type(screen, "txtOldID", "8");
                    Type(screen, "TxtCodeHesabStock", "2001");
                    Type(screen, "TxtCodeHesabBuy", "2002");
                    // Using the taken account 2001 is refused; the message names the code and
                    // carries ER165.
                    Click(screen, "btnAddUpDate");
                    Assert.Contains("2001", messages.Last());
                    Assert.Contains("ER165", messages.Last());

                    // With the share account box empty, the save is refused with ER141 instead.
                    Type(screen, "TxtCodeHesabStock", "");
                    Click(screen, "btnAddUpDate");
                    Assert.Contains("ER141", messages.Last());
                }
                // Neither refused save left a shareholder or an extra account: only the seeded
                // header remains.
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal(0, db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.stockholder").First());
                    Assert.Equal(1, db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.accountheaderforstockholder").First());
                }
            }
        }

        [Fact]
        public void ShareholderEntryLaysOutItsFieldsAndShowsTheShareholderOfTheNumberTyped()
        {
            // The same argument fills both ID and Fld_oldID, so typing 71041 as the old number
            // finds this row.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO dbo.stockholder (ID, OwnerPercentage, Fld_oldID, Fld_NameMember, Fld_FatherName, Fld_Archive) VALUES ({0}, 0, {0}, {1}, {2}, 0)", 71041, "سهامدار h10", "پدر h10");
            // A bare main form, not started through Program.Start; Program.User still comes from
            // the login in the constructor.
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmAddEditDeleteStockHolder>(main, main.mnuModiriyati, "سهامداران");
                var oldId = Field<Amin8TextBox>(screen, "txtOldID");
                oldId.Text = "71041";
                // The leave handler is called directly, as if focus had left the box, and it loads
                // the matching shareholder into the name boxes.
                Call(screen, "txtOldID_Leave", oldId, System.EventArgs.Empty);
                var name = Field<Amin8TextBox>(screen, "txtName");
                var father = Field<Amin8TextBox>(screen, "TxtFatherName");
                Assert.Equal(new[] { "سهامدار h10", "پدر h10" }, new[] { name.Text, father.Text });
                // The name and father-name boxes must not overlap on the form.
                Assert.False(name.Bounds.IntersectsWith(father.Bounds));
                Assert.Equal("نام پدر", Field<UserControls.UCLabel>(screen, "amin8Label1").Text);
            }
            finally
            {
                // MDI children are disposed before the main form, then the seeded row is deleted
                // by its ID.
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.stockholder WHERE ID = {0}", 71041);
            }
        }

        [Fact]
        public void ShareholdersListShowsTheKeptShareholdersAndItsDetailsEditOne()
        {
            KeepShareholders(false);
            // A third shareholder, ID 6, joins IDs 5 and 3.
            new clsDBStockHolder().AddRecord(new viewstockholderPATTERN { Fld_ID = 6, Fld_oldID = 6, Fld_NameMember = "سارا نوری" });
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Browse_StockHolder>(main, main.mnuModiriyati, "فهرست سهامداران");
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal("سهامداران", screen.Text);
                // The grid lists them by ID (3, 5, 6), not in insertion order, and numbers its
                // rows from 1.
                Assert.Equal(new[] { "مریم کریمی", "حسن رضایی", "سارا نوری" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Fld_NameMember"].Value)));
                Assert.Equal(new object[] { 1, 2, 3 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RowNumber"].Value));
                // Row 1 holds ID 5, the only shareholder given a mobile number.
                Assert.Equal("0912", grid.Rows[1].Cells["Fld_PhoneMobile"].Value);

                // Info on the second row: the edit dialog shows him; a new name with fresh account codes is kept.
                string shownName = null;
                var messages = new List<string>();
                // Info on row 1 opens the edit dialog for ID 5. The callback reads the name shown,
                // renames him, gives new account codes and saves.
                ShowDetails(screen, grid, 1, dialog =>
                {
                    shownName = dialog.Controls.Find("txtName", true).Single().Text;
                    dialog.Controls.Find("txtName", true).Single().Text = "حسن رضایی نژاد";
                    dialog.Controls.Find("TxtCodeHesabStock", true).Single().Text = "3001";
                    dialog.Controls.Find("TxtCodeHesabBuy", true).Single().Text = "3002";
                    ((Button)dialog.Controls.Find("btnAddUpDate", true).Single()).PerformClick();
                }, messages);
                Assert.Equal("حسن رضایی", shownName);
                // The save answered with a single box, and both the grid row and the stored record
                // carry the new name.
                Assert.Single(messages);
                Assert.Equal("حسن رضایی نژاد", grid.Rows[1].Cells["Fld_NameMember"].Value);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("حسن رضایی نژاد", db.GetTable<stockholder>().Single(s => s.ID == 5).Fld_NameMember);

                // Add on the bar keeps a new shareholder through the dialog and lists it; Delete takes the
                // edited one, with his accounts, from the list and the database.
                ShowDetails(screen, grid, 0, dialog =>
                {
                    // Add is clicked with row 0 selected; the dialog gets old number 7 and two
                    // account codes, and the grid grows to four numbered rows.
                    Type(dialog, "txtOldID", "7");
                    Type(dialog, "txtName", "رضا احمدی");
                    Type(dialog, "TxtCodeHesabStock", "3101");
                    Type(dialog, "TxtCodeHesabBuy", "3102");
                    ((Button)dialog.Controls.Find("btnAddUpDate", true).Single()).PerformClick();
                }, messages, "buttonXAdd");
                Assert.Equal(new object[] { 1, 2, 3, 4 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RowNumber"].Value));
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("INSERT INTO dbo.accountheaderforstockholder (Fld_CodeHesab) VALUES (3001), (3002)");
                // Delete on row 1 removes ID 5, the shareholder renamed above; the empty callback
                // leaves the confirmation to the box timer.
                ShowDetails(screen, grid, 1, dialog => { }, messages, "buttonXDelete");
                Assert.Equal(new[] { "مریم کریمی", "سارا نوری", "رضا احمدی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Fld_NameMember"].Value)));
                using (var db = new LinqDataBaseDataContext())
                {
                    // IDs 3, 6 and 7 remain, and the stored accounts are those of ID 7 alone.
                    Assert.Equal(new[] { 3, 6, 7 }, db.GetTable<stockholder>().Select(s => s.ID).OrderBy(i => i).ToArray());
                    Assert.Equal(new[] { 3101m, 3102m }, db.ExecuteQuery<decimal>("SELECT Fld_CodeHesab FROM dbo.accountheaderforstockholder ORDER BY Fld_CodeHesab").ToArray());
                }
                // a second delete takes the row the user is on, from the list as from the database
                ShowDetails(screen, grid, 1, dialog => { }, messages, "buttonXDelete");
                // Row 1 now holds ID 6, so the second delete leaves IDs 3 and 7 in both the grid
                // and the table.
                Assert.Equal(new[] { "مریم کریمی", "رضا احمدی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Fld_NameMember"].Value)));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 3, 7 }, db.GetTable<stockholder>().Select(s => s.ID).OrderBy(i => i).ToArray());
            }
        }

        [Fact]
        public void AnInactiveShareholderIsNotOpenedForEditing()
        {
            KeepShareholders(true);
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Browse_StockHolder>(main, main.mnuModiriyati, "فهرست سهامداران");
                var grid = All(screen).OfType<DataGridView>().Single();
                var opened = new List<string>();
                // Row 0 is ID 3, the inactive one. Both callbacks write into the same list, so if
                // the edit dialog had opened, "dialog" would sit beside the message and
                // Assert.Single would fail.
                ShowDetails(screen, grid, 0, dialog => opened.Add("dialog"), opened);
                Assert.Single(opened);
                // The single entry is the message box text, which names the shareholder as
                // inactive.
                Assert.Contains("غیر فعال", opened[0]);
            }
        }

        [Fact]
        public void ShareSettingsShowTheKeptRowAndSaveTheEditedValues()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stocksetting");
                // One settings row with ID 1; the screen reads CostShare and AnyShare from it when
                // it opens.
                db.GetTable<stocksetting>().InsertOnSubmit(new stocksetting { ID = 1, CostShare = 71013, AnyShare = 13, TODay = 10, Concession = 3, ProfitBuy = 4, ProfitShare = 5, CoefficientAuthenticity = 2 });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmSettingShares>(main, main.mnuModiriyati, "تنظیمات سهام");
                Assert.Equal(71013m, screen.CostShare);
                Assert.Equal((byte)13, screen.AnyShare);
                // Only AnyShare and ProfitShare are changed; TODay and CostShare are checked
                // afterwards to prove the other fields are written back unchanged.
                Field<Amin8TextBox>(screen, "TxtAnyShare").Text = "17";
                Field<Amin8TextBox>(screen, "TxtProfitShare").Text = "9";
                var messages = new List<string>();
                // The save handler is called directly with a null sender.
                using (AnswerMessages(messages))
                    Call(screen, "btnAddUpDate_Click", null, System.EventArgs.Empty);
                Assert.Single(messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    var kept = db.GetTable<stocksetting>().Single();
                    // The byte columns read 17, 10 and 9: the two edited values and the untouched
                    // TODay.
                    Assert.Equal(new byte[] { 17, 10, 9 }, new[] { kept.AnyShare, kept.TODay, kept.ProfitShare });
                    Assert.Equal(71013m, kept.CostShare);
                }
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ShareholderPurchasesAreListedAddedAndAPurchaseWithoutGoodsIsRefused()
        {
            int holder;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholderbuy");
                // Earlier rows with these two names are removed first, so the ID query below finds
                // exactly one.
                db.ExecuteCommand("DELETE FROM dbo.stockholder WHERE Fld_NameMember IN ({0}, {1})", "سهامدار الف", "سهامدار ب");
                db.ExecuteCommand("INSERT INTO dbo.stockholder (OwnerPercentage, Fld_NameMember) VALUES (10, {0}), (20, {1})", "سهامدار الف", "سهامدار ب");
                holder = db.ExecuteQuery<int>("SELECT ID FROM dbo.stockholder WHERE Fld_NameMember = {0}", "سهامدار ب").Single();
                var table = db.GetTable<ViewStockHolderBuy>();
                // Both purchases belong to ID_StockHolder 5. The first carries the default
                // EnSetrr, the second Buys, and only the Buys one is expected in the list the menu
                // opens.
                table.InsertOnSubmit(new ViewStockHolderBuy { ID_StockHolder = 5, ID_Setrr = default(EnSetrr), NameGood = "سهم الف", CodeFarsiLetter = "الف", UnitNumber = 3, PriceBuy = 12000 });
                table.InsertOnSubmit(new ViewStockHolderBuy { ID_StockHolder = 5, ID_Setrr = EnSetrr.Buys, NameGood = "سهم ب", CodeFarsiLetter = "ب", UnitNumber = 1, PriceBuy = 5000 });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "خریدهای سهامداران").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_StockHolderBuy>().Last();
                Assert.Equal("برآوردهای استعلامی خرید سهمداران", screen.Text);
                var grid = All(screen).OfType<NewAmin8DataGridView>().Single();
                // The grid has to exceed half the window's client area in both width and height.
                Assert.True(grid.Height > screen.ClientSize.Height / 2 && grid.Width > screen.ClientSize.Width / 2); // the list fills the window
                // Only the purchase entered in the menu's use (purchases) is listed, with its letter code, quantity and price.
                Assert.Equal(new[] { "CodeFarsiLetter", "UnitNumber", "PriceBuy" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
                Assert.Equal(new[] { "کد", "تعداد", "مبلغ خرید" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // One row besides the new-row placeholder, the Buys purchase, showing its letter
                // in cell 0 and its price in cell 2.
                Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("ب", grid.Rows[0].Cells[0].Value);
                Assert.Equal(5000m, grid.Rows[0].Cells[2].Value);
                // Joins the count and sum labels: one purchase of 5000 reads "1 5,000", the sum
                // with a thousands separator.
                Func<string> totals = () => screen.Controls.Find("labTedad", true).Single().Text + " " + screen.Controls.Find("labMablag", true).Single().Text;
                Assert.Equal("1 5,000", totals());

                // New, from the bar: a purchase without goods is refused, then it is kept for the shareholder chosen.
                var messages = new List<string>();
                bool refused = false;
                // The timer fills the add dialog once. It first saves without a goods name,
                // expecting DoSave to return false and show one box, then names the goods, picks
                // the shareholder found above and saves again.
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Browse_StockHolderBuy_Edit>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    fill.Stop();
                    dialog.Controls.Find("txtUnitNumber", true).Single().Text = "2";
                    dialog.Controls.Find("txtPriceBuy", true).Single().Text = "7000";
                    refused = !dialog.DoSave();
                    dialog.Controls.Find("txtNameGood", true).Single().Text = "سهم ج";
                    var holders = (ComboBox)dialog.Controls.Find("cmbStockHolder", true).Single();
                    // The holders combo holds stockholder objects, so the item is matched by ID.
                    holders.SelectedItem = holders.Items.Cast<stockholder>().Single(h => h.ID == holder);
                    dialog.DoSave();
                };
                using (AnswerMessages(messages))
                using (fill)
                {
                    fill.Start();
                    // DoAdd is non-public and called by reflection; it opens the dialog, so it
                    // returns only after the timer has finished with it.
                    typeof(Browse_StockHolderBuy).GetMethod("DoAdd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, null);
                }
                Assert.True(refused);
                Assert.Single(messages);
                Assert.False(screen.IsDisposed);
                // The new row's first cell is empty because no letter code was entered.
                Assert.Equal(new[] { "ب", "" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[0].Value)));
                // The totals add the new purchase: 1 + 2 = 3 units and 5000 + 7000 = 12,000.
                Assert.Equal("3 12,000", totals()); // the totals take in the purchase added
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<ViewStockHolderBuy>().Single(p => p.NameGood == "سهم ج");
                    Assert.Equal(holder, saved.ID_StockHolder);
                    // The purchase saved from the Buys list is stored with EnSetrr.Buys and the
                    // chosen shareholder's ID.
                    Assert.Equal(EnSetrr.Buys, saved.ID_Setrr);
                    Assert.Equal(7000m, saved.PriceBuy);
                }
            }
        }

        [Fact]
        public void EditedPurchaseIsSavedInPlaceAndDeletedPurchaseLeavesTheListAndTheTable()
        {
            // The same object is inserted into the table and wrapped in the binding list, so the
            // dialog edits the stored row at index 0.
            var row = new ViewStockHolderBuy { ID_StockHolder = 9, NameGood = "سهم د", UnitNumber = 2, PriceBuy = 4000 };
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholderbuy");
                db.GetTable<ViewStockHolderBuy>().InsertOnSubmit(row);
                db.SubmitChanges();
            }
            var list = new Amin8BindingList<ViewStockHolderBuy>(new[] { row });
            // Opened in Edit state on index 0; DoSave writes the new price into the list item and
            // into the table.
            using (var dialog = new Browse_StockHolderBuy_Edit(default(EnSetrr), EnStockHolderBuy.Buys, FormState.Edit, list, 0))
            {
                dialog.Controls.Find("txtPriceBuy", true).Single().Text = "4500";
                Assert.True(dialog.DoSave());
            }
            Assert.Equal(4500m, list[0].PriceBuy);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(4500m, db.GetTable<ViewStockHolderBuy>().Single().PriceBuy);

            // In Delete state DoSave removes the only row. curIndex falls to -1 since no row is
            // left, and both the list and the table end empty.
            using (var dialog = new Browse_StockHolderBuy_Edit(default(EnSetrr), EnStockHolderBuy.Buys, FormState.Delete, list, 0))
            {
                Assert.True(dialog.DoSave());
                Assert.Equal(-1, dialog.curIndex);
            }
            Assert.Empty(list);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(0, db.GetTable<ViewStockHolderBuy>().Count());
        }

        // The scales: their drawers and the invoices read from them.
        [Fact]
        public void ScaleDrawerIsKeptEditedAndDeletedAndATakenDrawerNumberIsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.balancedrawer");
                db.ExecuteCommand("DELETE FROM dbo.balancetypeprice");
                // Drawers and price types are emptied and one price type with ID 4 is seeded; the
                // new drawer is expected to take 4 as its TypePirce.
                db.ExecuteCommand("INSERT INTO dbo.balancetypeprice (ID, Name, Price) VALUES ({0}, {1}, {2})", 4, "قیمت عادی", 1000m);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Menu__Modiriyati.Balance.FrmAddEditDeleteBalance>(main, main.mnuModiriyati, "کشوهای ترازو");
                var messages = new List<string>();
                using (AnswerMessages(messages))
                {
                    // btnRegister starts a new entry before the boxes are typed.
                    Click(screen, "btnRegister");
                    Type(screen, "TxtOldID", "5");
                    // Moving the active control to the name box fills the IP box from the drawer
                    // number typed before it.
                    screen.ActiveControl = screen.Controls.Find("txtNameBalance", true).Single();
                    Assert.Equal("172.16.1.5", screen.Controls.Find("TxtIP", true).Single().Text);
                    // the drawer number and IP boxes lie within the window
                    Assert.All(new[] { "ucLabel9", "TxtIP" }, n => { var c = screen.Controls.Find(n, true).Single(); Assert.True(screen.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Right <= screen.ClientSize.Width, n); });
                    Type(screen, "txtNameBalance", "ترازوی میوه");
                    Type(screen, "TxtNumberBooth", "3");
                    // The save keeps drawer 5 with its name, booth 3 and price type 4, and opens a
                    // FrmBalanceUser child loaded with the new drawer's ID.
                    Click(screen, "BtnSaveBalanceKala");
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var drawer = db.GetTable<DataBaseControlers.Class.F_Balance.balancedrawer>().Single();
                        Assert.Equal(new object[] { 5, "ترازوی میوه", 3, 4m }, new object[] { drawer.OldID, drawer.NameBalance, drawer.NumberBooth, drawer.TypePirce });
                        Assert.Equal(drawer.ID, main.MdiChildren.OfType<AnalysisForms.BalanceAnalysis.BalancePre.FrmBalanceUser>().Single().LoadBalanceUserTransActionID);
                    }
                    Assert.Contains(messages, m => m.Contains("اطلاعات با موفقیت ثبت شد"));
                    var list = (DataGridView)screen.Controls.Find("newAmin8DataGridView1", true).Single(); // the list heads the drawer's columns as its boxes, and shows no inner objects
                    // The list's headers for OldID, NameBalance and NumberBooth are checked
                    // against the box captions.
                    Assert.Equal(new[] { "شماره کشو", "نام ترازو", "شماره غرفه" }, new[] { "OldID", "NameBalance", "NumberBooth" }.Select(c => list.Columns[c].HeaderText));
                    Assert.False(list.Columns.Contains("objclsDataBase"));

                    // A drawer number a drawer holds is refused with its message.
                    Click(screen, "btnRegister");
                    Type(screen, "TxtOldID", "5");
                    // Raising Leave on the number box runs its check; number 5 already belongs to
                    // the saved drawer, so the refusal message follows.
                    Raise(screen.Controls.Find("TxtOldID", true).Single(), "OnLeave");
                    Assert.Contains("این شماره کشو در سیستم وجود دارد", messages.Last());

                    // Edit shows the drawer of the list's row and writes the boxes over it.
                    Click(screen, "btnEdit");
                    // Edit loads the list's current row, the only drawer, into the boxes.
                    Assert.Equal("ترازوی میوه", screen.Controls.Find("txtNameBalance", true).Single().Text);
                    Type(screen, "txtNameBalance", "ترازوی سبزی");
                    Click(screen, "BtnEditBalanceKala");
                    // After the edit only the name differs; number, IP and booth are kept.
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(new object[] { 5, "ترازوی سبزی", "172.16.1.5", 3 }, db.GetTable<DataBaseControlers.Class.F_Balance.balancedrawer>().ToList()
                            .Select(d => new object[] { d.OldID, d.NameBalance, d.BalanceIP, d.NumberBooth }).Single());

                    // Deleting from the list removes the drawer.
                    Click(screen, "btnDelete");
                    // Delete removes that drawer from the table and ends with the deletion
                    // message.
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Empty(db.GetTable<DataBaseControlers.Class.F_Balance.balancedrawer>().ToList());
                    Assert.Contains("اطلاعات با موفقیت حذف شد", messages.Last());
                }
            }
        }

        [Fact]
        public void ScaleInvoicesScreenShowsTheScalesAndTheInvoicesOfTheActiveOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM balancesetting");
                db.ExecuteCommand("DELETE FROM balancefactor");
                // Two scales, only the first one active.
                db.ExecuteCommand("INSERT INTO balancesetting (User_ID, ScaleName, ScaleTCPAddress, PortNumber, ProductionCode, isActive) VALUES (1, {0}, '127.0.0.1', 5000, 0, 1)", "ترازو ۱");
                db.ExecuteCommand("INSERT INTO balancesetting (User_ID, ScaleName, ScaleTCPAddress, PortNumber, ProductionCode, isActive) VALUES (1, {0}, '127.0.0.2', 5000, 0, 0)", "ترازو ۲");
                // Three invoices: two from the first scale's address and one from the second's.
                foreach (var row in new[] { new { N = 7, Ip = "127.0.0.1", Sum = 120000 }, new { N = 8, Ip = "127.0.0.2", Sum = 5000 }, new { N = 9, Ip = "127.0.0.1", Sum = 30000 } })
                    db.ExecuteCommand("INSERT INTO balancefactor (bfNumberfactor, bfClientip, bfsumfactor) VALUES ({0}, {1}, {2})", row.N, row.Ip, row.Sum);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var screen = OpenFromMenu<Menu__Modiriyati.Balance.FrmGetFactorFromBalance>(main, main.mnuModiriyati, "دریافت فاکتور از ترازو");
                var tree = Find<TreeView>(screen, "TViewBalance");
                Assert.Equal(new[] { "ترازو ۱", "ترازو ۲" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(grid.Parent.ClientSize, grid.Size); // the list fills its side of the window
                // Only the active scale's invoices, 7 and 9, are listed with their sums.
                Assert.Equal(new[] { "7 120000", "9 30000" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FNumberFactor"].Value + " " + r.Cells["FSum"].Value).ToArray());

                // The first click connects the active scale, the second reads its invoices: each is stored in place of the one of its number.
                var scale = KarinWirelessAPI.ScaleMemory.Of("127.0.0.1");
                // The scale's in-memory store gets two unread invoices: number 9 with a new sum,
                // and number 10.
                scale.UnreadFactors.Add(new KarinWirelessAPI.FactorModel { FactorNumber = 9, FactorSum = 45000, FactorDate = "1405/02/01" });
                scale.UnreadFactors.Add(new KarinWirelessAPI.FactorModel { FactorNumber = 10, FactorSum = 8000, FactorDate = "1405/02/01" });
                var get = Find<Button>(screen, "BtnGetFactore");
                get.PerformClick();
                // The first click only connects, so both invoices stay unread.
                Assert.Equal(2, scale.UnreadFactors.Count);
                get.PerformClick();
                // The second click reads them: invoice 9 is replaced in place with 45000 and 10 is
                // added, giving 7, 9, 10.
                Assert.Equal(new[] { "7 120000", "9 45000", "10 8000" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FNumberFactor"].Value + " " + r.Cells["FSum"].Value).ToArray());
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(2, db.ExecuteQuery<int>("SELECT COUNT(*) FROM balancefactor WHERE bfClientname = {0} AND bfDate = '1405/02/01'", "ترازو ۱").Single());
                screen.Close();
            }
        }

        // The charts: their parameters and their saved designs.
        [Fact]
        public void ChartParametersFromTheManagementMenuWantAFiscalYearAndGiveTheMonthChosen()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                frmGetChart chart = null;
                int clicks = 0;
                bool refused = false, monthOpen = false;
                // One step per tick; the chart dialog is found once and then kept.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    chart = chart ?? Application.OpenForms.OfType<frmGetChart>().FirstOrDefault(f => f.Visible);
                    // Nothing is done before the dialog shows, after it hides, or once both clicks
                    // have been made.
                    if (chart == null || !chart.Visible || clicks > 1)
                        return;
                    // The month box's Enabled state is recorded on each pass, and it must have
                    // been open.
                    monthOpen = Field<Control>(chart, "comMah").Enabled;
                    var year = Field<Amin8TextBox>(chart, "txtSalMali");
                    if (clicks == 1)
                    {
                        // On the second pass the first click's result is checked: the dialog still
                        // shows and Permission is null, so the empty year was refused; the current
                        // fiscal year is then typed for the second click.
                        refused = chart.Visible && chart.Permission == null;
                        year.Text = Kernel.CurrentSalMaliCode.ToString();
                    }
                    else
                        year.Text = "";
                    clicks++;
                    var ok = Field<UserControls.UCButton>(chart, "BtnOK");
                    // The click is posted with BeginInvoke, so it runs after this tick returns
                    // rather than inside it.
                    chart.BeginInvoke(ok.PerformClick);
                };
                timer.Start();
                // The menu click opens the dialog modally and returns once the second OK has
                // closed it.
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پارامترهای نمودار").PerformClick();
                timer.Dispose();
                Assert.True(refused);
                Assert.True(monthOpen);
                Assert.Equal(DialogResult.OK, chart.DialogResult);
                // The accepted dialog gives Permission "Add", the current month by number and by
                // name, and the fiscal year's name.
                Assert.Equal("Add", chart.Permission);
                Assert.Equal(Kernel.intCurrentMonth, chart.Month);
                Assert.Equal(Utilities.PersianDate.MonthNames[Kernel.intCurrentMonth - 1], chart.nameMonth);
                Assert.Equal(Kernel.SalMaliName, chart.NameSalMali);
                // Button and radio captions, in the order of the control names listed.
                Assert.Equal(new[] { "تایید", "اصلاح", "خروج", "ریالی", "تعدادی" },
                    new[] { "BtnOK", "btnEdit", "btnExit", "rbRyial", "rbTedad" }.Select(n => Field<Control>(chart, n).Text));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ChartDesignsListTheSavedDesignsAndDeleteOneOnConsent()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                using (var answer = new Timer { Interval = 50 })
                {
                    try
                    {
                        using (var db = new LinqDataBaseDataContext())
                        {
                            // Both designs carry code 7348, so they can be picked out of the grid
                            // and removed in the finally.
                            db.tblchktemplates.InsertAllOnSubmit(new[] { new tblchktemplate { Code = 7348, Title = "نمودار فروش" }, new tblchktemplate { Code = 7348, Title = "نمودار خرید" } });
                            db.SubmitChanges();
                        }
                        // Every message box is answered Yes, which confirms the delete below.
                        answer.Tick += (s, e) =>
                        {
                            foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                m.DialogResult = DialogResult.Yes;
                                m.Close();
                            }
                        };
                        answer.Start();
                        main.Show();
                        main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "طراحی نمودار").PerformClick();
                        screen = main.MdiChildren.OfType<Browse_ChartDesign>().Last();
                        Application.DoEvents();
                        var grid = screen.Controls.Find("tblChkTemplateDataGridView", true).OfType<DataGridView>().First();
                        // Reads each row's bound DataRowView, keeping the grid order and only the
                        // marked rows.
                        System.Func<string[]> titles = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (System.Data.DataRowView)r.DataBoundItem)
                            .Where(r => System.Convert.ToInt32(r["Code"]) == 7348).Select(r => (string)r["Title"]).ToArray();
                        Assert.Equal(new[] { "نمودار فروش", "نمودار خرید" }, titles());
                        // The row titled نمودار خرید becomes current, and the non-public DoDelete
                        // is invoked on it; only the other design remains.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)((System.Data.DataRowView)r.DataBoundItem)["Title"] == "نمودار خرید").Cells[0];
                        screen.GetType().GetMethod("DoDelete", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, null);
                        Assert.Equal(new[] { "نمودار فروش" }, titles());
                    }
                    finally
                    {
                        // Closed and disposed before the marked rows are deleted.
                        if (screen != null)
                        {
                            screen.Close();
                            screen.Dispose();
                        }
                        using (var db = new LinqDataBaseDataContext())
                        {
                            db.tblchktemplates.DeleteAllOnSubmit(db.tblchktemplates.Where(t => t.Code == 7348));
                            db.SubmitChanges();
                        }
                    }
                }
            }
        }

        [Fact]
        public void ChartDesignIsAddedWithTheNextCodeAndRenamed()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 6170, Title = "طرح h6 اول" });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Browse_ChartDesign>(main, main.mnuModiriyati, "طراحی نمودار");
                // The Shown handler is called directly, to fill the grid.
                Call(screen, "Browse_ChartDesign_Shown", null, System.EventArgs.Empty);
                var grid = Field<Amin8DataGridView>(screen, "tblChkTemplateDataGridView");
                int before = grid.RowCount;
                // The seeded design makes sure the grid is not empty, so Max has a value to read.
                int maxCode = grid.Rows.Cast<DataGridViewRow>().Max(r => (int)r.Cells["Code"].Value);
                // Answer types the title into the prompt DoAdd opens; the new row becomes current
                // with code maxCode + 1.
                using (Answer(screen, "طرح h6 دوم"))
                    Call(screen, "DoAdd");
                Assert.Equal(before + 1, grid.RowCount);
                var added = grid.CurrentRow;
                Assert.Equal("طرح h6 دوم", added.Cells["Title"].Value);
                Assert.Equal(maxCode + 1, added.Cells["Code"].Value);

                // A second prompt renames it: the stored row keeps its code, takes the new title,
                // and the old title is gone.
                using (Answer(screen, "طرح h6 سوم"))
                    Call(screen, "DoRename");
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.True(db.tblchktemplates.Any(t => t.Code == maxCode + 1 && t.Title == "طرح h6 سوم"));
                    Assert.False(db.tblchktemplates.Any(t => t.Title == "طرح h6 دوم"));
                }
            }
            finally
            {
                // MDI children are disposed before the main form.
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ChartDesignKeepsThePickedColumnsInTheirOrderShowsThemFirstAndRefusesNone()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 15151, Title = "طرح h15" });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "طراحی نمودار").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<Browse_ChartDesign>().Last();
                Call(list, "Browse_ChartDesign_Shown", null, System.EventArgs.Empty);
                var designs = Field<Amin8DataGridView>(list, "tblChkTemplateDataGridView");
                // Selects the seeded design and reads its ID from the bound row.
                designs.CurrentCell = designs.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Title"].Value == "طرح h15").Cells[0];
                int id = (int)((DataRowView)designs.CurrentRow.DataBoundItem)["TblChkTemplateId"];

                // DoDesign opens the column designer; its dt table lists more than ten columns,
                // none of them selected.
                Call(list, "DoDesign");
                var designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                var rows = designer.dt.Rows.Cast<DataRow>().ToList();
                Assert.True(rows.Count > 10);
                Assert.DoesNotContain(rows, r => (bool)r["Selected"]);
                // Row 7 is picked with sort 1 and row 2 with sort 2, so the stored order follows
                // Sort rather than the rows' positions: row 7's ID comes first.
                int first = (int)rows[7]["ID"], second = (int)rows[2]["ID"];
                rows[7]["Selected"] = true;
                rows[7]["Sort"] = 1;
                rows[2]["Selected"] = true;
                rows[2]["Sort"] = 2;
                Field<Amin8TextBox>(designer, "txtTitle").Text = "فروش h15";
                // The save writes one tblChartField per picked column with its Sort, the first one
                // holding row 7's FieldName as SelectedData, and sets the design's Text to the
                // typed title.
                Call(designer, "btnOk_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    var fields = db.GetTable<tblChartField>().Where(f => f.ChkTemplate_ID == id).OrderBy(f => f.Sort).ToList();
                    Assert.Equal(new[] { first, second }, fields.Select(f => f.ColumnCode));
                    Assert.Equal(new[] { 1, 2 }, fields.Select(f => f.Sort));
                    Assert.Equal((string)rows[7]["FieldName"], fields[0].SelectedData);
                    Assert.Equal("فروش h15", db.tblchktemplates.Single(t => t.TblChkTemplateId == id).Text);
                }

                // DoShow opens a designer that lists the picked columns first, in their order,
                // with two selected, the title loaded and OK disabled.
                Call(list, "DoShow");
                designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                var grid = Field<Amin8DataGridView>(designer, "grdColumns");
                Assert.Equal(new object[] { first, second }, new[] { grid.Rows[0].Cells["ID"].Value, grid.Rows[1].Cells["ID"].Value });
                Assert.Equal(2, designer.dt.Rows.Cast<DataRow>().Count(r => (bool)r["Selected"]));
                Assert.False(Field<UserControls.UCButton>(designer, "btnOk").Enabled);
                Assert.Equal("فروش h15", Field<Amin8TextBox>(designer, "txtTitle").Text);

                Call(list, "DoEdit");
                designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                // The first DoAllRowsOperation selects every row; the second clears them all.
                Call(designer, "DoAllRowsOperation");
                Assert.All(designer.dt.Rows.Cast<DataRow>(), r => Assert.True((bool)r["Selected"]));
                Call(designer, "DoAllRowsOperation");
                bool refused = false;
                // Saving with nothing picked shows a message box, which the handler closes; the
                // two stored fields stay.
                using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                    Call(designer, "btnOk_Click", null, System.EventArgs.Empty);
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(2, db.GetTable<tblChartField>().Count(f => f.ChkTemplate_ID == id));
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        // The order import errors.
        [Fact]
        public void OrderImportErrorsListOpensFromTheManagementMenuUnderItsTitle()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // Opened from the menu, the screen shows the title of its error list.
                var screen = Assert.IsType<Browse_ErrorOrders>(OpenFromMenu<Form>(main, main.mnuModiriyati, "خطاهای بارگذاری سفارش"));
                Assert.Equal("فهرست گزارش خطاهای بارگذاری", screen.Text);
                Assert.Empty(screen.LstSelected); // its fetch, run when it is shown, starts the selection empty
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void OrderErrorsScreenShowsTheRowsItIsHandedUnderItsColumnsAndEnterClosesIt()
        {
            var main = new frmMainDefualt();
            Browse_ErrorOrders handed = null;
            try
            {
                var screen = Assert.IsType<Browse_ErrorOrders>(OpenFromMenu<Form>(main, main.mnuModiriyati, "خطاهای بارگذاری سفارش"));
                var grid = Field<DataGridView>(screen, "grdOrders");
                // Visible column headers, read in display order.
                Assert.Equal(new[] { "شماره سفارش", "کد مشتری", "نام مشتری", "همکار", "ردیف", "تاریخ", "تایید", "شرح ستون", "شرح خطا", "خطای ثبت" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                // Opened from the menu, the grid has no rows.
                Assert.Equal(0, grid.Rows.Count);

                // A second screen is built with a list of two errors and placed as an MDI child.
                handed = new Browse_ErrorOrders(EnSetrr.Browse, Program.User, new System.Collections.Generic.List<clsViewOrdersError>
                {
                    new clsViewOrdersError { RecordID = 93121, CustomerCode = "93121001", CustomerName = "Reza", Radif = 1, Tarikh = "1405/02/01", OrderDescription = "no price" },
                    new clsViewOrdersError { RecordID = 93122, CustomerCode = "93121002", CustomerName = "Sara", Radif = 2, Tarikh = "1405/02/02", OrderSaveMessage = "no stock" },
                }) { MdiParent = main };
                handed.Show();
                Application.DoEvents();
                grid = Field<DataGridView>(handed, "grdOrders");
                // RecordID cells hold long values, in the order the list was handed in.
                Assert.Equal(new object[] { 93121L, 93122L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RecordID"].Value));
                Assert.Equal("no stock", grid.Rows[1].Cells["OrderSaveMessage"].Value);
                // Enter is handled and leaves LstSelected as an empty list rather than null.
                Assert.True(handed.RunHotkey(Keys.Enter));
                Assert.NotNull(handed.LstSelected);
                Assert.Empty(handed.LstSelected);
            }
            finally
            {
                if (handed != null) handed.Dispose();
                main.Dispose();
            }
        }

        // The report preview and the multi-page report.
        [Fact]
        public void PreviewReportShowsTheRowsOfTheQueryInTheTableItsSettingNames()
        {
            int companies;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[company] ([Moassese_Name]) VALUES ({0})", "شرکت نمونه");
                // The count is taken after the insert, and the grid has to show every company row.
                companies = db.ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[company]").Single();
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پیش نمایش گزارش ها").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowsePreviewReports>().Last();
                var grid = Field<DataGridView>(screen, "grdReports");
                Assert.Equal(companies, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && (string)r.Cells["Moassese_Name"].Value == "شرکت نمونه");

                // The bar offers no Enter or Edit (another product's screens); Print prints without the preview, Print Preview shows it.
                var buttons = Field<DevComponents.DotNetBar.BubbleBarTab>(screen, "bubbleBarTab1").Buttons.Cast<DevComponents.DotNetBar.BaseItem>().ToList();
                Assert.DoesNotContain(buttons, b => b.Text == "&Enter" || b.Text == "&Edit");
                System.Func<int> previews = () => Application.OpenForms.Cast<Form>().Count(f => f.Visible && f.Text == "پیش نمایش متن چاپ");
                using (var timer = new Timer { Interval = 50 })
                {
                    // a host without a printer answers with the screen's print error
                    timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<frmMessege>().ToList()) f.Close(); };
                    timer.Start();
                    buttons.Single(b => b.Text == "&Print").PerformClick();
                    Application.DoEvents();
                }
                // Print opens no preview window.
                Assert.Equal(0, previews());
                buttons.Single(b => b.Text == "Print &Preview").PerformClick();
                Application.DoEvents();
                // Print Preview opens exactly one, which is then closed.
                Assert.Equal(1, previews());
                Application.OpenForms.Cast<Form>().Single(f => f.Text == "پیش نمایش متن چاپ").Close();
            }
        }

        [Fact]
        public void MultiPageReportRefusesAtTheProgramsEncryptedReportName()
        {
            var rows = new DataTable();
            rows.Columns.Add("Name", typeof(string));
            // Thirty rows give the report data to lay out over pages.
            for (int i = 0; i < 30; i++)
                rows.Rows.Add("کالا " + i);
            // The report file name is built from a new GUID on each run, and the constructor must
            // throw NotSupportedException with the asserted message.
            var error = Assert.Throws<NotSupportedException>(() => new frmReportMultPage(EnSetrr.Browse, Program.User, "گزارش", "DataSet1",
                "Report" + Guid.NewGuid().ToString("N") + ".rdlc", rows, null, true));
            Assert.Contains("encrypted report names are not decoded", error.Message);
        }

        // The tax system (moadian): its codes, its report dialog, the invoices sent and their headers.
        [Fact]
        public void TaxStuffDialogKeepsANewNumberOnceAndShowsItsDateInPersian()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dbo.TaxStuff WHERE ID IN (2710000123456, 102, 103)");
            // A unique temp path for the Excel file, deleted again in the finally.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "taxstuff" + Guid.NewGuid().ToString("N") + ".xls");
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                Func<Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff> open = () =>
                {
                    // Clicks the menu item and takes the newest dialog among the MDI children.
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت شناسه مالیاتی جدید").PerformClick();
                    Application.DoEvents();
                    return main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff>().Last();
                };
                // Resets all five boxes to values that pass.
                Action<Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff> fill = screen =>
                {
                    Field<Control>(screen, "txtID").Text = "2710000123456"; // 13 digits, as the Excel import keeps them
                    Field<Control>(screen, "TxtDescriptionOfID").Text = "پیچ و مهره";
                    Field<Control>(screen, "TxtDate").Text = "1403/01/15";
                    Field<Control>(screen, "TxtType").Text = "کالا";
                    Field<Control>(screen, "TxtVat").Text = "9";
                };
                var first = open();
                // its boxes and buttons are captioned as the codes' list heads the same fields
                Assert.Equal(new[] { "کد", "شرح کد", "تاریخ", "نوع", "مقدار مالیات", "ثبت", "خروج" },
                    new[] { "LblID", "ucLabel1", "ucLabel2", "ucLabel3", "ucLabel4", "BtnSave", "BtnExit" }.Select(n => Field<Control>(first, n).Text));
                // no code: refused; saved: closed without asking
                Assert.Equal(new[] { "مقدار نباید خالی باشد" }, Messages(() => Call(first, "BtnSave_Click", first, EventArgs.Empty)));
                fill(first);
                // a VAT with a fraction is refused with a message, the form kept open
                Field<Control>(first, "TxtVat").Text = "9.5";
                Assert.Equal(new[] { "ثبت انجام نشد: مقدار مالیات" }, Messages(() => Call(first, "BtnSave_Click", first, EventArgs.Empty)));
                Assert.False(first.IsDisposed);
                Field<Control>(first, "TxtVat").Text = "9";
                // so are a code that is no number and a date that is no date
                Field<Control>(first, "txtID").Text = "27100a";
                Assert.Equal(new[] { "ثبت انجام نشد: کد" }, Messages(() => Call(first, "BtnSave_Click", first, EventArgs.Empty)));
                fill(first);
                Field<Control>(first, "TxtDate").Text = "1403/13/01";
                Assert.Equal(new[] { "ثبت انجام نشد: تاریخ" }, Messages(() => Call(first, "BtnSave_Click", first, EventArgs.Empty)));
                fill(first);
                // With valid values the save shows no message, sets DResult to OK and disposes the
                // dialog.
                Assert.Empty(Messages(() => Call(first, "BtnSave_Click", first, EventArgs.Empty)));
                Assert.Equal(DialogResult.OK, first.DResult);
                Assert.True(first.IsDisposed);

                // The same number again is refused.
                var second = open();
                fill(second);
                // The same code again is met with a duplicate message and DResult Cancel.
                Assert.Contains(Messages(() => Call(second, "BtnSave_Click", second, EventArgs.Empty)), m => m.Contains("تکراری"));
                Assert.Equal(DialogResult.Cancel, second.DResult);

                // Opened in Show state for the saved code, it loads the code's date and
                // description.
                var shown = new Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff(EnSetrr.Show, Program.User, 2710000123456);
                Assert.Equal("1403/01/15", Field<Control>(shown, "TxtDate").Text);
                Assert.Equal("پیچ و مهره", Field<Control>(shown, "TxtDescriptionOfID").Text);
                Call(shown, "BtnEdit_Click", shown, EventArgs.Empty);
                // the edit button opens the code's boxes to input
                Assert.All(new[] { "txtID", "TxtDescriptionOfID", "TxtDate", "TxtType", "TxtVat" }, n => Assert.True(Field<Control>(shown, n).Enabled, n));
                // Saving the unchanged code after Edit succeeds without a message.
                Assert.Empty(Messages(() => Call(shown, "BtnSave_Click", shown, EventArgs.Empty)));
                Assert.Equal(DialogResult.OK, shown.DResult);
                shown.Dispose();

                // the codes' list shows it, each column once; its Excel button adds the codes of the file picked
                var excel = new Microsoft.Office.Interop.Excel.Application();
                var sheet = excel.Workbooks.Add().Worksheets[1];
                // A header row, then codes 102 and 103, each with description, date, VAT and kind;
                // saved to the temp path.
                var cells = new object[,] { { "کد", "شرح", "تاریخ", "مالیات", "نوع" }, { 102, "تعمیر", "1402/02/01", 10, "خدمت" }, { 103, "مهره", "1402/03/01", 9, "کالا" } };
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 5; c++)
                        sheet.Cells[r + 1, c + 1] = cells[r, c];
                excel.ActiveWorkbook.SaveAs(file);
                Menu__Modiriyati.F_TaxStuff.Browse_ViewTaxStuff list = null;
                // The list screen is opened inside Messages, so any box it shows while opening is
                // closed.
                Messages(() =>
                {
                    main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالا و خدمات مالیاتی").PerformClick();
                    Application.DoEvents();
                    list = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.Browse_ViewTaxStuff>().Last();
                });
                var grid = Field<DataGridView>(list, "dataGridView1");
                // Keeps only this test's three codes out of the whole table.
                Func<decimal[]> codes = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells[0].Value).Where(c => c > 100 && c < 104 || c == 2710000123456m).ToArray();
                // Each bound property appears once, in this order.
                Assert.Equal(new[] { "ID", "DescriptionOfID", "Date", "Vat", "Type" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
                // Before the import, only the saved code is listed.
                Assert.Equal(new[] { 2710000123456m }, codes());
                // the file dialog (Mono's) is taken to the home folder (the last folder it kept may be gone, and from its
                // Desktop a typed path opens nothing), given the file's name and opened; the question and the result are answered
                var pick = new Timer { Interval = 50 };
                pick.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    if (dialog == null)
                        return;
                    pick.Stop();
                    Call(All(dialog).Single(c => c.GetType().Name == "PopupButton" && c.Text == "Personal"), "OnClick", EventArgs.Empty);
                    All(dialog).OfType<ComboBox>().First(c => c.Text == "").Text = file;
                    All(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                };
                pick.Start();
                var bar = Field<DevComponents.DotNetBar.BubbleBarTab>(list, "bubbleBarTab1");
                using (pick)
                    Messages(() => bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnOpenFile").PerformClick());
                // After the import both file codes are listed, beside the saved one.
                Assert.Equal(new[] { 102m, 103m, 2710000123456m }, codes());
                list.Dispose();
            }
            finally
            {
                main.Dispose();
                System.IO.File.Delete(file);
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.TaxStuff WHERE ID IN (2710000123456, 102, 103)");
            }
        }

        [Fact]
        public void TaxReportDialogTakesASubjectDatesAndAKnownAccount()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش سامانه مودیان").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                // The dialog opens on SendFactor, and its combo lists one item per enum value.
                Assert.Equal(EnGovTaxSubject.SendFactor, screen.EGovTaxSubject);
                Assert.Equal(Enum.GetValues(typeof(EnGovTaxSubject)).Length, Field<ComboBox>(screen, "CmBoxMozoo").Items.Count);

                // Each radio button enables its own panel and disables the other one.
                Field<RadioButton>(screen, "RBtnDate").Checked = true;
                Assert.False(Field<Panel>(screen, "paFactor").Enabled);
                Field<RadioButton>(screen, "RBtnFactor").Checked = true;
                Assert.False(Field<Panel>(screen, "paDate").Enabled);
                Assert.True(Field<Panel>(screen, "paFactor").Enabled);

                // An account code with no name is refused (answer No: the dialog stays, not confirmed).
                Field<Control>(screen, "txtCodeHesab").Text = "450012";
                // Answers the question the account check asks with No, or closes the box when it
                // has no No button.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    var no = box == null ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.No);
                    if (no != null) no.PerformClick(); else if (box != null) box.Close();
                };
                timer.Start();
                try { Call(screen, "btnOK_Click", screen, EventArgs.Empty); }
                finally { timer.Dispose(); }
                // After No the dialog stays open and unconfirmed.
                Assert.False(screen.FormOK);
                Assert.False(screen.IsDisposed);

                // Once the name label is filled, OK succeeds and gives the code as a decimal
                // together with the name.
                Field<Control>(screen, "laNameHesab").Text = "علی رضایی";
                Call(screen, "btnOK_Click", screen, EventArgs.Empty);
                Assert.True(screen.FormOK);
                Assert.Equal(450012m, screen.CodeHesabDisplayGoodDelivery);
                Assert.Equal("علی رضایی", screen.NameHesabDisplayGoodDelivery);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TaxSendingGetsThePickedPeriodsInvoices()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Three invoices: two in the month picked below and one in the following month.
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 10602, sh_F = "602", Date_Factor = "1402/03/20", Hs_C = 10600, Price_Factor = 500 },
                    new ViewFactorAmaliat { R_F = 10601, sh_F = "601", Date_Factor = "1402/03/02", Hs_C = 10600, Price_Factor = 700 },
                    new ViewFactorAmaliat { R_F = 10603, sh_F = "603", Date_Factor = "1402/04/05", Hs_C = 10600, Price_Factor = 900 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var choice = OpenFromMenu<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>(main, main.mnuModiriyati, "ارسال صورتحساب به سامانه مودیان");
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // the third of Khordad to its end picked in the date picker
                using (WhenShown(f => f is Menu__Modiriyati.F_TaxStuff.frmSelectDate, f =>
                {
                    Find<TextBox>(f, "txtAzTarikh").Text = "1402/03/01";
                    Find<TextBox>(f, "txtTaTarikh").Text = "1402/03/31";
                    Find<Button>(f, "btnOK").PerformClick();
                }))
                    typeof(Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax).GetMethod("btnChooseFactor_Click", flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                // Only the two invoices inside the range are kept.
                Assert.Equal(new[] { 10601, 10602 }, choice.ListViewFactorAmaliat.Select(f => f.R_F).ToArray());
                // btnOK opens the sending screen as an MDI child.
                typeof(Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax).GetMethod("btnOK_Click", flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                var headers = (DataGridView)typeof(Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax).GetField("DGViewHeader", flags).GetValue(screen);
                // the invoices not yet sent (state unknown) are shown
                Func<string, RadioButton> radio = name => (RadioButton)typeof(Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax).GetField(name, flags).GetValue(screen);
                // Switches the state filter from inp_1 to inp_7 and fetches again; the IDs are
                // sorted before the compare.
                radio("RBtn_Inty_1_inp_1").Checked = false;
                radio("RBtn_Inty_1_inp_7").Checked = true;
                typeof(Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax).GetMethod("fetch", flags).Invoke(screen, new object[] { true });
                Assert.Equal(new[] { "10601", "10602" }, headers.Rows.Cast<DataGridViewRow>().Select(r => ((DataBaseControlers.Class.F_TaxStuff.ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).ID).OrderBy(i => i).ToArray());
                screen.Dispose();
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.ViewFactorAmaliat WHERE R_F IN ({0}, {1}, {2})", 10601, 10602, 10603);
            }
        }

        [Fact]
        public void SendingScreenListsThePeriodsUnsentInvoicesAndSendsThemToTheTaxOffice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 28102, sh_F = "F2", Date_Factor = "1386/06/01", Name_P_N = "فروش", NameHesab = "خریدار دو", Price_Factor = 2500 },
                    new ViewFactorAmaliat { R_F = 28101, sh_F = "F1", Date_Factor = "1386/05/01", Name_P_N = "فروش", NameHesab = "خریدار یک", Price_Factor = 1500 },
                });
                db.SubmitChanges();
            }
            // A fresh folder that receives one JSON file per invoice sent.
            string folder = Path.Combine(Path.GetTempPath(), "govtax" + Guid.NewGuid().ToString("N"));
            string result = null;
            // the screen is kept open on its closing question, to show what was sent
            using (var main = Program.Start("admin", "admin"))
            using (var timer = CloseDialogs(f => { if (f is Crm.frm_ShowMessageForTax tax) result = tax.CountsText; }, "Cancel"))
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارسال صورتحساب به سامانه مودیان").PerformClick();
                Application.DoEvents();
                var choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                Assert.Equal(EnGovTaxSubject.SendFactor, choice.EGovTaxSubject);
                // The dates are set through properties instead of the picker.
                choice.AzTarikh = "1386/01/01";
                choice.TaTarikh = "1386/12/29";
                Call(choice, "btnOK_Click", choice, EventArgs.Empty);
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                DataGridView grid = null;
                try
                {
                    // it opens on the sent ones, none; "not sent" lists both, by their invoice date, the lines with their amounts
                    grid = Field<DataGridView>(screen, "DGViewHeader");
                    Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).ID).ToArray();
                    // The screen opens on sent invoices, and there are none yet.
                    Assert.Empty(shown());
                    Field<RadioButton>(screen, "RBtn_Inty_1_inp_2").PerformClick();
                    Assert.Equal("ارسال نشده", Field<RadioButton>(screen, "RBtn_Inty_1_inp_2").Text);
                    // The unsent list shows both, the earlier invoice date first.
                    Assert.Equal(new[] { "28101", "28102" }, shown());
                    Assert.Equal("گزارش ارسال به سامانه مالیاتی", screen.Text);
                    Assert.Equal(new[] { "وضعیت", "سریال فاکتور فروش", "فاکتور ثبت سفارشی", "زمان ایجاد فاکتور", "زمان ارسال فاکتور" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                    // The first body line shows the first invoice's total of 1500.
                    Assert.Equal(1500, ((ViewBodySendInvoiceToGovTax)Field<DataGridView>(screen, "DGViewBody").Rows[0].DataBoundItem).PriceTotal);

                    // all chosen (F11), then confirmed: both go to the tax office, which accepts them with reference numbers
                    screen.FileName = folder;
                    // F11 chooses every row before the save.
                    Call(screen, "frm_SetTaxStuffIDForCodeCala_KeyDown", screen, new KeyEventArgs(Keys.F11));
                    ((Button)Field<Control>(screen, "btnSave")).PerformClick();
                    Application.DoEvents();

                    Assert.Contains("\"PriceTotal\":1500", File.ReadAllText(Path.Combine(folder, "28101.json")));
                    Assert.True(File.Exists(Path.Combine(folder, "28102.json")));
                    // Two sent, none failed.
                    Assert.Equal("ارسال موفق: 2   ارسال ناموفق: 0", result);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(2, db.FactorHeaderGovTaxes.Count(g => (g.Factor == 28101 || g.Factor == 28102) && g.TaxBillStatus == "ارسال موفق" && g.TaxBillInquiryData.Length == 32));

                    // none left unsent; under "sent" both, successful
                    Assert.Empty(shown());
                    Field<RadioButton>(screen, "RBtn_Inty_1_inp_1").PerformClick();
                    Assert.Equal(new[] { "28101", "28102" }, shown());
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("ارسال موفق", r.Cells["Tax"].Value));

                    // opened again, the screen lists them under "sent", as the sending log holds them
                    screen.Dispose();
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارسال صورتحساب به سامانه مودیان").PerformClick();
                    choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                    choice.AzTarikh = "1386/01/01";
                    choice.TaTarikh = "1386/12/29";
                    Call(choice, "btnOK_Click", choice, EventArgs.Empty);
                    Application.DoEvents();
                    screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single(f => !f.IsDisposed);
                    grid = Field<DataGridView>(screen, "DGViewHeader");
                    Assert.Equal(new[] { "28101", "28102" }, shown());
                }
                finally
                {
                    // The screen is disposed, and the folder and this test's rows are removed.
                    screen.Dispose();
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.ExecuteCommand("DELETE FROM [dbo].[FactorHeaderGovTaxe] WHERE [Factor] IN ({0}, {1})", 28101, 28102);
                        db.ExecuteCommand("DELETE FROM [dbo].[ViewFactorAmaliat] WHERE [R_F] IN ({0}, {1})", 28101, 28102);
                    }
                }
            }
        }

        [Fact]
        public void ChosenSentInvoicesOfTheDatesAreListedForSendingAgain()
        {
            var invoices = new List<ViewFactorAmaliat>
            {
                new ViewFactorAmaliat { R_F = 7, TaxBillParentID = "7", OperationDate = "1402/05/01", SentDateTime = "1402/05/02", AqtsadiNumber = "A7", NameCala = "پیچ", NumberCala = 2, NumberTax = 90, TaxStuffID = "2710000138624" },
                new ViewFactorAmaliat { R_F = 8, TaxBillParentID = "8", OperationDate = "1403/05/01", SentDateTime = "1403/05/02", AqtsadiNumber = "A8", NameCala = "مهره", NumberCala = 1, NumberTax = 10 },
            };
            using (var main = Program.Start("admin", "admin"))
            {
                // Closes every message box while btnOK runs; the timer is disposed in the finally.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (form.GetType().Name.Contains("MessageBox"))
                            form.Close();
                    }
                };
                timer.Start();
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارسال صورتحساب به سامانه مودیان").PerformClick();
                Application.DoEvents();
                var choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                // The subject is chosen through the combo index equal to the enum value.
                Field<ComboBox>(choice, "CmBoxMozoo").SelectedIndex = (int)EnGovTaxSubject.SendFactor;
                choice.AzTarikh = "1402/01/01";
                choice.TaTarikh = "1402/12/29";
                // The chosen invoices are handed in directly; invoice 8's operation date lies
                // outside the picked range.
                choice.ListViewFactorAmaliat = invoices;
                try
                {
                    Call(choice, "btnOK_Click", choice, EventArgs.Empty);
                    Application.DoEvents();
                }
                finally { timer.Dispose(); }

                // the screen lists the invoices sent before (its fetch pattern); the dates keep the one of 1403 out
                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                // The non-public AListHeader is read, and it holds only invoice 7.
                var headers = Field<Amin8BindingList<ViewHeadreSendInvoiceToGovTax>>(screen, "AListHeader");
                Assert.Equal(new[] { "7" }, headers.Select(h => h.ID));
            }
        }

        [Fact]
        public void InsertOnATaxHeaderOpensItsInvoice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // A title row with code 63320 and kind MahiRizi; the invoices' N_P links them to
                // it.
                db.GetTable<title>().InsertOnSubmit(new title { Code = 63320, FactorKind = Utilities.EN_Factor.MahiRizi.ToString() });
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 63321, N_P = 63320, sh_F = "321", Date_Factor = "1401/05/03", Hs_C = 63329, Price_Factor = 800 },
                    new ViewFactorAmaliat { R_F = 63322, N_P = 63320, sh_F = "322", Date_Factor = "1401/05/09", Hs_C = 63329, Price_Factor = 300 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            Form sending = null;
            try
            {
                var choice = OpenFromMenu<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>(main, main.mnuModiriyati, "ارسال صورتحساب به سامانه مودیان");
                // The picker gets a range that covers both invoices.
                using (WhenShown(f => f is Menu__Modiriyati.F_TaxStuff.frmSelectDate, f =>
                {
                    f.Controls.Find("txtAzTarikh", true).Single().Text = "1401/05/01";
                    f.Controls.Find("txtTaTarikh", true).Single().Text = "1401/05/31";
                    ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                }))
                    choice.GetType().GetMethod("btnChooseFactor_Click", Flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                choice.GetType().GetMethod("btnOK_Click", Flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                Application.DoEvents();
                sending = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                var headers = Field<DataGridView>(sending, "DGViewHeader");
                // Switches to the inp_7 filter and fetches again.
                Field<RadioButton>(sending, "RBtn_Inty_1_inp_1").Checked = false;
                Field<RadioButton>(sending, "RBtn_Inty_1_inp_7").Checked = true;
                sending.GetType().GetMethod("fetch", Flags).Invoke(sending, new object[] { true });
                var row = headers.Rows.Cast<DataGridViewRow>().Single(r => ((DataBaseControlers.Class.F_TaxStuff.ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).FactorID == "63322");
                // The row of invoice 63322 is selected on its first visible cell, since a hidden
                // cell cannot be made current.
                headers.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);

                object[] shown = null;
                Form factor = null;
                // Insert opens frmFactor for that invoice; the handler reads its prices and closes
                // it.
                using (WhenShown(f => f is frmFactor, f =>
                {
                    factor = f;
                    shown = Field<DataGridView>(f, "grdFactor").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Price_Factor"].Value).ToArray();
                    f.Close();
                }))
                    sending.GetType().GetMethod("frm_SetTaxStuffIDForCodeCala_KeyDown", Flags).Invoke(sending, new object[] { headers, new KeyEventArgs(Keys.Insert) });
                // Only invoice 322's price, 300, is shown, and the form ends disposed.
                Assert.Equal(new object[] { 300m }, shown);
                Assert.Equal("فاکتور 322", factor.Text);
                Assert.True(factor.IsDisposed);
            }
            finally
            {
                if (sending != null)
                    sending.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[ViewFactorAmaliat] WHERE [R_F] IN ({0}, {1})", 63321, 63322);
                    db.ExecuteCommand("DELETE FROM [dbo].[title] WHERE [Code] = {0}", 63320);
                }
            }
        }

        [Fact]
        public void TaxSendingIsRecordedInTheSendingLogThatThePayrollMenuShows()
        {
            var invoices = new List<ViewFactorAmaliat>
            {
                new ViewFactorAmaliat { R_F = 73207, TaxBillParentID = "73207", OperationDate = "1402/05/01", SentDateTime = "1402/05/02", AqtsadiNumber = "A1", NameHesab = "مودی آزمون", NameCala = "پیچ", NumberCala = 2, NumberTax = 90 },
            };
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "h7tax" + Guid.NewGuid().ToString("N"));
            var main = Program.Start("admin", "admin");
            // CloseDialogs with a no-op handler and no answer; it is disposed in the finally.
            var timer = CloseDialogs(f => { }, null);
            try
            {
                main.Show();
                var choice = OpenFromMenu<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>(main, main.mnuModiriyati, "ارسال صورتحساب به سامانه مودیان");
                Field<ComboBox>(choice, "CmBoxMozoo").SelectedIndex = (int)Utilities.EnGovTaxSubject.SendFactor;
                choice.AzTarikh = "1402/01/01";
                choice.TaTarikh = "1402/12/29";
                choice.ListViewFactorAmaliat = invoices;
                choice.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(choice, new object[] { choice, EventArgs.Empty });
                Application.DoEvents();
                var sending = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Last();
                // One invoice is chosen with F11 and sent into the fresh folder.
                sending.FileName = folder;
                sending.GetType().GetMethod("frm_SetTaxStuffIDForCodeCala_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sending, new object[] { sending, new KeyEventArgs(Keys.F11) });
                ((Button)Field<Control>(sending, "btnSave")).PerformClick();
                Application.DoEvents();

                // The payroll menu's sending log, fetched again.
                var log = OpenFromMenu<IxlaFen._Factor._Detial_.Form.Browse_ViewFactorHeaderGovTaxe>(main, main.mnuHoghough, "گزارش ارسال صورتحساب به سامانه مودیان");
                log.GetType().GetMethod("fetch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(log, new object[] { true });
                var row = Field<DataGridView>(log, "dataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport)r.DataBoundItem).Single(r => r.Factor == 73207);
                // The log row records success, the subject, kh_for 1, the taxpayer and today's
                // date.
                Assert.Equal("ارسال موفق", row.TaxBillStatus);
                Assert.Equal("ارسال فاکتور", row.strTaxBillSubject);
                Assert.Equal(1, row.kh_for);
                Assert.Equal("مودی آزمون", row.TaxpayerName);
                Assert.Equal(Utilities.PersianDate.TodayString, row.DataSend);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[FactorHeaderGovTaxe] WHERE [Factor] = {0}", 73207);
                if (System.IO.Directory.Exists(folder))
                    System.IO.Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TaxHeaderListShowsTheInvoiceHeadersWithTheirBillsAndSearchesThem()
        {
            int first, second;
            using (var db = new LinqDataBaseDataContext())
            {
                var a = new headerfactor { Factor = 93101, FactorType = "فروش خدمات", Tarikh = "1402/07/01", NameTarafHesab = "خریدار یک", Sharh = "شرح یک" };
                var b = new headerfactor { Factor = 93102, FactorType = "فروش کالا", Tarikh = "1402/07/02", NameTarafHesab = "خریدار دو", Sharh = "شرح دو" };
                db.headerfactor.InsertAllOnSubmit(new[] { a, b });
                db.SubmitChanges();
                // IDs are assigned on the first SubmitChanges; both bills then point to the first
                // ID and are submitted again.
                first = a.ID;
                second = b.ID;
                a.TaxBillParentID = first;
                b.TaxBillParentID = first;
                db.SubmitChanges();
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                using (var timer = CloseDialogs())
                {
                    main.Show();
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "صورتحساب های مالیاتی فروش").PerformClick();
                    Application.DoEvents();
                    var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.Browse_ListViewFactorHeaderGovTaxe>().Single();
                    try
                    {
                        var grid = Field<DataGridView>(screen, "dataGridView1");
                        // Keeps only the invoice codes starting with 931.
                        Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["codefactor"].Value)).Where(c => c.StartsWith("931")).ToArray();
                        Assert.Equal(new[] { "93101", "93102" }, shown());
                        Assert.Equal("کد فروشنده ", grid.Columns["SELLERID"].HeaderText);
                        Assert.Contains("فروش", Field<Control>(screen, "TitleVaredSabtContraction").Text);

                        // a kind longer than 15 letters is refused beside the box, and the rows stay
                        Field<RadioButton>(screen, "rbnSearch2").Checked = true;
                        Field<TextBox>(screen, "txtSearch").Text = "فروش خدمات و کالاهای دیگر";
                        Call(screen, "DoSearch");
                        Assert.NotEqual("", Field<ErrorProvider>(screen, "ErrTxtSearch").GetError(Field<TextBox>(screen, "txtSearch")));
                        Assert.Equal(new[] { "93101", "93102" }, shown());
                        Field<TextBox>(screen, "txtSearch").Text = "فروش کالا";
                        Call(screen, "DoSearch");
                        // The sale-of-goods kind keeps only 93102.
                        Assert.Equal(new[] { "93102" }, shown());

                        // the search by ID keeps that header only (of those the list holds)
                        Field<RadioButton>(screen, "rbnSearch1").Checked = true;
                        Field<TextBox>(screen, "txtSearch").Text = second.ToString();
                        Call(screen, "DoSearch");
                        Assert.Equal(new[] { "93102" }, shown());
                        // The search by ID keeps that header only, and its BillingID is the first
                        // header's ID.
                        Assert.Equal(first, ((DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe)grid.Rows[0].DataBoundItem).BillingID);

                        // with the filter pressed, the filter's column and text: any of the text columns containing it
                        ((Button)Field<Control>(screen, "UCButton_Filter")).PerformClick();
                        var filter = Field<Control>(screen, "ctlFilter1");
                        // The column chooser is the combo 140 pixels wide; matching the text یک
                        // keeps only 93101.
                        var column = filter.Controls.OfType<ComboBox>().Single(c => c.Width == 140);
                        column.Items.Add("VENDORNAME1");
                        column.SelectedIndex = 0;
                        filter.Controls.OfType<TextBox>().Single().Text = "یک";
                        Call(screen, "DoSearch");
                        Assert.Equal(new[] { "93101" }, shown());
                        ((Button)Field<Control>(screen, "UCButton_Filter")).PerformClick();

                        // by the invoice's description, as text
                        Field<RadioButton>(screen, "rbnSearch3").Checked = true;
                        Field<TextBox>(screen, "txtSearch").Text = "شرح دو";
                        Call(screen, "DoSearch");
                        // Searching by description keeps 93102.
                        Assert.Equal(new[] { "93102" }, shown());

                        // setting the row's bill saves it and shows the header as it now stands
                        using (var db = new LinqDataBaseDataContext())
                            db.ExecuteCommand("UPDATE [dbo].[headerfactor] SET [Sharh] = {0} WHERE [ID] = {1}", "شرح سه", second);
                        var row = (DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe)grid.CurrentRow.DataBoundItem;
                        row.BillingID = second;
                        Call(screen, "DoSetTaxBillParentID");
                        // Setting the bill reloads the row, which then shows the new description.
                        Assert.Equal("شرح سه", row.dsc);
                    }
                    finally { screen.Dispose(); }
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[headerfactor] WHERE [ID] IN ({0}, {1})", first, second);
            }
        }
    }
}
