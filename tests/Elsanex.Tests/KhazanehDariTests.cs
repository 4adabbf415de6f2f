/*
 * Drives the treasury menu's screens end to end against the shared test database. Each test seeds
 * tables through LinqDataBaseDataContext or raw SQL, opens a screen from main.mnuKhazanehDari, and
 * works it with keys, button clicks or its own handlers. It then checks both the controls and the
 * rows left in the database. Modal dialogs and message boxes block the calling code, so Accepting,
 * AnsweringMessages, Answering and CloseDialogs start a 50 ms WinForms timer whose ticks run
 * inside the dialog's own message loop and answer or close it. AddCheques and AddCheque rebuild
 * the cheque rows several tests read, and Numbers narrows a grid back to those rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__khzaneDari.ChekDaryafti;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>The treasury jobs (banks, cheques and their operations, cheque receipts, cheque print templates), opened from the main window's treasury menu on a fresh database.</summary>
    [Collection("Database")]
    public class KhazanehDariTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. The fixture
        /// argument is not used in the body; taking it ties the class to the Database collection,
        /// whose tests run one after another on one shared DatabaseFixture.
        /// </summary>
        public KhazanehDariTests(DatabaseFixture database)
        {
            // The login result replaces Program.User on every test, so the screens opened below
            // always read an admin user of the current database.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        // Banks and their cheque books

        /// <summary>Runs an action, accepting each dialog it opens (its text box given the text).</summary>
        static void Accepting(string text, Action action)
        {
            // A WinForms timer ticks on the UI thread and only while some message loop pumps.
            // While action() is blocked inside a dialog's ShowDialog, that loop is the dialog's
            // own, so the handler still runs and can answer the dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible modal forms that have an AcceptButton are answered. The list is
                // copied with ToList because clicking the accept button closes the form and
                // changes Application.OpenForms while it would still be enumerated.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.AcceptButton != null).ToList())
                {
                    // Only the dialog's direct TextBox children are filled; a box nested in a
                    // panel or of another control type keeps its text. An empty string, as in the
                    // Delete step below, clears them.
                    foreach (var box in dialog.Controls.OfType<TextBox>())
                        box.Text = text;
                    // Accepting ends the dialog, so each one is answered on a single tick; a
                    // further dialog opened by the same action is caught on a later tick.
                    dialog.AcceptButton.PerformClick();
                }
            };
            // The timer starts before the action because the action itself does not return until
            // its dialog closes.
            timer.Start();
            // Disposing in finally stops the timer even when the action throws, so no tick
            // outlives the action and answers a dialog of a later step.
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Rows with Sharh_Group 2 fill the bank grid and group 3 the branch grid; the group 1 row
        /// must show in neither.
        /// </summary>
        [Fact]
        public void BankListShowsTheBanksAndBranchesAndGivesTheChosenBank()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Emptying ssharhs first means the grids can hold only the four rows inserted
                    // next, which they show in insertion order.
                    db.ssharhs.DeleteAllOnSubmit(db.ssharhs);
                    db.ssharhs.InsertAllOnSubmit(new[]
                    {
                        new ssharh { Sharh = "ملت", Sharh_Group = 2 },
                        new ssharh { Sharh = "شعبه مرکزی", Sharh_Group = 3 },
                        new ssharh { Sharh = "سپه", Sharh_Group = 2 },
                        new ssharh { Sharh = "پرداخت نقدی", Sharh_Group = 1 },
                    });
                    db.SubmitChanges();
                }
                // OpenFromMenu is given the menu item's text, so renaming that item in the menu
                // breaks every test that opens this screen.
                var screen = OpenFromMenu<BrowseListBankAndShobe>(main, main.mnuKhazanehDari, "لیست بانک و شعبه");
                // Pending window messages are processed before the grids are read.
                Application.DoEvents();
                var banks = Field<Amin8DataGridView>(screen, "dataGridViewBank");
                var branches = Field<Amin8DataGridView>(screen, "dataGridViewShobe");
                // Cells[1] is the second column, the one whose header the next check names after
                // the code column.
                Assert.Equal(new[] { "ملت", "سپه" }, banks.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                Assert.Equal(new[] { "شعبه مرکزی" }, branches.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

                Assert.Equal(new[] { "کد", "عنوان" }, banks.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

                // Insert adds a bank, Alt+S orders by title, Ctrl+F finds one, F2 renames it, Delete removes the current one
                Accepting("ملی", () => PressKey(screen, Keys.Insert));
                // After Insert the new bank stands last in the grid; Alt+S re-sorts the titles
                // into the order asserted next.
                PressKey(screen, Keys.Alt | Keys.S);
                Assert.Equal(new[] { "سپه", "ملت", "ملی" }, banks.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                // Ctrl+F, answered with the new bank's title, makes that bank the current row, so
                // the F2 rename that follows acts on it.
                Accepting("ملی", () => PressKey(screen, Keys.Control | Keys.F));
                Accepting("ملی ایران", () => PressKey(screen, Keys.F2));
                // After the rename, row 0 holds the first-inserted bank. The checks below bear
                // this out: that bank is the one missing afterwards from both the table and the
                // grid.
                banks.CurrentCell = banks.Rows[0].Cells[1];
                // The Delete confirmation is accepted with an empty text, which only matters if it
                // has text boxes.
                Accepting("", () => PressKey(screen, Keys.Delete));
                // A fresh context reads the table again, ordered by Code, so the check sees what
                // rename and delete wrote to the database rather than what the grid shows.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "سپه", "ملی ایران" }, db.ssharhs.Where(s => s.Sharh_Group == 2).OrderBy(s => s.Code).Select(s => s.Sharh));
                Assert.Equal(new[] { "سپه", "ملی ایران" }, banks.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

                // Row 1 is then the renamed bank. Enter closes the pick and leaves its title in
                // BankAndShobe.
                banks.CurrentCell = banks.Rows[1].Cells[1];
                PressKey(screen, Keys.Enter);
                Assert.Equal("ملی ایران", screen.BankAndShobe);
            }
        }

        /// <summary>
        /// Two branches are seeded so that picking row 1 proves the screen hands back the second
        /// branch and not simply the first.
        /// </summary>
        [Fact]
        public void BankListGivesTheBranchAfterCtrlUpSwitchesToTheBranches()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ssharhs.DeleteAllOnSubmit(db.ssharhs);
                    db.ssharhs.InsertAllOnSubmit(new[]
                    {
                        new ssharh { Sharh = "ملت", Sharh_Group = 2 },
                        new ssharh { Sharh = "شعبه مرکزی", Sharh_Group = 3 },
                        new ssharh { Sharh = "شعبه ونک", Sharh_Group = 3 },
                    });
                    db.SubmitChanges();
                }
                var screen = OpenFromMenu<BrowseListBankAndShobe>(main, main.mnuKhazanehDari, "لیست بانک و شعبه");
                Application.DoEvents();
                var banks = Field<Amin8DataGridView>(screen, "dataGridViewBank");
                var branches = Field<Amin8DataGridView>(screen, "dataGridViewShobe");
                // The branch grid's current row is set without focus. The focus stays with the
                // bank grid until the Ctrl+Up below moves the choice over.
                branches.CurrentCell = branches.Rows[1].Cells[1];
                // Focusing the bank grid first makes Ctrl+Up the key that switches to the
                // branches; DoEvents lets the focus change take effect before the key.
                banks.Focus();
                Application.DoEvents();
                PressKey(screen, Keys.Control | Keys.Up);
                // Enter now gives the current branch row instead of a bank.
                PressKey(screen, Keys.Enter);
                Assert.Equal("شعبه ونک", screen.BankAndShobe);
            }
        }

        /// <summary>
        /// With ssharhs empty the bank grid has no rows. Escape must then leave BankAndShobe as an
        /// empty string, not null.
        /// </summary>
        [Fact]
        public void BankListGivesNoTitleWhenThereIsNoBank()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ssharhs.DeleteAllOnSubmit(db.ssharhs);
                    db.SubmitChanges();
                }
                var screen = OpenFromMenu<BrowseListBankAndShobe>(main, main.mnuKhazanehDari, "لیست بانک و شعبه");
                Application.DoEvents();
                Assert.Equal(0, Field<Amin8DataGridView>(screen, "dataGridViewBank").RowCount);
                PressKey(screen, Keys.Escape);
                Assert.Equal("", screen.BankAndShobe);
            }
        }

        /// <summary>
        /// The codes 8701 and 8702 keep these cheque books apart from other banks' rows. Only the
        /// picked bank's two books may be listed, and a delete must wait for the warning to be
        /// accepted.
        /// </summary>
        [Fact]
        public void ChequeBooksOfThePickedBankAreListedAndOneIsDeletedOnlyWhenConfirmed()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.bank.InsertAllOnSubmit(new[] { new bank { code = 8701, name = "بانک آزمون" }, new bank { code = 8702, name = "بانک دیگر" } });
                db.dastechek.InsertAllOnSubmit(new[] {
                    new dastechek { codeBank = 8701, ShomareHesab = "101", ShomareAval = 1, ShomareAkhar = 50 },
                    new dastechek { codeBank = 8701, ShomareHesab = "102", ShomareAval = 51, ShomareAkhar = 100 },
                    new dastechek { codeBank = 8702, ShomareHesab = "201", ShomareAval = 1, ShomareAkhar = 25 } });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The menu item first shows FrmGetBank. Its ListBox items are SimpleCodeName, so
                // FindIndex picks bank 8701 by code whatever its place in the list.
                using (WhenShown(f => f is FrmGetBank, f =>
                {
                    var banks = f.Controls.OfType<ListBox>().Single();
                    banks.SelectedIndex = banks.Items.Cast<SimpleCodeName>().ToList().FindIndex(b => b.Code == 8701);
                    f.AcceptButton.PerformClick();
                }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "دسته چک های بانک").PerformClick();
                Application.DoEvents();
                // The cheque books open as an MDI child of Global.gMainForm; Single fails if none
                // or more than one is open.
                var screen = Global.gMainForm.MdiChildren.OfType<BrowseDeleteEditDasteChek>().Single();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Each row is bound to a dastechek, so the check reads the bound item's
                // ShomareHesab instead of cell text.
                Assert.Equal(new[] { "101", "102" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((dastechek)r.DataBoundItem).ShomareHesab).ToArray());

                // The delete handler is called directly with a null sender. Cancelling its
                // frmWarning must leave both rows.
                using (WhenShown(f => f is frmWarning, f => f.CancelButton.PerformClick()))
                    Call(screen, "btnDelete_Click", null, System.EventArgs.Empty);
                Assert.Equal(2, grid.Rows.Count);
                // the last row, under the cursor
                grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // This time the warning is accepted, so the book under the cursor goes.
                using (WhenShown(f => f is frmWarning, f => f.AcceptButton.PerformClick()))
                    Call(screen, "btnDelete_Click", null, System.EventArgs.Empty);
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                // The codeBank >= 8701 filter ignores other banks' books. The other bank's 201
                // must survive, proving the delete stayed within the current row.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "101", "201" }, db.dastechek.Where(d => d.codeBank >= 8701).OrderBy(d => d.ShomareHesab).Select(d => d.ShomareHesab).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        // Cheques: the received cheque, the search, the coming days, the cheques of an operation, edit and delete

        /// <summary>Runs an action, answering each message box it shows; gives the messages' texts.</summary>
        static List<string> AnsweringMessages(Action action)
        {
            // The list is filled only by ticks that fire while the action runs; a box shown after
            // it returns is not caught.
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Message boxes are found by a type name containing "MessageBox", so any such form
                // counts, whatever it shows.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // The recorded text joins the Text of every child control with spaces, so
                    // button captions are part of it too.
                    texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    // Closing a modal form this way leaves its DialogResult as Cancel, so the
                    // action sees a cancelled box rather than a chosen button.
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            // The list is returned after the timer is disposed, so its contents are final.
            return texts;
        }

        /// <summary>Opens the received cheque edit from the menu on the cheque picked in the cheque search it shows first (Enter on its row).</summary>
        static frmTahvitChekDaryafti OpenChequeEdit(frmMainDefualt main, int id)
        {
            // Opening the edit from the menu shows the cheque search first. The handler picks the
            // cheque there, and only then does OpenFromMenu get the edit screen.
            using (WhenShown<BrowseSearchChekF9>(pick =>
            {
                var grid = Grid(pick, "dataGridView1");
                // The `as` cast yields null for a row bound to no cheque, whose ID then never
                // equals id. Single throws if the search lists the cheque zero times or more than
                // once.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (r.DataBoundItem as TFViewAmaliatChekResult)?.ID == id).Cells["Number"];
                // Enter on the picked row closes the search with that cheque.
                PressKey(pick, Keys.Enter);
            }))
                return OpenFromMenu<frmTahvitChekDaryafti>(main, main.mnuKhazanehDari, "ویرایش و تحویل چک دریافتی");
        }

        /// <summary>
        /// A well-formed Sayad code and name are saved with the cheque, and the save raises no
        /// message.
        /// </summary>
        [Fact]
        public void ReceivedChequeAcceptsASayadCodeWhoseCheckDigitFits()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // chek is built first and its ID read only after SubmitChanges, so OpenChequeEdit
                // searches by the key the row was saved under.
                var chek = new TFViewAmaliatChekResult { Name_Bank = "ملت", Number = 7301, Mablagh = 2750000, Tarikh = new DateTime(2026, 4, 10), ED_P = Utilities.EnD_P.دريافتي };
                using (var db = new LinqDataBaseDataContext())
                {
                    // A second received cheque, 7300, is saved too, so the search has more than
                    // one row and the pick must find the right one.
                    db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[] { new TFViewAmaliatChekResult { Number = 7300, Mablagh = 1500000, ED_P = Utilities.EnD_P.دريافتي }, chek });
                    db.SubmitChanges();
                }
                // opened on the cheque picked, it shows its amount and due date and keeps with it the Sayad code and name it takes
                var screen = OpenChequeEdit(main, chek.ID);
                // The three labels show the cheque number, the amount without separators, and the
                // due date written in the Persian calendar.
                Assert.Equal(new[] { "7301", "2750000", "1405/01/21" }, new[] { "LabNumber", "lblTopicMablag", "lblTopicDateCh" }.Select(l => Field<Control>(screen, l).Text));
                // The accepted code is sixteen digits long; the refusal test below varies it in
                // length, last digit and character kind.
                screen.SayadCode = "1111111111111118";
                screen.SayadName = "رضایی";
                // btnSapt saves. Since AnsweringMessages returns every box shown, an empty list
                // means no complaint was raised.
                var messages = AnsweringMessages(() => Field<UserControls.UCButton>(screen, "btnSapt").PerformClick());
                Assert.Empty(messages);
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                // The saved row is read back in a new context, so the check sees what was written
                // rather than the screen's object.
                using (var db = new LinqDataBaseDataContext())
                {
                    var kept = db.GetTable<TFViewAmaliatChekResult>().Single(c => c.ID == chek.ID);
                    Assert.Equal(new[] { "1111111111111118", "رضایی" }, new[] { kept.SayadCode, kept.SayadName });
                }
            }
        }

        /// <summary>
        /// Each bad Sayad code gives exactly one message, leaves the screen without
        /// DialogResult.OK, and is cleared from the field.
        /// </summary>
        [Fact]
        public void ReceivedChequeRefusesASayadCodeOfWrongLengthOrCheckDigit()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var chek = new TFViewAmaliatChekResult { Number = 7303, ED_P = Utilities.EnD_P.دريافتي };
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<TFViewAmaliatChekResult>().InsertOnSubmit(chek);
                    db.SubmitChanges();
                }
                // Each code breaks one rule against the accepted one: three digits are too short,
                // the sixteen ones have a different last digit, and the third has a letter among
                // its digits.
                foreach (var code in new[] { "123", "1111111111111111", "11111111111111a8" })
                {
                    // A fresh edit screen is opened for every code, and the previous one is closed
                    // at the end of the round.
                    var screen = OpenChequeEdit(main, chek.ID);
                    screen.SayadCode = code;
                    var messages = AnsweringMessages(() => Field<UserControls.UCButton>(screen, "btnSapt").PerformClick());
                    Assert.Single(messages);
                    Assert.NotEqual(DialogResult.OK, screen.DialogResult);
                    // A refused code is wiped from the screen rather than kept for correction.
                    Assert.Equal("", screen.SayadCode);
                    screen.Close();
                }
            }
        }

        /// <summary>
        /// The search grid lists cheques by operation voucher, shows the level values of the
        /// current cheque, and opens the current cheque's voucher on Space or F2.
        /// </summary>
        [Fact]
        public void ChequeSearchListsTheChequesWithTheLevelsOfTheCurrentOne()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The table is emptied and the deletion submitted before seeding, so the grid
                    // holds exactly the three cheques below.
                    db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>());
                    db.SubmitChanges();
                    db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[]
                    {
                        new TFViewAmaliatChekResult { CodeBank = 10101, Name_Bank = "ملی", Number = 502, san_no = 8812, san_noAmaliat = 7, onvanTypeAfloat_l1 = "شخص", ConcatLevel1 = "1001", nameLevelAfloat_l1 = "رضایی" },
                        new TFViewAmaliatChekResult { CodeBank = 10102, Name_Bank = "ملت", Number = 301, san_no = 8804, san_noAmaliat = 3, ElectronicCheck = true },
                        new TFViewAmaliatChekResult { CodeBank = 10101, Name_Bank = "ملی", Number = 501, san_no = 8812, san_noAmaliat = 6 },
                    });
                    db.SubmitChanges();
                }
                // GetAll_byCodeHesab returns the two cheques of bank 10101 by number, even though
                // 502 was inserted before 501; bank 10102's cheque stays out.
                Assert.Equal(new[] { 501, 502 }, TFViewAmaliatChekResult.GetAll_byCodeHesab(10101).Select(c => c.Number));

                var screen = OpenFromMenu<BrowseSearchChekF9>(main, main.mnuKhazanehDari, "جستجوی چک");
                Application.DoEvents();
                // Find with searchAllChildren set to true reaches the grid through any containers
                // it sits in.
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                // The rows come in san_noAmaliat order, whatever the insertion order. The values
                // are decimal, hence 3m. The new-row placeholder is skipped.
                Assert.Equal(new object[] { 3m, 6m, 7m }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["san_noAmaliat"].Value).ToArray());
                Assert.Equal("سند عملیات", grid.Columns["san_noAmaliat"].HeaderText);
                Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns["ElectronicCheck"]);

                // Row 2 is the cheque with san_noAmaliat 7, the only one with level values. The
                // levels control must follow the current row and show one line: the level type, a
                // colon, then the concat code and the name.
                grid.CurrentCell = grid.Rows[2].Cells["san_noAmaliat"];
                var levels = (UserControls.UCShowLevelAfloat)screen.Controls.Find("ShowLevelAfloat", true).Single();
                Assert.Equal(new object[] { "شخص: 1001 رضایی" }, ((System.Collections.IEnumerable)levels.DataSource).Cast<object>().ToArray());
                Assert.Equal(new[] { "شماره چک", "مبلغ", "تاریخ", "بانک" }, new[] { "Number", "Mablagh", "Tarikh", "Name_Bank" }.Select(c => grid.Columns[c].HeaderText));

                // Space opens the current cheque's voucher, not the latest one.
                using (var db = new LinqDataBaseDataContext())
                    foreach (var number in new[] { 8804, 8812 })
                    {
                        // Voucher headers for 8804 and 8812 are written by raw SQL under the
                        // user's current period, so the voucher screen can find them.
                        db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES ({0}, {1}, '1405/01/05', '', 1)", Program.User.CurrentDorehPeriodId, number);
                        // Each line takes MAX(CodeRooz) of roozheader, which is the header just
                        // inserted as long as header codes grow with each insert.
                        db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) SELECT MAX([CodeRooz]), 1, 101, '', 100, 0 FROM [dbo].[roozheader]");
                    }
                // Row 0 is cheque 301, whose voucher is 8804. 8812 was inserted last, so the check
                // tells the current cheque's voucher apart from the newest voucher.
                grid.CurrentCell = grid.Rows[0].Cells["Number"];
                decimal opened = 0;
                int windows = 0;
                var timer = new Timer { Interval = 50 };
                // Each tick closes any visible frmSanad, recording its san_no and counting the
                // openings.
                timer.Tick += (s, e) => { var voucher = Application.OpenForms.OfType<frmSanad>().FirstOrDefault(f => f.Visible); if (voucher != null) { opened = voucher.san_no; windows++; voucher.Close(); } };
                timer.Start();
                // Space opens the voucher from the current row; the timer closes it while the
                // screen waits.
                PressKey(screen, Keys.Space);
                // F2 opens it too, once
                PressKey(screen, Keys.F2);
                // The timer is disposed before cleanup so it cannot close a window opened by a
                // later step.
                timer.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The vouchers are removed before the asserts run, so a failing assert still
                    // leaves rooz and roozheader without them; lines go before their headers.
                    db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] IN (8804, 8812))");
                    db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [san_no] IN (8804, 8812)");
                }
                Assert.Equal(8804m, opened);
                Assert.Equal(2, windows);
            }
        }

        /// <summary>
        /// Only paid cheques due within the coming week are listed, earliest first, coloured by how
        /// many whole days away they are, with their count and total.
        /// </summary>
        [Fact]
        public void ChequesOfTheComingDaysListsTheWeeksChequesColouredByDayWithTheirTotal()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>());
                    db.SubmitChanges();
                    // The paid cheques fall two, three and nine days ahead and one day back; one
                    // received cheque falls two days ahead, for the received side below.
                    db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[]
                    {
                        new TFViewAmaliatChekResult { Name_Bank = "ملی", Number = 12, Tarikh = DateTime.Today.AddDays(3), Mablagh = 250000, ED_P = Utilities.EnD_P.پرداختي },
                        new TFViewAmaliatChekResult { Name_Bank = "ملت", Number = 11, Tarikh = DateTime.Today.AddDays(2), Mablagh = 1500000, ED_P = Utilities.EnD_P.پرداختي },
                        new TFViewAmaliatChekResult { Name_Bank = "ملی", Number = 13, Tarikh = DateTime.Today.AddDays(9), Mablagh = 900000, ED_P = Utilities.EnD_P.پرداختي },
                        new TFViewAmaliatChekResult { Name_Bank = "سپه", Number = 14, Tarikh = DateTime.Today.AddDays(-1), Mablagh = 700000, ED_P = Utilities.EnD_P.پرداختي },
                        new TFViewAmaliatChekResult { Name_Bank = "ملت", Number = 15, Tarikh = DateTime.Today.AddDays(2), Mablagh = 400000, ED_P = Utilities.EnD_P.دريافتي },
                    });
                    db.SubmitChanges();
                }

                var screen = OpenFromMenu<Browse_ListChek_chandRoozAyandeh>(main, main.mnuKhazanehDari, "لیست چک های پرداختی چند روز آینده");
                Application.DoEvents();
                var grid = Field<DataGridView>(screen, "dataGridView_P");
                // The paid grid shows 11 (two days ahead) then 12 (three days ahead). 13, nine
                // days ahead, is past the week, and 14 is already past.
                Assert.Equal(new object[] { 11, 12 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ChekNo"].Value).ToArray());
                // MablaghText holds the amount with thousands separators, as text.
                Assert.Equal("1,500,000", grid.Rows[0].Cells["MablaghText"].Value);
                // Days are whole 24-hour spans from now: a cheque two days ahead is 1 day away (pink), three days ahead 2 (green).
                Assert.Equal(new[] { System.Drawing.Color.DeepPink, System.Drawing.Color.PaleGreen }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor).ToArray());
                // The count label shows the two listed cheques.
                Assert.Equal("2", Field<Control>(screen, "labTedadP").Text);
                // The total is 1,500,000 + 250,000 = 1,750,000, formatted the same way as the
                // cells.
                Assert.Equal("1,750,000", Field<Control>(screen, "laTedadP").Text);
                // the day label names the weekday of the first cheque's own due date
                Assert.Equal(new[] { "یکشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" }[(int)DateTime.Today.AddDays(2).DayOfWeek], Field<Control>(screen, "labDateP").Text);
                // Ctrl+P previews the paid list shown, as the bar's preview does
                PressKey(screen, Keys.P | Keys.Control);
                // The preview is taken as the last open form holding a PlainReportView, and its
                // Report is read as a DataSet.
                var paidPreview = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                var paidReport = paidPreview.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report;
                // The preview is closed before any assert, so a failure leaves no window open.
                paidPreview.Close();
                // Convert.ToString makes the check independent of the cheque number column's
                // stored type.
                Assert.Equal(new object[] { "11", "12" }, paidReport.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["شماره چک"])).ToArray());
                // the cheque number is painted in its cell
                var bitmap = new Bitmap(grid.Width, grid.Height);
                grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                // With cutOverflow set to true the rectangle covers only the visible part of row
                // 0's ChekNo cell.
                var cell = grid.GetCellDisplayRectangle(grid.Columns["ChekNo"].Index, 0, true);
                // A pixel darker than 0.3 brightness counts as drawn text. DeepPink's brightness
                // is (255 + 20) / 2 / 255 ≈ 0.54, so the background alone does not pass.
                Assert.Contains(Enumerable.Range(cell.Left, cell.Width).SelectMany(x => Enumerable.Range(cell.Top, cell.Height).Select(y => bitmap.GetPixel(x, y))), p => p.GetBrightness() < 0.3);
                // the received side has its own item, day labels, print preview and Excel export
                screen = OpenFromMenu<Browse_ListChek_chandRoozAyandeh>(main, main.mnuKhazanehDari, "لیست چک های دریافتی چند روز آینده");
                // The received side, opened from its own item, lists only cheque 15.
                Assert.Equal(new object[] { 15 }, Field<DataGridView>(screen, "dataGridView_D").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ChekNo"].Value).ToArray());
                // The received total is 15's amount alone, shown as 400,000.
                Assert.Equal("400,000", Field<Control>(screen, "labJamD").Text);
                // Cheque 15 is due two days ahead, which is one whole day away like 11, so its day
                // label is DeepPink.
                Assert.Equal(System.Drawing.Color.DeepPink, Field<Control>(screen, "labRoozD").BackColor);
                // The bar's print preview is clicked by its button name; the preview is found as
                // on the paid side.
                ClickBar(screen, "bntPrintPreviewF3");
                var preview = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                var report = preview.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report;
                preview.Close();
                Assert.Equal(new object[] { "15" }, report.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["شماره چک"])).ToArray());
                // The Excel export writes dataGridView_D.xlsx into the temp folder, which the next
                // lines read back.
                ClickBar(screen, "btnToExcel");
                // Reading the file through Microsoft.Office.Interop.Excel needs Excel installed on
                // the machine that runs the test.
                var excel = new Microsoft.Office.Interop.Excel.Application();
                // Cells[2, 4] is the first data row under the header, in the fourth column, where
                // the cheque number lands.
                Assert.Equal("15", excel.Workbooks.Open(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dataGridView_D.xlsx")).Worksheets[1].Cells[2, 4].Text);
                // Quit ends the Excel instance the test started.
                excel.Quit();
            }
        }

        /// <summary>Cheques of two collections of received cheques (vouchers 92401 and 92402) and a paid one; the last is of 92401.</summary>
        static void AddCheques()
        {
            // Every seeded row carries the operation name the application builds for
            // EnAmaliatChek.وصول, not a typed literal.
            string vosol = new clsUTChekHeader().OnvanAmaliatChek((int)EnAmaliatChek.وصول);
            using (var db = new LinqDataBaseDataContext())
            {
                // Number / 100 == 9240 is integer division and matches 924000 to 924099, so only
                // rows of this seeding are removed; for example 924011 / 100 = 9240.
                db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>().Where(c => c.Number / 100 == 9240));
                db.SubmitChanges();
                foreach (var c in new[]
                {
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.دريافتي, san_noAmaliat = 92402, Number = 924013, Mablagh = 700 },
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.پرداختي, san_noAmaliat = 92401, Number = 924014, Mablagh = 900 },
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.دريافتي, san_noAmaliat = 92401, Number = 924011, Mablagh = 1000, CodeBank = 9240, Shobe = "مرکزی", Mem = "اجاره" },
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.دريافتي, san_noAmaliat = 92401, Number = 924012, Mablagh = 2500 },
                })
                {
                    // Each cheque is submitted on its own, so the rows are registered in list
                    // order and the last registered is 924012 of voucher 92401.
                    db.GetTable<TFViewAmaliatChekResult>().InsertOnSubmit(c);
                    db.SubmitChanges();
                }
            }
        }

        static int[] Numbers(DataGridView grid)
        {
            // Rows outside 9240xx are dropped so cheques left by other tests do not count. The
            // cast throws on a row bound to anything but a cheque.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((TFViewAmaliatChekResult)r.DataBoundItem).Number).Where(n => n / 100 == 9240).ToArray();
        }

        /// <summary>
        /// The screen opens on the last operation's voucher and lists only its received cheques,
        /// with their count and sum.
        /// </summary>
        [Fact]
        public void TheMenuListsTheChequesOfTheLastChequesOperationWithTheirCountAndSum()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                AddCheques();
                var screen = OpenFromMenu<BrowseListChekInAmaliat>(main, main.mnuKhazanehDari, "چک های عملیات");
                try
                {
                    var grid = Field<DataGridView>(screen, "dataGridView1");
                    // The last registered cheque is 924012 of voucher 92401, so that voucher's
                    // received cheques show. The paid 924014 of the same voucher and 924013 of
                    // voucher 92402 stay out.
                    Assert.Equal(new[] { 924011, 924012 }, Numbers(grid));
                    Assert.Equal("2", Field<Control>(screen, "labTedad").Text);
                    // The sum is 1,000 + 2,500 = 3,500.
                    Assert.Equal("3,500", Field<Control>(screen, "labMablag").Text);
                    // No cheque is marked when the screen opens.
                    Assert.Equal("0", Field<Control>(screen, "labTedadSelect").Text);
                    Assert.Equal("بانک/شعبه", grid.Columns["Shobe"].HeaderText);
                    // ED_P is shown as the enum member's name.
                    Assert.Equal("دريافتي", grid.Rows[0].Cells["ED_P"].FormattedValue);
                    // labShobe shows the branch of the current row, which is 924011 at opening.
                    Assert.Equal("مرکزی", Field<Control>(screen, "labShobe").Text);
                }
                finally
                {
                    // Closing and then disposing the MDI child in finally frees it even when an
                    // assert fails.
                    screen.Close();
                    screen.Dispose();
                }
            }
        }

        [Fact]
        public void OtherChequesOfTheKindAndSideShowOnRequestAndTheMarkedOnesAreTheChosen()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                AddCheques();
                var screen = OpenFromMenu<BrowseListChekInAmaliat>(main, main.mnuKhazanehDari, "چک های عملیات");
                try
                {
                    var grid = Field<DataGridView>(screen, "dataGridView1");
                    // Setting ShowOtherChek reloads the grid at once, so the check needs no
                    // refresh.
                    screen.ShowOtherChek = true;
                    // the other collection's cheque joins; the paid one stays out
                    Assert.Equal(new[] { 924011, 924012, 924013 }, Numbers(grid));

                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((TFViewAmaliatChekResult)r.DataBoundItem).Number == 924012).Cells["Number"];
                    // RunHotkey returns true when the screen handles the key; Ctrl+Space marks the
                    // current cheque, 924012.
                    Assert.True(screen.RunHotkey(Keys.Control | Keys.Space));
                    // ListChekSelected is the screen's own list of marked cheques, read through
                    // Field.
                    Assert.Equal(new[] { 924012 }, Field<System.Collections.Generic.List<TFViewAmaliatChekResult>>(screen, "ListChekSelected").Select(c => c.Number).ToArray());
                    Assert.Equal("1", Field<Control>(screen, "labTedadSelect").Text);
                    // The marked sum is 924012's amount alone.
                    Assert.Equal("2,500", Field<Control>(screen, "labMablagSelect").Text);

                    // Turning the option off reloads the grid without 924013 and also empties the
                    // marked list.
                    screen.ShowOtherChek = false;
                    Assert.Equal(new[] { 924011, 924012 }, Numbers(grid));
                    Assert.Empty(Field<System.Collections.Generic.List<TFViewAmaliatChekResult>>(screen, "ListChekSelected"));
                }
                finally
                {
                    screen.Close();
                    screen.Dispose();
                }
            }
        }

        /// <summary>
        /// The same value is written as the cheque rows' Doreh and as roozheader's DorehId, and the
        /// cleanup and checks select by it.
        /// </summary>
        const int Doreh = 1392;

        /// <summary>
        /// The cheque 924801 (row 7241, received, period 1392) issued in voucher 92481 (its row 2) and passed in voucher
        /// 92482 (its row 1), each voucher with one other row; the cheque is the first one registered.
        /// </summary>
        static void AddCheque()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The whole cheque table is cleared, so 924801 is the first cheque the edit screen
                // finds.
                db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>());
                db.SubmitChanges();
                db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[]
                {
                    new TFViewAmaliatChekResult { radif_ch = 7241, d_p = "d", Doreh = Doreh, Amaliat = Utilities.EnAmaliatChek.صدور, RadifAmaliat = 1, Number = 924801, Shobe = "ملی / مرکزی",
                        Mablagh = 924000, san_no = 92481, san_noAmaliat = 92481, code_kf = 92430, onvan = "کریمی", Mem = "بابت فاکتور", Radifsanad = 2, onvanTypeAfloat_l1 = "شخص", ConcatLevel1 = "9241", nameLevelAfloat_l1 = "کریمی" },
                    new TFViewAmaliatChekResult { radif_ch = 7241, d_p = "d", Doreh = Doreh, Amaliat = Utilities.EnAmaliatChek.پاس, RadifAmaliat = 2, Number = 924801, Name_Bank = "ملی",
                        Mablagh = 924000, san_no = 92481, san_noAmaliat = 92482, Radifsanad = 1 },
                });
                // Both operations share radif_ch 7241 and Doreh, the pair the delete test counts
                // by.
                db.SubmitChanges();
                // The period's voucher lines are removed before their headers, since lines point
                // at a header's CodeRooz.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0})", Doreh);
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [DorehId] = {0}", Doreh);
                // Chek and Other give each voucher's row numbers for the cheque line and the other
                // line. In 92481 the cheque line is row 2, in 92482 it is row 1, matching each
                // operation's Radifsanad.
                foreach (var sanad in new[] { new { No = 92481, Chek = 2, Other = 1 }, new { No = 92482, Chek = 1, Other = 2 } })
                {
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES ({0}, {1}, '1392/05/01', '', 1)", Doreh, sanad.No);
                    // The header's CodeRooz is read back by period and voucher number, since the
                    // lines must point at it.
                    long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0} AND [san_no] = {1}", Doreh, sanad.No).First();
                    // The cheque line has code 92410 and a debit of 924000.
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, {1}, 92410, 'اسناد دریافتنی', 924000, 0)", code, sanad.Chek);
                    // The other line has code 92420 and a credit of the same 924000, so each
                    // voucher balances.
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, {1}, 92420, 'فروش', 0, 924000)", code, sanad.Other);
                }
            }
        }

        /// <summary>Runs the action, giving each question it asks the answer; the questions' texts.</summary>
        static List<string> Answering(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            // The using block disposes the timer after the action, even if it throws, so no tick
            // answers a later box.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // If the box's type has a private msgbox_text field, the message is read
                        // from it; otherwise the form's caption is recorded.
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        // Setting DialogResult on a modal form closes it with that value, so the
                        // action receives the given answer.
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// The edit screen lists the cheque's operations, shows its details, and fills the voucher
        /// grid from the current operation's voucher.
        /// </summary>
        [Fact]
        public void EditShowsTheFirstChequesOperationsAndTheRowsOfEachOperationsVoucher()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                AddCheque();
                var screen = OpenFromMenu<BrowseChekEditDelete>(main, main.mnuKhazanehDari, "اصلاح چک");
                try
                {
                    Assert.Equal("اصلاح چک", screen.Text);
                    var operations = Field<DataGridView>(screen, "DGViewChekRooz");
                    // Operations are listed in RadifAmaliat order, issue then pass; Column reads
                    // one column's values.
                    Assert.Equal(new object[] { Utilities.EnAmaliatChek.صدور, Utilities.EnAmaliatChek.پاس }, Column(operations, "Amaliat"));
                    Assert.Equal(new object[] { 1, 2 }, Column(operations, "RowNu"));
                    Assert.Equal("924801", screen.lblShomarehChek.Text);
                    Assert.Equal("924,000", screen.lblMablagChek.Text);
                    Assert.Equal("کریمی", screen.lblTileSahebHesab.Text);
                    Assert.Equal("ملی / مرکزی", screen.lblBank.Text);
                    // labActive shows the name of the cheque's last operation.
                    Assert.Equal("پاس", screen.labActive.Text);

                    // The issue's voucher, with the cheque's row carrying the issue's levels; then the pass's voucher.
                    var rows = Field<DataGridView>(screen, "DGridViewRooz");
                    // At opening the first operation is current, so voucher 92481 is shown in
                    // radif order: the other line as row 1, then the cheque line as row 2.
                    Assert.Equal(new object[] { 1, 2 }, Column(rows, "radif"));
                    Assert.Equal(new object[] { 92420m, 92410m }, Column(rows, "code"));
                    // Only the cheque line carries a level code; the other line's DBNull is mapped
                    // to "" for the comparison.
                    Assert.Equal(new object[] { "", "9241" }, Column(rows, "ConcatLevel1").Select(v => v is DBNull ? "" : v).ToArray());
                    // Making the pass current reloads the rows from voucher 92482, where the
                    // cheque line comes first.
                    operations.CurrentCell = operations.Rows[1].Cells["Amaliat"];
                    Assert.Equal(new object[] { 92482m, 92482m }, Column(rows, "san_no1"));
                    Assert.Equal(new object[] { 92410m, 92420m }, Column(rows, "code"));
                }
                finally
                {
                    screen.Close();
                    screen.Dispose();
                }
            }
        }

        /// <summary>
        /// Delete asks once, naming the cheque; No keeps everything, Yes removes both operations
        /// and the cheque's voucher lines. With nothing left, a further save only reports.
        /// </summary>
        [Fact]
        public void DeleteAsksFirstThenDeletesTheOperationsAndTheChequesVoucherRows()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                AddCheque();
                var screen = OpenFromMenu<BrowseChekEditDelete>(main, main.mnuKhazanehDari, "حذف چک");
                try
                {
                    // The same btnSabt is clicked for each round below.
                    var save = Field<UserControls.UCButton>(screen, "btnSabt");
                    // Answering No must bring exactly one question, and it must name cheque
                    // 924801.
                    var questions = Answering(DialogResult.No, save.PerformClick);
                    Assert.Single(questions);
                    Assert.Contains("924801", questions[0]);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(2, db.GetTable<TFViewAmaliatChekResult>().Count(c => c.radif_ch == 7241 && c.Doreh == Doreh));

                    // Answering Yes performs the delete.
                    Answering(DialogResult.Yes, save.PerformClick);
                    using (var db = new LinqDataBaseDataContext())
                    {
                        // No operation row of the cheque is left in the period.
                        Assert.Equal(0, db.GetTable<TFViewAmaliatChekResult>().Count(c => c.radif_ch == 7241 && c.Doreh == Doreh));
                        // Each voucher keeps its other row only.
                        Assert.Equal(new[] { 92420m, 92420m }, db.ExecuteQuery<decimal>("SELECT r.[code] FROM [dbo].[rooz] r JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz]"
                            + " WHERE h.[DorehId] = {0} ORDER BY h.[san_no]", Doreh).ToArray());
                    }
                    // The operations grid is emptied along with the rows.
                    Assert.Empty(Column(Field<DataGridView>(screen, "DGViewChekRooz"), "Amaliat"));

                    // Nothing is left to delete: the screen says so and asks nothing.
                    var messages = Answering(DialogResult.OK, save.PerformClick);
                    // With nothing to delete, the click shows exactly one message and asks no
                    // question.
                    Assert.Single(messages);
                    Assert.Contains("چکی برای حذف نیست", messages[0]);
                }
                finally
                {
                    screen.Close();
                    screen.Dispose();
                }
            }
        }

        // Cheque receipts

        [Fact]
        public void ChequeReceiptsOfADateReadsThatDaysReceiptsAndListsTheChequesOfAnOperation()
        {
            // One date's cheque receipts are read and shown with count and total, the in-transfer
            // received list comes from the bar button, and a date that does not exist opens no
            // screen.
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // The day lies three days back, so it is always a valid past date.
                DateTime day = DateTime.Today.AddDays(-3);
                // The month prefix is the current Persian year and month, zero-padded, so the
                // ViewListChek rows fall in the current month.
                string month = PersianDate.Today.Year.ToString("0000") + "/" + PersianDate.Today.Month.ToString("00") + "/";
                using (var db = new LinqDataBaseDataContext())
                {
                    // Radif_Chek 2 is inserted before 1, so the expected order 501, 502 follows
                    // Radif_Chek; 503 falls a day later and stays out.
                    db.rascheks.InsertAllOnSubmit(new[]
                    {
                        new raschek { Radif_Chek = 2, Date_ch = day, Number_Chek = 502, Mablagh = 700, Day = 3 },
                        new raschek { Radif_Chek = 1, Date_ch = day, Number_Chek = 501, Mablagh = 300, Day = 3 },
                        new raschek { Radif_Chek = 3, Date_ch = day.AddDays(1), Number_Chek = 503, Mablagh = 900, Day = 4 },
                    });
                    // Only 11 is both Mosbat and DarEnteghal; 12 has the other D_P and 13 another
                    // operation type.
                    db.ViewListCheks.InsertAllOnSubmit(new[]
                    {
                        new ViewListChek { D_P = (int)EnD_P.Mosbat, TypeAmaliat = (int)EnAmaliatChek.DarEnteghal, Tarikh = month + "01", Number = 11, Mablagh = 100 },
                        new ViewListChek { D_P = (int)EnD_P.Mans, TypeAmaliat = (int)EnAmaliatChek.DarEnteghal, Tarikh = month + "01", Number = 12, Mablagh = 200 },
                        new ViewListChek { D_P = (int)EnD_P.Mosbat, TypeAmaliat = (int)EnAmaliatChek.ParEnteghal, Tarikh = month + "01", Number = 13, Mablagh = 300 },
                    });
                    db.SubmitChanges();
                }

                // The menu item opens frmRasgiriChekDate; the handler types the day as a Shamsi
                // date and presses show.
                ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
                {
                    Field<Amin8TextBox>(ask, "txtTarikh").Text = PersianDate.ToShamsi(day);
                    Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
                });
                // The receipts screen is the newest MDI child of its type.
                var screen = main.MdiChildren.OfType<Browse_RasChek>().Last();
                // ListRasChek is the list the screen holds in memory for the chosen date.
                var receipts = Field<List<raschek>>(screen, "ListRasChek");
                Assert.Equal(new[] { 501, 502 }, receipts.Select(r => r.Number_Chek));
                // shown as the screen opens, with their count and total
                Assert.Equal(new object[] { 501m, 502m }, Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number_Chek"].Value).ToArray());
                // The count label shows the two receipts of the day.
                Assert.Equal("2", Field<Control>(screen, "lab_txtraschek").Text);
                // The total is 300 + 700 = 1000. The test formats it with "#,#" under the current
                // culture, so the separator matches the machine's.
                Assert.Equal((1000).ToString("#,#"), Field<Control>(screen, "lbl_txtmablag").Text);

                // the cheques of the operation in transfer, received (F4)
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNSHOWLISTCHEKEV").PerformClick();
                // The list opens as a form named "sl_chk"; the last one open is taken.
                var list = Application.OpenForms.Cast<Form>().Last(f => f.Name == "sl_chk");
                // The list's grid is bound to the List<ViewListChek> itself, which is read
                // directly.
                var rows = (List<ViewListChek>)list.Controls.OfType<DataGridView>().Single().DataSource;
                Assert.Equal(new[] { 11 }, rows.Select(r => r.Number));
                // The list is closed so it does not stay open into the next step.
                list.Close();

                // a date that is none is refused, and no screen opens
                int open = main.MdiChildren.Length;
                // Month 13 and day 40 make no date.
                ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
                {
                    Field<Amin8TextBox>(ask, "txtTarikh").Text = "1403/13/40";
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            // The timer disposes itself at the first message box, so it closes
                            // only that one.
                            timer.Dispose();
                            box.Close();
                        }
                    };
                    timer.Start();
                    Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
                });
                // The refused date leaves the number of MDI children unchanged.
                Assert.Equal(open, main.MdiChildren.Length);
            }
        }

        [Fact]
        public void ChequeReceiptsOfTheBaseDateAreReadByTheScreensOwnQueryOfATextDate()
        {
            // The fixed day is used both for the rows and for the date typed into the dialog.
            var day = new DateTime(2021, 3, 5);
            using (var db = new LinqDataBaseDataContext())
            {
                // Rows with the same Radif_Chek keys are deleted first, so a second run does not
                // collide with the first.
                db.ExecuteCommand("DELETE FROM [dbo].[raschek] WHERE [radif_chek] IN (7741, 7742, 7743)");
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 7742, Date_ch = day, Number_Chek = 7702, Mablagh = 700, Day = 5, shobe = "", sh_hesab = "", Description = "" },
                    new raschek { Radif_Chek = 7741, Date_ch = day, Number_Chek = 7701, Mablagh = 300, Day = 5, shobe = "", sh_hesab = "", Description = "" },
                    new raschek { Radif_Chek = 7743, Date_ch = day.AddDays(1), Number_Chek = 7703, Mablagh = 900, Day = 6, shobe = "", sh_hesab = "", Description = "" },
                });
                db.SubmitChanges();
            }
            // A bare frmMainDefualt is used rather than Program.Start; the constructor has already
            // set Program.User.
            var main = new frmMainDefualt();
            var timer = new Timer { Interval = 50 };
            // The timer answers the date dialog whenever a visible one shows, with the seeded day
            // in Shamsi form.
            timer.Tick += (s, e) =>
            {
                var ask = Application.OpenForms.OfType<frmRasgiriChekDate>().FirstOrDefault(f => f.Visible);
                if (ask == null)
                    return;
                Field<Amin8TextBox>(ask, "txtTarikh").Text = Utilities.PersianDate.ToShamsi(day);
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            };
            try
            {
                main.Show();
                // The timer must run before the click, which blocks until the dialog is answered.
                timer.Start();
                main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "رس چک").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_RasChek>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // shown skips the new-row placeholder and empty cells; Convert.ToString makes the
                // comparison independent of the cell's numeric type.
                Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Cells["Number_Chek"].Value != null).Select(r => System.Convert.ToString(r.Cells["Number_Chek"].Value)).ToArray();
                // F2 turns to the base date's receipts, as its button does, and F2 again turns back
                Assert.True(screen.IsOrgDateMabna);
                // F2 turns the flag off.
                PressKey(screen, Keys.F2);
                Assert.False(screen.IsOrgDateMabna);
                // After F2 the grid shows the day's two receipts; 7703, dated a day later, stays
                // out.
                Assert.Equal(new[] { "7701", "7702" }, shown());
                // A second F2 turns the flag back on.
                PressKey(screen, Keys.F2);
                Assert.True(screen.IsOrgDateMabna);
                // the base date's receipts as the screen's SQL reads them (date_ch = 'yyyy/MM/dd')
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNSHOWLISTCHEKD").PerformClick();
                // The button reads the base date through the screen's own SQL with a text date and
                // must give the same two receipts.
                Assert.Equal(new[] { "7701", "7702" }, shown());
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ChequeReceiptsDeletedAreRestoredFromTheListTheScreenHolds()
        {
            // The receipts are seeded for a fixed day and then read by the Gregorian text form of
            // that day.
            var day = new DateTime(2026, 1, 5);
            using (var db = new LinqDataBaseDataContext())
            {
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 901, Date_ch = day, Number_Chek = 1, Mablagh = 100 },
                    new raschek { Radif_Chek = 902, Date_ch = day, Number_Chek = 2, Mablagh = 200 },
                });
                db.SubmitChanges();
            }
            // The test works on clsDBRasChek directly, with no screen open.
            var receipts = new clsDBRasChek();
            // The list read here is the only copy used to put the receipts back after they are
            // deleted.
            var list = receipts.GetDataRasChekTate("2026/01/05");
            // DoDelete removes every receipt in the list from the table.
            receipts.DoDelete(list);
            Assert.Empty(receipts.GetDataRasChekTate("2026/01/05"));
            // DoRestorRas writes the held rows back with their own Radif_Chek values.
            receipts.DoRestorRas(list);
            Assert.Equal(new[] { 901, 902 }, receipts.GetDataRasChekTate("2026/01/05").Select(r => r.Radif_Chek));
            // The Shamsi text of the same day finds nothing, so the lookup compares against the
            // Gregorian text form only.
            Assert.Empty(receipts.GetDataRasChekTate("1404/10/15"));
        }

        /// <summary>Closes every modal dialog (a message) as it shows; each is told to the action.</summary>
        static Timer CloseDialogs(Action<Form> seen)
        {
            // Unlike Accepting, every visible modal form is caught, whether or not it has an
            // accept button.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    // Each form is reported to seen before it is closed, so the caller can count
                    // messages.
                    seen(form);
                    form.Close();
                }
            };
            timer.Start();
            // The timer is returned still running, and the caller must dispose it.
            return timer;
        }

        [Fact]
        public void ChequeEditorOfTheReceiptsDateSavesTheEditedFieldsAndRefusesAnAmountOfZero()
        {
            // The day lies thirteen days back, matching the rows' Day value of 13.
            DateTime day = DateTime.Today.AddDays(-13);
            using (var db = new LinqDataBaseDataContext())
            {
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 91322, Date_ch = day, Number_Chek = 622, Mablagh = 2200, Day = 13, shobe = "مرکزی" },
                    new raschek { Radif_Chek = 91321, Date_ch = day, Number_Chek = 621, Mablagh = 2100, Day = 13, shobe = "مرکزی" },
                });
                db.SubmitChanges();
            }
            // messages collects every modal form closed while the editor saves.
            var messages = new List<Form>();
            var main = Program.Start("admin", "admin");
            // editor starts as null so that finally disposes it only if it was built.
            EditDataChekDar editor = null;
            try
            {
                main.Show();
                ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
                {
                    Field<Amin8TextBox>(ask, "txtTarikh").Text = Utilities.PersianDate.ToShamsi(day);
                    Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
                });
                var screen = main.MdiChildren.OfType<Browse_RasChek>().Last();
                // as the receipts screen's DoAdd opens it: for the screen's date, in the main window
                editor = new EditDataChekDar(Utilities.EnSetrr.Browse, Program.User, null) { DateTimeChecke = screen.DateRas };
                // Open with openForm set to true shows the editor in the main window.
                editor.Open(EnOpenClose.PriorityWithSetRtl, openForm: true);
                var grid = Field<DataGridView>(editor, "dataGridView1");
                // The editor's grid lists the day's receipts in Radif_Chek order, so row 0 is
                // 91321.
                Assert.Equal(new object[] { 91321, 91322 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Radif_Chek"].Value).ToArray());

                // From here every modal form is recorded and closed until the timer is disposed.
                var timer = CloseDialogs(messages.Add);
                try
                {
                    // Row 0 gets an amount of zero, while row 1 gets a valid new number, in the
                    // same save.
                    grid.Rows[0].Cells["Mablagh"].Value = 0m;
                    grid.Rows[1].Cells["Number_Chek"].Value = 722;
                    Field<Button>(editor, "btnSave").PerformClick();
                    Application.DoEvents();
                    // The zero amount brings exactly one message.
                    Assert.Single(messages);
                    // A refused save leaves the editor open.
                    Assert.False(editor.IsDisposed);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(622, db.rascheks.Single(r => r.Radif_Chek == 91322).Number_Chek);

                    // With a non-zero amount the same save goes through.
                    grid.Rows[0].Cells["Mablagh"].Value = 2150m;
                    Field<Button>(editor, "btnSave").PerformClick();
                    Application.DoEvents();
                    // The second save adds no message; the count stays at one.
                    Assert.Single(messages);
                }
                finally
                {
                    timer.Dispose();
                }
                // A successful save closes and disposes the editor.
                Assert.True(editor.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.rascheks.Where(r => r.Radif_Chek >= 91321 && r.Radif_Chek <= 91322).OrderBy(r => r.Radif_Chek).ToList();
                    Assert.Equal(new[] { 2150m, 2200m }, saved.Select(r => r.Mablagh));
                    // Both edits are now stored: 2150 for 91321 and number 722 for 91322.
                    Assert.Equal(new[] { 621, 722 }, saved.Select(r => r.Number_Chek));
                }
            }
            finally
            {
                if (editor != null)
                    editor.Dispose();
                main.Dispose();
                // The seeded receipts are removed by key even when an assert fails.
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[raschek] WHERE [Radif_Chek] IN ({0}, {1})", 91321, 91322);
            }
        }

        /// <summary>
        /// Only cheque receipts not yet received within the asked dates are listed, earliest first,
        /// with their count and a caption naming the range.
        /// </summary>
        [Fact]
        public void ReceiptsListShowsTheChequeReceiptsNotYetReceivedOfTheDatesAsked()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Of the five rows only two pass: one is already received (Shode), one falls
                    // after the range, and one is a cash receipt.
                    db.ResidChekAndResidNagdis.InsertAllOnSubmit(new[]
                    {
                        new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/10", ShMozee = 12, ShBank = "ملت", Mablagh = 500 },
                        new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/01", ShMozee = 7, ShBank = "سپه", Mablagh = 200 },
                        new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/05", ShMozee = 9, Mablagh = 900, Shode = true },
                        new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/04/01", ShMozee = 3, Mablagh = 100 },
                        new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.ResidNagdi, Tarikh = "1403/02/03", ShMozee = 5, Mablagh = 300 },
                    });
                    db.SubmitChanges();
                }

                ClickAnswering<frmResidChekAndResidNagdi>(main.mnuKhazanehDari, "رسید چک", ask =>
                {
                    Field<Amin8TextBox>(ask, "txtAzTarikh").Text = "1403/01/01";
                    Field<Amin8TextBox>(ask, "txtTaTarikh").Text = "1403/03/31";
                    Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
                });
                var screen = main.MdiChildren.OfType<BrowseResidChekAndResidNagdi>().Last();
                var grid = Field<Fennotro8DataGridView>(screen, "dataGridView1");
                // The two remaining cheques come earliest date first, so the bank of the earlier
                // one leads.
                Assert.Equal(new[] { "سپه", "ملت" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ShBank"].Value));
                Assert.Equal("2", Field<UserControls.UCLabel>(screen, "labCount").Text);
                // The caption begins with the fixed words and the two dates as typed.
                Assert.StartsWith("چک های دریافت نشده 1403/01/01 تا 1403/03/31", screen.Text);
            }
        }

        // Cheque print templates and their designer

        [Fact]
        public void ChequeTemplatesScreenListsTheSavedTemplates()
        {
            // A small PNG picture is stored with one template, so the edit has an image to keep.
            var picture = new System.IO.MemoryStream();
            new Bitmap(30, 10).Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            using (var db = new LinqDataBaseDataContext())
            {
                // This template has a day Count of 3 and a picture; the other has Multi set and no
                // count.
                db.GetTable<TblTemplate>().InsertOnSubmit(new TblTemplate { BankName = "بانک آزمون 66 ب", Width = 660, Height = 290, Count = 3, ImageFile = new System.Data.Linq.Binary(picture.ToArray()) });
                db.GetTable<TblTemplate>().InsertOnSubmit(new TblTemplate { BankName = "بانک آزمون 66 الف", Width = 650, Height = 280, Multi = true });
                db.SubmitChanges();
            }
            // The main window is neither shown nor logged in again; the constructor's login is
            // enough for these screens.
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Browse_Vosol_Check>(main, main.mnuKhazanehDari, "الگوهای چاپ چک");
                var grid = Field<Amin8DataGridView>(screen, "tblChkTemplateDataGridView");
                // Rows are narrowed to this test's two names, so templates left by other tests do
                // not matter.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => ((string)r.Cells["BankName"].Value).StartsWith("بانک آزمون 66")).ToList();
                // The two rows come in the reverse of insertion order.
                Assert.Equal(new[] { "بانک آزمون 66 الف", "بانک آزمون 66 ب" }, rows.Select(r => (string)r.Cells["BankName"].Value));
                Assert.Equal(new[] { 650, 660 }, rows.Select(r => (int)r.Cells["Width"].Value));
                // Multi reads true for the second-inserted template only.
                Assert.Equal(new[] { true, false }, rows.Select(r => (bool)r.Cells["Multi"].Value));

                // Enter edits the current template: its day count shows, so a new name alone is saved
                grid.CurrentCell = rows[1].Cells["BankName"];
                // Enter on the template opens frmAEVosol; the handler renames it and registers.
                using (WhenShown(f => f is frmAEVosol, f =>
                {
                    Field<Fennotro8TextBox>(f, "txtBankName").Text = "بانک آزمون 66 ج";
                    // The message the register shows is closed; m != f keeps the edit dialog
                    // itself from being caught.
                    using (WhenShown(m => m != f && m.GetType().Name.Contains("MessageBox"), m => m.Close()))
                        Field<Button>(f, "btnRegister").PerformClick();
                    // The dialog is closed after saving so the Enter call can return.
                    f.Close();
                }))
                    PressKey(screen, Keys.Enter);
                // Count is still 3 after saving with only a new name, so the edit carried the
                // stored day count into the form.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(3, db.GetTable<TblTemplate>().Single(t => t.BankName == "بانک آزمون 66 ج").Count);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ChequeTemplateDialogRefusesATemplateWithoutBankAndSavesAFullOne()
        {
            // A bare main window serves as the MDI parent for the template dialog.
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmCHAP_CH>(main, main.mnuKhazanehDari, "قالب چاپ چک");
                // Width, height and picture are given, but no bank name.
                Field<Amin8TextBox>(screen, "txtWidth").Text = "731";
                Field<Amin8TextBox>(screen, "txtHeight").Text = "317";
                Field<PictureBox>(screen, "picBoxCheck").Image = new Bitmap(40, 20);
                bool refused = false;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Any visible form other than the dialog and the main window counts as the
                    // refusal message; the timer stops at the first one.
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != screen && f != main);
                    if (box == null)
                        return;
                    timer.Stop();
                    refused = true;
                    box.Close();
                };
                using (timer)
                {
                    timer.Start();
                    // The register handler is called directly while the timer watches for the
                    // message.
                    Call(screen, "btnRegister_Click", null, System.EventArgs.Empty);
                }
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GetTable<TblTemplate>().Any(t => t.Width == 731));

                Field<Amin8TextBox>(screen, "txtBankName").Text = "بانک آزمون f3";
                // With a bank name the register succeeds, and the dialog closes and is disposed.
                Call(screen, "btnRegister_Click", null, System.EventArgs.Empty);
                Assert.True(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<TblTemplate>().Single(t => t.Width == 731);
                    Assert.Equal("بانک آزمون f3", saved.BankName);
                    Assert.Equal(317, saved.Height);
                    // The picture is saved as a non-empty ImageFile.
                    Assert.True(saved.ImageFile.Length > 0);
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
        public void ChequeTemplateIsRefusedWithoutADayCountAndSavedWithItsPicture()
        {
            // A new template is refused while its day count is zero and saved once the count is
            // given.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                DialogResult result = DialogResult.None;
                // The menu item opens frmAEVosol modally; the handler fills it in and registers
                // twice.
                using (WhenShown(f => f is frmAEVosol, f =>
                {
                    Field<Fennotro8TextBox>(f, "txtBankName").Text = "ملت";
                    Field<Fennotro8TextBox>(f, "txtWidth").Text = "120";
                    Field<Fennotro8TextBox>(f, "txtHeight").Text = "50";
                    Field<Fennotro8TextBox>(f, "txtCount").Text = "0";
                    // The form takes the template's picture from btnSelectImage's Image, so
                    // setting it stands in for choosing a file.
                    Field<Button>(f, "btnSelectImage").Image = new System.Drawing.Bitmap(120, 50);
                    // The message shown for the zero count sets refused and is closed; m != f
                    // excludes the form itself.
                    using (WhenShown(m => m != f && m.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnRegister").PerformClick();
                    // With a count of 3 the second register succeeds.
                    Field<Fennotro8TextBox>(f, "txtCount").Text = "3";
                    Field<Button>(f, "btnRegister").PerformClick();
                    // DialogResult is read inside the handler, before the dialog's loop ends.
                    result = f.DialogResult;
                }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "الگوی چاپ چک جدید").PerformClick();
                Assert.True(refused);
                Assert.Equal(DialogResult.OK, result);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<TblTemplate>().Single(t => t.BankName == "ملت");
                    // Width, height and count are stored as typed, together with the picture.
                    Assert.Equal(new[] { 120, 50, 3 }, new[] { saved.Width, saved.Height, saved.Count });
                    Assert.True(saved.ImageFile.Length > 0);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void DesignButtonOpensTheDesignerOnTheChosenTemplatesPictureAndSize()
        {
            // The template's picture is built as PNG bytes, as ImageFile stores it.
            byte[] picture;
            using (var ms = new System.IO.MemoryStream())
            {
                new Bitmap(30, 10).Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                picture = ms.ToArray();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // The template is 254 by 127, which the designer turns into its surface size.
                db.GetTable<TblTemplate>().InsertOnSubmit(new TblTemplate { BankName = "بانک طرح f3", Width = 254, Height = 127, ImageFile = new System.Data.Linq.Binary(picture) });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                var list = OpenFromMenu<Browse_Vosol_Check>(main, main.mnuKhazanehDari, "الگوهای چاپ چک");
                var grid = Field<Amin8DataGridView>(list, "tblChkTemplateDataGridView");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BankName"].Value == "بانک طرح f3").Cells[0];
                // DoDesign opens the designer for the current template, as the design button does.
                Call(list, "DoDesign");
                var designer = main.MdiChildren.OfType<FrmVosolTextBox>().Single();
                var surface = Field<Panel>(designer, "pnlSurface");
                // The designer's caption names the template's bank.
                Assert.Contains("بانک طرح f3", designer.Text);
                // Width and height are millimetres, turned into pixels at 96 per inch: 254 × 96 /
                // 25.4 = 960 and 127 × 96 / 25.4 = 480.
                Assert.Equal(new Size(960, 480), surface.Size);
                // The stored picture becomes the surface's background.
                Assert.NotNull(surface.BackgroundImage);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ChequeDesignerPlacesAFieldKeepsItAndPrintsItInMillimetres()
        {
            int templateId;
            using (var db = new LinqDataBaseDataContext())
            {
                var template = new TblTemplate { BankName = "بانک طرح h6", Width = 254, Height = 127 };
                db.GetTable<TblTemplate>().InsertOnSubmit(template);
                db.SubmitChanges();
                // Template_ID is read after SubmitChanges, once the database has assigned it.
                templateId = template.Template_ID;
            }
            var main = new frmMainDefualt();
            Form report = null;
            try
            {
                var list = OpenFromMenu<Browse_Vosol_Check>(main, main.mnuKhazanehDari, "الگوهای چاپ چک");
                var grid = Field<Amin8DataGridView>(list, "tblChkTemplateDataGridView");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BankName"].Value == "بانک طرح h6").Cells[0];
                Call(list, "DoDesign");
                var designer = main.MdiChildren.OfType<FrmVosolTextBox>().Last();
                var fields = Field<ListBox>(designer, "lsttxtType");
                // SelectedValue 3 picks the field type whose value is 3; the printed row below
                // names it.
                fields.SelectedValue = 3;
                // AddComponent places a box for that field at 96, 48 on the surface, in pixels.
                Call(designer, "AddComponent", new Point(96, 48));
                Field<Amin8TextBox>(designer, "txtText").Text = "2,500,000";
                // Enter in txtText gives the typed text to the placed box.
                Call(designer, "txtText_KeyDown", null, new KeyEventArgs(Keys.Enter));
                // Register saves the placed boxes as ChkTxtBox rows of the template.
                Call(designer, "BtnRegister_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Exactly one box is stored for the template.
                    var box = db.GetTable<ChkTxtBox>().Single(b => b.Template_ID == templateId);
                    Assert.Equal(new[] { 3, 96, 48 }, new[] { box.txtBoxType_ID, box.X, box.Y });
                    Assert.Equal("2,500,000", box.Text);
                }
                // The designer is disposed before reopening, so the next Last finds the new one.
                designer.Dispose();

                Call(list, "DoDesign");
                designer = main.MdiChildren.OfType<FrmVosolTextBox>().Last();
                var placed = Field<Panel>(designer, "pnlSurface").Controls.Cast<Control>().Single();
                // Reopening places the saved box back at the same pixel spot.
                Assert.Equal(new Point(96, 48), placed.Location);
                // DoPrint with true shows a preview whose report holds one row per placed field.
                Call(designer, "DoPrint", true);
                report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                var row = report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single().Rows.Cast<DataRow>().Single();
                Assert.Equal("مبلغ", row["Field"]);
                Assert.Equal("2,500,000", row["Text"]);
                // Positions print in millimetres: 96 px ÷ 96 per inch × 25.4 = 25.4 mm, and 48 px
                // gives 12.7 mm.
                Assert.Equal(new[] { 25.4m, 12.7m }, new[] { (decimal)row["X"], (decimal)row["Y"] });
            }
            finally
            {
                // The report form is not an MDI child, so it is disposed separately.
                if (report != null)
                    report.Dispose();
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        // Cash and cheques per person, the balancing code

        [Fact]
        public void CashAndChequesPerPersonSumsEachPersonsInvoicesAndWhatIsLeft()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The view's rows are cleared so that only the two accounts below are summed.
                    db.ViewVajNagadVaChekAshkhas.DeleteAllOnSubmit(db.ViewVajNagadVaChekAshkhas);
                    db.SubmitChanges();
                    // Account 2001 has two invoices, one paid in part by cash and cheque; account
                    // 2002 has one invoice paid fully by cheque.
                    db.ViewVajNagadVaChekAshkhas.InsertAllOnSubmit(new[]
                    {
                        new ViewVajNagadVaChekAshkhas { CodeHesab = 2001, Tarikh = "1403/02/01", TypeFactor = 1, MablaghFactor = 1000, Naghd = 400, Chek = 500 },
                        new ViewVajNagadVaChekAshkhas { CodeHesab = 2001, Tarikh = "1403/03/05", TypeFactor = 2, MablaghFactor = 300, Naghd = 300 },
                        new ViewVajNagadVaChekAshkhas { CodeHesab = 2002, Tarikh = "1403/04/01", TypeFactor = 1, MablaghFactor = 700, Chek = 700 },
                    });
                    db.SubmitChanges();
                }

                // The program keeps its login window, whose database the screen reads.
                Global.gLoginForm = new frmLogin();
                var screen = OpenFromMenu<BrowseVajNagadVaChekAshkhas>(main, main.mnuKhazanehDari, "وجه نقد و چک اشخاص");
                Application.DoEvents();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // One row per CodeHesab, with values held as decimal.
                Assert.Equal(new object[] { 2001m, 2002m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeHesab"].Value).ToArray());
                // 2001's invoices sum to 1000 + 300 = 1300.
                Assert.Equal(new object[] { 1300m, 700m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MablaghFactor"].Value).ToArray());
                // Mandeh is what is left: 1300 − (400 + 500 + 300) = 100 for 2001, and 700 − 700 =
                // 0 for 2002.
                Assert.Equal(new object[] { 100m, 0m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Mandeh"].Value).ToArray());
                // The selection column carries its own header.
                Assert.Equal("انتخاب", grid.Columns["xSelected"].HeaderText);

                // Sales only, from the third month, and only what is left unpaid: nobody.
                using (var db = new LinqDataBaseDataContext())
                {
                    // Starting from the third month with these flags leaves no one with a
                    // remainder.
                    Assert.Empty(db.GetclsViewVajNagadVaChekAshkhasList("1403/03/01", "1403/12/29", null, true, false, true));
                    // From the start of the year, with the fifth flag set, only 2001's remainder
                    // of 100 is returned.
                    Assert.Equal(new[] { 100m }, db.GetclsViewVajNagadVaChekAshkhasList("1403/01/01", "1403/12/29", null, true, true, true).Select(r => r.Mandeh));
                }
            }
        }

        [Fact]
        public void BalancingCodeDialogGivesTheTypedCodeAndDescriptionOnF6AndCancelsOnEscape()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                frmSaveAndGetCodeTarazSanadEf shown = null;
                DialogResult result = DialogResult.None;
                // The handler fills the code and description of the dialog the menu item opens and
                // presses F6.
                using (WhenShown(f => f is frmSaveAndGetCodeTarazSanadEf, f =>
                {
                    shown = (frmSaveAndGetCodeTarazSanadEf)f;
                    Field<Amin8TextBox>(f, "txtCode").Text = "4012";
                    Field<Amin8TextBox>(f, "txtSharh").Text = "تسویه چک";
                    // F6 accepts the dialog with what was typed.
                    PressKey(f, Keys.F6);
                    // DialogResult is read inside the handler, while the dialog object is still at
                    // hand.
                    result = f.DialogResult;
                }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کد تراز سند").PerformClick();
                Assert.Equal(DialogResult.OK, result);
                // The typed "4012" is returned parsed as the number 4012 in
                // VLevelAfloatL2.LvlAfloatCode.
                Assert.Equal(4012, shown.VLevelAfloatL2.LvlAfloatCode);
                // The description comes back unchanged in sharh.
                Assert.Equal("تسویه چک", shown.sharh);

                // f != shown keeps the first dialog object from being handled again. Escape ends
                // the new one.
                using (WhenShown(f => f is frmSaveAndGetCodeTarazSanadEf && f != shown, f => { PressKey(f, Keys.Escape); result = f.DialogResult; }))
                    main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کد تراز سند").PerformClick();
                // Escape cancels, so the second dialog returns DialogResult.Cancel.
                Assert.Equal(DialogResult.Cancel, result);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
