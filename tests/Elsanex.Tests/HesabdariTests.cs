/*
 * Drives the accounting screens of the desktop program against the one database that the
 * "Database" collection fixture opens. Each test seeds the tables it reads with raw SQL or LINQ to
 * SQL inserts. It then opens a screen from the main window's accounting menu, or builds the screen
 * directly, and compares what the screen's private controls show with figures worked out by hand
 * from the seeded rows. Modal dialogs and message boxes are answered by Windows Forms timers,
 * whose Tick runs on the UI thread even inside a modal loop. Those ticks often post clicks with
 * BeginInvoke so the tick returns before the next modal loop opens. Every test in the collection
 * shares the database, so many tests first empty the tables they read, or filter their checks down
 * to their own account and voucher numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.general;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>The accounting jobs (vouchers, the chart of accounts, turnovers and ledgers, debtors, statements, floating levels), opened from the main window's accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class HesabdariTests
    {
        /// <summary>
        /// The collection fixture is handed in by xUnit. Its Folder is kept so the import test can
        /// write its workbook under the database folder, which the fixture deletes as a whole at
        /// the end.
        /// </summary>
        readonly DatabaseFixture database;

        /// <summary>
        /// xUnit builds a new instance for every test, so the login below runs once before each
        /// test rather than once for the class.
        /// </summary>
        public HesabdariTests(DatabaseFixture database)
        {
            this.database = database;
            // Helpers and screens read Program.User for its ID, current period and year. Every
            // test therefore starts logged in as admin, and the voucher screen test later expects
            // this user's ID and name in its user caption.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        // Vouchers: the voucher screen, the daily vouchers, annexes, import, permissions and the closing of accounts

        static long AddVoucher(LinqDataBaseDataContext db, int doreh, decimal number, int defineDatabase, string sharh, int sanadType = 0)
        {
            // Writes one voucher header with a fixed date and the logged-in user. defineDatabase
            // fills the DefineDatabase column that the number checks filter on, and sanadType is 0
            // unless a voucher kind is passed in. The identity key CodeRooz is then read back,
            // because voucher rows are attached by that key and not by the number.
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId], [DefineDatabase], [SanadType]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                doreh, number, "1405/01/15", sharh, Program.User.ID, defineDatabase, sanadType);
            // The key is looked up by period and number together, so the same number may sit in
            // another period without a clash. If the same pair were inserted twice, First would
            // return whichever row the server yields first.
            return db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0} AND [san_no] = {1}", doreh, number).First();
        }

        /// <summary>
        /// Adds one voucher row under a header key. Every row is stored with NoeBorBes "bes"
        /// whatever its debit and credit are, and the group argument goes into ControlType.
        /// </summary>
        static void AddVoucherRow(LinqDataBaseDataContext db, long codeRooz, int radif, decimal code, string onvan, decimal bedeh, decimal bestan, int group)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan], [NoeBorBes], [ControlType]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                codeRooz, radif, code, onvan, bedeh, bestan, "bes", group);
        }

        /// <summary>
        /// Two vouchers are seeded in period 1405 and one in period 1404. The voucher screen is
        /// expected to open on number 5, the highest number of the current period, and not on the
        /// voucher inserted last, which belongs to the previous period.
        /// </summary>
        [Fact]
        public void VoucherScreenOpensTheLatestVoucherOfThePeriodWithItsRowsAndTotals()
        {
            // A fresh context is used for seeding and disposed before the screen opens, so the
            // screen reads rows that are already written.
            using (var db = new LinqDataBaseDataContext())
            {
                // Rows are deleted before their headers, and the chart is emptied too. Without
                // this, vouchers and accounts left by other tests in the shared database would
                // change which voucher counts as the latest and which titles appear.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                // General account 1 is the only title in the chart. The group caption checked
                // below is expected to show this title for the voucher's rows.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                long first = AddVoucher(db, 1405, 4, 3, "افتتاحیه");
                AddVoucherRow(db, first, 1, 101, "صندوق", 500, 0, 1);
                long latest = AddVoucher(db, 1405, 5, 3, "فروش نقدی");
                // Voucher 5 balances: a 1200 debit against credits of 1000 and 200, so both totals
                // below read 1,200.
                AddVoucherRow(db, latest, 1, 101, "صندوق", 1200, 0, 1);
                AddVoucherRow(db, latest, 2, 401, "فروش", 0, 1000, 1);
                AddVoucherRow(db, latest, 3, 402, "مالیات فروش", 0, 200, 1);
                // Voucher 9 has the highest number of all and is inserted last, but it belongs to
                // period 1404, so the screen must not show it.
                AddVoucher(db, 1404, 9, 3, "سال پیش");
            }
            using (var main = new frmMainDefualt())
            {
                // The caption passed in is the text of the accounting menu item that opens the
                // voucher screen.
                var screen = OpenFromMenu<frmSanad>(main, main.mnuHesabdari, "سند حسابداری");
                // The number, description and date boxes all describe voucher 5, the latest
                // voucher of the period.
                Assert.Equal("5", Field<Control>(screen, "TxtSan_no").Text);
                Assert.Equal("فروش نقدی", Field<Control>(screen, "txtSharhSanad").Text);
                Assert.Equal("1405/01/15", Field<Control>(screen, "txtDate").Text);
                // the rows grid lists every row of the voucher, the rows the totals sum
                var grid = Field<DataGridView>(screen, "DGViewBody");
                // Row codes come out in row order: 101, 401, 402.
                Assert.Equal(new[] { 101M, 401M, 402M }, grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells["code"].Value));
                // Totals are formatted with a thousands separator, so 1200 reads "1,200".
                Assert.Equal("1,200", Field<Control>(screen, "lblSumBedeh").Text);
                Assert.Equal("1,200", Field<Control>(screen, "lblSumBestan").Text);
                Assert.Equal("دارایی", Field<Control>(screen, "LabOnvanThrong").Text);
                // The user caption is the logged-in user's ID, then " : ", then the admin user's
                // display name.
                Assert.Equal(Program.User.ID + " : مدیر سیستم", Field<Control>(screen, "laUser").Text);

                // an existing number and Enter show that voucher
                var box = Field<Control>(screen, "TxtSan_no");
                // Typing a number alone shows nothing. The screen only acts on Enter, which the
                // next line simulates.
                box.Text = "4";
                // TxtSan_no_KeyDown is private, so it is fetched by reflection and invoked with
                // the box as sender and an Enter key event, as a real key press would deliver.
                typeof(frmSanad).GetMethod("TxtSan_no_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { box, new KeyEventArgs(Keys.Enter) });
                Assert.Equal("افتتاحیه", Field<Control>(screen, "txtSharhSanad").Text);
                // Voucher 4 has a single 500 debit row, so its debit total reads 500, with no
                // separator needed.
                Assert.Equal("500", Field<Control>(screen, "lblSumBedeh").Text);

                // a number the period doesn't hold is refused with a message, and the latest voucher, whose number the box shows, is shown
                box.Text = "9";
                // Set from inside the timer tick, because the refusal comes as a modal message box
                // that blocks the handler call below.
                bool messageShown = false;
                // This is a Windows Forms timer, so its ticks run on the UI thread and keep firing
                // while the message box's modal loop pumps messages.
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    // The open-forms list is copied with ToList before the loop, because closing a
                    // form changes Application.OpenForms while it is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            messageShown = true;
                            f.Close();
                        }
                };
                // Started before the Enter press, because the press does not return until the
                // message box has been closed.
                closer.Start();
                // Number 9 exists only in period 1404, so Enter here leads to the refusal path.
                typeof(frmSanad).GetMethod("TxtSan_no_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { box, new KeyEventArgs(Keys.Enter) });
                // Stopped once the handler returns, so the timer does not go on closing message
                // boxes that later checks might raise.
                closer.Stop();
                Assert.True(messageShown);
                // After the refusal, the box is reset to the latest voucher's number, and the
                // screen shows voucher 5 with its three rows again.
                Assert.Equal("5", box.Text);
                Assert.Equal("فروش نقدی", Field<Control>(screen, "txtSharhSanad").Text);
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        /// <summary>
        /// Three headers: number 3 in database 3, number 8 in database 4, and number 20 in period
        /// 1404.
        /// </summary>
        [Fact]
        public void VoucherNumbersAreCheckedInThePeriodAndTheUsersDatabase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Both voucher tables are emptied so that the maximum numbers checked below come
                // from these three headers alone.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                AddVoucher(db, 1405, 3, 3, "جدید");
                AddVoucher(db, 1405, 8, 4, "قدیم");
                AddVoucher(db, 1404, 20, 3, "سال پیش");
            }
            // "5": every voucher of the period, "3": the new database's, "4": the old one's
            Assert.True(DBRoozHeader.IsExistsSanNo("8", 1405, "5"));
            // Number 8 belongs to database 4, so a search limited to database 3 does not find it.
            Assert.False(DBRoozHeader.IsExistsSanNo("8", 1405, "3"));
            // Searching database 4 itself finds number 8.
            Assert.True(DBRoozHeader.IsExistsSanNo("8", 1405, "4"));
            // Number 20 exists only in period 1404, so a period 1405 search misses it even across
            // all databases.
            Assert.False(DBRoozHeader.IsExistsSanNo("20", 1405, "5"));
            // Over every database of the period, the highest number is 8. Within database 3 alone
            // it is 3.
            Assert.Equal(8M, Convert.ToDecimal(DBRoozHeader.FindMaxSanNo(1405, "5")));
            Assert.Equal(3M, Convert.ToDecimal(DBRoozHeader.FindMaxSanNo(1405, "3")));
            // A period with no vouchers gives DBNull.Value, not zero and not null, so callers have
            // to test for DBNull before converting.
            Assert.Equal(DBNull.Value, DBRoozHeader.FindMaxSanNo(1403, "5"));
        }

        [Fact]
        public void DailyVouchersShowOnlyTheChosenKindAndTheCurrentRowsAccounts()
        {
            // Seeds a three-level chain (1, then 10, then 101 under 10), one final voucher with
            // two rows and one temporary voucher with one row.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10, {0})", "دارایی جاری");
                // Account 101 sits under 10. The labels for the current row are expected to name
                // 1, 10 and 101.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (101, {0}, 10)", "صندوق");
                // SanadType carries the voucher kind. Ghatie marks the final voucher this screen
                // lists, and the Movaghat voucher seeded below must stay out of it.
                long final = AddVoucher(db, 1405, 7, 3, "فروش نقدی", (int)Utilities.EnSanadISGhanone.Ghatie);
                // Row 2 is inserted before row 1, so the grid's row order must come from radif and
                // not from insertion order.
                AddVoucherRow(db, final, 2, 401, "فروش", 0, 900, 4);
                AddVoucherRow(db, final, 1, 101, "صندوق", 900, 0, 1);
                long temporary = AddVoucher(db, 1405, 8, 3, "موقت", (int)Utilities.EnSanadISGhanone.Movaghat);
                AddVoucherRow(db, temporary, 1, 201, "وام", 0, 50, 2);
            }
            using (var main = new frmMainDefualt())
            {
                // This menu item opens the daily vouchers screen for final vouchers. The temporary
                // list is opened at the end of the test with another item.
                var screen = OpenFromMenu<BrowseSanadRoozane>(main, main.mnuHesabdari, "سندهای روزانه قطعی");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // The new-row placeholder is left out of the count. The two rows are voucher 7's
                // two rows, and voucher 8 is temporary.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("تعداد سندهای قطعی:", Field<Control>(screen, "lblSearch").Text);
                // rows in voucher-row order: row 1 first
                Assert.Equal(1, grid.Rows[0].Cells["RadifContact"].Value);
                // The current cell is moved to row 1 and then back, so the row-entry handling runs
                // for row 0 even if row 0 was already current when the screen opened.
                grid.CurrentCell = grid.Rows[1].Cells["NumberContact"];
                grid.CurrentCell = grid.Rows[0].Cells["NumberContact"];
                // The group, general and subsidiary labels are expected to describe account 101
                // through its chain 1, 10, 101.
                Assert.Equal("دارایی", Field<Control>(screen, "LabOnvanThrong").Text);
                Assert.Equal("دارایی جاری", Field<Control>(screen, "labOnvanKol").Text);
                Assert.Equal("101 - صندوق", Field<Control>(screen, "labOnvanMoin").Text);
                // The saved-by label reads the user's name followed by the voucher's date.
                Assert.Equal("مدیر سیستم 1405/01/15", Field<Control>(screen, "labSabtEslah").Text);
                Assert.Equal("شرح سند:فروش نقدی", Field<Control>(screen, "LblSharhSanad").Text);
                // GridCalc with ShowTotalRowsInFooter is expected to return the row count, here
                // the two rows of voucher 7.
                Assert.Equal(2, Field<NewAmin8DataGridView>(screen, "dataGridView1").GridCalc(Utilities.EnGridSummaryCall.ShowTotalRowsInFooter, ""));
                // the fetch button reads the final vouchers again: one saved since the screen opened shows
                using (var db = new LinqDataBaseDataContext())
                    AddVoucherRow(db, AddVoucher(db, 1405, 9, 3, "چک", (int)Utilities.EnSanadISGhanone.Ghatie), 1, 101, "صندوق", 70, 0, 1);
                // The fetch button reloads the final vouchers, so voucher 9, saved after the
                // screen opened, adds its one row and the count becomes 3.
                Field<Button>(screen, "btnFetch").PerformClick();
                Assert.Equal(3, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // the bar's print preview shows the current voucher in a window (it does not print it)
                string previewed = null;
                // Closes the preview window from inside its modal loop. The window is recognised
                // by a caption that starts with the voucher prefix.
                var closer = new Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    var window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text.StartsWith("سند "));
                    // Until the preview is visible, each tick does nothing and returns, so several
                    // ticks may pass first.
                    if (window == null)
                        return;
                    // Stopped before closing, so no later tick can pick up a second window with
                    // the same caption prefix.
                    closer.Stop();
                    previewed = window.Text;
                    window.Close();
                };
                closer.Start();
                // The button is built here with only its Name set. The private bar handler is
                // expected to choose its action from the sender's Name, as the real print-preview
                // button would be named.
                var preview = new DevComponents.DotNetBar.BubbleButton { Name = "bBtnPrintPreviewF2" };
                // ClickEventArgs wraps the same button. The call does not return until the preview
                // window has been closed by the timer.
                typeof(BrowseSanadRoozane).GetMethod("amin8BubbleBar1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { preview, new DevComponents.DotNetBar.ClickEventArgs(preview) });
                // Disposing also stops the timer in case no preview window ever appeared.
                closer.Dispose();
                // The current row belongs to voucher 7, so the preview caption carries number 7.
                Assert.Equal("سند 7", previewed);

                // The temporary list holds only voucher 8. Vouchers 7 and 9 are final, so they
                // appear only in the other list.
                var temporary = OpenFromMenu<BrowseSanadRoozane>(main, main.mnuHesabdari, "سندهای روزانه موقت");
                var rows = Field<DataGridView>(temporary, "dataGridView1").Rows;
                Assert.Equal(1, rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(8M, rows[0].Cells["NumberContact"].Value);
            }
        }

        /// <summary>Clicks the bubble button; the voucher screen it opens is read (number, current row) and closed.</summary>
        static string[] ShowSanad(DevComponents.DotNetBar.BubbleButton button)
        {
            // Stays null if no voucher screen ever shows up.
            string[] shown = null;
            // A 50 ms Windows Forms timer. It runs on the UI thread, including inside the modal
            // loop the click opens.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible frmSanad counts, so a screen still being built is skipped until a
                // later tick.
                var sanad = Application.OpenForms.OfType<frmSanad>().FirstOrDefault(f => f.Visible);
                if (sanad == null)
                    return;
                // Stopped before the screen is closed, so a second tick cannot read a screen that
                // is closing.
                timer.Stop();
                var rows = Field<DataGridView>(sanad, "DGViewBody");
                // Returns the voucher number box's text and the radif of the current row, which
                // tells where the screen jumped to. The radif is an empty string when no row is
                // current.
                shown = new[] { Field<Control>(sanad, "TxtSan_no").Text, rows.CurrentRow == null ? "" : rows.CurrentRow.Cells["radif"].Value.ToString() };
                sanad.Close();
            };
            // Disposing in finally stops the timer even when the click throws, so it cannot fire
            // during a later test.
            try
            {
                timer.Start();
                // The tick has to run before this call returns. The voucher screen is therefore
                // expected to be shown in a loop that pumps messages, as a modal dialog is.
                button.PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>
        /// Shorthand for a voucher of kind 0 in the current period.
        /// </summary>
        static void AddVoucherOfRows(LinqDataBaseDataContext db, decimal number, string date, params decimal[] rows)
        {
            AddVoucherOfType(db, number, date, 0, rows);
        }

        /// <summary>
        /// Writes a header in the user's current period, then one row per triple of account code,
        /// debit and credit. For example, 717331, 640, 0, 717332, 0, 640 gives row 1 debiting 640
        /// to 717331 and row 2 crediting 640 to 717332.
        /// </summary>
        static void AddVoucherOfType(LinqDataBaseDataContext db, decimal number, string date, int sanadType, params decimal[] rows)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId], [SanadType]) VALUES ({0}, {1}, {2}, {3}, {4}, {5})",
                Program.User.CurrentDorehPeriodId, number, date, "سند", Program.User.ID, sanadType);
            // The key is looked up by number alone, across every period and database. Callers
            // therefore pick numbers that no other voucher in the shared database uses.
            long codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            // rows must come in whole triples. Each step advances by three, and i / 3 + 1 numbers
            // the rows 1, 2, 3 and so on.
            for (int i = 0; i < rows.Length; i += 3)
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan], [NoeBorBes]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                    codeRooz, i / 3 + 1, rows[i], "ردیف", rows[i + 1], rows[i + 2], "bes");
        }

        [Fact]
        public void DailyVouchersListTheRowsUnderTheirCaptionsWithTheDetailColumnsHidden()
        {
            // One final voucher of today, with a 640 debit row and a 640 credit row, so the
            // voucher balances.
            using (var db = new LinqDataBaseDataContext())
                AddVoucherOfType(db, 71733, Utilities.PersianDate.Today.ToString(), (int)Utilities.EnSanadISGhanone.Ghatie, 717331, 640, 0, 717332, 0, 640);
            // The main window is disposed in finally rather than in a using block, so the MDI
            // child opened from it can be closed and disposed first.
            var main = new frmMainDefualt();
            BrowseSanadRoozane screen = null;
            try
            {
                main.Show();
                // The menu item is clicked directly. DoEvents then lets the work the click queued
                // run before the child window is looked up.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سندهای روزانه قطعی").PerformClick();
                Application.DoEvents();
                // Last picks the newest instance, in case an earlier daily vouchers window is
                // still open.
                screen = main.MdiChildren.OfType<BrowseSanadRoozane>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Filtered to this voucher's rows, because other tests' vouchers in the shared
                // database also appear in the list.
                var mine = grid.Rows.Cast<DataGridViewRow>().Where(r => (decimal)r.Cells["NumberContact"].Value == 71733).ToList();
                Assert.Equal(new[] { 640M, 0M }, mine.Select(r => (decimal)r.Cells["Bedeh"].Value));
                Assert.Equal(new[] { 0M, 640M }, mine.Select(r => (decimal)r.Cells["Bestan"].Value));
                Assert.Equal("شماره سند", grid.Columns["NumberContact"].HeaderText);
                // SanadType is used to choose the vouchers but is not turned into a grid column.
                Assert.Null(grid.Columns["SanadType"]);
                // the columns whose values the labels below the grid show are hidden
                Assert.False(grid.Columns["NameConcatTafzil"].Visible);
                Assert.False(grid.Columns["SharhSanad"].Visible);
                Assert.True(grid.Columns["NameConcatKol"].Visible);
            }
            finally
            {
                if (screen != null) { screen.Close(); screen.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void InvoicesWithoutVoucherListsTheYearsInvoicesNoVoucherHolds()
        {
            // The current Persian year. The invoices are dated in it, so they fall within the year
            // the screen lists.
            int year = Utilities.PersianDate.Today.Year;
            using (var db = new LinqDataBaseDataContext())
            {
                // Invoice headers and voucher headers are both emptied, so the posted key below
                // and the dangling key built from it are the only voucher links.
                db.ExecuteCommand("DELETE FROM [dbo].[headerfactor]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                // The voucher that invoice 11 is posted to. Its key also serves to build a key
                // that no voucher holds.
                long posted = AddVoucher(db, year, 1, 3, "فروش");
                string date = year + "/02/10";
                // Invoice 12 has a null CodeRooz and has never been posted.
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [NameTarafHesab], [Sharh], [Mablagh], [CodeRooz]) VALUES (12, {0}, {1}, {2}, {3}, 500, NULL)", "فروش", date, "علی رضایی", "نقدی");
                // Invoice 11 points at an existing voucher, so the screen must leave it out.
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [NameTarafHesab], [Mablagh], [CodeRooz]) VALUES (11, {0}, {1}, {2}, 300, {3})", "خرید", date, "بهرام", posted);
                // Invoice 10 points at posted + 100. The header table was emptied, so no header
                // holds that key and the voucher counts as removed.
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [NameTarafHesab], [Mablagh], [CodeRooz]) VALUES (10, {0}, {1}, {2}, 200, {3})", "فروش", date, "حسن", posted + 100);
                // Invoice 9 is dated in the previous year and falls outside the year the screen
                // covers.
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [Mablagh]) VALUES (9, {0}, {1}, 100)", "فروش", (year - 1) + "/12/20");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseListFactorNoSanad>(main, main.mnuHesabdari, "فاکتورهای بدون سند");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // row 0 holds the captions; the invoice posted to a voucher and last year's invoice are left out
                Assert.Equal("کد فاکتور", grid[0, 0].Value);
                // The caption row plus invoices 10 and 12.
                Assert.Equal(3, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Column 3 holds the invoice number. Invoice 10 comes first, and column 6 marks
                // its voucher as removed.
                Assert.Equal(10, grid[3, 1].Value);
                Assert.Equal("سند حذف شده", grid[6, 1].Value);
                // Row 2 is invoice 12, with the party's name in column 1, the amount 500 in column
                // 5, and "no voucher" in column 6.
                Assert.Equal("علی رضایی", grid[1, 2].Value);
                Assert.Equal(500M, grid[5, 2].Value);
                Assert.Equal("بدون سند", grid[6, 2].Value);
            }

            using (var main = new frmMainDefualt())
            {
                // the entry screen lists the same invoices from the shared table, with their count
                var screen = OpenFromMenu<Browse_ListCodeBedonehSanad>(main, main.mnuHesabdari, "لیست کدهای بدون سند");
                // The second screen is expected to read the same invoices and list them by number
                // in ascending order.
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new[] { 10, 12 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["NumberFactor"].Value));
                Assert.Equal("شماره فاکتور", grid.Columns["NumberFactor"].HeaderText);
                // The count label counts the two invoices. The first screen's caption row is not
                // counted here.
                Assert.Equal("2", Field<Control>(screen, "labTedad").Text);
            }
        }

        [Fact]
        public void VoucherAnnexScreenOpensWithTheVouchersAndTheirAnnexesOnTheNavigator()
        {
            using (var main = new frmMainDefualt())
            {
                // Opens the voucher annex screen from the accounting menu.
                var screen = OpenFromMenu<MiriTro.Menu3__Hesabdari.Annex.frmAddEditDeleteAnnex>(main, main.mnuHesabdari, "پیوست های اسناد");
                var navigator = Field<UserControls.UCBindingNavigator>(screen, "bindingNavigator1");
                // The navigator steps through two grids: the vouchers first, then the annexes of
                // the current voucher.
                Assert.Equal(new[] { "NADGViewListAsnad", "NADGViewAnnex" }, navigator.DataGridViews.Select(g => g.Name));
                // the filter bar searches the vouchers grid, by its first column, with the sixth comparison
                Assert.Equal("san_no", ((DataGridViewColumn)screen.FilterComboChange1.FilCtrlName_FilterComboBox.SelectedItem).Name);
                // The operand list starts on index 5, the sixth comparison.
                Assert.Equal(5, screen.FilterComboChange1.FilCtrlName_Operand.SelectedIndex);
            }
        }

        [Fact]
        public void AnnexScreenListsTheVouchersAndTheAnnexFilesOfTheChosenOne()
        {
            // A date in the fifth month of the current year. That keeps the two vouchers inside
            // the year the screen lists.
            string date = new PersianDate(PersianDate.Today.Year, 5, 1).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                // Two vouchers of period 1, each with one 500 debit row on account 66101. The
                // vouchers are later told apart by their numbers.
                foreach (var number in new[] { 66001m, 66002m })
                {
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1, {0}, {1}, '', 1)", number, date);
                    // Looked up by number alone, so 66001 and 66002 must not exist already in the
                    // shared database.
                    long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, 1, 66101, {1}, 500, 0)", code, "صندوق");
                }
                // Only voucher 66002 gets an annex: row 1, a named text file with three bytes of
                // content.
                db.ExecuteCommand("INSERT INTO [dbo].[roozannex] ([san_no], [Radif], [AnnexName], [Annex]) VALUES (66002, 1, {0}, {1})", "رسید.txt", new byte[] { 1, 2, 3 });
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<MiriTro.Menu3__Hesabdari.Annex.frmAddEditDeleteAnnex>(main, main.mnuHesabdari, "پیوست های اسناد");
                var vouchers = Field<Fennotro8BindingList<ViewListAsnad>>(screen, "AListViewListAsnad");
                // Limited to account 66101, because other tests' vouchers are also in the list.
                Assert.Equal(new[] { 66001m, 66002m }, vouchers.Where(v => v.code_hesab == 66101).Select(v => v.san_no));
                var grid = Field<NewFennotro8DataGridView>(screen, "NADGViewListAsnad");
                // The grid row is found through the binding list's index. The test relies on the
                // grid showing rows in the list's order.
                grid.CurrentCell = grid.Rows[vouchers.IndexOf(vouchers.Single(v => v.san_no == 66002))].Cells[0];
                // The annex list follows the current voucher, so moving to 66002 loads its one
                // file.
                Assert.Equal(new[] { "رسید.txt" }, Field<Fennotro8BindingList<roozannex>>(screen, "AListRoozAnnex").Select(a => a.AnnexName));
                grid.CurrentCell = grid.Rows[vouchers.IndexOf(vouchers.Single(v => v.san_no == 66001))].Cells[0];
                // Voucher 66001 has no annex, so moving to it empties the annex list.
                Assert.Empty(Field<Fennotro8BindingList<roozannex>>(screen, "AListRoozAnnex"));
                // The current cell is put on the last row before the only-annex box is ticked.
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                // Ticking the box is expected to leave only vouchers that hold an annex.
                Field<UserControls.MyCheckBox>(screen, "ChBoxOnlyAnnex").Checked = true;
                // The binding list is read again from its field, because the filtered list may be
                // a new object.
                Assert.Equal(new[] { 66002m }, Field<Fennotro8BindingList<ViewListAsnad>>(screen, "AListViewListAsnad").Where(v => v.code_hesab == 66101).Select(v => v.san_no));
                // F2 in a cell's edit box of format "2" pads the box; the cell keeps what was entered, not F2's key code.
                grid.CurrentCell = grid.Rows[0].Cells["Onvan"];
                // The Tag carries the edit box's format code "2". The text is what the user typed.
                var box = new TextBox { Tag = "2", Text = "صندوق" };
                // Added to the grid's controls so the box is hosted by the grid, as its edit box
                // would be.
                grid.Controls.Add(box);
                // Control_KeyDown is private. Call invokes it with the box as sender and an F2 key
                // event.
                Call(grid, "Control_KeyDown", box, new KeyEventArgs(Keys.F2));
                Assert.Equal("صندوق", grid.CurrentCell.Value);
            }
            finally
            {
                // MDI children are disposed before the main window that hosts them.
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void VoucherImportOpensWaitingForAFileWithItsStepsClosedAndItsKeysBound()
        {
            using (var main = new frmMainDefualt())
            {
                // Opens the voucher import screen from the accounting menu. It waits for a
                // workbook to be chosen.
                var screen = OpenFromMenu<MiriTro.Import.frmImportSanad>(main, main.mnuHesabdari, "ورود اسناد از اکسل");
                // Until a file is picked, the file label shows the file-type caption.
                Assert.Equal("Excel Files", screen.labNameFile.Text);
                // The file button is the only step open at the start.
                Assert.True(Find<Button>(screen, "btnFile").Enabled);
                // The pairing, survey, unpairing and message steps stay disabled until a workbook
                // is loaded.
                Assert.All(new[] { "BtnSurvey", "BtnAppointment", "BtnDelAppointment", "BtnMessage" }, name => Assert.False(Find<Button>(screen, name).Enabled));
                // The file button's tooltip text equals the button's own name.
                Assert.Equal("btnFile", Field<ToolTip>(screen, "ToolTip1").GetToolTip(Find<Button>(screen, "btnFile")));
                // Escape runs the screen's exit through the keys it defines
                Assert.True(screen.RunHotkey(Keys.Escape));
                // DoEvents lets the close that the exit queued run before the window's state is
                // read.
                Application.DoEvents();
                // Either outcome counts: the screen is disposed, or it is only hidden.
                Assert.True(screen.IsDisposed || !screen.Visible);
            }
        }

        /// <summary>
        /// Makes the row holding the value current, by a cell of the given column. Single throws
        /// when no row or more than one row holds the value, so callers pass values that are unique
        /// in the grid.
        /// </summary>
        static void Select(DataGridView grid, string column, string value)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && Convert.ToString(r.Cells[column].Value) == value).Cells[column];
        }

        [Fact]
        public void VoucherImportListsTheVoucherColumnsAndOpensTheCheckOncePaired()
        {
            // A fresh subfolder under the fixture's folder. It is removed when the fixture deletes
            // that folder.
            string folder = Path.Combine(database.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The sheet has a header row of four columns and one data row: account 93117, debit
            // 450, and the two helper columns, each set to 1.
            string file = Workbook(folder, new[] { new[] { "Account", "Debit", "_HLines", "_HRef" }, new[] { "93117", "450", "1", "1" } });
            // Captions of the message windows that the closer sees and closes.
            var shown = new System.Collections.Generic.List<string>();
            // Created now, but started only once the check runs, so it cannot close anything
            // earlier.
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // Visible frmShowMessage windows are recorded by caption and closed. ToList copies
                // the list because closing changes OpenForms.
                foreach (var f in Application.OpenForms.OfType<Miscellaneous.frmShowMessage>().Where(f => f.Visible).ToList())
                {
                    shown.Add(f.Text);
                    f.Close();
                }
            };
            var main = new frmMainDefualt();
            try
            {
                // Assert.IsType checks the exact type of the window the menu opens and returns it
                // typed.
                var screen = Assert.IsType<MiriTro.Import.frmImportSanad>(OpenFromMenu<Form>(main, main.mnuHesabdari, "ورود اسناد از اکسل"));
                var dbColumns = Field<DataGridView>(screen, "dGVDBColumns");
                // Both lists are sorted before comparison, so the seven database columns only need
                // to match as a set, not in grid order.
                Assert.Equal(new[] { "Date", "code", "bedeh", "bestan", "sharh", "_HLines", "_HRef" }.OrderBy(n => n),
                    dbColumns.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["_ColumnName"].Value).OrderBy(n => n));
                // what the file button does with the workbook it picked (its dialog can't be answered here)
                screen.FileName = screen.labNameFile.Text = file;
                Field<Button>(screen, "BtnAppointment").Enabled = true;
                // ClsUTExcel reads every sheet table of the workbook into one DataTable, which is
                // stored into the private field by reflection.
                typeof(MiriTro.Import.frmImportSanad).GetField("dtExcelData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, new ClsUTExcel().GetExcelAllTableToDataTable(file));
                Call(screen, "FetcExcelColumn", Field<DataTable>(screen, "dtExcelData"));
                var excelColumns = Field<DataGridView>(screen, "dGVExcelColumns");
                // One grid row per sheet column: the four headers written above.
                Assert.Equal(4, excelColumns.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // The survey step stays disabled until at least one pair has been made.
                Assert.False(Field<Button>(screen, "BtnSurvey").Enabled);

                // The current rows of the two grids choose the pair that the next click records:
                // database column code with sheet column Account.
                Select(dbColumns, "_ColumnName", "code");
                Select(excelColumns, "ColumnName", "Account");
                Field<Button>(screen, "BtnAppointment").PerformClick();
                // The first pair enables the survey step.
                Assert.True(Field<Button>(screen, "BtnSurvey").Enabled);
                // The pairing grid is bound to ImportColumnSetting items, one for each database
                // column, whether paired or not.
                var pairs = Field<DataGridView>(screen, "DGVAppointment").Rows.Cast<DataGridViewRow>().Select(r => (ImportColumnSetting)r.DataBoundItem).ToList();
                // Seven items, one for each database column, though only one has been paired so
                // far.
                Assert.Equal(7, pairs.Count);
                Assert.Equal("Account", pairs.Single(p => p.DB_ColumnName == "code").ExcelColumnName);
                // A second pair: database column bedeh with sheet column Debit.
                Select(dbColumns, "_ColumnName", "bedeh");
                Select(excelColumns, "ColumnName", "Debit");
                Field<Button>(screen, "BtnAppointment").PerformClick();

                // the check passes and opens the load; the sheet's account is not in the chart, so the load refuses and keeps the rows shown
                closer.Start();
                // The check is expected to pass and enable the message step. The data rows stay
                // shown because the sheet's account is missing from the chart.
                Field<Button>(screen, "BtnSurvey").PerformClick();
                Assert.True(Field<Button>(screen, "BtnMessage").Enabled);
                Field<Button>(screen, "BtnMessage").PerformClick();
                // Exactly one message window is expected, and it is closed by the timer.
                Assert.Equal(new[] { "پیغام ها" }, shown);
                // The rows for import are TFListAsnadResult items that hold the sheet's values as
                // text, so the code and the debit compare as strings.
                var row = (TFListAsnadResult)Field<DataGridView>(screen, "DGViewDataForImport").Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow).DataBoundItem;
                Assert.Equal("93117", row.code);
                Assert.Equal("450", row.bedeh);
            }
            finally
            {
                // The closer is disposed before the main window, so it stops firing before the
                // forms go away.
                closer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void VoucherPermissionScreenOpensWithItsRequestAndVoucherLists()
        {
            using (var main = new frmMainDefualt())
            {
                // Opens the permission screen on the empty permission tables of this database.
                var screen = OpenFromMenu<BrowseMojavezSabtVaEslahAsnad>(main, main.mnuHesabdari, "مجوز ثبت و اصلاح اسناد");
                Assert.True(screen.Visible);
                // The screen keeps the same user object that the program holds, not a copy of it.
                Assert.Same(Program.User, screen.CurrentUser);
                // Both grids are empty, leaving only their new-row placeholders.
                Assert.Equal(0, Field<DataGridView>(screen, "DGViewAsnad").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(0, Field<DataGridView>(screen, "DGViewBrezAsnad").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
        }

        /// <summary>
        /// Returns the column's values as text, leaving out the new-row placeholder.
        /// Convert.ToString turns a null value into an empty string.
        /// </summary>
        static string[] ColumnTexts(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => System.Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        [Fact]
        public void VoucherPermissionsListOnlyIssuedRequestsAndTheVouchersOfTheRange()
        {
            // Seeds three requests in states 12, 4 and 8. Their rows are written into the two
            // views the screen reads.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[mojavez] ([mojavez_no], [state]) VALUES (8601, 12), (8602, 4), (8603, 8)");
                // Requests 8601 and 8602 are dated. Request 8603 has empty dates, so the screen is
                // expected to refuse it with a message.
                db.ExecuteCommand("INSERT INTO [dbo].[viewMojavezSabtVaEslahAsnad] ([mojavez_no], [san_no], [DD], [DM], [kh_tarikh], [onvan]) VALUES (8601, 8611, '14050110', '14050110', '14050110', {0}), (8602, 8612, '14050111', '14050111', '14050111', {1}), (8603, 8613, '', '', '', {1})", "اصلاح سند", "ثبت سند");
                // A floating-level row for voucher 8611. The voucher list is expected to show its
                // level name.
                db.ExecuteCommand("INSERT INTO [dbo].[viewAsnadLevelAfloat] ([san_no], [san_code], [DD], [DM], [namelevelafloat_L1]) VALUES (8611, 1, '14050110', '14050110', {0})", "شعبه مرکز");
            }
            // the request without a date is refused with a message
            var messages = new System.Collections.Generic.List<string>();
            // Collects the text of each message box while the screen loads, then closes the box.
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // Message boxes are found by type name. ToList copies the list before any box is
                // closed.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // The message text is read from the box's private msgbox_text field, because
                    // the caption alone would not say which request was refused.
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.Close();
                }
            };
            // Program.Start with the admin credentials returns the main window.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // Started before the menu click, because the refusals are raised while the screen
                // loads.
                closer.Start();
                var screen = OpenFromMenu<BrowseMojavezSabtVaEslahAsnad>(main, main.mnuHesabdari, "مجوز ثبت و اصلاح اسناد");
                // Disposed once the screen has loaded, so later checks see no boxes closed behind
                // their back.
                closer.Dispose();
                // Only request 8603, the one without a date, is refused.
                Assert.Equal(new[] { "تاریخ درخواست مجوز 8603 نادرست است" }, messages);
                var requests = Field<DataGridView>(screen, "DGViewAsnad");
                // Only 8601 is listed. 8602 is dated but has state 4, and 8603 was refused.
                Assert.Equal(new[] { "8601" }, ColumnTexts(requests, "mojavez_no"));
                Assert.Equal(new[] { "اصلاح سند" }, ColumnTexts(requests, "onvan"));
                Assert.Equal("شماره مجوز", requests.Columns["mojavez_no"].HeaderText);
                // The user column is part of the data but hidden.
                Assert.False(requests.Columns["us_no"].Visible);
                var vouchers = Field<DataGridView>(screen, "DGViewBrezAsnad");
                // The voucher list shows the floating level seeded for voucher 8611.
                Assert.Equal(new[] { "شعبه مرکز" }, ColumnTexts(vouchers, "namelevelafloat_L1"));
            }
            finally
            {
                // The rows this test added are removed even when an assertion fails, so later
                // tests on the shared database do not see them.
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[mojavez] WHERE [mojavez_no] IN (8601, 8602, 8603)");
                    db.ExecuteCommand("DELETE FROM [dbo].[viewMojavezSabtVaEslahAsnad]");
                    db.ExecuteCommand("DELETE FROM [dbo].[viewAsnadLevelAfloat]");
                }
            }
        }

        [Fact]
        public void VoucherPermissionReportListsThePermissionsOfTheRangeWithTheirState()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The request table is emptied so the report shows just these two requests.
                db.ExecuteCommand("DELETE FROM [dbo].[mojavez]");
                // Request 12 has state 8 and request 11 has state 1. Their state captions are
                // checked below.
                db.ExecuteCommand("INSERT INTO [dbo].[mojavez] ([mojavez_no], [state]) VALUES (12, 8)");
                db.ExecuteCommand("INSERT INTO [dbo].[mojavez] ([mojavez_no], [state]) VALUES (11, 1)");
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                // The menu item is clicked directly. DoEvents then lets the report window finish
                // opening before it is looked up.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش مجوز ثبت و اصلاح اسناد").PerformClick();
                Application.DoEvents();
                // Single expects exactly one report window among the children.
                var screen = main.MdiChildren.OfType<BrowseReportMojavezSabtVaEslahAsnad>().Single();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Only the visible columns are compared. Any other data columns stay hidden.
                var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
                // Each visible column is written as its data property, a space and its header, and
                // the list is sorted before comparison.
                Assert.Equal(new[] { "mojavez_code ردیف درخواست", "mojavez_no شماره مجوز", "sharh وضعیت" }, shown.Select(c => c.DataPropertyName + " " + c.HeaderText).OrderBy(t => t));
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mojavez_no"].FormattedValue + " " + r.Cells["sharh"].FormattedValue).ToArray();
                // Rows in order 11 then 12. State 1 shows as waiting and state 8 as issued.
                Assert.Equal(new[] { "11 در انتظار", "12 صادر شده" }, rows);
                // The search label carries the static Title of the view class.
                Assert.Equal(viewMojavezSabtVaEslahAsnad.Title, Field<Label>(screen, "lblSearch").Text);
            }
        }

        [Fact]
        public void ClosingOfAccountsOpensFromTheMenuAndIsRefusedWithoutTheLicence()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The tables the closing would read or write are emptied, so the refused run can
                // be checked against an empty voucher table.
                db.ExecuteCommand("DELETE FROM [dbo].[codetropic]");
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
            }
            // Set by the timer once the closing window shows. The test asserts on it after the
            // menu click returns.
            frmBastanHesabDaem screen = null;
            Exception refused = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The closing window opens modally from the menu click, so the timer finds it from
                // inside that modal loop.
                screen = Application.OpenForms.OfType<frmBastanHesabDaem>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                timer.Stop();
                // Record.Exception keeps the exception that the cancel click throws, instead of
                // letting it escape from the tick.
                refused = Record.Exception(() => Field<Button>(screen, "btnCancel").PerformClick());
                // Closed by hand, because the cancel click fails before it can close the window.
                screen.Close();
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // Does not return until the timer has closed the closing window.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "بستن حسابهای دائم").PerformClick();
                timer.Dispose();
            }
            Assert.NotNull(screen);
            // Without the licence, the cancel click is expected to throw
            // InvalidOperationException.
            Assert.IsType<InvalidOperationException>(refused);
            // The refused run wrote no voucher header.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(0, db.ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[roozheader]").Single());

            // With no transfer asked, Accept takes the balances (code, balance, ...) from the list of the period,
            // leaves out its first ten entries and opens the voucher with the last account's balance.
            using (var db = new LinqDataBaseDataContext())
            {
                // A header in period 0. The seven rows below attach to it through MAX(CodeRooz).
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date]) VALUES (0, 1, '1404/05/01')");
                // Accounts 701 to 707 with debits of 1000 to 7000, one row each and no credits.
                for (int a = 1; a <= 7; a++)
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh]) SELECT MAX([CodeRooz]), {0}, {1} FROM [dbo].[roozheader]", 700 + a, a * 1000);
            }
            // Built directly, with full rights, a separate user of ID 2, a new data context, the
            // year text and a period range, so the menu and its licence check are not involved.
            using (var closing = new frmBastanHesabDaem(EnSetrr.AdditionAndEdittingAndDeleting, new user { ID = 2, user_name = "u" },
                new LinqDataBaseDataContext(), "1405", false, "1404/01/01", "1404/12/29", null, "", false))
            {
                closing.Show();
                // The two accounts the closing writes to are given as viewhesab objects with codes
                // 801 and 802.
                closing.VCodeHesabEf1 = new viewhesab { code = 801 };
                closing.VCodeHesabEkh = new viewhesab { code = 802 };
                // WhenShown answers the frmPotential window by clicking its OK while
                // btnGhabol_Click runs. Disposing it at the end of the using stops the wait.
                using (WhenShown<frmPotential>(p => Field<Button>(p, "btnOk").PerformClick()))
                    Call(closing, "btnGhabol_Click", null, EventArgs.Empty);
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // Each row of accounts above 800 is packed into one number: code × 100000 + debit
                // − credit, in row order. For example, 80107000 reads as account 801 with a net
                // debit of 7000.
                var rows = db.ExecuteQuery<decimal>("SELECT [code] * 100000 + [bedeh] - [bestan] FROM [dbo].[rooz] WHERE [code] > 800 ORDER BY [radif]").ToArray();
                Assert.Equal(new[] { 80107000m, 80193000m, 80106000m }, rows);
                // The closing's voucher is removed so later tests start without it.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
            }
        }

        // The chart of accounts: general and subsidiary accounts, conversion, notes and credit

        [Fact]
        public void GeneralAccountDialogGivesTheGroupsNextCodeAndRefusesAnEmptyTitle()
        {
            // Seeds group 1 with general account 11 under it. The next free code in the group is
            // then 12.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (11, {0}, 1)", "دارایی جاری");
            }
            // Captions of the message boxes, in the order they appeared.
            var messages = new System.Collections.Generic.List<string>();
            string shownCode = null;
            // Drives the modal add dialog one step per tick, deciding the step from what the
            // dialog's boxes already hold.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A message box is closed and recorded first. The tick then returns, so the
                    // dialog is handled on a later tick, after the box's loop has ended.
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        messages.Add(f.Text);
                        f.Close();
                        return;
                    }
                }
                // FirstOrDefault may return a window that is not shown yet. Such a window is left
                // for a later tick.
                var add = Application.OpenForms.OfType<frmAddHesabKol>().FirstOrDefault();
                if (add == null || !add.Visible)
                    return;
                var group = Field<Control>(add, "txtCodeThrongHesab");
                // First step: the group box is still empty.
                if (group.Text == "")
                {
                    group.Text = "1";
                    // The private Leave handler works out the next code in the group. With 11
                    // taken, it is 12.
                    typeof(frmAddHesabKol).GetMethod("txtCodeThrongHesab_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(add, new object[] { group, EventArgs.Empty });
                    shownCode = Field<Control>(add, "mtxtCodeKol").Text;
                    // The click is posted, so this tick ends before the refusal box opens its own
                    // loop. The title is still empty.
                    add.BeginInvoke(Field<Button>(add, "btnGhabol").PerformClick);   // no title yet: refused
                }
                else if (Field<Control>(add, "atxtNameKol").Text == "")
                {
                    // Second step: once the refusal has been closed, the title is filled in and
                    // the click is posted again.
                    Field<Control>(add, "atxtNameKol").Text = "دارایی ثابت";
                    add.BeginInvoke(Field<Button>(add, "btnGhabol").PerformClick);
                }
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // Does not return until the dialog closes after the successful save.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ایجاد حساب کل").PerformClick();
                timer.Stop();
            }
            // The code box showed 12 as soon as the group was chosen.
            Assert.Equal("12", shownCode);
            // the refusal, then the message that the account was saved
            Assert.Equal(new[] { "خطا", "پیام" }, messages);
            using (var db = new LinqDataBaseDataContext())
            {
                // Found by the code shown in the dialog.
                var added = db.hesabs.Single(h => h.code == 12);
                Assert.Equal("دارایی ثابت", added.title);
                // The new account is stored under group 1.
                Assert.Equal(1M, added.Code_Hesab_kol);
            }
        }

        /// <summary>General account 1 with the accounts 101 and 102 under it, and 10201 under 102.</summary>
        static void GeneralAccounts()
        {
            // Replaces the whole chart, so tests that call this start from these four accounts
            // alone.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی ها");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (101, {0}, 1)", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (102, {0}, 1)", "بانک");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (10201, {0}, 102)", "بانک ملی");
            }
        }

        /// <summary>Opens the general accounts from the menu; the action runs on the open screen, which is then closed if it stays.</summary>
        static string[] OnGeneralAccounts(System.Action<frmEditRemoveHesabKol> action)
        {
            // The codes and titles the general-accounts list showed. It stays null if the screen
            // never appears.
            string[] listed = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The screen opens modally from the menu, so it is found from inside its own loop.
                var screen = Application.OpenForms.OfType<frmEditRemoveHesabKol>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                // Stopped first, so the action runs only once.
                timer.Stop();
                var list = Field<UserControls.UCObjectList>(screen, "lblHesabKol");
                // Each list item becomes its first two sub-item texts joined by a space, for
                // example "101" and its title.
                listed = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
                action(screen);
                // The action may close the screen itself. Only a screen still visible is closed
                // here, so the menu click can return.
                if (screen.Visible)
                    screen.Close();
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // Does not return while the screen is open.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "حسابهای کل").PerformClick();
                // Disposing stops any tick still pending before the main window goes away.
                timer.Dispose();
            }
            return listed;
        }

        [Fact]
        public void GeneralAccountIsListedAndAddedMergedWithAnotherUnderTheNextCode()
        {
            GeneralAccounts();
            var listed = OnGeneralAccounts(screen =>
            {
                Field<Amin8TextBox>(screen, "atxtNameKol").Text = "تنخواه";
                // The merge field takes "101,10".
                Field<Amin8TextBox>(screen, "mtxtER_CodeKol").Text = "101,10";
                Field<Button>(screen, "btnSabt").PerformClick();
            });
            // The list holds accounts 101 and 102. It shows neither general account 1 nor 10201,
            // which sits under 102.
            Assert.Equal(new[] { "101 صندوق", "102 بانک" }, listed);
            using (var db = new LinqDataBaseDataContext())
            {
                // The new account gets the next code after 102, which is 103.
                var added = db.hesabs.Single(h => h.code == 103);
                Assert.Equal("تنخواه", added.title);
                // The first part of the merge field, 101, is stored as OwnerKol.
                Assert.Equal(101, added.OwnerKol);
                Assert.Equal(1, added.TypeClass);
                // The hesabn row linked through OwnerN carries the new code "103" and maps to 101.
                Assert.Equal("103", db.GetTable<hesabn>().Single(n => n.Id == added.OwnerN).Code);
                Assert.Equal(101, db.GetTable<hesabn>().Single(n => n.Id == added.OwnerN).MapId);
            }
        }

        [Fact]
        public void GeneralAccountIsNotSavedWithoutAMergeCodeUnlessTheMergeFieldIsHidden()
        {
            GeneralAccounts();
            // Fills only the title and saves. The merge field is left empty.
            System.Action<frmEditRemoveHesabKol> save = screen =>
            {
                Field<Amin8TextBox>(screen, "atxtNameKol").Text = "تنخواه";
                Field<Button>(screen, "btnSabt").PerformClick();
            };
            // With the merge field shown and empty, the save is refused, so the screen stays open.
            // The assertion runs inside the action, before the screen is closed.
            OnGeneralAccounts(screen => { save(screen); Assert.True(screen.Visible); });
            // The chart still holds only the four accounts GeneralAccounts wrote.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(4, db.hesabs.Count());
            // ClsProgramSetting.Current is shared by the whole process, so the hidden merge field
            // is shown again in finally for later tests.
            ClsProgramSetting.Current.StiDes.Show = false;
            try { OnGeneralAccounts(save); }
            finally { ClsProgramSetting.Current.StiDes.Show = true; }
            // With the field hidden, the same save succeeds and adds 103.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("تنخواه", db.hesabs.Single(h => h.code == 103).title);
        }

        [Fact]
        public void GeneralAccountEditedUnderANewCodeMovesThereWithTheAccountsUnderIt()
        {
            GeneralAccounts();
            OnGeneralAccounts(screen =>
            {
                // Index 1 of the list is 102.
                Field<UserControls.UCObjectList>(screen, "lblHesabKol").SelectedIndex = 1;
                Field<Amin8TextBox>(screen, "atxtNameKol").Text = "بانکها";
                // The edit moves the account to code 105 under a new title.
                Field<Amin8TextBox>(screen, "mtxtCodeKol").Text = "105";
                Field<Amin8TextBox>(screen, "mtxtER_CodeKol").Text = "101,10";
                Field<Button>(screen, "btnEslah").PerformClick();
            });
            using (var db = new LinqDataBaseDataContext())
            {
                // Code 102 is gone, and 105 carries the new title.
                Assert.False(db.hesabs.Any(h => h.code == 102));
                Assert.Equal("بانکها", db.hesabs.Single(h => h.code == 105).title);
                // 10201 now names 105 as its parent, so the accounts under the old code follow it.
                Assert.Equal(105M, db.hesabs.Single(h => h.code == 10201).Code_Hesab_kol);
            }
        }

        [Fact]
        public void GeneralAccountIsEditedUnderItsCodeAndRemovedOnlyWithoutAccountsUnderIt()
        {
            GeneralAccounts();
            OnGeneralAccounts(screen =>
            {
                // Index 0 of the list is 101. The edit keeps its code and changes only the title
                // and merge field.
                Field<UserControls.UCObjectList>(screen, "lblHesabKol").SelectedIndex = 0;
                Field<Amin8TextBox>(screen, "atxtNameKol").Text = "صندوق مرکزی";
                Field<Amin8TextBox>(screen, "mtxtER_CodeKol").Text = "102,10";
                Field<Button>(screen, "btnEslah").PerformClick();
            });
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("صندوق مرکزی", db.hesabs.Single(h => h.code == 101).title);
            // RemoveHesabAccount returns 0 for 101, which has nothing under it, and the account is
            // removed.
            Assert.Equal(0, CloseStaticData.RemoveHesabAccount(clsDBHesab.objManager.get_objByCode("101")));
            // For 102 it returns 3, because 10201 sits under it, and 102 is kept.
            Assert.Equal(3, CloseStaticData.RemoveHesabAccount(clsDBHesab.objManager.get_objByCode("102")));
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.False(db.hesabs.Any(h => h.code == 101));
                // The hesabn row for "101" maps to 102, as the merge field typed in the edit said.
                Assert.Equal(102, db.GetTable<hesabn>().Single(n => n.Code == "101").MapId);
                Assert.True(db.hesabs.Any(h => h.code == 102));
            }
        }

        /// <summary>Opens the subsidiary-account screen from the menu and runs the action on it; message boxes are
        /// closed (their texts kept); gives whether the screen closed itself.</summary>
        static bool OnSubsidiaryAccount(System.Action<frmAddHesabMoin> action, System.Collections.Generic.List<string> messages)
        {
            // Closes any message box the action raises. It records the texts of the box's child
            // controls, then its caption.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                if (box != null)
                {
                    // Joining the child texts with the caption at the end lets callers check the
                    // caption with EndsWith.
                    messages.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + box.Text);
                    box.Close();
                }
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ایجاد حساب معین").PerformClick();
                // This screen is an MDI child, not a modal dialog, so the menu click returns and
                // the action runs directly on the screen.
                var screen = main.MdiChildren.OfType<frmAddHesabMoin>().Single();
                action(screen);
                // Pumps messages for up to one second, so a save that closes the screen can
                // finish. The loop ends early once the screen is disposed.
                var wait = System.Diagnostics.Stopwatch.StartNew();
                while (!screen.IsDisposed && wait.ElapsedMilliseconds < 1000)
                    Application.DoEvents();
                timer.Dispose();
                // False means the screen stayed open, as it does after a refusal.
                return screen.IsDisposed;
            }
        }

        [Fact]
        public void SubsidiaryAccountIsAddedUnderTheFirstGeneralAccountWithTheNextCode()
        {
            GeneralAccounts();
            string kol = null, code = null;
            var messages = new System.Collections.Generic.List<string>();
            bool closed = OnSubsidiaryAccount(screen =>
            {
                // The screen opens with a general account and the next subsidiary code already
                // filled in.
                kol = Field<Amin8TextBox>(screen, "mtxtCodeKol").Text;
                code = Field<Amin8TextBox>(screen, "mtxtCodeMoin").Text;
                Field<Amin8TextBox>(screen, "atxtNameMoin").Text = "صندوق شعبه";
                // Only the title is typed before saving.
                Field<Button>(screen, "btnEslah").PerformClick();
            }, messages);
            // A successful save closes the screen by itself.
            Assert.True(closed);
            // General account 101 is offered. Account 1 has no parent, and 101 is the first
            // account that stands under it.
            Assert.Equal("101", kol);
            // The next code under 101 is 101 followed by 01, giving 10101.
            Assert.Equal("10101", code);
            using (var db = new LinqDataBaseDataContext())
            {
                var added = db.hesabs.Single(h => h.code == 10101);
                Assert.Equal("صندوق شعبه", added.title);
                Assert.Equal(101, added.Code_Hesab_kol);
                // Saving also writes one shared credit-limit row for the new account.
                Assert.Equal(1, db.ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[hesabsaghfetebarmoshtarak] WHERE [Code_Hesab_Moshtarak] = 10101").Single());
            }
        }

        [Fact]
        public void SubsidiaryAccountWithoutTitleIsRefused()
        {
            GeneralAccounts();
            var messages = new System.Collections.Generic.List<string>();
            Assert.False(OnSubsidiaryAccount(screen =>
            {
                // First click with no title: refused.
                Field<Button>(screen, "btnEslah").PerformClick();
                // a code box left empty (as a duplicate code leaves it) is refused the same way
                Field<Amin8TextBox>(screen, "mtxtCodeMoin").Text = "";
                Field<Button>(screen, "btnEslah").PerformClick();
            }, messages));
            // Two refusals, each with the error caption at the end of the recorded text.
            Assert.Equal(2, messages.Count(m => m.EndsWith("خطا")));
            // Neither refused save added an account, so the chart still holds four accounts.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(4, db.hesabs.Count());
        }

        [Fact]
        public void AccountConversionOffersTheLevelsASubsidiaryAccountCanBecome()
        {
            using (var main = new frmMainDefualt())
            {
                // Opens the account conversion screen from the accounting menu.
                var screen = OpenFromMenu<Menu__Hesabdari.Hesab.frmConvertHesab>(main, main.mnuHesabdari, "تبدیل حساب");
                // a detail account opens first: it may become a subsidiary account only
                Assert.Equal("99/99/999", Field<Amin8TextBox>(screen, "txtCodeHesab").Mask);
                // A detail account cannot become a general account, so that choice is hidden.
                Assert.False(Field<RadioButton>(screen, "RBtnConvertToKol").Visible);
                Field<RadioButton>(screen, "RBtnHesabMoin").Checked = true;
                // The subsidiary level switches the box to the two-part mask.
                Assert.Equal("99/999", Field<Amin8TextBox>(screen, "txtCodeHesab").Mask);
                // a subsidiary code of five digits, as under a general code of three, is taken whole
                Field<Amin8TextBox>(screen, "txtCodeHesab").Text = "10101";
                // Shown as 10/101: the first two digits, then the three that follow.
                Assert.Equal("10/101", Field<Amin8TextBox>(screen, "txtCodeHesab").Text);
                // With a subsidiary code typed, converting it to a general account becomes
                // available.
                Assert.True(Field<RadioButton>(screen, "RBtnConvertToKol").Visible);
                Assert.True(Field<Control>(screen, "groupBox2").Visible);
            }
        }

        [Fact]
        public void ConvertAccountShowsTheTypedAccountAndTheAccountsItStandsUnder()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Three levels with codes starting 69, chosen to stand apart from other tests'
                // accounts.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (69, {0})", "دارایی آزمون");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (6966, {0}, 69)", "بانک ها");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (6966001, {0}, 6966)", "بانک ملت");
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Menu__Hesabdari.Hesab.frmConvertHesab>(main, main.mnuHesabdari, "تبدیل حساب");
                // The private Leave handler is fetched once and then invoked for each code typed.
                var leave = typeof(Menu__Hesabdari.Hesab.frmConvertHesab).GetMethod("txtCodeHesab_Leave", BindingFlags.Instance | BindingFlags.NonPublic);
                Field<Amin8TextBox>(screen, "txtCodeHesab").Text = "6966001";
                // The handler is called with a null sender.
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                // Leaving the box fills in the typed account's title.
                Assert.Equal("بانک ملت", screen.OnvanHesab);
                // It also fills in the titles of the subsidiary and general accounts the account
                // stands under.
                Assert.Equal(new[] { "بانک ها", "دارایی آزمون" }, new[] { screen.OnvanMoin, screen.OnvanKol });
                // CodeKol is 69, the top of the chain.
                Assert.Equal(69m, screen.CodeKol);
                // A code that is not in the chart clears the title.
                Field<Amin8TextBox>(screen, "txtCodeHesab").Text = "6966999";
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                Assert.Equal("", screen.OnvanHesab);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// A one-row voucher in period 1, dated in the second month. The cost centre is written
        /// afterwards, and only when one is given, so a null leaves the column as the insert left
        /// it.
        /// </summary>
        static void AddCentreVoucherRow(LinqDataBaseDataContext db, decimal number, decimal code, decimal bedeh, decimal bestan, long? markaz)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1, {0}, {1}, '', 1)", number, "1405/02/01");
            // Looked up by number alone, so each number used with this helper must be unique in
            // the table.
            long codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, 1, {1}, '', {2}, {3})", codeRooz, code, bedeh, bestan);
            if (markaz != null)
                db.ExecuteCommand("UPDATE [dbo].[rooz] SET [markaz] = {0} WHERE [CodeRooz] = {1}", markaz.Value, codeRooz);
        }

        [Fact]
        public void ConvertAccountGivesTheSubsidiaryAccountItsNewGeneralCodeUnderItsGroupWithItsVoucherRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Group 4, then 47, then 4701, then 4701001, all with the h4 titles.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (4, {0})", "گروه h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (47, {0}, 4)", "دارایی h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (4701, {0}, 47)", "انبار h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (4701001, {0}, 4701)", "مواد h4");
                // Account 4701 has a 650 debit row. The conversion is expected to carry it to the
                // new code.
                AddCentreVoucherRow(db, 74421, 4701, 650, 0, null);
                // Account 4701001 has a 150 credit row of its own.
                AddCentreVoucherRow(db, 74422, 4701001, 0, 150, null);
            }
            var main = new frmMainDefualt();
            try
            {
                // The main window is shown so the menu click can open the screen as an MDI child.
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تبدیل حساب").PerformClick();
                // DoEvents lets the screen finish opening before it is looked up.
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Hesabdari.Hesab.frmConvertHesab>().Single();
                // Converts from the subsidiary level, 4701.
                Field<RadioButton>(screen, "RBtnHesabMoin").Checked = true;
                Field<TextBox>(screen, "txtCodeHesab").Text = "4701";
                // choosing the target level keeps the code typed
                Field<RadioButton>(screen, "RBtnConvertToKol").Checked = true;
                // 4701 becomes general account 48.
                Field<TextBox>(screen, "txtCodeNewKol").Text = "48";
                Field<Button>(screen, "BtnOK").PerformClick();
                // OK closes the screen.
                Assert.True(screen.IsDisposed || !screen.Visible);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Read through the accounts view, limited to the four codes involved.
                    var accounts = db.viewhesabs.Where(h => h.code == 47 || h.code == 48 || h.code == 4701 || h.code == 4701001).ToList();
                    // 4701 is gone. 47 and 48 stand, and 4701001 is kept.
                    Assert.Equal(new[] { 47m, 48m, 4701001m }, accounts.Select(h => h.code).OrderBy(c => c));
                    // The new general account keeps the old account's title.
                    Assert.Equal("انبار h4", accounts.Single(h => h.code == 48).onvan);
                    // It stands under group 4.
                    Assert.Equal(4m, accounts.Single(h => h.code == 48).Code_Hesab_kol);
                    // The account that stood under 4701 now stands under 48.
                    Assert.Equal(48m, accounts.Single(h => h.code == 4701001).Code_Hesab_kol);
                    // The 650 row is rewritten to code 48, and no row is left on 4701.
                    Assert.Equal(new[] { 650m }, db.ExecuteQuery<decimal>("SELECT [bedeh] FROM [dbo].[rooz] WHERE [code] = 48"));
                    Assert.Empty(db.ExecuteQuery<decimal>("SELECT [bedeh] FROM [dbo].[rooz] WHERE [code] = 4701"));
                }
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ConvertingAnAccountOntoATakenCodeOrFromAMissingOneChangesNothing()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Account 4601 under 46, with one 120 credit row.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (46, {0})", "بدهی h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (4601, {0}, 46)", "وام h4");
                AddCentreVoucherRow(db, 74431, 4601, 0, 120, null);
            }
            // The target 46 is already taken, so the conversion returns false.
            Assert.False(new clsHesab().ConvertHesab(4601, 46, "وام h4"));
            // 4699 does not exist, so there is nothing to convert and the call returns false.
            Assert.False(new clsHesab().ConvertHesab(4699, 45, "نیست"));
            using (var db = new LinqDataBaseDataContext())
            {
                // No account 45 was made, and 46 and 4601 still stand.
                Assert.Equal(new[] { 46m, 4601m }, db.viewhesabs.Where(h => h.code == 45 || h.code == 46 || h.code / 100 == 46).Select(h => h.code).OrderBy(c => c).ToList());
                // The voucher row keeps its code and its 120 credit.
                Assert.Equal(new[] { 120m }, db.ExecuteQuery<decimal>("SELECT [bestan] FROM [dbo].[rooz] WHERE [code] = 4601"));
            }
        }

        [Fact]
        public void AccountNoteIsShownForTheChosenAccountAndSavedAsWritten()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The chart and the notes are emptied, so account 101 has only the old note seeded
                // below.
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("DELETE FROM [dbo].[CodingSharh]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (101, {0})", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[CodingSharh] ([CodeHesab], [Sharh]) VALUES (101, {0})", "یادداشت قدیم");
            }
            // The note window's caption and the text it opened with.
            string title = null, shown = null;
            // Answers the account dialog first, then handles the note window that opens after it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var note = Application.OpenForms.OfType<frmSharhHesab>().FirstOrDefault(f => f.Visible);
                if (note != null)
                {
                    // The note is handled on the first tick that finds it. Later ticks, while it
                    // is still visible, do nothing, so the save is clicked only once.
                    if (title != null)
                        return;
                    title = note.Text;
                    var box = Field<TextBox>(note, "txtSharh");
                    shown = box.Text;
                    box.Text = "یادداشت تازه";
                    // The save click is posted, so this tick ends first.
                    note.BeginInvoke(Field<Button>(note, "btnSabt").PerformClick);
                    return;
                }
                // Before the note shows, a dialog asks for the account. It is answered with 101
                // unless 101 is already typed.
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog != null && Field<TextBox>(dialog, "txtCodeHesab").Text != "101")
                {
                    Field<TextBox>(dialog, "txtCodeHesab").Text = "101";
                    dialog.BeginInvoke(Field<Button>(dialog, "btnSabt").PerformClick);
                }
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // Does not return until the account dialog and the note window have both closed.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "شرح حساب").PerformClick();
                timer.Dispose();
            }
            // The note window's caption ends with "/" and the account's title.
            Assert.EndsWith("/صندوق", title);
            Assert.Equal("یادداشت قدیم", shown);
            // The saved note replaced the old one for account 101.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("یادداشت تازه", db.GetTable<CodingSharh>().Single(n => n.CodeHesab == 101).Sharh);
        }

        [Fact]
        public void CreditStandingShowsTheChosenAccountsWithTheirCreditKind()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // 8801 has a credit limit, 8802 a balance limit, and 8803 neither.
                db.hesabs.InsertOnSubmit(new hesab { code = 8801, title = "مشتری اعتباری", Saghf_Etbar = 5000000 });
                db.hesabs.InsertOnSubmit(new hesab { code = 8802, title = "مشتری موجودی", Saghf_EtbarMojoodi = 700 });
                db.hesabs.InsertOnSubmit(new hesab { code = 8803, title = "مشتری دیگر" });
                db.SubmitChanges();
            }
            // Built directly with codes 8801 and 8802, so 8803 must not be listed.
            using (var screen = new BrowseShowEtebarHesab(EnSetrr.Browse, Program.User, new List<decimal> { 8801, 8802 }))
            {
                screen.Show();
                var rows = Field<Amin8BindingList<clsViewShowEtebarHesab>>(screen, "AListVShowEtebarHesab");
                // Ordered by code, so the checks do not depend on list order. 8801 shows the
                // credit kind and 8802 the balance kind.
                Assert.Equal(new[] { "اعتبار", "موجودی" }, rows.OrderBy(r => r.Code).Select(r => r.StrTypeEtebar));
                // The amount is the credit limit for 8801 and the balance limit for 8802.
                Assert.Equal(new long[] { 5000000, 700 }, rows.OrderBy(r => r.Code).Select(r => r.Etebar));
                Assert.Equal(2, Field<NewAmin8DataGridView>(screen, "dataGridView1").RowCount);
                // The amount column's header reads as a credit limit, whichever kind the row
                // holds.
                Assert.Equal("سقف اعتبار", Field<NewAmin8DataGridView>(screen, "dataGridView1").Columns["Etebar"].HeaderText);
                Assert.Equal("عنوان حساب", Field<NewAmin8DataGridView>(screen, "dataGridView1").Columns["onvan"].HeaderText);
            }
        }

        // Turnovers, ledger cards, ledgers and journals

        [Fact]
        public void AccountTurnoverListsTheAccountsRowsInDateOrderWithTheRunningBalance()
        {
            // The current year written with four digits, so the dates built from it sort as text.
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                // Voucher tables emptied, and only account 101 replaced, so just this test's
                // vouchers count.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] = 101");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (101, {0})", "صندوق");
                // Number 2 is inserted first but dated later in the year, so the screen has to
                // sort by date, not by insertion.
                long later = AddVoucher(db, 1405, 2, 3, "فروش");
                db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", year + "/01/20", later);
                AddVoucherRow(db, later, 1, 101, "صندوق", 0, 300, 1);
                long first = AddVoucher(db, 1405, 1, 3, "افتتاحیه");
                // Number 1 is inserted second but dated earlier.
                db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", year + "/01/02", first);
                AddVoucherRow(db, first, 1, 101, "صندوق", 1000, 0, 1);
                AddVoucherRow(db, first, 2, 301, "سرمایه", 0, 1000, 3);
                long lastYear = AddVoucher(db, 1404, 9, 3, "سال پیش");
                // The previous year's voucher falls outside the range the dialog is given below,
                // so its 50 debit stays out.
                db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", (int.Parse(year) - 1) + "/12/01", lastYear);
                AddVoucherRow(db, lastYear, 1, 101, "صندوق", 50, 0, 1);
            }
            // the account and the dates are asked first
            var timer = new Timer { Interval = 50 };
            // Answers the account and date dialog once, then stops.
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "101";
                Field<TextBox>(dialog, "TxtDateModate").Text = year + "/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = year + "/12/29";
                // The click is posted, so the tick returns before the dialog closes.
                dialog.BeginInvoke(() => Field<Button>(dialog, "btnSabt").PerformClick());
            };
            using (var main = new frmMainDefualt())
            {
                // Started before the menu click, because the dialog appears while the screen is
                // being opened.
                timer.Start();
                var screen = OpenFromMenu<BrowseRezzGardeshHesab2>(main, main.mnuHesabdari, "ریز گردش حساب");
                timer.Dispose();
                // The screen's caption ends with the account's code and title.
                Assert.EndsWith("101 - صندوق", screen.Text);
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().ToList();
                // Date order puts voucher 1 before voucher 2, even though they were inserted the
                // other way round.
                Assert.Equal(new[] { 1M, 2M }, rows.Select(r => (decimal)r.Cells["San_no"].Value));
                // Running balance: 1000 after the debit, then 1000 − 300 = 700.
                Assert.Equal(new[] { 1000M, 700M }, rows.Select(r => (decimal)r.Cells["mandeh"].Value));
                Assert.Equal("1,000", Field<Control>(screen, "LabBedeh").Text);
                Assert.Equal("300", Field<Control>(screen, "LabBestan").Text);
                // The footer's debit, credit and balance match the two rows: 1000, 300 and 700.
                Assert.Equal("700", Field<Control>(screen, "LabMandeh").Text);
            }
        }

        [Fact]
        public void TurnoverOpensTheCurrentRowsVoucherAtItsRow()
        {
            string date = Utilities.PersianDate.Today.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                // Voucher 71731 of today: row 1 debits 717311 400, and row 2 credits 717312 400.
                AddVoucherOfRows(db, 71731, date, 717311, 400, 0, 717312, 0, 400);
                // Only 717312 gets a title. It is the account the dialog asks about.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (717312, {0})", "فروش");
            }
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "717312";
                Field<TextBox>(dialog, "TxtDateModate").Text = date;
                Field<TextBox>(dialog, "txtTaTarikh").Text = date;
                dialog.BeginInvoke(() => Field<Button>(dialog, "btnSabt").PerformClick());
            };
            var main = new frmMainDefualt();
            BrowseRezzGardeshHesab2 screen = null;
            try
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ریز گردش حساب").PerformClick();
                Application.DoEvents();
                // Last picks the newest turnover window, since earlier ones may still be open.
                screen = main.MdiChildren.OfType<BrowseRezzGardeshHesab2>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // the account's row only: the voucher's second row
                var mine = grid.Rows.Cast<DataGridViewRow>().ToList();
                // Only the account's own row shows: the 400 credit in row 2 of the voucher.
                Assert.Equal(new[] { 400M }, mine.Select(r => (decimal)r.Cells["bestan"].Value));
                grid.CurrentCell = mine[0].Cells["sharh"];
                // Opening the voucher from the current row shows number 71731 and makes row 2
                // current.
                Assert.Equal(new[] { "71731", "2" }, ShowSanad(Field<DevComponents.DotNetBar.BubbleButton>(screen, "mbtnShowSanad")));
            }
            finally
            {
                // Disposed in finally, so the timer cannot fire after the test.
                timer.Dispose();
                if (screen != null) { screen.Close(); screen.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void LedgerCardListsTheAccountsVoucherRowsWithTheirTotalsAndBalance()
        {
            string year = Utilities.PersianDate.Today.Year.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                // All voucher tables and the chart are emptied, so just these four vouchers and
                // two accounts count.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1101, {0})", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (6101, {0})", "فروش");
                int number = 0;
                // Each string is "date suffix:account:debit:credit" for a one-row voucher. The
                // vouchers are numbered 1 to 4 in array order.
                foreach (var v in new[] { "/02/01:1101:1000:0", "/02/05:1101:0:600", "/03/01:6101:0:70", "/03/01:1101:0:150" })
                {
                    var f = v.Split(':');
                    // The prefix ++ makes the numbers start at 1. The same number is then used for
                    // the lookup just below.
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1, {0}, {1}, '', 1)", ++number, year + f[0]);
                    long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan], [sharh]) VALUES ({0}, 1, {1}, {2}, {3}, 'row')",
                        code, decimal.Parse(f[1]), decimal.Parse(f[2]), decimal.Parse(f[3]));
                }
            }
            // The tick reads end each time it runs, so changing end later changes what the next
            // dialog is given.
            string end = "/12/29";
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "1101";
                Field<TextBox>(dialog, "TxtDateModate").Text = year + "/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = year + end;
                dialog.BeginInvoke(() => Field<Button>(dialog, "btnSabt").PerformClick());
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارت حساب").PerformClick();
                Application.DoEvents();
                // Last picks the card just opened.
                var card = main.MdiChildren.OfType<Browse_KartHesab>().Last();
                var rows = Field<BindingSource>(card, "ds").List.Cast<clsViewKartHesab>().ToList();
                // Three rows on 1101. The 70 credit on 6101 belongs to another account and stays
                // out.
                Assert.Equal(new[] { 1000M, 0M, 0M }, rows.Select(r => r.bed));
                Assert.Equal(new[] { 0M, 600M, 150M }, rows.Select(r => r.bes));
                Assert.Equal("1,000", Field<UserControls.UCLabel>(card, "labSumBed").Text);
                // Credits 600 + 150 = 750.
                Assert.Equal("750", Field<UserControls.UCLabel>(card, "labSumBes").Text);
                // Balance 1000 − 750 = 250.
                Assert.Equal("250", Field<UserControls.UCLabel>(card, "LabMandeh").Text);

                // a range without rows (the first month) shows the empty card with balance 0, and no error
                end = "/01/31";
                // AnswerMessages is expected to close any message box and keep its text here. The
                // test expects none.
                var messages = new List<string>();
                using (AnswerMessages(messages))
                {
                    // Restarted, because the timer stopped itself after the first answer.
                    timer.Start();
                    main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارت حساب").PerformClick();
                    Application.DoEvents();
                }
                // Disposed before the checks, so the timer cannot answer anything after this
                // point.
                timer.Dispose();
                card = main.MdiChildren.OfType<Browse_KartHesab>().Last();
                Assert.Empty(messages);
                Assert.Empty(Field<BindingSource>(card, "ds").List);
                // An empty card still shows a balance label, reading 0.
                Assert.Equal("0", Field<UserControls.UCLabel>(card, "LabMandeh").Text);
            }
        }

        [Fact]
        public void LedgerCardShowsTheAccountsRowsUnderTheirCaptions()
        {
            string year = Utilities.PersianDate.Today.Year.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (717341, {0})", "صندوق");
                // Voucher 71734 debits 900, and voucher 71735 two days later credits 350.
                AddVoucherOfRows(db, 71734, year + "/02/01", 717341, 900, 0);
                AddVoucherOfRows(db, 71735, year + "/02/03", 717341, 0, 350);
            }
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "717341";
                Field<TextBox>(dialog, "TxtDateModate").Text = year + "/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = year + "/12/29";
                dialog.BeginInvoke(() => Field<Button>(dialog, "btnSabt").PerformClick());
            };
            var main = new frmMainDefualt();
            Browse_KartHesab card = null;
            try
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارت حساب").PerformClick();
                Application.DoEvents();
                card = main.MdiChildren.OfType<Browse_KartHesab>().Last();
                var grid = Field<DataGridView>(card, "dataGridView1");
                // Voucher numbers are held as strings in this grid.
                Assert.Equal(new[] { "71734", "71735" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["san_no"].Value));
                // Running balance: 900, then 900 − 350 = 550.
                Assert.Equal(new[] { 900M, 550M }, grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells["mandeh"].Value));
                Assert.Equal("بدهکار", grid.Columns["bedeh"].HeaderText);
                // No viewLock column is built at all. recindex exists but is hidden.
                Assert.Null(grid.Columns["viewLock"]);
                Assert.False(grid.Columns["recindex"].Visible);
                Assert.Equal("550", Field<Control>(card, "LabMandeh").Text);
            }
            finally
            {
                timer.Dispose();
                if (card != null) { card.Close(); card.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void MonthlyGeneralLedgerSumsTheGeneralAccountsRowsByMonthAndFiltersThem()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                // All voucher tables and the chart are emptied, so the months sum only the four
                // vouchers seeded below.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                // 11 stands under 1, and 1101 and 1102 stand under 11.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (11, {0}, 1)", "دارایی جاری");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1101, {0}, 11)", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1102, {0}, 11)", "بانک");
                // Four one-row vouchers: two debits in month 1, a credit on 1101 in month 2, and a
                // credit on 2101, an account not in the chart.
                foreach (var v in new[] { new { No = 1, Date = "/01/05", Code = 1101M, Bed = 1000M, Bes = 0M }, new { No = 2, Date = "/01/25", Code = 1102M, Bed = 500M, Bes = 0M },
                    new { No = 3, Date = "/02/10", Code = 1101M, Bed = 0M, Bes = 300M }, new { No = 4, Date = "/02/11", Code = 2101M, Bed = 0M, Bes = 900M } })
                {
                    long head = AddVoucher(db, 1405, v.No, 3, "سند");
                    db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", year + v.Date, head);
                    AddVoucherRow(db, head, 1, v.Code, "", v.Bed, v.Bes, 1);
                }
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseDaftarhKolMonth>(main, main.mnuHesabdari, "دفتر کل ماهانه");
                // The screen opens on general account 11, whose title the caption names.
                Assert.Equal("گردش حساب دارایی جاری در این دوره", screen.Text);
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                // Two month rows, one for each month that has vouchers under 11.
                Assert.Equal(new[] { "فروردین", "اردیبهشت" }, rows.Select(r => (string)r.Cells["NameMah"].Value));
                // Month 1 debits 1000 + 500 = 1500. Month 2 has no debit.
                Assert.Equal(new[] { 1500M, 0M }, rows.Select(r => (decimal)r.Cells["Bedeh"].Value));
                // Running balance: 1500, then 1500 − 300 = 1200. The 900 on 2101 stays out.
                Assert.Equal(new[] { 1500M, 1200M }, rows.Select(r => (decimal)r.Cells["Mandeh"].Value));

                // the filter bar: the total credit column, "less than or equal" 100 keeps the first month only
                var filter = screen.FilterComboChange1;
                // The filter bar starts on the total-credit column.
                Assert.Equal("JamBestan", ((DataGridViewColumn)filter.FilCtrlName_FilterComboBox.SelectedItem).Name);
                // Index 5 is the comparison the existing comment reads as less than or equal.
                filter.FilCtrlName_Operand.SelectedIndex = 5;
                filter.FilCtrlName_Search1.Text = "100";
                // Month 1's credit of 0 passes and month 2's 300 does not. The rows list taken
                // earlier shows the visibility the filter set.
                Assert.Equal(new[] { true, false }, rows.Select(r => r.Visible));
            }
        }

        static DataGridViewRow[] Rows(Form screen, string grid)
        {
            // Finds the grid by name anywhere among the screen's controls, nested ones included.
            // Single throws if the name is missing or appears twice. The new-row placeholder is
            // left out.
            return ((DataGridView)screen.Controls.Find(grid, true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
        }

        [Fact]
        public void AccountGroupTurnoverSumsEachGeneralAccountsDebitAndCreditInThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // General account 97 and 9701 under it. The period sum is taken over both rows of
                // one voucher.
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES (97, N'دارایی آزمون')");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title, Code_Hesab_kol) VALUES (9701, N'صندوق آزمون', 97)");
                db.ExecuteCommand("INSERT INTO dbo.roozheader (DorehId, san_no, Date) VALUES (1, 9901, '1405/02/01')");
                long header = db.ExecuteQuery<long>("SELECT MAX(CodeRooz) FROM dbo.roozheader").Single();
                db.ExecuteCommand("INSERT INTO dbo.rooz (CodeRooz, radif, code, bedeh, bestan) VALUES ({0}, 1, 9701, 500, 0)", header);
                db.ExecuteCommand("INSERT INTO dbo.rooz (CodeRooz, radif, code, bedeh, bestan) VALUES ({0}, 2, 9701, 0, 200)", header);
            }
            // Program.Start with the admin credentials gives the main window the screen opens
            // from.
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_GardeshKol>(main, main.mnuHesabdari, "گردش حساب های کل");
                // Picked by title, since other tests' accounts are listed too.
                var row = Rows(screen, "dataGridView1").Single(r => Convert.ToString(r.Cells["Name_K"].Value) == "دارایی آزمون");
                // The period's debit is 500.
                Assert.Equal(500m, Convert.ToDecimal(row.Cells["Bedhkr"].Value));
                // The debit balance is 500 − 200 = 300, and the credit balance stays 0.
                Assert.Equal(300m, Convert.ToDecimal(row.Cells["MantghiBedhkr"].Value));
                Assert.Equal(0m, Convert.ToDecimal(row.Cells["MantghiBestankar"].Value));
                Assert.Equal("مانده بدهکار", row.Cells["MantghiBedhkr"].OwningColumn.HeaderText);
                // the strip at the foot sums the debit column of every account shown
                Assert.Equal(Rows(screen, "dataGridView1").Sum(r => Convert.ToDecimal(r.Cells["Bedhkr"].Value)).ToString("#,0"), Field<Control>(screen, "labJamBed").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Starts the program, clicks the menu item and checks the screen it opens.</summary>
        static void Opens<T>(System.Func<frmMainDefualt, ToolStripMenuItem> area, string caption, System.Action<T> check = null) where T : Form
        {
            // Each call starts the program afresh and disposes the main window at the end, even
            // when a check fails.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                area(main).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
                Application.DoEvents();
                // Single expects exactly one child window of type T.
                var screen = main.MdiChildren.OfType<T>().Single();
                Assert.True(screen.Visible);
                if (check != null)
                    check(screen);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void MonthlyJournalOpensFromTheAccountingMenu()
        {
            // Only checks that the monthly journal opens and is visible.
            Opens<Browse_DaftarhRooznamehMonth>(m => m.mnuHesabdari, "دفتر روزنامه ماهانه");
        }

        /// <summary>
        /// The current Persian year written with four digits. The journal vouchers and the date
        /// range of the direct constructor calls below use it.
        /// </summary>
        static readonly string Year = Utilities.PersianDate.Today.Year.ToString("0000");

        /// <summary>The monthly journal's accounts and vouchers, two ordinary ones and an opening one.</summary>
        static void JournalBooks()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // general account 8731 with two accounts under it, general account 8732 with none
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [code] IN (873101, 873102, 8732)");
                // Rows, headers and accounts are deleted by this test's own numbers, so seeding
                // twice in the shared database does not duplicate them.
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [san_no] IN (87301, 87302, 87303)");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (8731, 873101, 873102, 8732)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (8731, {0})", "حساب روزنامه");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (873101, {0}, 8731)", "صندوق روزنامه");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (873102, {0}, 8731)", "بانک روزنامه");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (8732, {0})", "فروش روزنامه");
                // Voucher 87301 in month 3: debits of 700 and 300 under 8731, balanced by a 1000
                // credit on 8732.
                long first = AddJournalVoucher(db, 87301, "/03/10", 0);
                AddRow(db, first, 873101, 700, 0);
                AddRow(db, first, 873102, 300, 0);
                AddRow(db, first, 8732, 0, 1000);
                // Voucher 87302 in month 4: 200 moves from 873101 back to 8732.
                long second = AddJournalVoucher(db, 87302, "/04/05", 0);
                AddRow(db, second, 873101, 0, 200);
                AddRow(db, second, 8732, 200, 0);
                // an opening voucher (Vazz 1)
                long opening = AddJournalVoucher(db, 87303, "/03/01", 1);
                AddRow(db, opening, 873101, 5000, 0);
                AddRow(db, opening, 8732, 0, 5000);
            }
        }

        /// <summary>
        /// Writes a header in period 1405, dated in the current year with the given month and day,
        /// with its Vazz value, and returns its key. The number must be unique, because the lookup
        /// uses the number alone.
        /// </summary>
        static long AddJournalVoucher(LinqDataBaseDataContext db, decimal number, string date, int vazz)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [Vazz], [UserId]) VALUES (1405, {0}, {1}, {2}, {3}, {4})",
                number, Year + date, "سند روزنامه", vazz, Program.User.ID);
            return db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
        }

        static void AddRow(LinqDataBaseDataContext db, long codeRooz, decimal code, decimal bedeh, decimal bestan)
        {
            // Rows are written without a radif.
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh], [bestan]) VALUES ({0}, {1}, {2}, {3})", codeRooz, code, bedeh, bestan);
        }

        /// <summary>The grid's rows of this test's general accounts: month, account, debit, credit.</summary>
        static string[] OwnRows(Form screen)
        {
            // The grid is read from the private field by reflection.
            var grid = (DataGridView)screen.GetType().GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
            // Keeps only the rows of general accounts 8731 and 8732. Each becomes "month code
            // title debit credit".
            return grid.Rows.Cast<DataGridViewRow>().Where(r => (decimal)r.Cells["CodeHesab"].Value == 8731 || (decimal)r.Cells["CodeHesab"].Value == 8732)
                .Select(r => r.Cells["NameMah"].Value + " " + r.Cells["CodeHesab"].Value + " " + r.Cells["NameHesab"].Value + " " + r.Cells["Bedeh"].Value + " " + r.Cells["Bestan"].Value).ToArray();
        }

        [Fact]
        public void MonthlyJournalSumsEachMonthsOrdinaryVouchersByGeneralAccountWithTheirTotals()
        {
            JournalBooks();
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "دفتر روزنامه ماهانه").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_DaftarhRooznamehMonth>().Single();
                // the opening voucher is left out; rows of the accounts under 8731 stand under it
                Assert.Equal(new[] { "خرداد 8731 حساب روزنامه 1000 0", "خرداد 8732 فروش روزنامه 0 1000", "تیر 8731 حساب روزنامه 0 200", "تیر 8732 فروش روزنامه 200 0" }, OwnRows(screen));
                // The same grid again, for the footer check over every row.
                var grid = (DataGridView)screen.GetType().GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                var all = grid.Rows.Cast<DataGridViewRow>().ToList();
                // The search label reads the row count, the debit total and the credit total of
                // every row shown, in the #,0 format.
                Assert.Equal("تعداد ردیف ها: " + all.Count + "   جمع بدهکار: " + all.Sum(r => (decimal)r.Cells["Bedeh"].Value).ToString("#,0")
                    + "   جمع بستانکار: " + all.Sum(r => (decimal)r.Cells["Bestan"].Value).ToString("#,0"), screen.lab_Search.Text);
                // The 8731 row's debit is shown formatted with a separator.
                Assert.Equal("1,000", grid.Rows[all.FindIndex(r => (decimal)r.Cells["CodeHesab"].Value == 8731)].Cells["Bedeh"].FormattedValue);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void MonthlyJournalTakesTheOpeningVouchersOnlyWhenAskedAndKeepsToTheVoucherRange()
        {
            JournalBooks();
            // Built directly, for the year, the voucher range 87301 to 87303, 20, and a last
            // argument of true. With true, month 3 adds the opening voucher's 5000 to the 1000,
            // giving 6000.
            using (var screen = new Browse_DaftarhRooznamehMonth(Utilities.EnSetrr.Browse, Program.User, Year + "/1/1", Year + "/12/29", 87301, 87303, 20, true))
                Assert.Equal(new[] { "خرداد 8731 حساب روزنامه 6000 0", "خرداد 8732 فروش روزنامه 0 6000", "تیر 8731 حساب روزنامه 0 200", "تیر 8732 فروش روزنامه 200 0" }, OwnRows(screen));
            // With the range starting at 87302 and a last argument of false, voucher 87301 is out
            // of range and the opening voucher is left out, so only month 4 remains.
            using (var screen = new Browse_DaftarhRooznamehMonth(Utilities.EnSetrr.Browse, Program.User, Year + "/1/1", Year + "/12/29", 87302, 87303, 20, false))
                Assert.Equal(new[] { "تیر 8731 حساب روزنامه 0 200", "تیر 8732 فروش روزنامه 200 0" }, OwnRows(screen));
        }

        static void AddOneRowVoucherOfType(LinqDataBaseDataContext db, decimal number, string date, int sanadType, decimal code, decimal bedeh, decimal bestan)
        {
            // The header goes into the user's year_id period.
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [UserId], [SanadType]) VALUES ({0}, {1}, {2}, {3}, {4})",
                Program.User.year_id, number, date, Program.User.ID, sanadType);
            // The newest header's key is taken with MAX, so the voucher numbers need not be unique
            // in the table.
            long codeRooz = db.ExecuteQuery<long>("SELECT MAX([CodeRooz]) FROM [dbo].[roozheader]").First();
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 1, {1}, {2}, {3})", codeRooz, code, bedeh, bestan);
        }

        [Fact]
        public void AccountActivityShowsTheBalanceOfTheAccountUpToTheDate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Voucher tables and the chart are emptied, so the offered account and the
                // balances come from these rows alone.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (101, {0})", "صندوق ها");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (10101, {0}, 101)", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (10102, {0}, 101)", "بانک");
                // 10101 gets a final 1000 debit, a temporary 300 credit, and a later final 50
                // debit. 10102 gets a final 70.
                AddOneRowVoucherOfType(db, 1, "1405/01/10", (int)Utilities.EnSanadISGhanone.Ghatie, 10101, 1000, 0);
                AddOneRowVoucherOfType(db, 2, "1405/02/10", (int)Utilities.EnSanadISGhanone.Movaghat, 10101, 0, 300);
                AddOneRowVoucherOfType(db, 3, "1405/03/10", (int)Utilities.EnSanadISGhanone.Ghatie, 10101, 50, 0);
                AddOneRowVoucherOfType(db, 4, "1405/02/11", (int)Utilities.EnSanadISGhanone.Ghatie, 10102, 70, 0);
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<frmBaresiyeKarKardOnHesab>(main, main.mnuHesabdari, "بررسی کارکرد حساب");
                // the first final account is offered
                var code = Field<TextBox>(screen, "txtCodeHesab");
                // The screen opens with 10101 filled in.
                Assert.Equal("10101", code.Text);
                // The end date falls after vouchers 1 and 2 and before voucher 3.
                Field<TextBox>(screen, "txtTaTarikh").Text = "1405/02/30";
                Field<Button>(screen, "btnShow").PerformClick();
                // With every kind counted: 1000 − 300 = 700.
                Assert.Equal("700", Field<Control>(screen, "labMandeh").Text);
                // The table behind the grid holds one running balance per row: 1000, then 700.
                Assert.Equal(new[] { 1000m, 700m }, Field<System.Data.DataTable>(screen, "dtBaresiyeKarKard").Rows.Cast<System.Data.DataRow>().Select(r => (decimal)r["mandeh"]));
                // final vouchers only
                Field<ComboBox>(screen, "myComboBox1").SelectedIndex = 1;
                Field<TextBox>(screen, "txtTaTarikh").Text = "1405/12/29";
                Field<Button>(screen, "btnShow").PerformClick();
                // Final vouchers over the whole year: 1000 + 50 = 1050. The temporary 300 credit
                // is not counted.
                Assert.Equal("1,050", Field<Control>(screen, "labMandeh").Text);

                // the balance and credit screen shows the balance of all the account's rows, as the activity of every voucher does
                ClickAnswering<frmListBedBes>(main.mnuHesabdari, "مانده و اعتبار حساب", d =>
                {
                    // The balance screen's dialog asks only for the account.
                    Field<TextBox>(d, "txtCodeHesab").Text = "10101";
                    // Posted, so the answering delegate returns before the dialog closes.
                    d.BeginInvoke(() => Field<Button>(d, "btnSabt").PerformClick());
                });
                // DoEvents lets the balance screen finish opening before it is looked up.
                Application.DoEvents();
                var balance = main.MdiChildren.OfType<BrowseShowEtebarHesab>().Last();
                // Every row of 10101, whatever its kind or date: 1000 − 300 + 50 = 750.
                Assert.Equal(new[] { 750m }, Field<Amin8BindingList<clsViewShowEtebarHesab>>(balance, "AListVShowEtebarHesab").Select(r => r.Mandeh));
                var balanceGrid = Field<NewAmin8DataGridView>(balance, "dataGridView1");
                Assert.Equal("مانده", balanceGrid.Columns["Mandeh"].HeaderText);
                // in the amount format, in a panel and grid that fill the window under the bar
                Assert.Equal(new[] { "#,0", "#,0" }, new[] { "Mandeh", "Etebar" }.Select(c => balanceGrid.Columns[c].DefaultCellStyle.Format));
                var bar = Field<Control>(balance, "amin8BubbleBar1");
                // The panel fills the client area from the bar's bottom edge down to the window's
                // bottom.
                Assert.Equal(new System.Drawing.Rectangle(0, bar.Bottom, balance.ClientSize.Width, balance.ClientSize.Height - bar.Bottom), Field<Control>(balance, "newAmin8GroupPanel1").Bounds);
                Assert.Equal(balance.ClientSize.Width, balanceGrid.Width);
            }
        }

        // Debtors and creditors, debit balance sheets, settlement of invoices

        [Fact]
        public void DebtorsDialogTakesAnExistingAccountAndRefusesAnUnknownOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The chart holds only 1 and 101 under it. Account 999 does not exist, so it is
                // refused.
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (101, {0}, 1)", "بدهکاران");
            }
            // The dialog the timer last found. The test reads its answers after the menu click
            // returns.
            frmListBedBes dialog = null;
            // The caption of the refusal box. It also tells the timer which answer to give next.
            string refused = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A visible message box is handled before the dialog, and the tick returns once
                // the box is closed.
                var message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                if (message != null)
                {
                    refused = message.Text;
                    message.Close();
                    return;
                }
                dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                var code = Field<TextBox>(dialog, "txtCodeHesab");
                var sabt = Field<Button>(dialog, "btnSabt");
                // the click is posted, so that this tick ends before the click's message box opens
                code.Text = refused == null ? "999" : "101";
                // Once the refusal has been seen, this is the last answer, so the timer stops.
                if (refused != null)
                    timer.Stop();
                dialog.BeginInvoke(() => sabt.PerformClick());
                // After the first posted click, ticks are spaced 300 ms apart.
                if (refused == null)
                    timer.Interval = 300;
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // Does not return until the dialog closes after accepting 101.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "برگه بدهکاران").PerformClick();
                timer.Dispose();
            }
            Assert.NotNull(refused);
            // The dialog closed with OK after the valid code.
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // It hands back the account's title and the code as typed.
            Assert.Equal("بدهکاران", dialog.NameHesab);
            Assert.Equal("101", dialog.txtCodeHesabText);
            // the account and the period boxes stand on the dialog, where the user sees them
            Assert.All(new[] { "txtCodeHesab", "TxtDateModate", "txtTaTarikh" }, name => Assert.Same(dialog, Field<TextBox>(dialog, name).FindForm()));
            // "without closing vouchers" starts checked: the period moves back 36500 days
            Assert.True(dialog.ShowWithoutEndDoc);
            // The start date moves back 36500 days from the user's start date. The result is
            // converted back to a Persian date string.
            Assert.Equal(Utilities.PersianDate.ToShamsi(clsControler.MyFunctions.GetAzTarikh(Program.User).AddDays(-36500)), dialog.DateModat);
        }

        /// <summary>
        /// A one-row voucher in period 1405. Its key is looked up by number alone.
        /// </summary>
        static void AddOneRowVoucher(LinqDataBaseDataContext db, decimal number, string date, decimal code, decimal bedeh, decimal bestan)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, {0}, {1}, {2}, {3})", number, date, "سند", Program.User.ID);
            long codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, 1, {1}, {2}, {3}, {4})", codeRooz, code, "ردیف", bedeh, bestan);
        }

        [Fact]
        public void DebtorListShowsEachAccountUnderTheChosenOneWithItsPeriodFiguresAndBalance()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // All voucher tables and the chart are emptied, so the debtor list sums just these
                // six vouchers.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10, {0})", "بدهکاران");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1001, {0}, 10)", "علی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1002, {0}, 10)", "رضا");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (2001, {0})", "صندوق");
                // Voucher 1 falls before the period asked for. Voucher 6 falls after it.
                AddOneRowVoucher(db, 1, "1404/12/01", 1001, 100, 0);
                AddOneRowVoucher(db, 2, "1405/02/10", 1001, 500, 0);
                AddOneRowVoucher(db, 3, "1405/03/01", 1001, 0, 200);
                AddOneRowVoucher(db, 4, "1405/04/01", 1002, 0, 300);
                // 2001 is not under 10, so its 900 debit is never listed.
                AddOneRowVoucher(db, 5, "1405/05/01", 2001, 900, 0);
                AddOneRowVoucher(db, 6, "1406/01/05", 1001, 50, 0);
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                // Ticks after the code has been typed do nothing, so the dialog is answered once.
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == "10")
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = "10";
                Field<TextBox>(dialog, "TxtDateModate").Text = "1405/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1405/12/29";
                // The click is posted, so the tick returns before the dialog closes.
                dialog.BeginInvoke(Field<Button>(dialog, "btnSabt").PerformClick);
            };
            using (var main = new frmMainDefualt())
            {
                timer.Start();
                var screen = OpenFromMenu<BrowseListBedBes>(main, main.mnuHesabdari, "برگه بدهکاران");
                timer.Dispose();
                var rows = Field<DataGridView>(screen, "amin8DataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Account codes come back as long values.
                Assert.Equal(new object[] { 1001L, 1002L }, rows.Select(r => r.Cells["ColumnCode"].Value));
                Assert.Equal(new object[] { "علی", "رضا" }, rows.Select(r => r.Cells["ColumnOnvan"].Value));
                // the period's figures leave out the voucher before it; the balance counts it, and nothing after the period
                Assert.Equal(new object[] { 500M, 0M }, rows.Select(r => r.Cells["ColumnBed"].Value));
                Assert.Equal(new object[] { 200M, 300M }, rows.Select(r => r.Cells["ColumnBes"].Value));
                // Balance: for 1001, 100 + 500 − 200 = 400, so the earlier 100 counts but the
                // later 50 does not. For 1002, 0 − 300 = −300.
                Assert.Equal(new object[] { 400M, -300M }, rows.Select(r => r.Cells["ColumnMandeh"].Value));
                // a debtor's last date is its last debit (of any date), a creditor's its last credit
                Assert.Equal(new object[] { "1406/01/05", "1405/04/01" }, rows.Select(r => r.Cells["ColumnLastDateSaleBuy"].Value));
                // under the grid: the count of the accounts, their balances and their balances in the period
                Assert.Equal(new[] { "2", "100", "0" }, new[] { "labCount", "labSumMandeh", "labSumMandehModat" }.Select(n => Field<Control>(screen, n).Text));
            }
        }

        [Fact]
        public void DebitListShowsTheAccountsDebitRowsUpToTheDayWithTheirRunningBalanceAndTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1001, {0})", "علی");
                AddOneRowVoucher(db, 1, "1405/01/10", 1001, 500, 0);
                AddOneRowVoucher(db, 2, "1405/02/01", 1001, 0, 200);
                AddOneRowVoucher(db, 3, "1405/03/01", 1001, 300, 0);
                AddOneRowVoucher(db, 4, "1405/03/05", 2002, 700, 0);
                // Voucher 5 falls after the day asked for.
                AddOneRowVoucher(db, 5, "1405/08/01", 1001, 1000, 0);
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == "1001")
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = "1001";
                // Only the end day is typed. The start date is left at what the dialog offers.
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1405/06/31";
                dialog.BeginInvoke(Field<Button>(dialog, "btnSabt").PerformClick);
            };
            using (var main = new frmMainDefualt())
            {
                timer.Start();
                var screen = OpenFromMenu<BrowseRasBedBes>(main, main.mnuHesabdari, "لیست بدهکاری حساب");
                timer.Dispose();
                // The caption names the account's title.
                Assert.Equal("لیست بدهکاری علی", screen.Text);
                Assert.Equal("بدهکار", Field<DataGridView>(screen, "dataGridView1").Columns["ColumnBed"].HeaderText);
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Only the debit rows of 1001 up to the day: vouchers 1 and 3. The credit voucher,
                // 2002's row and the late voucher are left out.
                Assert.Equal(new object[] { 1M, 3M }, rows.Select(r => r.Cells["ColumnSerial"].Value));
                // The running balance adds up debits only: 500, then 500 + 300 = 800.
                Assert.Equal(new object[] { 500M, 800M }, rows.Select(r => r.Cells["ColumnMandehMoin"].Value));
                Assert.Equal("800", Field<Control>(screen, "labSumMandeh").Text);
                Assert.Equal("2", Field<Control>(screen, "labCount").Text);
                // the columns share the grid's full width once the window is laid out, so the amounts read whole
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Each visible column is wider than 60 pixels. A failure message names the column
                // and its width.
                Assert.All(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible), c => Assert.True(c.Width > 60, c.Name + " " + c.Width));
            }
        }

        /// <summary>
        /// Answers the next account dialog that shows with the given code and dates, then disposes
        /// itself. A null start date leaves the dialog's own start date. The call returns at once,
        /// so callers make it before the click that opens the dialog.
        /// </summary>
        static void ChooseAccount(string code, string from, string to)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                // Skipped once the code has been typed, so a tick that comes before the dialog
                // closes does not answer it twice.
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == code)
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = code;
                if (from != null)
                    Field<TextBox>(dialog, "TxtDateModate").Text = from;
                Field<TextBox>(dialog, "txtTaTarikh").Text = to;
                dialog.BeginInvoke(Field<Button>(dialog, "btnSabt").PerformClick);
                // Disposing from inside its own Tick stops any later tick.
                timer.Dispose();
            };
            timer.Start();
        }

        [Fact]
        public void DebtorListWritesTheLastSettlementDateAndTheLastDocumentAfterIt()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // All voucher tables and the chart are emptied, so the settlement dates come from
                // these four vouchers.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10, {0})", "بدهکاران");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1001, {0}, 10)", "علی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1002, {0}, 10)", "رضا");
                // 1001 gets a 500 debit that a 500 credit clears, then a 100 debit. 1002 gets a
                // single 100 debit.
                AddOneRowVoucher(db, 1, "1405/01/10", 1001, 500, 0);
                AddOneRowVoucher(db, 2, "1405/02/01", 1001, 0, 500);
                AddOneRowVoucher(db, 3, "1405/03/01", 1001, 100, 0);
                AddOneRowVoucher(db, 4, "1405/04/01", 1002, 100, 0);
            }
            using (var main = new frmMainDefualt())
            {
                // Armed before the menu click that opens the dialog.
                ChooseAccount("10", "1405/01/01", "1405/12/29");
                var screen = OpenFromMenu<BrowseListBedBes>(main, main.mnuHesabdari, "برگه بدهکاران");
                var grid = Field<DataGridView>(screen, "amin8DataGridView1");
                // F5 fills in the settlement dates.
                screen.RunHotkey(Keys.F5);
                // 1001 came to zero on 1405/02/01; 1002 never did
                Assert.Equal(new Utilities.PersianDate(1405, 2, 1).ToDateTime().ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), grid.Rows[0].Cells["ColumnLastDateTasvi"].Value);
                // 1001 comes to zero on its second voucher, so its cell holds that day in
                // Gregorian dd/MM/yyyy form. 1002 never comes to zero, so its cell is empty.
                Assert.Equal("", grid.Rows[1].Cells["ColumnLastDateTasvi"].Value);
                grid.CurrentCell = grid.Rows[0].Cells["ColumnCode"];
                // F8 on the current row fills in the date of the first document after the
                // settlement.
                screen.RunHotkey(Keys.F8);
                // That is voucher 3's date, the 100 debit.
                Assert.Equal("1405/03/01", grid.Rows[0].Cells["ColumnLastDateFactorAfterTasvi"].Value);
            }
        }

        [Fact]
        public void CreditListShowsOnlyTheAccountsCreditRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // All voucher tables and the chart are emptied, so just these three vouchers
                // count.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (3001, {0})", "تامین کننده");
                AddOneRowVoucher(db, 1, "1405/01/10", 3001, 0, 700);
                AddOneRowVoucher(db, 2, "1405/02/01", 3001, 400, 0);
                AddOneRowVoucher(db, 3, "1405/03/01", 3001, 0, 250);
            }
            using (var main = new frmMainDefualt())
            {
                // No start date is given. The dialog's default start is kept.
                ChooseAccount("3001", null, "1405/12/29");
                var screen = OpenFromMenu<BrowseRasBedBes>(main, main.mnuHesabdari, "لیست بستانکاری حساب");
                Assert.Equal("لیست بستانکاری تامین کننده", screen.Text);
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Only the credit rows, 700 and 250. The 400 debit is left out.
                Assert.Equal(new object[] { 700M, 250M }, rows.Select(r => r.Cells["ColumnBes"].Value));
                // Credits count as negative: −700, then −700 − 250 = −950.
                Assert.Equal(new object[] { -700M, -950M }, rows.Select(r => r.Cells["ColumnMandehMoin"].Value));
            }
        }

        [Fact]
        public void RasOfADebitRowChargesThePreviousBalanceForTheDaysBetweenAtTheRateOfTheFirstRow()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // All voucher tables and the chart are emptied, so the charge comes from these two
                // debits alone.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1001, {0})", "علی");
                AddOneRowVoucher(db, 1, "1405/01/01", 1001, 600000, 0);
                AddOneRowVoucher(db, 2, "1405/03/13", 1001, 300000, 0);
            }
            using (var main = new frmMainDefualt())
            {
                ChooseAccount("1001", null, "1405/12/29");
                var screen = OpenFromMenu<BrowseRasBedBes>(main, main.mnuHesabdari, "لیست بدهکاری حساب");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Turns on the charge columns, so the first row's cells can take a day factor and
                // a rate.
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "mbtnEnableRas").PerformClick();
                // the first row gives the day factor and the monthly rate
                grid["ColumnTedDay", 0].Value = "1";
                grid["ColumnRasMoeen", 0].Value = "3";
                // Moving to row 1 works out that row's charge from the first row's settings.
                grid.CurrentCell = grid["ColumnBed", 1];
                // The days from voucher 1 to voucher 2. The first two Persian months have 31 days
                // each, so this is 31 + 31 + 12 = 74.
                double days = (new Utilities.PersianDate(1405, 3, 13).ToDateTime() - new Utilities.PersianDate(1405, 1, 1).ToDateTime()).TotalDays;
                // 600000 × (1 × 74 / 365) × 3 / 30, about 12,164 when formatted with n0.
                double charge = 600000 * (1 * days / 365) * 3 / 30;
                // On row 1, the day-factor cell shows the earlier balance of 600,000 that is being
                // charged.
                Assert.Equal("600,000", grid["ColumnTedDay", 1].Value);
                Assert.Equal(charge.ToString("n0"), grid["ColumnRasMoeen", 1].Value);
                // the panel shows the row's figures: the charge once, not once more for the gap
                Assert.Equal("600,000", Field<Control>(screen, "labTedDay").Text);
                // The panel shows the same single charge as the row.
                Assert.Equal(charge.ToString("n0"), Field<Control>(screen, "labRas").Text);
                // the first row looked at keeps its day factor and rate, so the second is charged as before
                grid.CurrentCell = grid["ColumnBed", 0];
                // Going back to row 0 leaves its factor and rate as typed.
                Assert.Equal("1", grid["ColumnTedDay", 0].Value);
                Assert.Equal("3", grid["ColumnRasMoeen", 0].Value);
                grid.CurrentCell = grid["ColumnBed", 1];
                // Returning to row 1 gives the same charge again.
                Assert.Equal(charge.ToString("n0"), grid["ColumnRasMoeen", 1].Value);
            }
        }

        [Fact]
        public void BalanceSheetDialogNamesTheAccountAndRefusesOneWithNoVoucherByTheDay()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // All voucher tables and the chart are emptied, so 1001's only voucher is the one
                // seeded below.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1001, {0})", "علی");
                // The account's only voucher.
                AddOneRowVoucher(db, 1, "1405/05/10", 1001, 500, 0);
            }
            using (var main = new frmMainDefualt())
            {
                // Opens the debit balance sheet dialog from the menu.
                var screen = OpenFromMenu<frmRasBedBes>(main, main.mnuHesabdari, "ترازنامه بدهکار");
                Assert.Equal("ترازنامه بدهکار", screen.Text);
                // The date starts as today, written without slashes.
                Assert.Equal(Utilities.PersianDate.Today.ToString().Replace("/", ""), screen.Date);
                var code = Find<TextBox>(screen, "txtCodeHesab");
                code.Text = "1001";
                // The private Leave handler looks up the typed account.
                typeof(frmRasBedBes).GetMethod("txtCodeHesab_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { code, System.EventArgs.Empty });
                // The title of account 1001 is handed back.
                Assert.Equal("علی", screen.NameHesab);

                // the account's only voucher is after the day asked for: refused with a message, and the dialog closes
                Find<TextBox>(screen, "txtDate").Text = "1405/02/01";
                // The refusal box's caption.
                string message = null;
                var closer = new Timer { Interval = 100 };
                // Records and closes the refusal box, then stops.
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                    if (box == null)
                        return;
                    message = box.Text;
                    box.Close();
                    closer.Stop();
                };
                closer.Start();
                // Does not return while the refusal box is open.
                Find<Button>(screen, "btnShow").PerformClick();
                closer.Dispose();
                // The refusal comes under the error caption.
                Assert.Equal("خطا", message);
                // After the refusal, the dialog disposes itself.
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void DebitBalanceSheetReportsTheAccountsWhoseDebitBalanceToTheDayIsAboveTheAmount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Only this test's accounts are replaced. Other tests' accounts stay in the shared
                // database.
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (7730, 7731, 7732)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (7730, {0})", "بدهکاران");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (7731, {0}, 7730)", "علی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (7732, {0}, 7730)", "رضا");
                // 7730 itself gets a 10 debit, which is below the amount asked for.
                AddOneRowVoucher(db, 77301, "1405/02/01", 7730, 10, 0);
                // 7731 is debited 900 and then credited 100 before the day: 800 owed.
                AddOneRowVoucher(db, 77302, "1405/02/01", 7731, 900, 0);
                AddOneRowVoucher(db, 77303, "1405/03/01", 7731, 0, 100);
                // 7732's 5000 falls after the day. Only its 300 counts, and 300 is below 500.
                AddOneRowVoucher(db, 77304, "1405/09/01", 7732, 5000, 0);
                AddOneRowVoucher(db, 77305, "1405/03/01", 7732, 300, 0);
            }
            // The report window. It is disposed in finally even if a check fails.
            Form report = null;
            try
            {
                using (var main = new frmMainDefualt())
                {
                    main.Show();
                    // This dialog opens without a modal loop, so the click returns and the dialog
                    // is looked up next.
                    main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ترازنامه بدهکار").PerformClick();
                    var screen = main.MdiChildren.OfType<frmRasBedBes>().Last();
                    Field<TextBox>(screen, "txtCodeHesab").Text = "7730";
                    Field<TextBox>(screen, "txtDate").Text = "1405/06/31";
                    Field<TextBox>(screen, "txtBedBesBeshtarAz").Text = "500";
                    Field<Button>(screen, "btnShow").PerformClick();
                    // The report window is the last open form that holds a PlainReportView.
                    report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                    // The report carries one table whose rows are read by column name.
                    var rows = report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single().Rows.Cast<DataRow>();
                    // 7731 owes 800 by the day; 7732's 300 is below the amount (its 5000 comes later), 7730's 10 too
                    Assert.Equal(new[] { "7731:800" }, rows.Select(r => r["code"] + ":" + r["mandeh"]).ToArray());
                    // the report's query takes the account and the day as they were typed, not as SQL literals
                    var parameters = report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Parameters.ToDictionary(p => p.Key, p => p.Value);
                    // The parameters hold the account code and the day as strings, just as they
                    // were typed.
                    Assert.Equal("7730", parameters["@code_hesab"]);
                    Assert.Equal("1405/06/31", parameters["@date2"]);
                }
            }
            finally
            {
                if (report != null)
                    report.Dispose();
            }
        }

        [Fact]
        public void SettlementMarkingListsTheAccountsUnsettledEntriesAndMarksTheTickedOnesSettled()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The chart and the entries are emptied, and the three level tables get one path,
                // 1, 2, 3, that every entry uses.
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("DELETE FROM [dbo].[sanad]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1101, {0})", "بازاریاب احمدی");
                db.ExecuteCommand("INSERT INTO [dbo].[Level1] ([codekol], [title]) VALUES (1, {0})", "فروش");
                db.ExecuteCommand("INSERT INTO [dbo].[Level2] ([codekol], [kol], [title]) VALUES (1, 2, {0})", "فروش نقدی");
                db.ExecuteCommand("INSERT INTO [dbo].[Level3] ([codekol], [kol], [moein], [title]) VALUES (1, 2, 3, {0})", "فاکتور");
                // Each string is "number:date:account:amount:discount:settled:deleted". Entry 1 is
                // dated after entry 2. Entry 3 is settled, entry 4 is deleted, and entry 5 belongs
                // to another account.
                foreach (var e in new[] { "1:1405/03/01:1101:1000:150:0:0", "2:1405/02/01:1101:400:0:0:0", "3:1405/02/02:1101:700:0:1:0", "4:1405/02/03:1101:900:0:0:1", "5:1405/02/04:2202:300:0:0:0" })
                {
                    var v = e.Split(':');
                    // The flags are stored as "1" compared as text, so each becomes true or false.
                    db.ExecuteCommand("INSERT INTO [dbo].[sanad] ([codesanad], [tarikh], [title], [sharh], [codekol], [kol], [moein], [codehesab], [namehesab], [bestankar], [takhfif], [tasviyeh], [hazfshode]) " +
                        "VALUES ({0}, {1}, 'فاکتور', '', 1, 2, 3, {2}, '', {3}, {4}, {5}, {6})", decimal.Parse(v[0]), v[1], decimal.Parse(v[2]), decimal.Parse(v[3]), decimal.Parse(v[4]), v[5] == "1", v[6] == "1");
                }
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "1101";
                // Only the account is typed. The click is posted.
                dialog.BeginInvoke(() => Field<Button>(dialog, "btnSabt").PerformClick());
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // The main window is shown earlier, so the menu click opens this as a child.
                var screen = OpenFromMenu<Browse_AlameTasviyehFactor>(main, main.mnuHesabdari, "علامت تسویه فاکتورها");
                timer.Dispose();
                var entries = Field<Amin8DataGridView>(screen, "dataGridView1");
                // the unsettled, not deleted entries of the account, oldest first, each ticked, the discount taken off
                Assert.Equal(new[] { 2M, 1M }, entries.GetRows().Select(r => (decimal)r.Cells["codesanad"].Value));
                // Every listed entry starts ticked.
                Assert.All(entries.GetRows(), r => Assert.True((bool)r.Cells["id"].Value));
                // Entry 1's amount less its discount: 1000 − 150 = 850.
                Assert.Equal(850M, System.Convert.ToDecimal(entries.GetRows()[1].Cells["mabCod"].Value));
                entries.CurrentCell = entries.GetRows()[0].Cells["sharh"];
                // DoInsert is private and takes no arguments.
                screen.GetType().GetMethod("DoInsert", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                var picked = Field<Amin8DataGridView>(screen, "dataGridView2").GetRows();
                // The second grid holds entry 1 alone, with its number and amount as strings.
                Assert.Equal("1", Assert.Single(picked).Cells["codesanad"].Value);
                Assert.Equal("850", picked[0].Cells["mabCod"].Value);
                // تایید marks the ticked entry settled, so it leaves the list, and closes
                Field<Button>(screen, "btnShow").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            // Only entry 2 remains unsettled and undeleted for 1101.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { 2M }, db.ExecuteQuery<decimal>("SELECT [codesanad] FROM [dbo].[sanad] WHERE [codehesab] = 1101 AND ISNULL([tasviyeh], 0) = 0 AND [hazfshode] = 0"));
        }

        // Income statement, profit and loss, trial balance, balance per cost centre

        static void Voucher(LinqDataBaseDataContext db, decimal number, string date, params object[] rows)
        {
            // A header in period 1405. Its rows come as triples of code, debit and credit,
            // numbered 1, 2, 3 and so on. The key is looked up by number alone.
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, {0}, {1}, '', 1)", number, date);
            long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            for (int i = 0; i < rows.Length; i += 3)
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, {1}, {2}, {3}, {4})",
                    code, i / 3 + 1, rows[i], rows[i + 1], rows[i + 2]);
        }

        /// <summary>Cash 1101; sales 6101 under 61; purchases 7101 under 71; office expenses 8101 under 81; sales, purchases and an expense posted.</summary>
        static void Books()
        {
            // Rebuilds the chart and the vouchers that the income statement and trial balance
            // tests read.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                // Each string is "code:parent:title". A parent of 0 means a general account with
                // no parent.
                foreach (var a in new[] { "11:0:موجودی نقد", "1101:11:صندوق", "61:0:فروش", "6101:61:فروش کالا", "71:0:خرید", "7101:71:خرید کالا", "81:0:هزینه اداری", "8101:81:اجاره" })
                {
                    var v = a.Split(':');
                    db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES ({0}, {1})", decimal.Parse(v[0]), v[2]);
                    // The parent is set in a second statement, and only for accounts that have
                    // one.
                    if (v[1] != "0")
                        db.ExecuteCommand("UPDATE [dbo].[hesab] SET [Code_Hesab_kol] = {0} WHERE [code] = {1}", decimal.Parse(v[1]), decimal.Parse(v[0]));
                }
                // A 1000 cash sale.
                Voucher(db, 1, "1405/02/01", 1101, 1000, 0, 6101, 0, 1000);
                // A 600 purchase paid from cash.
                Voucher(db, 2, "1405/02/05", 7101, 600, 0, 1101, 0, 600);
                // A 150 expense, and a 40 debit to sales against cash, both paid from cash.
                Voucher(db, 3, "1405/03/01", 8101, 150, 0, 1101, 0, 150, 6101, 40, 0, 1101, 0, 40);
            }
        }

        [Fact]
        public void IncomeStatementTakesRevenueLessCostOfGoodsSoldFromStockAndPurchasesLessExpenses()
        {
            Books();
            using (var main = new frmMainDefualt())
            {
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, main.mnuHesabdari, "صورت سود و زیان");
                // Stock of 100 at the start of the period and 300 at its end.
                Field<Amin8TextBox>(dialog, "txtMojodiyeAvalDore").Text = "100";
                Field<Amin8TextBox>(dialog, "txtMojodiyePayanDore").Text = "300";
                Field<Button>(dialog, "BtnOK").PerformClick();
                // One row per title with its amount.
                var rows = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().ToDictionary(r => (string)r["Title"], r => (decimal)r["Mablagh"]);
                // Sales: 1000 credit less 40 debit, giving 960.
                Assert.Equal(960M, rows["فروش"]);
                Assert.Equal(600M, rows["خرید"]);
                // Cost of goods sold: 100 + 600 − 300 = 400.
                Assert.Equal(400M, rows["بهای تمام شده کالای فروش رفته"]);
                // Gross profit: 960 − 400 = 560.
                Assert.Equal(560M, rows["سود ناخالص"]);
                Assert.Equal(150M, rows["هزینه اداری"]);
                // Net profit: 560 − 150 = 410.
                Assert.Equal(410M, rows["سود خالص"]);
                // Cash is a balance sheet account and does not appear.
                Assert.DoesNotContain("صندوق", rows.Keys);
            }
        }

        [Fact]
        public void IncomeStatementOnAPermanentInventoryTakesTheCostAccountsAsTheCostOfGoodsSold()
        {
            Books();
            // Built directly, with a third argument of true and the two stock amounts at 0.
            using (var dialog = new frmSoratSoodVaZiyan1(Utilities.EnSetrr.Browse, Program.User, true, 0, 0))
            {
                dialog.Show();
                Field<Amin8TextBox>(dialog, "txtMojodiyeAvalDore").Text = "100";
                Field<Button>(dialog, "BtnOK").PerformClick();
                var rows = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().ToDictionary(r => (string)r["Title"], r => (decimal)r["Mablagh"]);
                // Here the cost of goods sold is the 600 on the cost account, and the stock
                // figures do not enter it.
                Assert.Equal(600M, rows["بهای تمام شده کالای فروش رفته"]);
                Assert.DoesNotContain("موجودی اول دوره", rows.Keys);
                // 960 − 600 − 150 = 210.
                Assert.Equal(210M, rows["سود خالص"]);
            }
        }

        [Fact]
        public void LeavingTheEndDateValuesTheStockOnHandAtThatDateAtTheGoodsFirstPrice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The stock rows and the goods are replaced. Goods 1 has a first price of 20 and
                // goods 2 of 5.
                db.ExecuteCommand("DELETE FROM [dbo].[Mojoudi]");
                db.ExecuteCommand("DELETE FROM [dbo].[Kala]");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [FiAvalieye]) VALUES (1, {0}, 20)", "پیچ");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [FiAvalieye]) VALUES (2, {0}, 5)", "مهره");
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES (1, 1, '1405/02/01', 10, 0)");
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES (1, 1, '1405/03/01', 0, 4)");
                // Goods 2 comes in only after the end date typed below.
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES (2, 2, '1405/06/01', 8, 0)");
            }
            using (var main = new frmMainDefualt())
            {
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, main.mnuHesabdari, "صورت سود و زیان");
                var end = Field<Amin8TextBox>(dialog, "txtTaTarikh");
                end.Text = "1405/04/01";
                // The private Leave handler values the stock on hand at that date. Goods 1 has 10
                // in and 4 out, so 6 × 20 = 120.
                dialog.GetType().GetMethod("txtTaTarikh_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { end, System.EventArgs.Empty });
                // 6 items of the first goods at 20 on that date; the second came in later
                Assert.Equal(120M, Field<Amin8TextBox>(dialog, "txtMojodiyePayanDore").IntText);
                // The list behind the figure holds two entries.
                Assert.Equal(2, dialog.lstMojoudiAdvancePayanDoreMahsol.Count);
            }
        }

        [Fact]
        public void MonthlyProfitAndLossDialogRefusesEmptyStockAndHandsBackTheYearAndStock()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The Seyri table gets two rows in two different years. The dialog is expected to
                // hand back the later year.
                db.ExecuteCommand("DELETE FROM [dbo].[Seyri]");
                db.ExecuteCommand("INSERT INTO [dbo].[Seyri] ([tarikh]) VALUES ({0})", new System.DateTime(2025, 5, 1));
                db.ExecuteCommand("INSERT INTO [dbo].[Seyri] ([tarikh]) VALUES ({0})", new System.DateTime(2026, 5, 1));
            }
            // The dialog, as the timer finds it. Read after the menu click returns.
            frmSoodVaZiyanMah dialog = null;
            // Starts as Abort, so the check below shows that the refused click changed it.
            DialogResult refused = DialogResult.Abort;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                dialog = Application.OpenForms.OfType<frmSoodVaZiyanMah>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                // The first OK comes with empty stock boxes. It is refused, and DialogResult stays
                // None.
                Field<Button>(dialog, "BtnOK").PerformClick();
                refused = dialog.DialogResult;
                // The thousands separators are removed when the amount is read: 1250000.
                Field<TextBox>(dialog, "txtMojodiyeAvalDore").Text = "1,250,000";
                Field<TextBox>(dialog, "txtMojodiyePayanDore").Text = "300";
                // The second OK is accepted and closes the dialog.
                Field<Button>(dialog, "BtnOK").PerformClick();
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // Does not return until the dialog closes.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود و زیان ماهانه").PerformClick();
                timer.Dispose();
            }
            Assert.Equal(DialogResult.None, refused);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // The year of the later Seyri row.
            Assert.Equal(2026, dialog.Year);
            Assert.Equal(1250000M, dialog.MojodiyeAvalDore);
            Assert.Equal(300M, dialog.MojodiyePayanDore);
        }

        [Fact]
        public void TrialBalanceListsEachAccountsTurnoverAndBalanceUnderItsGeneralAccount()
        {
            Books();
            using (var main = new frmMainDefualt())
            {
                // The same dialog class, opened as the trial balance.
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, main.mnuHesabdari, "تراز آزمایشی");
                Field<Button>(dialog, "BtnOK").PerformClick();
                // The cash row, found by its subsidiary code.
                var cash = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().Single(r => (decimal)r["CodeMoin"] == 1101);
                // Named under its general account, 11.
                Assert.Equal("موجودی نقد", cash["NameKol"]);
                Assert.Equal(1000M, cash["Bedeh"]);
                // Credits 600 + 150 + 40 = 790.
                Assert.Equal(790M, cash["Bestan"]);
                // Debit balance: 1000 − 790 = 210. The credit balance is 0.
                Assert.Equal(210M, cash["MandehBedeh"]);
                Assert.Equal(0M, cash["MandehBestan"]);
                // One row for each account with voucher rows: 1101, 6101, 7101 and 8101.
                Assert.Equal(4, dialog.Report.Content.Tables.Single().Rows.Count);
            }
        }

        [Fact]
        public void TrialBalanceOfADateRangeTakesOnlyItsVouchersAndAnEmptyOneIsRefused()
        {
            Books();
            using (var main = new frmMainDefualt())
            {
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, main.mnuHesabdari, "تراز آزمایشی");
                // The filter radio limits the balance to a date range.
                Field<RadioButton>(dialog, "RBtnFilter").Checked = true;
                Field<Amin8TextBox>(dialog, "txtAzTarikh").Text = "1405/02/04";
                Field<Amin8TextBox>(dialog, "txtTaTarikh").Text = "1405/12/29";
                Field<Button>(dialog, "BtnOK").PerformClick();
                var cash = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().Single(r => (decimal)r["CodeMoin"] == 1101);
                // The 1000 cash debit falls before the range start.
                Assert.Equal(0M, cash["Bedeh"]);
                // In range, cash has only credits, so its credit balance is 790.
                Assert.Equal(790M, cash["MandehBestan"]);

                // Kept to check that a refused run leaves the report unchanged.
                var report = dialog.Report;
                string refused = null;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                    if (box == null)
                        return;
                    timer.Stop();
                    refused = box.Text;
                    box.Close();
                };
                timer.Start();
                // The range now ends before every voucher, so no vouchers are left in it.
                Field<Amin8TextBox>(dialog, "txtTaTarikh").Text = "1405/01/01";
                Field<Button>(dialog, "BtnOK").PerformClick();
                timer.Dispose();
                Assert.Equal("خطا", refused);
                // After the refusal, the report object is still the earlier one.
                Assert.Same(report, dialog.Report);
            }
        }

        [Fact]
        public void CostCentreBalanceShowsTheAccountsTotalsPerCentre()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (744101, {0})", "هزینه آزمون");
                // Three centres for account 744101.
                db.ExecuteCommand("INSERT INTO [dbo].[markaz] ([code_markaz], [name_markaz]) VALUES (74401, {0}), (74402, {1}), (74403, {2})", "تولید", "اداری", "فروش");
                // Centre 74401: 700 debit and 200 credit.
                AddCentreVoucherRow(db, 74411, 744101, 700, 0, 74401);
                AddCentreVoucherRow(db, 74412, 744101, 0, 200, 74401);
                // Centre 74402: a 300 credit. Centre 74403: 400 both ways.
                AddCentreVoucherRow(db, 74413, 744101, 0, 300, 74402);
                AddCentreVoucherRow(db, 74414, 744101, 400, 0, 74403);
                AddCentreVoucherRow(db, 74415, 744101, 0, 400, 74403);
                // A row with no centre. It is expected to stay out.
                AddCentreVoucherRow(db, 74416, 744101, 900, 0, null);
                // A row of another account, 744102. Also expected to stay out.
                AddCentreVoucherRow(db, 74417, 744102, 800, 0, 74401);
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                // Ticks after the code has been typed do nothing, so the dialog is answered once.
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == "744101")
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = "744101";
                dialog.BeginInvoke(Field<Button>(dialog, "btnSabt").PerformClick);
            };
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تراز حساب و مرکز").PerformClick();
                // The timer is disposed once the menu click returns from the dialog.
                timer.Dispose();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseTrazAndMarkaz>().Single();
                // the row with no centre and the other account's row are left out; a settled centre still shows its turnover
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().OrderBy(r => System.Convert.ToInt64(r.Cells["code_markaz"].Value)).ToList();
                // Ordered by centre code before comparison.
                Assert.Equal(new[] { "تولید", "اداری", "فروش" }, rows.Select(r => (string)r.Cells["name_markaz"].Value));
                // Debit per centre: 700, 0, 400.
                Assert.Equal(new[] { 700m, 0m, 400m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumBedF"].Value)));
                Assert.Equal(new[] { 200m, 300m, 400m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumBesF"].Value)));
                // Debit balance: 700 − 200 = 500 for 74401. The others have none.
                Assert.Equal(new[] { 500m, 0m, 0m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumMandehBedF"].Value)));
                // Credit balance of 300 for 74402. Centre 74403's 400 both ways leaves no balance
                // either side, though its turnover still shows.
                Assert.Equal(new[] { 0m, 300m, 0m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumMandehBesF"].Value)));
                Assert.Equal("مانده بستانکار", Field<DataGridView>(screen, "dataGridView1").Columns["SumMandehBesF"].HeaderText);
                // Ok opens the chosen centre's totals
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Only the second row, 74402, stays selected.
                grid.ClearSelection();
                rows[1].Selected = true;
                object[] shown = null;
                TraazAndMarkaz opened = null;
                // Reads the drill-down window's credit column once, then closes it.
                var close = new Timer { Interval = 100 };
                close.Tick += (s, e) =>
                {
                    var drill = Application.OpenForms.OfType<TraazAndMarkaz>().FirstOrDefault(f => f.Visible);
                    // After the first read, later ticks do nothing.
                    if (drill == null || shown != null)
                        return;
                    opened = drill;
                    shown = Field<DataGridView>(drill, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SumBesF"].Value).ToArray();
                    drill.Close();
                };
                close.Start();
                try
                {
                    // DoPoint is private. It does not return until the drill-down window has
                    // closed.
                    typeof(BrowseTrazAndMarkaz).GetMethod("DoPoint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                }
                finally
                {
                    // The window is disposed in finally, even if the read failed.
                    close.Dispose();
                    if (opened != null)
                        opened.Dispose();
                }
                // The drill-down for 74402 shows its 300 credit.
                Assert.Equal(new[] { 300m }, shown.Select(System.Convert.ToDecimal));
            }
            finally
            {
                timer.Dispose();
                // MDI children are disposed before the main window.
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        // Floating levels: their tree, the accounts with their levels, balances and cards

        static void AddLevel(LinqDataBaseDataContext db, long id, long parent, string name, string code, Utilities.EnTypeAfloat type)
        {
            // Writes a level with its own ID, its parent ID (0 for a top level), name, code and
            // type as a number.
            db.ExecuteCommand("INSERT INTO [dbo].[levelafloat] ([IDLevelafloat], [IDUniqeKeyLevelAfloat], [f_name], [f_code], [typeafloat]) VALUES ({0}, {1}, {2}, {3}, {4})",
                id, parent, name, code, (int)type);
        }

        [Fact]
        public void LevelScreenShowsTheLevelTreeUnderTheBranchAndAddsATypeUnderANode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The level table is emptied, so the tree shows just these three levels.
                db.ExecuteCommand("DELETE FROM [dbo].[levelafloat]");
                // Two top levels, 1 and 3. Level 2 stands under 1.
                AddLevel(db, 1, 0, "صنف", "1", Utilities.EnTypeAfloat.group);
                AddLevel(db, 2, 1, "پوشاک", "101", Utilities.EnTypeAfloat.servgroup);
                AddLevel(db, 3, 0, "کالا", "2", Utilities.EnTypeAfloat.group);
            }
            using (var main = new frmMainDefualt())
            {
                // Opens the level screen from the menu.
                var screen = OpenFromMenu<frmAddLevelAfloat>(main, main.mnuHesabdari, "معرفی نوع دارایی");
                var tree = Field<TreeView>(screen, "TreeLevelAfloat");
                // A single root branch node holds the top levels.
                var root = tree.Nodes.Cast<TreeNode>().Single();
                // Each node reads the name and the code padded to nine digits.
                Assert.Equal(new[] { "صنف 000000001", "کالا 000000002" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("پوشاک 000000101", root.Nodes[0].Nodes[0].Text);
                // The node's Name holds the level's ID.
                Assert.Equal("2", root.Nodes[0].Nodes[0].Name);
                // under پوشاک, whose parent صنف has a one-digit ID, a type is added as a kind of صنف's (servgroup)
                AddLevelOnScreen(screen, root.Nodes[0].Nodes[0], "پیراهن");
                // the add locks the screen; edit, then cancel, gives the add back for a second level
                Field<Button>(screen, "btnEslah").PerformClick();
                // Edit, then cancel, opens the add again.
                Field<Button>(screen, "btnCancel").PerformClick();
                // Added under the second top level, 3.
                AddLevelOnScreen(screen, root.Nodes[1], "کفش");
                // edit renames the level of the chosen node
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Name == "3");
                // The selected level is renamed and updated.
                Field<Button>(screen, "btnEslah").PerformClick();
                Field<Amin8TextBox>(screen, "txtFName").Text = "کالای تجاری";
                Field<Button>(screen, "btnUpDate").PerformClick();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // Added under level 2 with the servgroup type.
                Assert.Equal((byte)Utilities.EnTypeAfloat.servgroup, db.GetTable<levelafloat>().Single(l => l.f_name == "پیراهن" && l.IDUniqeKeyLevelAfloat == 2).typeafloat);
                // The second level added stands under 3.
                Assert.Equal(3, db.GetTable<levelafloat>().Single(l => l.f_name == "کفش").IDUniqeKeyLevelAfloat);
                // Level 3 now carries the new name.
                Assert.Equal("کالای تجاری", db.GetTable<levelafloat>().Single(l => l.IDLevelafloat == 3).f_name);
            }
        }

        [Fact]
        public void LevelScreenAddsAGroupUnderTheBranchOfAnEmptyTableAndRefusesItsNameTwice()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM [dbo].[levelafloat]");
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<frmAddLevelAfloat>(main, main.mnuHesabdari, "معرفی نوع دارایی");
                // Added under the root node of the empty tree.
                AddLevelOnScreen(screen, Field<TreeView>(screen, "TreeLevelAfloat").Nodes[0], "صنف");
                screen.Close();
                // Opened again so the tree loads the level just saved.
                screen = OpenFromMenu<frmAddLevelAfloat>(main, main.mnuHesabdari, "معرفی نوع دارایی");
                // The same name again is refused with a duplicate message.
                Assert.Equal(new[] { "دارایی: این دارایی تکراریست" }, AddLevelOnScreen(screen, Field<TreeView>(screen, "TreeLevelAfloat").Nodes[0], "صنف"));
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal((byte)Utilities.EnTypeAfloat.group, db.GetTable<levelafloat>().Single(l => l.IDUniqeKeyLevelAfloat == 0).typeafloat);
        }

        /// <summary>Double-clicks the node, types the name and adds it, confirming; the other messages shown, as "caption: text".</summary>
        static string[] AddLevelOnScreen(frmAddLevelAfloat screen, TreeNode node, string name)
        {
            // The messages kept for the caller, written as "caption: text".
            var messages = new System.Collections.Generic.List<string>();
            var tree = Field<TreeView>(screen, "TreeLevelAfloat");
            tree.SelectedNode = node;
            // The private double-click handler is called with null event args.
            screen.GetType().GetMethod("TreeLevelAfloat_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { tree, null });
            Field<Amin8TextBox>(screen, "txtFName").Text = name;
            // The using block disposes the timer once the add click has returned.
            using (var answer = new Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    // Takes both message boxes and the window with the record caption.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.GetType().Name.Contains("MessageBox") || f.Text == "پیام ثبت")).ToList())
                    {
                        // The text is read from the private msgbox_text field if there is one.
                        // Otherwise Convert.ToString gives an empty string.
                        var text = Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                        // The confirmation prompt and the record notice are answered but not
                        // reported.
                        if (!text.StartsWith("ایا دارایی") && box.Text != "پیام ثبت")
                            messages.Add(box.Text + ": " + text);
                        // Setting DialogResult on a modal window closes it with OK.
                        box.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                // Does not return until every box it raises has been answered.
                Field<Button>(screen, "btnAdd").PerformClick();
            }
            return messages.ToArray();
        }

        [Fact]
        public void LevelsAreAddedUnderTheirParentOnceByNameAndKeepTheirSubLevels()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The level table is emptied and holds level 5 alone.
                db.ExecuteCommand("DELETE FROM [dbo].[levelafloat]");
                AddLevel(db, 5, 0, "صنف", "1", Utilities.EnTypeAfloat.group);
            }
            var levels = new clsLevelAfloat();
            // The level to add, with its name, code and type.
            var added = new levelafloat { f_name = "پوشاک", f_code = "101", typeafloat = (byte)Utilities.EnTypeAfloat.servgroup };
            // The parent is given by ID alone.
            Assert.Equal(enmError.Success, levels.InsertLevelAfloat(Program.User, added, new levelafloat { IDLevelafloat = 5 }, true).Code);
            // The new level gets ID 6, the one after 5.
            Assert.Equal(6, added.IDLevelafloat);
            // The same name under the same parent is refused as a duplicate entry.
            Assert.Equal(enmError.DuplicateEntry, levels.InsertLevelAfloat(Program.User, new levelafloat { f_name = "پوشاک", f_code = "102" }, new levelafloat { IDLevelafloat = 5 }, true).Code);
            // Parent 99 does not exist, so the call fails with an error in the method.
            Assert.Equal(enmError.Errorinmethod, levels.InsertLevelAfloat(Program.User, new levelafloat { f_name = "x", f_code = "9" }, new levelafloat { IDLevelafloat = 99 }, true).Code);
            // Level 5 still has level 6 under it, so it cannot be deleted.
            Assert.Equal(enmError.Errorinmethod, levels.DeleteLevelAfloat(Program.User, new levelafloat { IDLevelafloat = 5 }).Code);
            // Level 6 has nothing under it, so it is deleted.
            Assert.Equal(enmError.Success, levels.DeleteLevelAfloat(Program.User, new levelafloat { IDLevelafloat = 6 }).Code);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(1, db.GetTable<levelafloat>().Count());
        }

        [Fact]
        public void AccountListShowsEachAccountWithItsFloatingLevels()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The level view and the chart are emptied.
                db.ExecuteCommand("DELETE FROM [dbo].[ViewLevelAfloat]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10101, {0})", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10102, {0})", "بانک");
                // Two levels for account 10102: a first-level branch and a second-level project.
                db.ExecuteCommand("INSERT INTO [dbo].[ViewLevelAfloat] ([code], [IDLevelAfloat], [name], [CodeHesab], [TAfloat], [nameTypeLevelAfloat]) VALUES (1, 7, {0}, 10102, 1, {1})", "شعبه مرکزی", "شعبه");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewLevelAfloat] ([code], [IDLevelAfloat], [name], [CodeHesab], [TAfloat], [nameTypeLevelAfloat]) VALUES (2, 8, {0}, 10102, 2, {1})", "پروژه الف", "پروژه");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseHesabLevel>(main, main.mnuHesabdari, "فهرست حساب ها با سطوح شناور");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // One row per account.
                Assert.Equal(2, grid.Rows.Count);
                // Account 10101 comes first.
                Assert.Equal(10101m, grid.Rows[0].Cells["code_hesab"].Value);
                Assert.Equal("بانک", grid.Rows[1].Cells["Onvan"].Value);
                Assert.Equal("شعبه مرکزی", grid.Rows[1].Cells["nameLevelAfloatL1"].Value);
                Assert.Equal("پروژه", grid.Rows[1].Cells["nameTypeLevelAfloatL2"].Value);
                // 10101 has no level, so its cell holds null.
                Assert.Null(grid.Rows[0].Cells["nameLevelAfloatL1"].Value);
                // The count label counts the two accounts.
                Assert.Equal("تعداد : 2", Field<Control>(screen, "labCount").Text);
            }
        }

        /// <summary>
        /// Clicks the named accounting menu item. DoEvents then lets the window it opens finish
        /// showing.
        /// </summary>
        static void Menu(frmMainDefualt main, string text)
        {
            main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void TypeLevelPickerTicksAllOrOnlyTheSearchedRows()
        {
            using (var main = new frmMainDefualt())
            {
                main.Show();
                Menu(main, "لیست نوع سطوح آفلاین");
                // The menu opens the type picker as a top-level window, not as a child.
                var menuOpened = Application.OpenForms.OfType<BrowseSelectTypeLevelAfloat>().Single();
                Assert.True(Field<NewAmin8DataGridView>(menuOpened, "dataGridView1").Columns["col_n"].Visible);
                menuOpened.Close();
            }
            // Built directly with an empty list. Its grid's data is then swapped for three types.
            using (var picker = new BrowseSelectTypeLevelAfloat(EnSetrr.Browse, Program.User, new List<ViewLevelAfloatHesabTitle>(), true))
            {
                Field<NewAmin8DataGridView>(picker, "dataGridView1").DataSource = new List<viewTypeLevelAfloatInCreate>
                {
                    new viewTypeLevelAfloatInCreate { id = 1, astr_title = "گروه", bstr_title = "" },
                    new viewTypeLevelAfloatInCreate { id = 2, astr_title = "زیر گروه", bstr_title = "" },
                    new viewTypeLevelAfloatInCreate { id = 3, astr_title = "خدمات", bstr_title = "" },
                };
                picker.Show();
                // All ticks every row: 1, 2 and 3.
                picker.SelectAll = EnSelModeLevel.All;
                Assert.Equal(new[] { 1, 2, 3 }, picker.ListCodeRowSelected);

                // None clears the ticks before the search.
                picker.SelectAll = EnSelModeLevel.None;
                picker.lblSearch.Text = "زیر";
                // The search keeps only the rows whose titles match the search text.
                picker.lblSearch.MakeSearch<viewTypeLevelAfloatInCreate>(c => c.filterColsVTLAIC(picker.searchFullName), Field<NewAmin8DataGridView>(picker, "dataGridView1"));
                // InFilter ticks only the rows the search kept.
                picker.SelectAll = EnSelModeLevel.InFilter;
                Assert.Equal(new[] { 2 }, picker.ListCodeRowSelected);
            }
        }

        [Fact]
        public void LevelBalanceShowsEachAccountsSumsAndBalanceOfTheYear()
        {
            // The second day of the current year, so the voucher falls in the year's balance.
            string date = new PersianDate(PersianDate.Today.Year, 1, 2).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (9101, 9102)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9101, {0})", "بدهکار آزمون");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9102, {0})", "بستانکار آزمون");
                // A voucher of three rows in period 1405.
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 99101, {0}, '', 1)", date);
                long header = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 99101").First();
                // 9101 has a 1000 debit and a 300 credit. 9102 has a 200 credit.
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 1, 9101, 1000, 0)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 2, 9101, 0, 300)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 3, 9102, 0, 200)", header);
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                Menu(main, "مانده حساب ها با سطوح شناور");
                // One balance report window is expected.
                var report = main.MdiChildren.OfType<BrowseReportMandehLevelAfloat>().Single();
                var rows = Field<Amin8BindingList<ViewMandehLevelfloat>>(report, "ListViewTarazLevelAfloat");
                // Rows found by code, since other tests' accounts are also listed.
                var debtor = rows.Single(r => r.Code == "9101");
                var creditor = rows.Single(r => r.Code == "9102");
                Assert.Equal("بدهکار آزمون", debtor.Tash);
                // under their captions: credit and debit sums, then the credit or debit balance
                Assert.Equal(new decimal[] { 300, 1000, 0, 700 }, new[] { debtor.SumBed, debtor.SumBes, debtor.MandehBed, debtor.MandehBes });
                // 9101's 1000 and 300 give 700 under MandehBes. 9102's 200 lands in SumBed and
                // MandehBed. This agrees with the header checked next, where Col_SumBed is headed
                // as the credit sum.
                Assert.Equal(new decimal[] { 200, 0, 200, 0 }, new[] { creditor.SumBed, creditor.SumBes, creditor.MandehBed, creditor.MandehBes });
                var grid = Field<DataGridView>(report, "dataGridView1");
                Assert.Equal(new[] { "جمع بستانکار", "جمع بدهکار" }, new[] { grid.Columns["Col_SumBed"].HeaderText, grid.Columns["Col_SumBes"].HeaderText });
                // The grid holds 9101's row.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => System.Convert.ToString(r.Cells["Col_Code"].Value) == "9101");
                report.Close();
            }
        }

        static ToolStripItem MenuItem(ToolStripMenuItem menu, string text)
        {
            // The item of the given menu whose text matches. Single throws if there is none or
            // more than one.
            return menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        [Fact]
        public void StartUpLevelDialogOpensFromTheAccountingMenuWithEveryLevelOpenToAllCodes()
        {
            // Program.Start with the admin credentials.
            var main = Program.Start("admin", "admin");
            byte[] modes = null;
            try
            {
                main.Show();
                using (WhenShown(f => f is FrmGetLevelInStart, f =>
                {
                    // The three level boxes of the start-up dialog.
                    var level = ((FrmGetLevelInStart)f).UCLevel;
                    // Reads each box's nCodeType before cancelling.
                    modes = new[] { level.txtIDLevel1, level.txtIDLevel2, level.txtIDLevel3 }.Select(t => t.nCodeType).ToArray();
                    Field<Button>(f, "btnCancel").PerformClick();
                }))
                    MenuItem(main.mnuHesabdari, "سطوح شناور در شروع").PerformClick();
                // Each of the three levels has a code type of 0.
                Assert.Equal(new byte[] { 0, 0, 0 }, modes);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void DebtorsByFloatingLevelListOnlyTheAccountsWhoseVouchersLeaveThemOwing()
        {
            // The third day of the current year.
            string date = new PersianDate(PersianDate.Today.Year, 1, 3).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (9186, 9187)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9186, {0})", "بدهکار سطح");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9187, {0})", "بستانکار سطح");
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 99186, {0}, '', 1)", date);
                long header = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 99186").First();
                // 9186 has 900 debit and 250 credit. 9187 has only a 650 credit.
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 1, 9186, 900, 0)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 2, 9186, 0, 250)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 3, 9187, 0, 650)", header);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                MenuItem(main.mnuHesabdari, "بدهکاران با سطوح شناور").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseBedBesLevelfloat>().Last();
                var grid = Find<DataGridView>(screen, "dataGridView1");
                // The codes are converted to decimal, so they can be found by value.
                var codes = Column(grid, "Code").Select(c => Convert.ToDecimal(c)).ToList();
                Assert.Contains(9186m, codes);
                // 9187 is owed money rather than owing it, so it is not listed.
                Assert.DoesNotContain(9187m, codes);
                // 9186's 900 − 250 = 650 is shown as −650.
                Assert.Equal(-650m, Convert.ToDecimal(grid.Rows[codes.IndexOf(9186m)].Cells["mandeh"].Value));
                Assert.Equal("بدهکار سطح", grid.Rows[codes.IndexOf(9186m)].Cells["onvan"].Value);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void MandehLevelfloatReadsAccountCodesAndOpensTheLevelCard()
        {
            using (var main = new frmMainDefualt())
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مانده سطوح شناور").PerformClick();
                Application.DoEvents();
                // The dialog is a top-level window, not a child of the main window.
                var dialog = Application.OpenForms.OfType<frmReportMandehLevelfloat>().Last();
                // no account code: refused with a message, no card
                string refused = null;
                // Closes any message box, visible or not, and reads its private text.
                var closer = new Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    refused = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                };
                closer.Start();
                // No account code has been typed yet.
                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                closer.Dispose();
                Assert.Equal("کد حساب را تعیین کنید", refused);
                // No card was opened.
                Assert.Empty(Application.OpenForms.OfType<BrowseKartLevelfloat>());

                Field<Amin8TextBox>(dialog, "txtCodeHesab").Text = "101*102*"; // a trailing star: the same two codes
                Assert.Equal(new decimal[] { 101, 102 }, dialog.ListCodeHesab);
                Field<Amin8TextBox>(dialog, "txtCodeHesab").Text = "101*102";
                // Without the trailing star, the same two codes come back.
                Assert.Equal(new decimal[] { 101, 102 }, dialog.ListCodeHesab);
                // The start date starts with the digit 1, as a Persian year in the 1000s does.
                Assert.StartsWith("1", dialog.AzTarikh);

                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                // With codes typed, one card opens.
                var card = Application.OpenForms.OfType<BrowseKartLevelfloat>().Single();
                card.Close();
                dialog.Close();
            }
        }

        [Fact]
        public void KartLevelfloatShowsTheAccountsRowsInTheDateRangeWithARunningBalance()
        {
            frmReportMandehLevelfloat dialog = null;
            BrowseKartLevelfloat card = null;
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مانده سطوح شناور").PerformClick();
                Application.DoEvents();
                dialog = Application.OpenForms.OfType<frmReportMandehLevelfloat>().Last();
                // The dialog's start date. The rows use it, so they fall inside the range.
                string az = dialog.AzTarikh;
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two rows of 61901 are inserted out of row order. There is one row of another
                    // account, and one row dated long before the range.
                    db.GetTable<viewKartLevelfloat>().InsertAllOnSubmit(new[] {
                        new viewKartLevelfloat { code = 61901, san_no = 61, radif = 2, Date = az, sharh = "b", bestan = 300 },
                        new viewKartLevelfloat { code = 61901, san_no = 61, radif = 1, Date = az, sharh = "a", bedeh = 1000 },
                        new viewKartLevelfloat { code = 61902, san_no = 61, radif = 3, Date = az, sharh = "other account", bedeh = 50 },
                        new viewKartLevelfloat { code = 61901, san_no = 5, radif = 1, Date = "1000/01/01", sharh = "before the range", bedeh = 7 } });
                    db.SubmitChanges();
                }
                Field<Amin8TextBox>(dialog, "txtCodeHesab").Text = "61901";
                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                card = Application.OpenForms.OfType<BrowseKartLevelfloat>().Single();
                Application.DoEvents();

                var grid = Field<Amin8DataGridView>(card, "grdKartLevelfloat");
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (viewKartLevelfloat)r.DataBoundItem).ToList();
                // Sorted by row: a, then b. The other account and the early row are left out.
                Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.sharh));
                // Running balance: 1000, then 1000 − 300 = 700.
                Assert.Equal(new decimal[] { 1000, 700 }, rows.Select(r => r.mandeh));
            }
            finally
            {
                if (card != null) { card.Close(); card.Dispose(); }
                if (dialog != null) { dialog.Close(); dialog.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void FloatingLevelCardOpensTheCurrentRowsVoucherAtItsRow()
        {
            frmReportMandehLevelfloat dialog = null;
            BrowseKartLevelfloat card = null;
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مانده سطوح شناور").PerformClick();
                Application.DoEvents();
                dialog = Application.OpenForms.OfType<frmReportMandehLevelfloat>().Last();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Voucher 71732 with the same two rows, so the card can open it.
                    AddVoucherOfRows(db, 71732, dialog.AzTarikh, 717321, 250, 0, 717321, 0, 90);
                    db.GetTable<viewKartLevelfloat>().InsertAllOnSubmit(new[] {
                        new viewKartLevelfloat { code = 717321, san_no = 71732, radif = 1, Date = dialog.AzTarikh, sharh = "a", bedeh = 250 },
                        new viewKartLevelfloat { code = 717321, san_no = 71732, radif = 2, Date = dialog.AzTarikh, sharh = "b", bestan = 90 } });
                    db.SubmitChanges();
                }
                Field<Amin8TextBox>(dialog, "txtCodeHesab").Text = "717321";
                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                card = Application.OpenForms.OfType<BrowseKartLevelfloat>().Single();
                Application.DoEvents();
                var grid = Field<Amin8DataGridView>(card, "grdKartLevelfloat");
                // Running balance: 250, then 250 − 90 = 160.
                Assert.Equal(new decimal[] { 250, 160 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((viewKartLevelfloat)r.DataBoundItem).mandeh));
                // Row 2 of the card is made current.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // The button is found by name among the bar tab's buttons.
                var button = Field<DevComponents.DotNetBar.BubbleBarTab>(card, "bubbleBarTab1").Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnShowSanad");
                // The voucher opens at number 71732, with row 2 current.
                Assert.Equal(new[] { "71732", "2" }, ShowSanad(button));
            }
            finally
            {
                if (card != null) { card.Close(); card.Dispose(); }
                if (dialog != null) { dialog.Close(); dialog.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        // Cost allocation, descriptions, agents, working faces and the change history

        [Fact]
        public void CostAllocationShowsTheDetailAccountRowsAndWritesThemBackMovedAndEdited()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied and holds two rows, with percentages of 12.5 and 30.
                db.ExecuteCommand("DELETE FROM [dbo].[TblTafsili_Masraf_Tajmi]");
                db.ExecuteCommand("INSERT INTO [dbo].[TblTafsili_Masraf_Tajmi] ([marksign], [Caption], [DarsadCost]) VALUES ({0}, {1}, 12.5)", "1", "حمل");
                db.ExecuteCommand("INSERT INTO [dbo].[TblTafsili_Masraf_Tajmi] ([marksign], [Caption], [DarsadCost]) VALUES ({0}, {1}, 30)", "2", "بیمه");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseMasrafTajmi>(main, main.mnuHesabdari, "مصارف تجمیعی");
                var grid = Field<DataGridView>(screen, "dgv");
                // the screen sets its columns again on each resize, and keeps them
                int columns = grid.Columns.Count;
                // Widening the grid is expected to run the column setup again without adding
                // columns.
                grid.Width += 30;
                Assert.Equal(columns, grid.Columns.Count);
                Assert.Equal(new[] { "حمل", "بیمه" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Caption"].Value));
                // The percentage is held as a decimal.
                Assert.Equal(12.5m, grid.Rows[0].Cells["DarsadCost"].Value);
                // Down pressed in the grid, as the message loop hands it on, moves the row down
                grid.CurrentCell = grid.Rows[0].Cells["Caption"];
                // 0x100 is WM_KEYDOWN, and wParam carries the Down key.
                var down = Message.Create(grid.Handle, 0x100, (IntPtr)(int)Keys.Down, IntPtr.Zero);
                // Passed through PreProcessMessage, as the message loop would before dispatching
                // it.
                grid.PreProcessMessage(ref down);
                // The list behind the grid now holds the two rows swapped.
                Assert.Equal(new[] { "بیمه", "حمل" }, screen.VMasrafTajmi.Select(r => r.Caption));
                // نمایش writes the grid's rows back, in its order, with the percentage the user typed
                grid.Rows[0].Cells["DarsadCost"].Value = 45m;
                // the caller's table with its setting columns, whose names are no account codes, is read to its end
                var table = Field<DstFactor>(screen, "dstCallFactor").DTableCall;
                // The caller's table gets five long columns, each defaulting to 0.
                foreach (var name in new[] { "تخریب کد حسا بدهکار", "تخریب کد حسا بدستانکار", "نوع تفصیلی", "نوع تفصیلی مشتری", "تفصیلی" })
                    table.Columns.Add(name, typeof(long)).DefaultValue = 0L;
                // Eight rows of zeros.
                for (int r = 0; r < 8; r++)
                    table.Rows.Add(0L, 0L, 0L, 0L, 0L);
                // The show button writes the rows back and closes the screen.
                Field<Button>(screen, "btnShow").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            // The IDs now follow the new order, and the first row has the typed 45.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "بیمه:45.00", "حمل:12.50" }, db.ExecuteQuery<clsViewMasrafTajmi>("SELECT * FROM [dbo].[TblTafsili_Masraf_Tajmi] ORDER BY [ID]").Select(r => r.Caption + ":" + r.DarsadCost.ToString("0.00")));
        }

        [Fact]
        public void DescriptionPickerListsTheDescriptionsAndHandsBackTheOneDoubleClicked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied and holds two descriptions, one flagged 1 and one flagged
                // 0.
                db.ExecuteCommand("DELETE FROM [dbo].[ssharh]");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [title], [sshhrN]) VALUES (0, {0}, {1}, 1)", "بابت خرید کالا", "خرید");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [title], [sshhrN]) VALUES (0, {0}, {1}, 0)", "بابت فروش کالا", "فروش");
            }
            // The cached description table is refreshed, so the picker sees these rows.
            DataLoad.Refresh("ssharh");
            Browse_SelectSharh picker = null;
            string[] shown = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The picker is modal, so it is found from inside its loop.
                picker = Application.OpenForms.OfType<Browse_SelectSharh>().FirstOrDefault(f => f.Visible);
                if (picker == null)
                    return;
                timer.Stop();
                var grid = Field<DataGridView>(picker, "dataGridView1");
                shown = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["sshhr"].Value).ToArray();
                // Row 1 is made current.
                grid.CurrentCell = grid.Rows[1].Cells["sshhr"];
                // The private double-click handler is called for row 1.
                picker.GetType().GetMethod("dataGridView1_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(picker, new object[] { grid, new DataGridViewCellEventArgs(0, 1) });
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                // Does not return until the picker closes.
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب شرح").PerformClick();
                timer.Dispose();
            }
            Assert.Equal(new[] { "بابت خرید کالا", "بابت فروش کالا" }, shown);
            // The double-click closes the picker with OK.
            Assert.Equal(DialogResult.OK, picker.DialogResult);
            // The picker hands back the second description.
            Assert.Equal("بابت فروش کالا", picker.sharh);
        }

        [Fact]
        public void DescriptionPickerOfTheSupervisorListShowsOnlyTheDescriptionsOfferedThere()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Three descriptions: one flagged 1, one flagged 0 and one with no flag.
                db.ExecuteCommand("DELETE FROM [dbo].[ssharh]");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [sshhrN]) VALUES (0, {0}, 1)", "بابت خرید کالا");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [sshhrN]) VALUES (0, {0}, 0)", "بابت فروش کالا");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr]) VALUES (0, {0})", "بابت حمل");
            }
            DataLoad.Refresh("ssharh");
            string[] shown = null;
            // Built directly for the B list.
            using (var picker = new Browse_SelectSharh(Program.User, Utilities.EnSetrr.Browse, Utilities.Enssharh.B))
            {
                // The grid is read after the picker shows.
                picker.Shown += (s, e) =>
                {
                    shown = Field<DataGridView>(picker, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["sshhr"].Value).ToArray();
                    // its delete, confirmed, removes the current description
                    var yes = new Timer { Interval = 100 };
                    // Answers every message box with Yes.
                    yes.Tick += (t, a) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList().ForEach(f => { f.DialogResult = DialogResult.Yes; f.Close(); });
                    yes.Start();
                    Field<DevComponents.DotNetBar.BubbleBar>(picker, "amin8BubbleBar1").SelectedTab.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnDelete").PerformClick();
                    yes.Dispose();
                    // The close is posted, so this handler returns first.
                    picker.BeginInvoke(picker.Close);
                };
                // Shown modally, so the handler runs inside its loop.
                picker.ShowDialog();
            }
            // Only the description flagged 1 was listed.
            Assert.Equal(new[] { "بابت خرید کالا" }, shown);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "بابت فروش کالا", "بابت حمل" }, db.ssharhs.OrderBy(h => h.Code).Select(h => h.sshhr).ToArray());
        }

        [Fact]
        public void AgentsScreenListsTheAgentsAndHandsOnTheTickedOnes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Two agents. Each names a debit account and a credit account.
                db.ExecuteCommand("INSERT INTO [dbo].[avamel] ([Code], [Name], [Bed_Code], [Bes_Code]) VALUES (6601, {0}, 66201, 66301)", "باربری");
                db.ExecuteCommand("INSERT INTO [dbo].[avamel] ([Code], [Name], [Bed_Code], [Bes_Code]) VALUES (6602, {0}, 66202, 66302)", "بیمه");
                // Only 66201 and 66302 are in the chart.
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (66201, {0}), (66302, {1})", "هزینه حمل", "بستانکاران بیمه");
            }
            var main = new frmMainDefualt();
            Browse_Avamel screen = null;
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "عوامل").PerformClick();
                Application.DoEvents();
                screen = Application.OpenForms.OfType<Browse_Avamel>().Single();
                var grid = Field<Amin8DataGridView>(screen, "grdAvamel");
                // Rows of agents in the 6600s, found by integer division of the code.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => System.Convert.ToInt32(r.Cells["Code"].Value) / 100 == 66).ToList();
                Assert.Equal(new[] { "باربری", "بیمه" }, rows.Select(r => (string)r.Cells["Name"].Value));
                // For 6602, the credit account 66302 is listed.
                Assert.Equal(new[] { 66302m }, rows.Skip(1).Select(r => System.Convert.ToDecimal(r.Cells["Bes_Code"].Value)));
                // new (an account the chart lacks or no number refused), edit and delete, each asked in the agent's boxes
                var answers = new Queue<string>(new[] { "حمل", "66201", "99999", "حمل", "abc", "حمل", "66201", "66302", "بیمه تکمیلی", "66201", "66302" });
                // The answers queue in order. New agent 1: a name, 66201, then 99999, which is
                // refused. New agent 2: a name, then "abc", refused. New agent 3: a name, 66201
                // and 66302, saved as 6603. The edit of 6602 takes a name, 66201 and 66302.
                var messages = new List<string>();
                // Buttons of the first tab, looked up by name.
                var buttons = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons;
                using (var boxes = new Timer { Interval = 50 })
                using (AnswerMessages(messages))
                {
                    boxes.Tick += (s, e) =>
                    {
                        // The input box with the agent caption. Each tick gives it one answer.
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == "عامل");
                        if (box == null || answers.Count == 0)
                            return;
                        // Each box holds a single text box.
                        box.Controls.OfType<TextBox>().Single().Text = answers.Dequeue();
                        ((Button)box.AcceptButton).PerformClick();
                    };
                    boxes.Start();
                    // Three new agents, one edit and one delete, each driven by the boxes.
                    buttons["_New"].PerformClick();
                    buttons["_New"].PerformClick();
                    buttons["_New"].PerformClick();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => System.Convert.ToInt32(r.Cells["Code"].Value) == 6602).Cells["Name"];
                    buttons["_Edit"].PerformClick();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => System.Convert.ToInt32(r.Cells["Code"].Value) == 6601).Cells["Name"];
                    buttons["_Delete"].PerformClick();
                }
                // Two refusals, then the delete's confirmation.
                Assert.Equal(new[] { "حساب با این کد وجود ندارد", "حساب با این کد وجود ندارد", "عامل باربری حذف شود؟" }, messages);
                // After the changes: 6602 edited, 6601 deleted, and 6603 new.
                rows = grid.Rows.Cast<DataGridViewRow>().Where(r => System.Convert.ToInt32(r.Cells["Code"].Value) / 100 == 66).ToList();
                Assert.Equal(new[] { "6602 بیمه تکمیلی 66201 66302", "6603 حمل 66201 66302" },
                    rows.Select(r => string.Join(" ", new[] { "Code", "Name", "Bed_Code", "Bes_Code" }.Select(c => r.Cells[c].Value))));
                grid.CurrentCell = rows[1].Cells["Name"];
                // The private double-click handler is called on 6603's name cell.
                typeof(Browse_Avamel).GetMethod("grdAvamel_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { grid, new DataGridViewCellEventArgs(2, rows[1].Index) });
                screen.Close();
                // After the close, dtSelected holds the agent that was double-clicked.
                Assert.Equal(new[] { "حمل" }, screen.dtSelected.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Name"]));
            }
            finally
            {
                if (screen != null)
                    screen.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void AgentsReportListsTheAgentLinesOfTheYearAndSumsWhatFallsToTheAgents()
        {
            using (var db = new LinqDataBaseDataContext())
                foreach (var r in new[] { new { Factor = 9301L, Date = "1300/01/01", Amel = 25000m }, new { Factor = 9302L, Date = "", Amel = 40000m }, new { Factor = 9303L, Date = "", Amel = 0m } })
                    db.ExecuteCommand("INSERT INTO ViewGozareshAvamel (Factor, Date, Kh_for, Name, Mablagh_avamel, Price) VALUES ({0}, {1}, {2}, {3}, {4}, 100000)",
                        r.Factor, r.Date, "فروش", "عامل حمل", r.Amel);
            // Program.Start with the admin credentials.
            using (var main = Program.Start("admin", "admin"))
            {
                // Two lines are dated at the user's start date, inside the year.
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("UPDATE ViewGozareshAvamel SET Date = {0} WHERE Factor IN (9302, 9303)", Program.User.StartDate);
                var screen = OpenFromMenu<Browse_GozareshAvamel>(main, main.mnuHesabdari, "گزارش عوامل");
                // The report's one grid.
                var grid = All(screen).OfType<NewAmin8DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => (clsViewGozareshAvamel)r.DataBoundItem).Where(r => r.Factor > 9300 && r.Factor < 9400).ToList();
                // the invoice of another year stays out
                Assert.Equal(new[] { 9302L, 9303L }, rows.Select(r => r.Factor));
                // the fields' captions, the columns the report's flags turn off hidden
                var caption = grid.Columns.Cast<DataGridViewColumn>().ToDictionary(c => c.DataPropertyName, c => c.Visible ? c.HeaderText : null);
                Assert.Equal(new[] { "نوع عمليات", "شماره دوم فاکتور", "کد طرف", "طرف", "تخفيف رديفي", "فاکتور", "مالیات", "حساب بستانکار", "کد سطح 1", "سطح 3", null, null },
                    new[] { "Kh_for", "Sh_san_f", "Code_kf", "Code_kf_onvan", "Takkh", "Factor", "Maliat", "Bes_Code", "Code1", "Name3", "Code_Kamun", "Code_SumTedad" }.Select(f => caption[f]));
                // The caption holds the 40000 total of the lines.
                Assert.Contains(40000m.EnTomanToString(), screen.Text);
            }
        }

        [Fact]
        public void WorkingFacePickerListsTheFacesByCodeAndGivesTheChosenOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Replaces the working faces with two, inserted in reverse order of their codes.
                db.GetTable<SynehKar>().DeleteAllOnSubmit(db.GetTable<SynehKar>());
                db.GetTable<SynehKar>().InsertAllOnSubmit(new[]
                {
                    new SynehKar { RecordID = System.Guid.NewGuid(), Code = 9418, Name = "سینه شمالی" },
                    new SynehKar { RecordID = System.Guid.NewGuid(), Code = 9417, Name = "سینه جنوبی" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            Browse_SelectSynehKar picker = null;
            object[] codes = null;
            // Ticks every 20 ms until the picker shows.
            var timer = new Timer { Interval = 20 };
            try
            {
                main.Show();
                timer.Tick += (s, e) =>
                {
                    // FirstOrDefault may find a picker that is not shown yet. It is left for a
                    // later tick.
                    var dialog = Application.OpenForms.OfType<Browse_SelectSynehKar>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible)
                        return;
                    timer.Stop();
                    picker = dialog;
                    var grid = (DataGridView)dialog.Controls.Find("dataGridView1", true).Single();
                    codes = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value).ToArray();
                    // Row 1 is made current.
                    grid.CurrentCell = grid.Rows[1].Cells["Code"];
                    var bar = (Fennotro8BubbleBar)dialog.Controls.Find("fennotro8BubbleBar1", true).Single();
                    // The enter button picks the current row.
                    bar.Buttons["btnEnter"].PerformClick();
                };
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب سینه کار").PerformClick();
                // Codes listed in ascending order.
                Assert.Equal(new object[] { 9417, 9418 }, codes);
                // The second row is 9418.
                Assert.Equal(9418, picker.codeSynehKar);
                Assert.Equal("سینه شمالی", picker.nameSynehKar);
                Assert.Equal(DialogResult.OK, picker.DialogResult);
            }
            finally
            {
                timer.Dispose();
                if (picker != null)
                    picker.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ChangeHistoryShowsFromTheMenuAndItsSearchKeepsTheUsersChangesOfTheCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The history rows are replaced by three.
                var rows = db.GetTable<clsViewChangeHistory>();
                rows.DeleteAllOnSubmit(rows);
                rows.InsertOnSubmit(new clsViewChangeHistory { Code = 2, Name = "مدیر", Date = new DateTime(2024, 5, 1), CauseChange = 1, RowVisible = true, DescribtionUser = "گزارش جدید", DescribtionBacker = "", DescribtionProgrammer = "" });
                rows.InsertOnSubmit(new clsViewChangeHistory { Code = 1, Name = "کاربر", Date = new DateTime(2024, 4, 1), CauseChange = 1, RowVisible = true, DescribtionUser = "اصلاح فاکتور", DescribtionBacker = "", DescribtionProgrammer = "" });
                rows.InsertOnSubmit(new clsViewChangeHistory { Code = 2, Name = "مدیر", Date = new DateTime(2024, 6, 1), CauseChange = 0, RowVisible = true, DescribtionUser = "داخلی", DescribtionBacker = "", DescribtionProgrammer = "" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تاریخچه تغییرات").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_ChangeHistory>().Last();
                var grid = Find<DataGridView>(screen, "dgvChangeHistory");
                // Ordered by code: 1, 2, 2.
                Assert.Equal(new object[] { 1L, 2L, 2L }, Column(grid, "Code"));
                // Fourteen columns.
                Assert.Equal(14, grid.Columns.Count);

                Field<TextBox>(screen, "txtAzTarikh").Text = "1403/01/01";
                Field<TextBox>(screen, "txtTaTarikh").Text = "1403/12/29";
                // The search asks for code 2.
                Field<TextBox>(screen, "txtOpCode").Text = "2";
                Field<Button>(screen, "btnSearch").PerformClick();
                // Only code 2's row with CauseChange 1 is kept. The CauseChange 0 row and the code
                // 1 row are left out.
                Assert.Equal(new object[] { "گزارش جدید" }, Column(grid, "DescribtionUser"));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
