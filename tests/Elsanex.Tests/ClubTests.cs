/*
 * Drives the customer-club screens of the WinForms program through xUnit. Each test seeds rows
 * with LinqDataBaseDataContext, starts a main form (Program.Start or a bare frmMainDefualt), opens
 * a screen from mnuClub, works its controls, then checks the grids, labels and database rows.
 * Modal dialogs and message boxes block the calling thread, so they are answered from WinForms
 * Timer ticks: through WhenShown, which hands back a Timer that the test keeps in a using block
 * around the click, or through local timers such as AnsweringYes and CloseMessageBoxes. Private
 * members are reached by reflection (SetField, GetField, GetMethod, Call, Field). The database is
 * shared by the collection, so many tests delete the rows they made, often in finally blocks, and
 * helpers such as AddRecords, Fields and FirstTemplate create a template or concourse only when
 * none exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.MiriTro.Import;
using Elsanex.MiriTro.Menu__ClienteleClub;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>The customer club's jobs (calls, customer invoices, baskets and e-mails, the notice board, reminders, the
    /// phone book, the club's groups, members and points, SMS templates, patterns and services, the archive and the
    /// workflows), each opened from the club menu on a fresh database.</summary>
    [Collection("Database")]
    public class ClubTests
    {
        /// <summary>
        /// xUnit builds a new ClubTests for every test and passes it the fixture of the Database
        /// collection. Tests in one collection run one after another, which these tests depend on
        /// because they share one database and the static Program.User and AppSetting values.
        /// </summary>
        public ClubTests(DatabaseFixture database)
        {
            // Every test starts logged in as admin, so a screen built before Program.Start, or
            // with no Program.Start at all, still finds a current user. The one test that logs in
            // as another user logs admin back in inside its finally block.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        /// <summary>
        /// Gathers the text of a control and of every descendant, depth first, each followed by
        /// '|'. For a box titled Q that holds a label A and a button OK, neither with children, the
        /// result is "Q|A||OK|": each leaf adds its text, a '|' and an empty join.
        /// </summary>
        static string Texts(Control c)
        {
            // The recursion reaches controls nested in panels and layout tables as well, so words
            // placed on any level of the box are included.
            return c.Text + "|" + string.Join("|", c.Controls.Cast<Control>().Select(Texts));
        }

        /// <summary>The text of a message box (Mono's message box keeps it in a field).</summary>
        static string MessageText(Form box)
        {
            // Looks for the private instance field in which the running message box keeps its
            // text; when the box type has no such field, GetField gives null.
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Without the field, the whole control tree's text is used instead, title and button
            // captions included, so callers look for a word inside the result rather than compare
            // it whole. Convert.ToString turns a null field value into an empty string.
            return field == null ? Texts(box) : Convert.ToString(field.GetValue(box));
        }

        /// <summary>
        /// Reads the text of a named control found anywhere on the screen, such as the total labels
        /// of the purchase analysis.
        /// </summary>
        static string Label(Form screen, string name)
        {
            // Controls.Find with true searches every descendant. First throws when no control has
            // that name; when several share it, the first found wins.
            return screen.Controls.Find(name, true).First().Text;
        }

        /// <summary>
        /// Yields every Button on a form at any depth, so AnsweringYes can find a Yes button that
        /// sits inside a panel of the box.
        /// </summary>
        static IEnumerable<Button> AllButtons(Control parent)
        {
            // Walks the tree depth first in each parent's Controls order, yielding a button before
            // the buttons inside it.
            foreach (Control c in parent.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                // The recursion enters every child, buttons and containers alike, so nesting depth
                // does not hide a button.
                foreach (var b in AllButtons(c))
                    yield return b;
            }
        }

        /// <summary>Runs the action, answering Yes to each question and closing each other message box; gives their number.</summary>
        static int AnsweringYes(Action action)
        {
            // Counts the boxes handled. Each box is answered or closed on the tick that finds it,
            // so in practice each is counted once.
            int shown = 0;
            // A WinForms timer ticks on the UI thread. The message box's own modal loop keeps
            // dispatching those ticks while action is blocked inside it, which is what lets the
            // box be answered before the call returns.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened visible form whose type name contains Message,
                // which covers both the platform message box and forms of the program with Message
                // in their type names.
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("Message"));
                if (box == null)
                    return;
                // The counter rises before the box is answered, so a box without a Yes button
                // still counts.
                shown++;
                // A Yes button is recognised either by its DialogResult or by its caption with the
                // mnemonic ampersand removed, so a button captioned "&Yes" matches too.
                var yes = AllButtons(box).FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                // Clicking Yes closes the box with that answer; a box with no Yes, such as an
                // information message, is simply closed.
                if (yes != null)
                    yes.PerformClick();
                else
                    box.Close();
            };
            // Started just before the action, so boxes open before the call are not counted.
            timer.Start();
            // The timer is disposed even when the action throws, so it cannot go on answering
            // boxes shown later by another test.
            try { action(); }
            finally { timer.Dispose(); }
            // Tests assert on this number: 0 shows the action asked nothing, 1 that it showed a
            // single box.
            return shown;
        }

        /// <summary>
        /// Lists the Name cells of a grid, used to check whether a service is still listed after a
        /// delete.
        /// </summary>
        static string[] Names(DataGridView grid)
        {
            // Reads the column named Name in every row; an empty cell becomes an empty string, and
            // a grid without such a column throws.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
        }

        /// <summary>Closes the message boxes the screen shows while the test runs.</summary>
        static Timer CloseMessageBoxes()
        {
            // Same 50 ms polling as AnsweringYes, but each matching box is closed without an
            // answer, for screens whose messages only inform.
            var timer = new Timer { Interval = 50 };
            // Each tick closes every matching box at once rather than one per tick.
            timer.Tick += (s, e) =>
            {
                // Matches platform message boxes by type name and the program's frmShowMessage by
                // type. ToList copies the matches first, because closing a form removes it from
                // Application.OpenForms while it is being enumerated.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.GetType().Name.Contains("MessageBox") || f is Elsanex.Miscellaneous.frmShowMessage)).ToList())
                    f.Close();
            };
            // The timer starts before the caller opens any screen, so boxes raised while a screen
            // loads are closed as well.
            timer.Start();
            // The caller owns the running timer and disposes it, in these tests from a finally
            // block, to stop the closing.
            return timer;
        }

        /// <summary>
        /// Sets a private member of a screen, used to hand the import screen a sheet without its
        /// file dialog.
        /// </summary>
        static void SetField(object screen, string name, object value)
        {
            // A private instance field is looked for first, then a private instance property of
            // the same name.
            var field = screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            // When neither exists, the property lookup gives null and the SetValue call throws, so
            // a misspelt member name fails the test at once.
            if (field != null)
                field.SetValue(screen, value);
            else
                screen.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, value, null);
        }

        /// <summary>
        /// Selects the one row of a grid whose cell in the given column holds the value, as a
        /// user's click on that row would.
        /// </summary>
        static void SelectRow(DataGridView grid, string column, string value)
        {
            // Clearing first leaves exactly one selected row, since the import screen reads which
            // rows are selected when it pairs columns.
            grid.ClearSelection();
            // Single throws when no row, or more than one, holds the value; the cast to string
            // also throws for a cell holding something other than a string or null.
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[column].Value == value).Selected = true;
        }

        /// <summary>The first template (the one the menu opens), made when there is none, with three records:
        /// two of this year (numbers 9702 and 9701) and one of an old year (9703); 9701 holds the name علی.</summary>
        static int AddRecords(string date)
        {
            // Uses its own data context, disposed at the end, so the rows are committed before the
            // screens that read them open.
            using (var db = new LinqDataBaseDataContext())
            {
                // A template is inserted only when the table is empty, so on a database that has
                // templates the records go under whichever template has the lowest id.
                if (!db.tblchktemplates.Any())
                    db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title]) VALUES (97, {0})", "پرونده");
                // The lowest id is taken as the first template; the picker marks that one when no
                // title is given, so the menu opens these records.
                int template = db.tblchktemplates.Min(t => t.TblChkTemplateId);
                // Inserted out of number order, so a list that shows 9701 before 9702 is sorting
                // by number and not keeping insertion order. 9703 is dated in a long past year,
                // outside the year filters of the lists.
                db.bayganis.InsertAllOnSubmit(new[]
                {
                    new baygani { Template_ID = template, Baygani_Number = 9702, Baygani_Date = date, Baygani_Title = "قرارداد دوم" },
                    new baygani { Template_ID = template, Baygani_Number = 9701, Baygani_Date = date, Baygani_Title = "قرارداد اول" },
                    new baygani { Template_ID = template, Baygani_Number = 9703, Baygani_Date = "1300/01/01", Baygani_Title = "قرارداد قدیم" },
                });
                // SubmitChanges writes the three records and fills their generated Baygani_ID
                // values.
                db.SubmitChanges();
                // Single assumes no other record holds number 9701; RemoveRecords clears numbers
                // 9701 to 9703, so a rerun starts from no such records.
                int first = db.bayganis.Single(b => b.Baygani_Number == 9701).Baygani_ID;
                // A value row under field txtName is written for 9701 alone; the field filter of
                // BrowseBaygani later keeps 9701 because of it, while 9702 and 9703 have no
                // values.
                db.ExecuteCommand("INSERT INTO [dbo].[bayganivalue] ([bayganiid], [fk_TxtBoxTypeValue], [tblval]) VALUES ({0}, 'txtName', {1})", first, "علی رضایی");
                // The template id is returned so callers can lay fields on it or hand it to a
                // BrowseBaygani built directly.
                return template;
            }
        }

        /// <summary>
        /// Removes the records AddRecords makes, with their values, by number.
        /// </summary>
        static void RemoveRecords()
        {
            // A context of its own, disposed at the end; ExecuteCommand runs each statement at
            // once, without SubmitChanges.
            using (var db = new LinqDataBaseDataContext())
            {
                // Values go first, while the subquery can still find their records by number;
                // deleting the records first would leave these value rows unreachable by this
                // query.
                db.ExecuteCommand("DELETE FROM [dbo].[bayganivalue] WHERE [bayganiid] IN (SELECT [Baygani_ID] FROM [dbo].[baygani] WHERE [Baygani_Number] BETWEEN 9701 AND 9703)");
                // Deletes every record numbered 9701 to 9703, whatever its template or date.
                db.ExecuteCommand("DELETE FROM [dbo].[baygani] WHERE [Baygani_Number] BETWEEN 9701 AND 9703");
            }
        }

        /// <summary>
        /// Gives the record numbers a BrowseBaygani lists, in the grid's order.
        /// </summary>
        static int[] Numbers(BrowseBaygani screen)
        {
            // Single throws unless exactly one control named grdBayGani exists anywhere on the
            // screen.
            var grid = (DataGridView)screen.Controls.Find("grdBayGani", true).Single();
            // Rows are DataRowView items, so the grid is bound to a DataTable. Only numbers 9701
            // to 9703 are kept, so records left by other tests cannot disturb the checks, while
            // the grid's order is kept so sorting is checked too.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["Baygani_Number"]))
                .Where(n => n >= 9701 && n <= 9703).ToArray();
        }

        /// <summary>
        /// Finds a named button anywhere on a form, such as btnOk of the values dialog.
        /// </summary>
        static Button Button(Form form, string name)
        {
            // Only Button controls of that name count; Single throws when there are none or
            // several.
            return form.Controls.Find(name, true).OfType<Button>().Single();
        }

        /// <summary>Types into the fields that the dialog laid from the template's field rows.</summary>
        static void Fill(frmAddEditBayganiValue form, params string[] nameValue)
        {
            // Arguments come in name, value pairs, so Fill(form, "txtU97Name", "x", "txtU97Code",
            // "9797") sets two fields. An odd count makes nameValue[i + 1] run past the end and
            // throw; a name with no Amin8Label throws from First.
            for (int i = 0; i < nameValue.Length; i += 2)
                form.Controls.Find(nameValue[i], true).OfType<Amin8NamspaceHelper.Amin8Label>().First().Text = nameValue[i + 1];
        }

        /// <summary>The template's field rows (one below the other; the first may be required; each of the first field
        /// type, captioned by its name), and a centre where there is none; gives the centre added (0: none).</summary>
        static int Fields(int template, bool firstRequired, params string[] names)
        {
            // Raw SQL on a context disposed at the end, so the field rows exist before the values
            // dialog reads the template's fields.
            using (var db = new LinqDataBaseDataContext())
            {
                // One row per name: X 20, width 120, height 20, Y 10 + 40 * i, so three names lie
                // at Y 10, 50 and 90. {0} is used twice, so both the field's id and its caption
                // are the name, and only row 0 is required, and only when firstRequired is true.
                for (int i = 0; i < names.Length; i++)
                    db.ExecuteCommand("INSERT INTO [dbo].[tblChkTxtBox] ([IDTextBox], [TemplateID], [X], [Y], [Width], [Height], [isMustForSave], [TxtBoxTypeID], [Text]) VALUES ({0}, {1}, 20, {2}, 120, 20, {3}, 1, {0})",
                        names[i], template, 10 + 40 * i, firstRequired && i == 0);
                // A concourse is created only when the table has none; when one exists, 0 is
                // returned and RemoveFields then targets id 0.
                if (db.concourses.Any())
                    return 0;
                // The concourse the test adds is named u97, like the test's fields.
                var centre = new concourse { concourseName = "u97" };
                db.concourses.InsertOnSubmit(centre);
                // SubmitChanges fills the generated concourseID on the object, which is what is
                // returned.
                db.SubmitChanges();
                return centre.concourseID;
            }
        }

        /// <summary>
        /// Undoes Fields: the test field rows and the concourse it made.
        /// </summary>
        static void RemoveFields(int centre)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Removes the three field names these tests use under any template, so field rows
                // left by an earlier run go as well.
                db.ExecuteCommand("DELETE FROM [dbo].[tblChkTxtBox] WHERE [IDTextBox] IN ('txtU97Name', 'txtU97Code', 'txtU97Must')");
                // An id of 0, from Fields finding a concourse already there, matches only a
                // concourse numbered 0.
                db.ExecuteCommand("DELETE FROM [dbo].[concourse] WHERE [concourseID] = {0}", centre);
            }
        }

        /// <summary>
        /// Lists a record's saved values as "field=value" strings.
        /// </summary>
        static string[] Values(int id)
        {
            // The SQL || operator joins each field name and value with '='; ordering by field name
            // puts txtU97Code before txtU97Must and txtU97Name. A record with no values gives an
            // empty array.
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<string>("SELECT [fk_TxtBoxTypeValue] || '=' || [tblval] FROM [dbo].[bayganivalue] WHERE [bayganiid] = {0} ORDER BY [fk_TxtBoxTypeValue]", id).ToArray();
        }

        /// <summary>
        /// Removes one record and its values by id, in the tests' finally blocks.
        /// </summary>
        static void Remove(int id)
        {
            // A context of its own, so the deletes happen whatever the screens still hold.
            using (var db = new LinqDataBaseDataContext())
            {
                // Values go before their record. An id still 0, left when a test fails before
                // saving, matches only rows numbered 0.
                db.ExecuteCommand("DELETE FROM [dbo].[bayganivalue] WHERE [bayganiid] = {0}", id);
                db.ExecuteCommand("DELETE FROM [dbo].[baygani] WHERE [Baygani_ID] = {0}", id);
            }
        }

        /// <summary>Chooses the archive template of that title (null: the one marked, the first) in the picker that the
        /// archive menu items open.</summary>
        static Timer PickTemplate(string title = null)
        {
            // The handler acts on the frmBrowser that the archive menu items show before their
            // screen; the caller keeps the returned timer in a using block around the menu click.
            return WhenShown(f => f is frmBrowser, f =>
            {
                // The picker holds exactly one ListBox among its direct children; Single throws
                // otherwise.
                var list = f.Controls.OfType<ListBox>().Single();
                // With no title, the item the picker marked is left as it is.
                if (title != null)
                    list.SelectedIndex = list.Items.Cast<KeyValuePair<string, object>>().ToList().FindIndex(i => i.Key == title);
                // Setting DialogResult closes the modal picker with OK, so the menu item goes on
                // to open its screen on the chosen template.
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// Gives the id of the first template, making one with code 9797 when the table is empty;
        /// no records are added.
        /// </summary>
        static int FirstTemplate()
        {
            // A context of its own, disposed at the end, so the insert is committed before any
            // screen reads templates.
            using (var db = new LinqDataBaseDataContext())
            {
                // The insert happens only on an empty table, so on a database with templates the
                // lowest existing id is returned instead.
                if (!db.tblchktemplates.Any())
                    db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title]) VALUES (9797, {0})", "پرونده");
                // The lowest id is the template the picker marks when PickTemplate gets no title.
                return db.tblchktemplates.Min(t => t.TblChkTemplateId);
            }
        }

        // The calls, the customers' invoices, parameters, baskets and e-mails.
        [Fact]
        public void CallTicketIsSavedWithThePersianDateAndAWrongDateIsRefused()
        {
            // Saves a call ticket twice, then tries an invalid date; the using block disposes main
            // at the end.
            using (var main = Program.Start("admin", "admin"))
            {
                // OpenFromMenu is given the caption of the club menu item and hands back the
                // screen it opened, typed as frmCRMTicket.
                var ticket = OpenFromMenu<frmCRMTicket>(main, main.mnuClub, "ثبت تماس");
                // The date box starts on today's Persian date, the same string
                // PersianDate.TodayString gives.
                Assert.Equal(PersianDate.TodayString, ticket.txtDate.Text);
                // A valid Persian date: year 1405, month 2, day 10.
                ticket.txtDate.Text = "1405/02/10";
                ticket.txtSendComment.Text = "تماس برای پیگیری";
                // Register saves the ticket; no message handler is needed, so a valid save shows
                // no box.
                Click(ticket, "btnRegister");
                using (var db = new LinqDataBaseDataContext())
                {
                    var row = db.tblTickets.Single(t => t.Comment == "تماس برای پیگیری");
                    // The Persian date typed is stored converted to a DateTime in SendDateTime, so
                    // both sides are compared as DateTime values.
                    Assert.Equal(new PersianDate(1405, 2, 10).ToDateTime(), row.SendDateTime);
                    // The ticket is saved under the logged-in user, Program.User.
                    Assert.Equal(Program.User.ID, row.User_ID);
                }
                // A second save edits the same ticket instead of adding one.
                ticket.txtSendComment.Text = "تماس دوم";
                // The second save keeps the valid date typed before, so it goes through.
                Click(ticket, "btnRegister");
                // A wrong date is refused with a message, and the ticket keeps what it had.
                ticket.txtDate.Text = "1405/13/45";
                // Month 13 and day 45 make the date invalid.
                ticket.txtSendComment.Text = "تماس سوم";
                // Stays null when no box appears, and the Contains check below then fails.
                string refusal = null;
                // The handler keeps the box's text and closes it, so the modal box returns and the
                // click can finish.
                using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                    Click(ticket, "btnRegister");
                // The refusal has to name the date; the whole wording is not compared.
                Assert.Contains("تاریخ", refusal);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("تماس دوم", db.tblTickets.Single(t => t.Comment.StartsWith("تماس")).Comment);
            }
        }

        /// <summary>
        /// Drives the invoice browser's hotkeys on rows bound straight into its grid, with no
        /// invoices in the database.
        /// </summary>
        [Fact]
        public void CrmInvoicesOpenFromTheMenuAndTheirKeysMoveAndClose()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // The item is found by its caption and clicked directly; the newest
                // BrowseCRMFactor among the MDI children is taken as the screen it opened.
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فاکتورهای مشتریان").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseCRMFactor>().Last();
                // DoEvents processes the messages queued by the opening before the grid is
                // replaced.
                Application.DoEvents();
                // Its grid's arrow keys move the current row; Escape closes the screen.
                var grid = (DataGridView)screen.Controls.Find("grdFactor", true).Single();
                // Binding two anonymous rows with one sh_F property replaces what the screen
                // loaded, so exactly two rows exist for the arrow key.
                grid.DataSource = new[] { new { sh_F = "101" }, new { sh_F = "102" } };
                grid.Rows[0].Selected = true;
                // Down, sent through the screen's hotkeys, moves the current cell from row 0 to
                // row 1.
                screen.RunHotkey(Keys.Down);
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                // Escape closes the screen, and IsDisposed confirms it went.
                screen.RunHotkey(Keys.Escape);
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void CrmInvoicesShowThePickedPeriodsInvoices()
        {
            // Three invoices of one customer: numbers 2701 and 2702 dated in one month for 150 and
            // 250, and 2703 in the next month for 900.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 12702, sh_F = "2702", Date_Factor = "1399/07/20", Hs_C = 12700, NameHesab = "مشتری", Price_Factor = 250 },
                    new ViewFactorAmaliat { R_F = 12701, sh_F = "2701", Date_Factor = "1399/07/02", Hs_C = 12700, NameHesab = "مشتری", Price_Factor = 150 },
                    new ViewFactorAmaliat { R_F = 12703, sh_F = "2703", Date_Factor = "1399/08/05", Hs_C = 12700, NameHesab = "مشتری", Price_Factor = 900 },
                });
                // Committed before the screen opens, so its first search can find them.
                db.SubmitChanges();
            }
            // Kept outside a using so the finally block can close and dispose it before the
            // invoices are deleted.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فاکتورهای مشتریان").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseCRMFactor>().Last();
                // The text boxes are found by name anywhere on the screen.
                Find<TextBox>(screen, "txtFromDate").Text = "1399/07/01";
                Find<TextBox>(screen, "txtToDate").Text = "1399/07/30";
                // The period covers the first month only, so 2701 and 2702 qualify and 2703 does
                // not.
                Find<Button>(screen, "btnShow").PerformClick();
                var grid = Find<DataGridView>(screen, "grdFactor");
                // The grid lists 2701 before 2702, though 2702 was inserted first; the placeholder
                // row, when there is one, is skipped.
                Assert.Equal(new[] { "2701", "2702" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["sh_F"].Value).ToArray());
                // 150 + 250 = 400; with 2703's 900 the sum would have been 1300.
                Assert.Equal(400m, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Sum(r => (decimal)r.Cells["Price_Factor"].Value));
                // A period without invoices empties the list; a wrong date is refused with a message.
                Find<TextBox>(screen, "txtFromDate").Text = "1398/01/01";
                Find<TextBox>(screen, "txtToDate").Text = "1398/12/29";
                Find<Button>(screen, "btnShow").PerformClick();
                // Rows.Count 0 means the grid shows no data rows and no placeholder row either.
                Assert.Equal(0, grid.Rows.Count);
                string refusal = null;
                // A local timer rather than WhenShown: it catches the first visible box, stops,
                // and keeps its text.
                var answer = new Timer { Interval = 50 };
                answer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null) return;
                    // Stopped before closing, so a later box cannot overwrite the text captured.
                    answer.Stop();
                    // The text joins every direct child's text with '|' and appends the box's
                    // title, so the date word may come from either.
                    refusal = string.Join("|", box.Controls.Cast<Control>().Select(c => c.Text)) + box.Text;
                    box.Close();
                };
                answer.Start();
                // An invalid from-date; the to-date keeps its earlier value.
                Find<TextBox>(screen, "txtFromDate").Text = "1405/13/45";
                Find<Button>(screen, "btnShow").PerformClick();
                // PerformClick returns only after the box was closed, so the timer can go right
                // after it.
                answer.Dispose();
                Assert.Contains("تاریخ", refusal);
                // The bar has the edit and delete its handler reads.
                var bar = Find<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1");
                // Button names are gathered over all tabs of the DevComponents bubble bar, in tab
                // then button order.
                Assert.Equal(new[] { "btnEdit", "btnDelete", "btnRefresh" }, bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BaseItem>()).Select(b => b.Name).ToArray());
            }
            finally
            {
                // main is closed and disposed whether the checks passed or not, then the three
                // invoices are deleted by R_F.
                main.Close();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.ViewFactorAmaliat WHERE R_F IN ({0}, {1}, {2})", 12701, 12702, 12703);
            }
        }

        [Fact]
        public void CrmParametersShowNumberedWithTheirTemplate()
        {
            // The main form is started before the parameters are added; the screen opens after, so
            // its first load shows them.
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two parameters of template 3, inserted through viewCRMParameters.
                    db.viewCRMParameters.InsertOnSubmit(new viewCRMParameter { ID = 901, TemplateID = 3, ParameterName = "نام مشتری", strType = "متن", TemplateName = "تبریک تولد" });
                    db.viewCRMParameters.InsertOnSubmit(new viewCRMParameter { ID = 902, TemplateID = 3, ParameterName = "مانده حساب", strType = "عدد", TemplateName = "تبریک تولد" });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "پارامترهای الگوها").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseCRMParameter>().Last();
                // DoEvents processes the opening's queued messages before the grid is read.
                Application.DoEvents();
                var grid = (DataGridView)screen.Controls.Find("grdCRMParameter", true).Single();
                // Placeholder rows are skipped, so only the two parameters are compared.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Both parameters, in insertion order.
                Assert.Equal(new[] { "نام مشتری", "مانده حساب" }, rows.Select(r => Convert.ToString(r.Cells["ParameterName"].Value)).ToArray());
                // radif is read through FormattedValue: the grid numbers its rows 1, 2 and so on
                // in display order, not from a stored field.
                Assert.Equal(new[] { "1", "2" }, rows.Select(r => Convert.ToString(r.Cells["radif"].FormattedValue)).ToArray());
                // Each parameter shows the name of its template.
                Assert.All(rows, r => Assert.Equal("تبریک تولد", r.Cells["TemplateName"].Value));
                // The bar has the search, sort, export and column setting its handler reads.
                var bar = (DevComponents.DotNetBar.BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
                Assert.Equal(new[] { "btnSearch", "btnSort", "btnWord", "btnExcel", "btnSetting" },
                    bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BaseItem>()).Select(b => b.Name).ToArray());
                // Closed before the parameters are removed.
                screen.Close();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Deletes every row of viewCRMParameters, not only the two added here.
                    db.viewCRMParameters.DeleteAllOnSubmit(db.viewCRMParameters);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void CustomerBasketsShowTheirNameAndTheirCountsOfContactsAndADeletedOneLeaves()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The first basket is left to take its generated id and carries contact counts of
                // 4, 7 and 2; the second is given id 2 and no counts.
                db.viewCRMBaskets.InsertOnSubmit(new viewCRMBasket { Basket_Name = "سبد نمایشگاه", EMail = 4, SMS = 7, Fax = 2 });
                db.viewCRMBaskets.InsertOnSubmit(new viewCRMBasket { ID = 2, Basket_Name = "سبد عید" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                // OpenFromMenu hands back the basket list opened by the menu caption.
                var basket = OpenFromMenu<BrowseCRMBasket>(main, main.mnuClub, "سبدهای مشتریان");
                var grid = (DataGridView)basket.Controls.Find("grdCRMBasket", true).Single();
                // Columns are looked up by DataPropertyName, since the grid's column names need
                // not match the bound properties.
                Func<string, DataGridViewColumn> column = p => grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == p);
                // The first basket's row is found by its name cell.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[column("Basket_Name").Index].Value == "سبد نمایشگاه");
                // The three counts are compared as boxed values, so the cells must hold 4, 7 and 2
                // as the seeded types.
                Assert.Equal(new object[] { 4, 7, 2 }, new[] { "EMail", "SMS", "Fax" }.Select(c => row.Cells[column(c).Index].Value));
                // The header of the SMS column is checked by its caption.
                Assert.Equal("تعداد با همراه", column("SMS").HeaderText);

                // The bar's delete (once confirmed) marks the current basket deleted, and the list leaves it out.
                var bar = (Amin8BubbleBar)basket.Controls.Find("amin8BubbleBar1", true).Single();
                // press clicks the bar button with the given caption; Single throws unless exactly
                // one has it.
                Action<string> press = text => bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Text == text).PerformClick();
                // The current cell chooses which basket the delete acts on.
                grid.CurrentCell = row.Cells[column("Basket_Name").Index];
                // The confirmation is answered by setting the box's DialogResult to Yes, which
                // closes it with that answer.
                using (WhenShown(IsMessageBox, m => m.DialogResult = DialogResult.Yes))
                    press("حذف");
                using (var db = new LinqDataBaseDataContext())
                    Assert.True(db.viewCRMBaskets.Single(b => b.Basket_Name == "سبد نمایشگاه").Basket_IsDelete);
                // Closed and reopened so the list loads afresh from the database.
                basket.Close();
                basket = OpenFromMenu<BrowseCRMBasket>(main, main.mnuClub, "سبدهای مشتریان");
                grid = (DataGridView)basket.Controls.Find("grdCRMBasket", true).Single();
                // Only the second basket is listed; the flagged one is left out.
                Assert.Equal(new[] { "سبد عید" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((viewCRMBasket)r.DataBoundItem).Basket_Name).ToArray());
                // انتخاب hands back the baskets selected and closes the list.
                grid.Rows[0].Selected = true;
                // Looked up again because the reopened screen has its own bar.
                bar = (Amin8BubbleBar)basket.Controls.Find("amin8BubbleBar1", true).Single();
                // Clicking the select button on the selected row hands it back.
                bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Text == "انتخاب").PerformClick();
                // LstSelected holds the bound baskets of the selected rows, and the list then
                // disposes itself.
                Assert.Equal(new[] { "سبد عید" }, basket.LstSelected.Select(b => b.Basket_Name).ToArray());
                Assert.True(basket.IsDisposed);
            }
        }

        [Fact]
        public void EmailSettingsAreSavedAndAWrongPortIsRefused()
        {
            // Opens the e-mail settings dialog three times from one menu item: a valid save, a
            // refused port, and a save that writes a missing settings row.
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // The item is kept, so each opening below clicks the same one.
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "تنظیمات ایمیل");
                string shownServer = null;
                // The handler runs on the modal frmSettingEmail while PerformClick waits; it reads
                // the server shown, fills every box and registers.
                using (WhenShown(f => f is frmSettingEmail, f =>
                {
                    var setting = (frmSettingEmail)f;
                    shownServer = setting.txtSMPTServer.Text;
                    setting.txtSMPTServer.Text = "127.0.0.1";
                    setting.txtSMPTPort.Text = "2525";
                    setting.txtSMPTUsername.Text = "club";
                    setting.txtSMPTPassword.Text = "secret";
                    Click(setting, "btnRegister");
                }))
                    item.PerformClick();
                // A fresh database shows localhost as the SMTP server before anything is saved.
                Assert.Equal("localhost", shownServer);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Each setting is a cnfs row found by its code: SMTP, SMTPPort and
                    // SMTPUsername.
                    Assert.Equal("127.0.0.1", db.cnfs.Single(c => c.code == "SMTP").txt);
                    Assert.Equal("2525", db.cnfs.Single(c => c.code == "SMTPPort").txt);
                    Assert.Equal("club", db.cnfs.Single(c => c.code == "SMTPUsername").txt);
                }
                // The password is checked through GeneralData.SmptPass, the value the program
                // keeps after the save.
                Assert.Equal("secret", GeneralData.SmptPass);

                // A port that is no number is refused with a message, and nothing is saved.
                bool refused = false;
                // The second opening types a port that is not a number.
                using (WhenShown(f => f is frmSettingEmail, f =>
                {
                    var setting = (frmSettingEmail)f;
                    setting.txtSMPTPort.Text = "port";
                    // The refusal box is caught by a nested WhenShown inside the dialog's handler;
                    // the dialog is then cancelled so the menu click returns.
                    using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                        Click(setting, "btnRegister");
                    Click(setting, "btnCancel");
                }))
                    item.PerformClick();
                // refused is set only by the nested handler, so it shows a box really appeared.
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("2525", db.cnfs.Single(c => c.code == "SMTPPort").txt);

                // A settings row the table lacks is added by the save.
                using (var db = new LinqDataBaseDataContext())
                {
                    // Removing the password row leaves the next save with no row for that code.
                    db.cnfs.DeleteOnSubmit(db.cnfs.Single(c => c.code == "SMTPPassword"));
                    db.SubmitChanges();
                }
                // A plain register with whatever the dialog shows.
                using (WhenShown(f => f is frmSettingEmail, f => Click((frmSettingEmail)f, "btnRegister")))
                    item.PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("secret", db.cnfs.Single(c => c.code == "SMTPPassword").txt);
            }
        }

        [Fact]
        public void SentEmailsOfTheDatesAreListedWithTheirStatusAndAWrongDateIsRefused()
        {
            // old lies three years back, a DateTime turned into a Persian date string, outside the
            // screen's default period.
            string today = PersianDate.TodayString, old = new PersianDate(DateTime.Now.AddYears(-3)).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                // Seeded under admin's id, read from the user table.
                int admin = db.user.Single(u => u.user_name == "admin").ID;
                // Three sent e-mails: two today with statuses 1 and 2, one on the old date with
                // status 1.
                db.CRM_Emails.InsertAllOnSubmit(new[]
                {
                    new CRM_Email { Name = "فروش", Mail = "sale@club.test", ToEMail = "a@club.test", Subject = "تخفیف", Date = today, Time = "10:00", StatusID = 1, UserID = admin },
                    new CRM_Email { Name = "فروش", Mail = "sale@club.test", ToEMail = "b@club.test", Subject = "تخفیف", Date = today, Time = "11:00", StatusID = 2, UserID = admin },
                    new CRM_Email { Name = "فروش", Mail = "sale@club.test", ToEMail = "c@club.test", Subject = "قدیمی", Date = old, Time = "09:00", StatusID = 1, UserID = admin },
                });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                // Opened through its menu caption as BrowseCRMEmail.
                var browse = OpenFromMenu<BrowseCRMEmail>(main, main.mnuClub, "ایمیل های ارسال شده");
                // DoEvents processes the opening's queued messages before the grid is read.
                Application.DoEvents();
                var grid = (DataGridView)browse.Controls.Find("grdEmail", true).Single();
                // Bound items are clsViewCRMEmail objects; the placeholder row is skipped.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewCRMEmail)r.DataBoundItem).ToList();
                // Only today's two are listed at first, in time order; the old one is outside the
                // default dates.
                Assert.Equal(new[] { "a@club.test", "b@club.test" }, rows.Select(r => r.ToEMail));
                // Status names are worked out from StatusID, status 1 and status 2 each having its
                // own caption.
                Assert.Equal(new[] { "ارسال شده", "ناموفق" }, rows.Select(r => r.StatusName));
                // the bar at the foot shows the buttons its click handler answers: first moves to the first e-mail
                var bar = browse.Controls.Find("fennotro8BubbleBar1", true).Single();
                // Exactly these five buttons, in this order, by caption.
                Assert.Equal(new[] { "ابتدا", "انتها", "مرتب سازی", "جستجو", "انتخاب" }, bar.Controls.OfType<Button>().Select(b => b.Text));
                // The first-row button makes row 0 current.
                bar.Controls.OfType<Button>().Single(b => b.Text == "ابتدا").PerformClick();
                Assert.Equal(0, grid.CurrentRow.Index);

                // A from-date that is no date is refused with a message, and the list stays as it was.
                browse.txtFromDate.Text = "date";
                bool refused = false;
                using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                    Click(browse, "btnShow");
                // The refusal box appeared.
                Assert.True(refused);
                // Still two data rows: the refused search left the list as it was.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // the status chosen keeps its e-mails alone
                browse.txtFromDate.Text = old;
                // cmbStatus is private and read with Field; index 2 keeps status 2 only.
                Field<ComboBox>(browse, "cmbStatus").SelectedIndex = 2;
                Click(browse, "btnShow");
                // Of three e-mails in the period, only the status-2 one remains.
                Assert.Equal(new[] { "b@club.test" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((clsViewCRMEmail)r.DataBoundItem).ToEMail));
            }
        }

        // The notice board and the reminders.
        [Fact]
        public void NoticeBoardListsTheNoticesOfTheTickedStatusesAndSharesOneWithAUser()
        {
            // Two notices by admin dated today; the second is deactivated.
            using (var db = new LinqDataBaseDataContext())
            {
                // admin's id, read from the user table.
                int admin = db.user.Single(u => u.user_name == "admin").ID;
                db.NoticeBoards.InsertAllOnSubmit(new[]
                {
                    new NoticeBoard { Subject = "جلسه ماهانه", Message = "ساعت ده", User_ID_Sabt = admin, Date = PersianDate.TodayString, Time = "08:00" },
                    new NoticeBoard { Subject = "اعلان قدیمی", User_ID_Sabt = admin, Date = PersianDate.TodayString, Time = "09:00", Deactive = true },
                });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                // Opened through its menu caption as BrowseNoticeBoard.
                var board = OpenFromMenu<BrowseNoticeBoard>(main, main.mnuClub, "تابلو اعلانات");
                var status = (CheckedListBox)board.Controls.Find("chlStatus", true).Single();
                // Only the first status is ticked before the search.
                status.SetItemChecked(0, true);
                var bar = (Amin8BubbleBar)board.Controls.Find("amin8BubbleBar1", true).Single();
                // The Amin8BubbleBar's buttons are reached by name through its Buttons collection.
                bar.Buttons["btnSearch"].PerformClick();
                var grid = (DataGridView)board.Controls.Find("grdNoticeBoard", true).Single();
                // Bound items are ViewCRMNoticeBoard objects, kept as a list so an index can be
                // found.
                var shown = grid.Rows.Cast<DataGridViewRow>().Select(r => (ViewCRMNoticeBoard)r.DataBoundItem).ToList();
                // The deactivated notice is not among the notices of the first status.
                Assert.DoesNotContain(shown, n => n.Subject == "اعلان قدیمی");
                // The index is kept for the cell click below, since other tests' notices may share
                // the grid.
                int index = shown.FindIndex(n => n.Subject == "جلسه ماهانه");
                // DeactiveName gives the caption of an active notice.
                Assert.Equal("فعال", shown[index].DeactiveName);
                // The Subject column, found by DataPropertyName, shows the notice's subject in its
                // row.
                Assert.Equal("جلسه ماهانه", grid.Rows[index].Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Subject").Index].Value);

                // The first column shares the notice with the user chosen.
                grid.CurrentCell = grid.Rows[index].Cells[1];
                // OnCellClick is protected, so it is invoked by reflection with column 0 and the
                // notice's row, as a click on the first column would be; the user picker that
                // opens is confirmed with its OK button.
                using (WhenShown(f => f is frmSelectOneUser, f => Click(f, "btnOk")))
                    grid.GetType().GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, index) });
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(0, db.NoticeBoardUsers.Single(u => u.NoticeBoard_ID == shown[index].ColID).Status);
            }
        }

        [Fact]
        public void ANoticeEditedFromTheBoardIsRefusedWithoutSubjectAndListedAgainWithTheNewOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // One notice to edit, by admin, dated today.
                db.NoticeBoards.InsertOnSubmit(new NoticeBoard { Subject = "پیش نویس", User_ID_Sabt = db.user.Single(u => u.user_name == "admin").ID, Date = PersianDate.TodayString, Time = "07:00" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var board = OpenFromMenu<BrowseNoticeBoard>(main, main.mnuClub, "تابلو اعلانات");
                ((CheckedListBox)board.Controls.Find("chlStatus", true).Single()).SetItemChecked(0, true);
                var bar = (Amin8BubbleBar)board.Controls.Find("amin8BubbleBar1", true).Single();
                // The first status is ticked and searched so the draft is listed.
                bar.Buttons["btnSearch"].PerformClick();
                var grid = (DataGridView)board.Controls.Find("grdNoticeBoard", true).Single();
                // The draft's row, found by its bound subject.
                var draft = grid.Rows.Cast<DataGridViewRow>().Single(r => ((ViewCRMNoticeBoard)r.DataBoundItem).Subject == "پیش نویس");
                // The current cell chooses the notice btnEdit opens.
                grid.CurrentCell = draft.Cells[1];

                bool refused = false;
                // The edit dialog's handler first saves a blank subject, then a proper one.
                using (WhenShown(f => f is frmAddEditNoticeBoardProperties, f =>
                {
                    // A single space counts as no subject.
                    f.Controls.Find("txtSubject", true).Single().Text = " ";
                    // Any other form that opens now, apart from the dialog, the main form and the
                    // board, is taken as the refusal and closed.
                    using (WhenShown(m => m != f && !(m is frmMainDefualt) && !(m is BrowseNoticeBoard), m => { refused = true; m.Close(); }))
                        Click(f, "btnRegister");
                    // The same dialog, still open after the refusal, gets the new subject and
                    // saves it.
                    f.Controls.Find("txtSubject", true).Single().Text = "جلسه نهایی";
                    Click(f, "btnRegister");
                }))
                    bar.Buttons["btnEdit"].PerformClick();
                // refused shows a form other than the three excluded really opened.
                Assert.True(refused);
                // The board lists the notice under its new subject and no longer under the old
                // one, so the edit replaced the row.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => ((ViewCRMNoticeBoard)r.DataBoundItem).Subject == "جلسه نهایی");
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => ((ViewCRMNoticeBoard)r.DataBoundItem).Subject == "پیش نویس");

                // A notice added from the board joins the notices shown, under the board's own columns.
                using (WhenShown(f => f is frmAddEditNoticeBoardProperties, f =>
                {
                    // A notice added through btnAdd with only a subject filled in.
                    f.Controls.Find("txtSubject", true).Single().Text = "اعلان تازه";
                    Click(f, "btnRegister");
                }))
                    bar.Buttons["btnAdd"].PerformClick();
                // The new notice joins the list after the dialog closes.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => ((ViewCRMNoticeBoard)r.DataBoundItem).Subject == "اعلان تازه");
                // No visible column is bound to L, so the board keeps its own columns after
                // reloading.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.DataPropertyName == "L");
            }
        }

        [Fact]
        public void RemindersListTheUsersActiveOnesAndDeactivateTheChosenOne()
        {
            // Reminders are seeded after login so they carry the logged-in admin's id.
            using (var main = Program.Start("admin", "admin"))
            {
                int admin = Program.User.ID;
                using (var db = new LinqDataBaseDataContext())
                {
                    // Five reminders: two active for admin, one inactive, one for another user,
                    // and one due since midnight. A blank StartTime is given as "  :  ".
                    db.CRMAlarms.InsertAllOnSubmit(new[]
                    {
                        new CRMAlarm { Name = "رضایی", Title = "تمدید قرارداد", user_id = admin, Active = true, StartTime = "  :  " },
                        new CRMAlarm { Name = "احمدی", Title = "پیگیری چک", user_id = admin, Active = true, StartTime = "  :  " },
                        new CRMAlarm { Name = "کریمی", Title = "انجام شده", user_id = admin, Active = false, StartTime = "  :  " },
                        new CRMAlarm { Name = "نوری", Title = "کاربر دیگر", user_id = admin + 1, Active = true, StartTime = "  :  " },
                        // due since this morning: its start date is the Persian date as a number
                        new CRMAlarm { Name = "سعیدی", Title = "سررسید", user_id = admin, Active = true, AccountNumber = 5,
                            StartDate = int.Parse(Utilities.PersianDate.TodayString.Replace("/", "")), StartTime = "00:00" },
                    });
                    // Committed before the screen opens.
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "یادآوری ها").PerformClick();
                // The newest Browse_CRMAlarm among the MDI children.
                var screen = main.MdiChildren.OfType<Browse_CRMAlarm>().Last();
                // DoEvents processes the opening's queued messages before the grid is read.
                Application.DoEvents();
                var grid = (DataGridView)screen.Controls.Find("dgvCRMAlarm", true).Single();
                // Titles of the bound clsViewCRMAlarm items, placeholder skipped; called again
                // after the deactivation.
                Func<string[]> titles = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => ((DataBaseControlers.ViewModels.clsViewCRMAlarm)r.DataBoundItem).Title).ToArray();
                // The grid is visible, not hidden behind another panel.
                Assert.True(grid.Visible);
                // Only admin's three active reminders are listed, in insertion order.
                Assert.Equal(new[] { "تمدید قرارداد", "پیگیری چک", "سررسید" }, titles());
                // only the screen's captioned columns show, not one for each field of the reminders
                Assert.Equal("کد", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).First().HeaderText);
                // The lstCRMAlarm property has no visible column.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.DataPropertyName == "lstCRMAlarm");
                // The screen's timer finds the due reminder and keeps its message as the result.
                Func<string> result = () => { using (var db = new LinqDataBaseDataContext()) return db.CRMAlarms.Single(a => a.Title == "سررسید").Result; };
                // Polls up to 40 times, 50 ms apart, about two seconds in all, pumping messages so
                // the screen's timer can tick.
                for (int i = 0; i < 40 && result() == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // The result kept for the due reminder mentions its title.
                Assert.Contains("سررسید", result());

                // The chosen reminder is deactivated once the user answers yes, and leaves the list.
                grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                string question = null;
                // The confirmation's title and texts are kept, then Yes is given by setting
                // DialogResult.
                using (WhenShown(m => m.GetType().Name.Contains("MessageBox"), m => { question = m.Text + "|" + string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)); m.DialogResult = DialogResult.Yes; }))
                    ((Button)screen.Controls.Find("btnDeactive", true).Single()).PerformClick();
                // A question was asked before deactivating.
                Assert.NotNull(question);
                // The deactivated reminder leaves the list; the other two stay.
                Assert.Equal(new[] { "تمدید قرارداد", "سررسید" }, titles());
                using (var db = new LinqDataBaseDataContext())
                {
                    var done = db.CRMAlarms.Single(a => a.Title == "پیگیری چک");
                    // Active is false, and StatusDate records when it was done.
                    Assert.False(done.Active);
                    Assert.NotNull(done.StatusDate);
                    // Deletes every reminder, not only this test's.
                    db.CRMAlarms.DeleteAllOnSubmit(db.CRMAlarms);
                    db.SubmitChanges();
                }
                // The screen is closed after the database rows are gone.
                screen.Close();
            }
        }

        [Fact]
        public void StartUpRemindersAreEditedAndKeptAndRefusedWhileTheBasePriceIsNotBelowTheBuyPrice()
        {
            // AppSetting values are static and shared by every test, so the finally block resets
            // them.
            AppSetting.ChekDarDay = 3;
            AppSetting.IsArzeshAfzoodeActive = false;
            // Base price 10 against buy price 5: the base is not below the buy price, so the first
            // save is refused.
            AppSetting.BebexPrice = "10";
            AppSetting.PriceBuyForbite = "5";
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    // The same item is clicked four times below.
                    var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "هشدارهای شروع برنامه");
                    string shown = null, refusal = null;
                    bool lockedAtFirst = false;
                    DialogResult result = DialogResult.None;
                    // The handler runs on the modal frmStartAlarm.
                    using (WhenShown(f => f is frmStartAlarm, f =>
                    {
                        var days = f.Controls.Find("TxtChekDarDay", true).Single();
                        shown = days.Text;
                        // The days box is disabled when the dialog opens.
                        lockedAtFirst = !days.Enabled;
                        // BtnEdit unlocks the boxes for typing.
                        Click(f, "BtnEdit");
                        days.Text = "5";
                        // The first save is refused and its box closed; the dialog stays open.
                        using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                            Click(f, "btnSave");
                        // Raising the buy price to 20 puts the base price of 10 below it, so the
                        // second save goes through and closes the dialog with OK.
                        AppSetting.PriceBuyForbite = "20";
                        Click(f, "btnSave");
                        result = f.DialogResult;
                    }))
                        item.PerformClick();
                    // The dialog showed the 3 set before it opened.
                    Assert.Equal("3", shown);
                    Assert.True(lockedAtFirst);
                    Assert.Contains("مبلغ پایه", refusal);
                    Assert.Equal(DialogResult.OK, result);
                    // The 5 saved is in AppSetting and in the ChekDarDay row of cnfs.
                    Assert.Equal(5, AppSetting.ChekDarDay);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal("5", db.cnfs.Single(c => c.code == "ChekDarDay").txt);
                    // With no prices set (as on a fresh database) nothing is compared and the settings are kept.
                    AppSetting.BebexPrice = AppSetting.PriceBuyForbite = null;
                    using (WhenShown(f => f is frmStartAlarm, f =>
                    {
                        Click(f, "BtnEdit");
                        f.Controls.Find("TxtChekDarDay", true).Single().Text = "6";
                        Click(f, "btnSave");
                    }))
                        item.PerformClick();
                    // The 6 is kept with no price compared.
                    Assert.Equal(6, AppSetting.ChekDarDay);
                    // unchecking a reminder turns it off: zero is kept, so it opens unchecked
                    bool checkedAgain = true;
                    // Third opening: the reminder's checkbox is unchecked before saving.
                    using (WhenShown(f => f is frmStartAlarm, f =>
                    {
                        Click(f, "BtnEdit");
                        Find<CheckBox>(f, "ChBoxChekDar").Checked = false;
                        Click(f, "btnSave");
                    }))
                        item.PerformClick();
                    // A fourth opening only reads the checkbox and closes.
                    using (WhenShown(f => f is frmStartAlarm, f => { checkedAgain = Find<CheckBox>(f, "ChBoxChekDar").Checked; f.Close(); }))
                        item.PerformClick();
                    // An unchecked reminder is kept as 0, and a 0 opens unchecked.
                    Assert.Equal(0, AppSetting.ChekDarDay);
                    Assert.False(checkedAgain);
                }
            }
            finally
            {
                // Resets the statics to the fresh-database state whether or not the checks passed.
                AppSetting.ChekDarDay = 0;
                AppSetting.BebexPrice = AppSetting.PriceBuyForbite = null;
            }
        }

        // The phone book: its contacts, their groups, the import from a sheet and the relations between contacts.
        [Fact]
        public void PhoneBookEntrySavesTheContactWithItsMobilesAndOpensItsGroups()
        {
            // Two groups for this test; their ids check the links and drive the cleanup.
            int one, two;
            using (var db = new LinqDataBaseDataContext())
            {
                var a = new concourse { concourseName = "h94 گروه یک" };
                var b = new concourse { concourseName = "h94 گروه دو" };
                db.concourses.InsertAllOnSubmit(new[] { a, b });
                db.SubmitChanges();
                one = a.concourseID;
                two = b.concourseID;
            }
            // Kept outside a using so the finally block can dispose it after the timer.
            var main = Program.Start("admin", "admin");
            frmTelAddToGroup groups = null;
            string captions = null;
            bool covered = true;
            // Its handler is attached only after the refusal below, so it cannot act during the
            // first click.
            var timer = new Timer { Interval = 20 };
            try
            {
                // Asked for a plain Form and its type asserted, so a different screen fails with a
                // clear message.
                var screen = OpenFromMenu<Form>(main, main.mnuClub, "اشخاص دفترچه تلفن");
                Assert.IsType<frmAddAshkhas>(screen);
                int contacts;
                // Contacts counted before the refused save.
                using (var db = new LinqDataBaseDataContext())
                    contacts = db.tels.Count();
                // with no name it tells so and saves nothing
                string warning = null;
                // Catches the first visible box, keeps its title and closes it.
                var refuse = new Timer { Interval = 20 };
                refuse.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    // Stopped before closing, so only the first box is kept.
                    refuse.Stop();
                    warning = box.Text;
                    box.Close();
                };
                refuse.Start();
                ((Button)screen.Controls.Find("btnAdd", true).Single()).PerformClick();
                refuse.Dispose();
                // The warning box carries the screen's own title.
                Assert.Equal(screen.Text, warning);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(contacts, db.tels.Count());
                // The name is typed with Persian digits.
                screen.Controls.Find("txtFName", true).Single().Text = "مخاطب ۹۴۱۹";
                screen.Controls.Find("txtMobile1", true).Single().Text = "09120009419";
                // On the next save, frmTelAddToGroup opens modally; the handler waits until it is
                // visible, then stops itself so it runs once.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<frmTelAddToGroup>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible)
                        return;
                    timer.Stop();
                    // Kept so the dialog's result can be checked after it closes.
                    groups = dialog;
                    // the group ticked takes the contact; one ticked and taken back stays off
                    var list = (CheckedListBox)dialog.Controls.Find("ChListBoxConcourse", true).Single();
                    // Group one is selected and ticked; group two is ticked then unticked, so only
                    // group one ends ticked.
                    list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "h94 گروه یک");
                    list.SetItemChecked(list.SelectedIndex, true);
                    list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "h94 گروه دو");
                    list.SetItemChecked(list.SelectedIndex, true);
                    list.SetItemChecked(list.SelectedIndex, false);
                    // the list fills the window above the strip of captioned buttons
                    var strip = dialog.Controls.Find("tableLayoutPanel3", true).Single();
                    // Captions of the three buttons and the label, joined with '|' for one
                    // comparison.
                    captions = string.Join("|", new[] { "btnAdd", "btnEslah", "btnExit", "labName" }.Select(n => dialog.Controls.Find(n, true).Single().Text));
                    // covered is true when the list overlaps the button strip on screen, or is
                    // less than half the dialog's client height.
                    covered = list.RectangleToScreen(list.ClientRectangle).IntersectsWith(strip.RectangleToScreen(strip.ClientRectangle)) || list.Height < dialog.ClientSize.Height / 2;
                    // Saving in the dialog closes it and lets the contact's save go on.
                    Click(dialog, "btnAdd");
                };
                timer.Start();
                ((Button)screen.Controls.Find("btnAdd", true).Single()).PerformClick();
                // groups stays null if the dialog never appeared.
                Assert.NotNull(groups);
                Assert.Equal("ثبت|اصلاح|خروج|گروه هایی را که شخص در آنها ثبت شود تیک بزنید", captions);
                Assert.False(covered);
                using (var db = new LinqDataBaseDataContext())
                {
                    var m = db.telmobiles.Single(x => x.Mobile == "09120009419");
                    // The name comes back with ASCII digits, 9419, in place of the Persian digits
                    // typed.
                    Assert.Equal("مخاطب 9419", db.tels.Single(x => x.ID == m.TelID).Name);
                    // Only group one holds the contact.
                    Assert.Equal(new[] { one }, db.useconcourses.Where(u => u.telID == m.TelID).Select(u => u.concourseID).ToArray());
                }
                // The dialog closed with OK.
                Assert.Equal(DialogResult.OK, groups.DialogResult);
                // The entry screen clears its name box after a save.
                Assert.Equal("", screen.Controls.Find("txtFName", true).Single().Text);
            }
            finally
            {
                // Timer first, then main; then the links and groups are deleted by id, whether or
                // not the checks passed.
                timer.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.useconcourses.DeleteAllOnSubmit(db.useconcourses.Where(u => u.concourseID == one || u.concourseID == two));
                    db.concourses.DeleteAllOnSubmit(db.concourses.Where(c => c.concourseID == one || c.concourseID == two));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void PhoneBookContactIsEditedFromTheTreeAndDeletedWithItsMobilesAndGroups()
        {
            // A contact with two mobiles and a link naming concourse 6161, which this test does
            // not create.
            long telID;
            using (var db = new LinqDataBaseDataContext())
            {
                var t = new tel { Name = "مخاطب h6 61" };
                db.tels.InsertOnSubmit(t);
                db.SubmitChanges();
                telID = t.ID;
                db.telmobiles.InsertOnSubmit(new telmobile { TelID = telID, Mobile = "09120006161", Onvan = "همراه" });
                db.telmobiles.InsertOnSubmit(new telmobile { TelID = telID, Mobile = "09120006162", Onvan = "همراه" });
                db.useconcourses.InsertOnSubmit(new useconcourse { telID = telID, concourseID = 6161, code = 1 });
                db.SubmitChanges();
            }
            // A bare frmMainDefualt without Program.Start; the admin login comes from the
            // constructor.
            var main = new frmMainDefualt();
            Timer answer = null;
            try
            {
                var screen = OpenFromMenu<frmAddAshkhas>(main, main.mnuClub, "اشخاص دفترچه تلفن");
                // The tree is a private field read with Field.
                var tree = Field<TreeView>(screen, "TreeLevelAfloat");
                // The root is selected and its double-click handler called with null sender and
                // args, to fill its children.
                tree.SelectedNode = tree.Nodes[0];
                Call(screen, "TreeLevelAfloat_MouseDoubleClick", null, null);
                // Child nodes are keyed by the contact's id, so Find with that key and no deep
                // search reaches the node.
                tree.SelectedNode = tree.Nodes[0].Nodes.Find(telID.ToString(), false).Single();
                // The edit handler loads the contact into the screen's FName, Mobile1 and Mobile2
                // properties.
                Call(screen, "btnEslah_Click", null, System.EventArgs.Empty);
                // Both seeded mobiles are shown, in order.
                Assert.Equal(new[] { "مخاطب h6 61", "09120006161", "09120006162" }, new[] { screen.FName, screen.Mobile1, screen.Mobile2 });

                screen.FName = "مخاطب h6 62";
                // Clearing the second mobile and updating drops that mobile row.
                screen.Mobile2 = "";
                Call(screen, "btnUpdate_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal("مخاطب h6 62", db.tels.Single(t => t.ID == telID).Name);
                    // Only the first mobile remains.
                    Assert.Equal(new[] { "09120006161" }, db.telmobiles.Where(m => m.TelID == telID).Select(m => m.Mobile).ToArray());
                }

                // Found again by key, since the update may rebuild nodes.
                tree.SelectedNode = tree.Nodes[0].Nodes.Find(telID.ToString(), false).Single();
                // The node's text follows the new name.
                Assert.Equal("مخاطب h6 62", tree.SelectedNode.Text);
                // Answers the delete question Yes once, then stops.
                answer = new Timer { Interval = 20 };
                answer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    answer.Stop();
                    box.DialogResult = DialogResult.Yes;
                };
                answer.Start();
                Call(screen, "btnDelete_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    // The contact, its mobiles and its group links are all gone.
                    Assert.False(db.tels.Any(t => t.ID == telID));
                    Assert.False(db.telmobiles.Any(m => m.TelID == telID));
                    Assert.False(db.useconcourses.Any(u => u.telID == telID));
                }
                // The node has left the tree.
                Assert.Empty(tree.Nodes[0].Nodes.Find(telID.ToString(), false));
            }
            finally
            {
                // The timer is null when the test failed before creating it.
                if (answer != null)
                    answer.Dispose();
                // MDI children are disposed before main, whatever happened.
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void PhoneBookEntryJoinsTheTickedGroupsAndTheOneChosenWithTheNextNumberOfEachGroup()
        {
            // entry is the contact joined; first is group one; last is the highest group id.
            long entry;
            int first, last;
            using (var db = new LinqDataBaseDataContext())
            {
                // Group one's name ends in a space; the list shows it without, which the FindIndex
                // below relies on.
                var a = new concourse { concourseName = "همکاران " };
                var b = new concourse { concourseName = "خانواده" };
                db.concourses.InsertAllOnSubmit(new[] { a, b });
                var other = new tel { Name = "دیگری" };
                var t = new tel { Name = "رضا کریمی" };
                db.tels.InsertAllOnSubmit(new[] { other, t });
                db.SubmitChanges();
                first = a.concourseID;
                // The highest id is taken as the group the list shows last, which SelectedIndex
                // picks below.
                last = db.concourses.Max(c => c.concourseID);
                entry = t.ID;
                // Another contact in group one with codes 7007 and 1, so the group's highest
                // member number is 7007.
                db.useconcourses.InsertOnSubmit(new useconcourse { code = 7007, telID = other.ID, concourseID = first });
                db.useconcourses.InsertOnSubmit(new useconcourse { code = 1, telID = other.ID, concourseID = first });
                db.SubmitChanges();
            }
            // The dialog is built directly for the entry, in Add mode, with a user of id 1.
            using (var form = new frmTelAddToGroup(EnSetrr.Add, new user { ID = 1 }, entry))
            {
                form.Show();
                var groups = (CheckedListBox)form.Controls.Find("ChListBoxConcourse", true).Single();
                // Found by the name without its trailing space.
                int index = groups.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "همکاران");
                groups.SetItemChecked(index, true);
                // The last item is selected, not ticked; saving joins the entry to it as well.
                groups.SelectedIndex = groups.Items.Count - 1;
                Click(form, "btnAdd");
                // Saving closes the dialog with OK.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // Ordered by group id, so group one comes before the highest group.
                var joined = db.useconcourses.Where(u => u.telID == entry).OrderBy(u => u.concourseID).ToList();
                // Joined to both the ticked group and the selected one; group one's highest member
                // number 7007 makes the entry's 7008.
                Assert.Equal(new[] { first, last }, joined.Select(u => u.concourseID));
                // Each group numbers its members: the other group's first member is 1 whatever the first holds.
                Assert.Equal(new[] { 7008m, 1m }, joined.Select(u => u.code));
                // code_tel holds the entry's id as text.
                Assert.Equal(entry.ToString(), joined[0].code_tel);
                // The database is shared by the tests: the groups go again (the archive keeps its values for each group).
                db.useconcourses.DeleteAllOnSubmit(db.useconcourses.Where(u => u.concourseID == first || u.concourseID == last));
                db.concourses.DeleteAllOnSubmit(db.concourses.Where(c => c.concourseID == first || c.concourseID == last));
                db.SubmitChanges();
            }
        }

        [Fact]
        public void PhoneBookImportWritesTheSheetRowsUnderThePairedColumn()
        {
            // An in-memory sheet with two columns and two rows; only FullName gets paired.
            var sheet = new DataTable();
            sheet.Columns.Add("FullName");
            sheet.Columns.Add("Account");
            sheet.Rows.Add("Ali Tehrani", "1001");
            sheet.Rows.Add("Sara Amini", "1002");
            var main = Program.Start("admin", "admin");
            // Message boxes raised by the import are closed for the rest of the test.
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = OpenFromMenu<frmImportTel>(main, main.mnuClub, "ورود دفترچه تلفن از اکسل");
                Application.DoEvents();
                // what the file button does with the sheet it read (its dialog can't be answered here)
                SetField(screen, "dtExcelData", sheet);
                // The screen's private steps that read the sheet's columns and fill the column
                // grid are called by reflection.
                Call(screen, "FetcExcelColumn", sheet);
                Call(screen, "SetGridExcelColumn");
                // The database column Name is paired with the sheet column FullName by selecting
                // one row in each grid.
                SelectRow(Field<DataGridView>(screen, "dGVDBColumns"), "TTcDB_ColumnName", "Name");
                SelectRow(Field<DataGridView>(screen, "dGVExcelColumns"), "TTcExcelColumnName", "FullName");
                // BtnAppointment pairs the two selected columns; BtnSurvey fills the check grid
                // from the sheet.
                foreach (var button in new[] { "BtnAppointment", "BtnSurvey" })
                    Field<Button>(screen, button).PerformClick();
                // the check shows the sheet's rows, each with its name
                Assert.Equal(new[] { "Ali Tehrani", "Sara Amini" }, Field<DataGridView>(screen, "DGViewDataForImport").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                // Registering writes a contact for each row checked.
                Field<Button>(screen, "btnRegister").PerformClick();
            }
            finally
            {
                // Timer, then main, are disposed before the database is read.
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(2, db.GetTable<tel>().Count(t => t.Name == "Ali Tehrani" || t.Name == "Sara Amini"));
        }

        [Fact]
        public void PhoneBookImportWritesNothingWhenTheSheetGivesNoRows()
        {
            // A sheet with one column and no rows.
            var sheet = new DataTable();
            sheet.Columns.Add("FullName");
            int before;
            using (var db = new LinqDataBaseDataContext())
                before = db.GetTable<tel>().Count();
            var main = Program.Start("admin", "admin");
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = OpenFromMenu<Form>(main, main.mnuClub, "ورود دفترچه تلفن از اکسل");
                Application.DoEvents();
                // The empty sheet is set without pairing any columns.
                SetField(screen, "dtExcelData", sheet);
                // Checking, then registering, the empty sheet.
                foreach (var button in new[] { "BtnSurvey", "btnRegister" })
                    Field<Button>(screen, button).PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(before, db.GetTable<tel>().Count());
        }

        [Fact]
        public void PhoneRelationIsSavedBetweenTheFirstTwoPhoneBookEntries()
        {
            // a and b are the two lowest contact ids; mine are the two made here, for cleanup.
            long a, b;
            long[] mine;
            using (var db = new LinqDataBaseDataContext())
            {
                var first = new tel { Name = "الف" };
                var second = new tel { Name = "ب" };
                db.tels.InsertAllOnSubmit(new[] { first, second });
                db.SubmitChanges();
                // The relation opened from the menu relates the first two entries, so a and b,
                // possibly older rows than the two added, are what it saves.
                a = db.tels.Min(t => t.ID);
                b = db.tels.Where(t => t.ID != a).Min(t => t.ID);
                mine = new[] { first.ID, second.ID };
            }
            // The outer finally removes the relation and the two contacts made, whatever failed.
            try
            {
                var main = Program.Start("admin", "admin");
                var result = DialogResult.None;
                try
                {
                    main.Show();
                    // the dialog the menu opens closes once saved
                    using (WhenShown<frmCRMRelation>(screen =>
                    {
                        screen.txtComment.Text = "همکار";
                        Field<Button>(screen, "btnRegister").PerformClick();
                        result = screen.DialogResult;
                    }))
                        main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارتباط تماس ها").PerformClick();
                    // the same relation again is refused, with a word, and stays open
                    string refusal = null;
                    // A second opening saves the same pair again.
                    using (WhenShown<frmCRMRelation>(screen =>
                    {
                        // Texts gathers the whole box, so any refusal wording counts.
                        using (WhenShown(IsMessageBox, m => { refusal = Texts(m); m.Close(); }))
                            Field<Button>(screen, "btnRegister").PerformClick();
                        // The dialog stays open: no result was set.
                        Assert.Equal(DialogResult.None, screen.DialogResult);
                        // Closed so the menu click returns.
                        screen.Close();
                    }))
                        main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارتباط تماس ها").PerformClick();
                    Assert.NotNull(refusal);
                }
                finally
                {
                    // Disposed before the database is read.
                    main.Dispose();
                }
                // OK from the first save.
                Assert.Equal(DialogResult.OK, result);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.TelRelationship.Single(r => r.TelID1 == a && r.TelID2 == b);
                    // Saved from a to b with relation type 1.
                    Assert.Equal(new[] { a, b, 1L }, new[] { saved.TelID1, saved.TelID2, saved.TelRelationTypeID });
                    Assert.Equal("همکار", saved.Comment);
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Cleanup by pair and by the ids of the contacts made.
                    db.TelRelationship.DeleteAllOnSubmit(db.TelRelationship.Where(r => r.TelID1 == a && r.TelID2 == b));
                    db.tels.DeleteAllOnSubmit(db.tels.Where(t => mine.Contains(t.ID)));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void NewPhoneRelationIsSavedInItsTransaction()
        {
            // The form gets this context, db, to save with; entries 3 and 4 are the pair, id 0 and
            // Add mode make a new relation.
            using (var db = new LinqDataBaseDataContext())
            using (var relation = new frmCRMRelation("ارتباط", FormState.Add, 0, new user { ID = 1 }, EnSetrr.Record, 3, 4, db))
            {
                relation.Show();
                relation.txtComment.Text = "برادر";
                string shown = null;
                using (WhenShown(IsMessageBox, m => { shown = Texts(m); m.Close(); }))
                    Click(relation, "btnRegister");
                // No box at all on a valid save.
                Assert.Null(shown);
                Assert.Equal(DialogResult.OK, relation.DialogResult);
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("برادر", db.TelRelationship.Single(t => t.TelID1 == 3 && t.TelID2 == 4).Comment);
        }

        [Fact]
        public void PhoneRelationOfAPairAlreadyRelatedInEitherOrderIsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // A relation from 5 to 9.
                db.TelRelationship.InsertOnSubmit(new TelRelationship { TelID1 = 5, TelID2 = 9, Comment = "همکار", TelRelationTypeID = 1 });
                db.SubmitChanges();
            }
            // The same pair given in reverse, 9 then 5.
            using (var db = new LinqDataBaseDataContext())
            using (var relation = new frmCRMRelation("ارتباط", FormState.Add, 0, new user { ID = 1 }, EnSetrr.Record, 9, 5, db))
            {
                relation.Show();
                relation.txtComment.Text = "تکراری";
                string shown = null;
                using (WhenShown(IsMessageBox, m => { shown = Texts(m); m.Close(); }))
                    Click(relation, "btnRegister");
                // Refused with a box.
                Assert.NotNull(shown);
                // The dialog did not close with OK.
                Assert.NotEqual(DialogResult.OK, relation.DialogResult);
                // No reverse row was added.
                Assert.False(db.TelRelationship.Any(t => t.TelID1 == 9 && t.TelID2 == 5));
            }
            // edit and delete open the relation saved, by its number
            int id;
            // The saved relation's id, for the edit and delete below.
            using (var db = new LinqDataBaseDataContext())
                id = db.TelRelationship.Single(t => t.TelID1 == 5 && t.TelID2 == 9).RelationID;
            // Opened in Edit mode by id, the form loads the stored comment.
            using (var db = new LinqDataBaseDataContext())
            using (var relation = new frmCRMRelation("ارتباط", FormState.Edit, id, new user { ID = 1 }, EnSetrr.Edit, 5, 9, db))
            {
                relation.Show();
                Assert.Equal("همکار", relation.txtComment.Text);
                relation.txtComment.Text = "دوست";
                // btnEdit saves the changed comment and closes with OK.
                Click(relation, "btnEdit");
                Assert.Equal(DialogResult.OK, relation.DialogResult);
            }
            // Opened again by id, it shows the edited comment.
            using (var db = new LinqDataBaseDataContext())
            using (var relation = new frmCRMRelation("ارتباط", FormState.Edit, id, new user { ID = 1 }, EnSetrr.Edit, 5, 9, db))
            {
                relation.Show();
                Assert.Equal("دوست", relation.txtComment.Text);
                // btnDelete removes the relation.
                Click(relation, "btnDelete");
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.False(db.TelRelationship.Any(t => t.RelationID == id || (t.TelID1 == 5 && t.TelID2 == 9)));
        }

        // The club's groups, members, townships, points and purchases.
        [Fact]
        public void ClubGroupIsAddedWithTheNextCodeEditedAndDeletedAndARepeatedCodeOrEmptyNameIsRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // The menu item shows a frmBrowser picker of the groups first, then the group
                // dialog.
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گروه های باشگاه مشتریان");
                // The menu lists the groups first, in a picker titled by them: its first line adds a group, a group's line edits (or deletes) it.
                string title = null;
                Func<int, Timer> pick = line => WhenShown(f => f is frmBrowser, f =>
                {
                    title = f.Text;
                    f.Controls.OfType<ListBox>().Single().SelectedIndex = line;
                    f.DialogResult = DialogResult.OK;
                });
                string proposed = null;
                int messages = 0, selected = -1;
                // Two timers, one for the picker and one for the group dialog, stay alive through
                // the click.
                using (pick(0))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    var group = (frmAddEditClienteleClubGroup)f;
                    // The code the dialog proposes.
                    proposed = group.txtID.Text;
                    group.txtName.Text = "مشتریان طلایی";
                    var type = (ComboBox)group.Controls.Find("CmBoxTypeGroup", true).Single();
                    // The default type is read before switching to Normal5.
                    selected = Convert.ToInt32(type.SelectedValue);
                    type.SelectedValue = (int)EnTypeGroupClienteleClubGroup.Normal5;
                    // Counts the boxes the save shows.
                    using (WhenShown(IsMessageBox, m => { messages++; m.Close(); }))
                        Click(group, "btnShow");
                }))
                    item.PerformClick();
                Assert.Equal("گروه های باشگاه مشتریان", title);
                // With no groups, code 1 is proposed.
                Assert.Equal("1", proposed);
                // GroupA is selected by default.
                Assert.Equal((int)EnTypeGroupClienteleClubGroup.GroupA, selected);
                // One box after the save.
                Assert.Equal(1, messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Single: the table holds just this group.
                    var row = db.clienteleclubgroups.Single();
                    Assert.Equal(1, row.Code);
                    Assert.Equal("مشتریان طلایی", row.GroupName);
                    Assert.Equal((int)EnTypeGroupClienteleClubGroup.Normal5, row.TypeGroup);
                }

                // The next group is offered code 2; code 1 again, or no name, is refused and nothing is added.
                bool stayedOpen = false;
                using (pick(0))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    var group = (frmAddEditClienteleClubGroup)f;
                    proposed = group.txtID.Text;
                    // Code 1 is already taken.
                    group.txtID.Text = "1";
                    group.txtName.Text = "تکراری";
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(group, "btnShow");
                    group.txtID.Text = "5";
                    // Code 5 but no name.
                    group.txtName.Text = "";
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(group, "btnShow");
                    // Still visible after both refusals; closed here so the click returns.
                    stayedOpen = group.Visible;
                    group.Close();
                }))
                    item.PerformClick();
                // The next code offered is 2, the highest code 1 plus one.
                Assert.Equal("2", proposed);
                Assert.True(stayedOpen);
                // Still one group: neither refused save added a row.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(1, db.clienteleclubgroups.Count());

                // The group chosen opens with its code and name; a save renames it, Delete (once confirmed) takes it out.
                string shown = null;
                using (pick(1))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    var group = (frmAddEditClienteleClubGroup)f;
                    // Code and name joined with a space.
                    shown = group.txtID.Text + " " + group.txtName.Text;
                    group.txtName.Text = "مشتریان ویژه";
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(group, "btnShow");
                }))
                    item.PerformClick();
                // The dialog showed the stored code and name.
                Assert.Equal("1 مشتریان طلایی", shown);
                // Renamed in place, still a single row.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("مشتریان ویژه", db.clienteleclubgroups.Single().GroupName);
                using (pick(1))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    // Delete asks first; Yes is given through DialogResult.
                    using (WhenShown(IsMessageBox, m => m.DialogResult = DialogResult.Yes))
                        Click(f, "btnDelete");
                }))
                    item.PerformClick();
                // No groups left.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(0, db.clienteleclubgroups.Count());
            }
        }

        [Fact]
        public void ClubGroupMembersScreenPutsTheSelectedCustomerInTheGroupEntered()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                long telId = 0;
                try
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        // A group with code 7345, and a customer with one mobile.
                        db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = 7345, GroupName = "طلایی 7345", TypeGroup = 1 });
                        var customer = new tel { Name = "مینا 7345" };
                        db.tels.InsertOnSubmit(customer);
                        db.SubmitChanges();
                        telId = customer.ID;
                        db.telmobiles.InsertOnSubmit(new telmobile { TelID = telId, Mobile = "09120007345", Onvan = "همراه" });
                        db.SubmitChanges();
                    }
                    main.Show();
                    // The screen is found as the newest MDI child of its type.
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "اعضای گروه های باشگاه").PerformClick();
                    screen = main.MdiChildren.OfType<MiriTro.Menu__ClienteleClub.frmAddEditClubCustomerToClubGroup>().Last();
                    Application.DoEvents();
                    var code = screen.Controls.Find("txtGroupID", true).First();
                    // The group's code is typed into the code box.
                    code.Text = "7345";
                    // The Leave handler, which looks the group up, is private and invoked by
                    // reflection, since focus never moves in the test.
                    screen.GetType().GetMethod("txtGroupID_Leave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, new object[] { code, System.EventArgs.Empty });
                    // The group's name shows in LabGroupName.
                    Assert.Equal("طلایی 7345", Label(screen, "LabGroupName"));
                    var grid = screen.Controls.Find("amin8DataGridView1", true).OfType<DataGridView>().First();
                    grid.ClearSelection();
                    // Only the customer's row is selected.
                    grid.Rows.Cast<DataGridViewRow>().First(r => ((clsViewCustomerClub)r.DataBoundItem).TelID == telId).Selected = true;
                    // Saving puts the selected customers in the group and refreshes the grid.
                    screen.Controls.Find("BtnSave", true).OfType<Button>().First().PerformClick();
                    var member = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewCustomerClub)r.DataBoundItem).First(c => c.TelID == telId);
                    // The grid now shows the group and mobile on that customer.
                    Assert.Equal("طلایی 7345", member.GroupName);
                    Assert.Equal("09120007345", member.Mobile);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(7345, db.tels.Single(t => t.ID == telId).ClienteleClubGroupID);
                }
                finally
                {
                    // The screen is closed and disposed before its data is removed.
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.telmobiles.DeleteAllOnSubmit(db.telmobiles.Where(m => m.TelID == telId));
                        db.tels.DeleteAllOnSubmit(db.tels.Where(t => t.ID == telId));
                        db.clienteleclubgroups.DeleteAllOnSubmit(db.clienteleclubgroups.Where(g => g.Code == 7345));
                        db.SubmitChanges();
                    }
                }
            }
        }

        [Fact]
        public void ClubMembersAreListedWithTheirGroupAndOneIsTakenOutOfTheClub()
        {
            long member;
            using (var db = new LinqDataBaseDataContext())
            {
                // A group coded 71, a member in it with account code 10101 and a mobile, and a
                // contact in no group.
                db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = 71, GroupName = "نقره ای", TypeGroup = 0 });
                var t = new tel { Name = "مریم احمدی", CodeHesab = 10101, ClienteleClubGroupID = 71 };
                db.tels.InsertOnSubmit(t);
                db.tels.InsertOnSubmit(new tel { Name = "نه عضو", CodeHesab = 10102 });
                db.SubmitChanges();
                member = t.ID;
                db.telmobiles.InsertOnSubmit(new telmobile { TelID = member, Mobile = "09121234567", Onvan = "همراه" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<frmRemoveCustomerInClub>(main, main.mnuClub, "حذف مشتری از باشگاه مشتریان");
                var grid = (DataGridView)screen.Controls.Find("fennotro8DataGridView1", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // The contact outside the club is not listed.
                Assert.DoesNotContain(rows, r => ((TFClienteleClubCustomerResult)r.DataBoundItem).CustomerName == "نه عضو");
                // The member's row, found by mobile.
                var row = rows.Single(r => ((TFClienteleClubCustomerResult)r.DataBoundItem).Mobile1 == "09121234567");
                var shown = (TFClienteleClubCustomerResult)row.DataBoundItem;
                // CodeHesab shows as text.
                Assert.Equal(new[] { "مریم احمدی", "نقره ای", "10101" }, new[] { shown.CustomerName, shown.GroupName, shown.CodeHesab });
                Assert.Equal("نام مشتری", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CustomerName").HeaderText);

                // The member's first visible cell becomes current.
                grid.CurrentCell = row.Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
                // fennotro8Button3 takes the current member out of the club.
                Click(screen, "fennotro8Button3");
                // the member taken out of the club leaves the list
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => ((TFClienteleClubCustomerResult)r.DataBoundItem).Mobile1 == "09121234567");
                using (var db = new LinqDataBaseDataContext())
                {
                    var t = db.tels.Single(x => x.ID == member);
                    // Only the group link is cleared; the contact stays with its name.
                    Assert.Null(t.ClienteleClubGroupID);
                    Assert.Equal("مریم احمدی", t.Name);
                    // The group test counts the groups from the first code.
                    db.clienteleclubgroups.DeleteAllOnSubmit(db.clienteleclubgroups.Where(g => g.Code == 71));
                    db.SubmitChanges();
                }

                // the membership dialog of the edit button saves the customer typed into the club
                var said = new List<string>();
                // AnswerMessages is given the list said and kept alive, like the WhenShown timers,
                // around the click.
                using (AnswerMessages(said))
                using (WhenShown<frmAddEditClienteleClubSimple>(d =>
                {
                    // A name and mobile typed into the membership dialog and saved with btnSabt;
                    // closed when still open so the click returns.
                    d.Controls.Find("txtOnvanHesab", true).Single().Text = "رضا کریمی";
                    d.Controls.Find("txtMobile1", true).Single().Text = "09121112233";
                    Click(d, "btnSabt");
                    if (d.Visible) d.Close();
                }))
                    try { Click(screen, "fennotro8Button1"); } catch (Exception) { /* no clipboard on this display */ }
                using (var db = new LinqDataBaseDataContext())
                {
                    // The contacts holding the mobile typed.
                    var added = db.telmobiles.Where(m => m.Mobile == "09121112233").ToList();
                    var ids = added.Select(m => m.TelID).ToList();
                    var tels = db.tels.Where(t => ids.Contains(t.ID)).ToList();
                    // Exactly one contact holds it, named as typed.
                    Assert.Equal(new[] { "رضا کریمی" }, tels.Select(t => t.Name).ToArray());
                    // Then removed, mobiles first.
                    db.telmobiles.DeleteAllOnSubmit(added);
                    db.tels.DeleteAllOnSubmit(tels);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void ClubMembersPickerHandsBackTheRowsChosenWithF12()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two members in group 72 and one contact outside the club.
                    db.tels.InsertOnSubmit(new tel { Name = "مریم صادقی", ClienteleClubGroupID = 72 });
                    db.tels.InsertOnSubmit(new tel { Name = "علی نادری", ClienteleClubGroupID = 72 });
                    db.tels.InsertOnSubmit(new tel { Name = "بدون باشگاه" });
                    db.SubmitChanges();
                }
                main.Show();
                int shown = 0;
                // Control.OnKeyDown is protected; it is invoked by reflection on the grid to send
                // keys.
                var keyDown = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Collections.Generic.List<TFClienteleClubCustomerResult> picked = null;
                using (WhenShown(f => f is Browse_ClienteleClubCustomer, f =>
                {
                    var grid = (DataGridView)f.Controls.Find("dataGridView_tel_number", true).Single();
                    // Only the two members are listed.
                    shown = grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                    // F12 takes the current member, Escape closes the list.
                    grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.F12) });
                    // A second F12 on the same row leaves one entry in the picked list.
                    keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.F12) });
                    // Escape closes the list so the menu click returns.
                    keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.Escape) });
                    // The picked list is a private field, read by reflection.
                    picked = (System.Collections.Generic.List<TFClienteleClubCustomerResult>)f.GetType().GetField("listSelectedTFphonebook", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                }))
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "انتخاب اعضای باشگاه مشتریان").PerformClick();
                Assert.Equal(2, shown);
                // The name comes back with a trailing space.
                Assert.Equal(new[] { "علی نادری " }, picked.Select(p => p.name).ToArray());
                using (var db = new LinqDataBaseDataContext())
                {
                    // Deletes every contact.
                    db.tels.DeleteAllOnSubmit(db.tels);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void ClubTownshipsShowAsTheScreenOpensAndFilterByName()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two townships with member ranges 1 to 50 and 51 to 90, costs 1200 and 800.
                    db.ClienteleClubTownships.InsertOnSubmit(new ClienteleClubTownship { TownshipName = "شمیرانات", FromMember = 1, untoMember = 50, Cost = 1200 });
                    db.ClienteleClubTownships.InsertOnSubmit(new ClienteleClubTownship { TownshipName = "ری", FromMember = 51, untoMember = 90, Cost = 800 });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "شهرستان های باشگاه مشتریان").PerformClick();
                // The newest screen of its type among the MDI children.
                var screen = main.MdiChildren.OfType<MiriTro.Menu__ClienteleClub.ClienteleClubReport.Browse_ClienteleClubTownship_Buy_Prestige>().Last();
                Application.DoEvents();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewClienteleClubTownship_Buy_Prestige)r.DataBoundItem).ToList();
                // Both townships, in insertion order.
                Assert.Equal(new[] { "شمیرانات", "ری" }, rows.Select(r => r.TownshipName).ToArray());
                // The TownshipName column's header.
                Assert.Equal("شهرستان", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "TownshipName").HeaderText);
                // The name filter and the cost filter pick their rows.
                var byName = screen.filterMethod("TownshipName", "شمیر", Utilities.FilterOperand.StartsWith).Compile();
                var byCost = screen.filterMethod("Cost", "800", Utilities.FilterOperand.Equal).Compile();
                // The name prefix keeps the first township only.
                Assert.Equal(new[] { "شمیرانات" }, rows.Where(byName).Select(r => r.TownshipName).ToArray());
                // Cost equal to 800 keeps the second; 1200 does not match.
                Assert.Equal(new[] { "ری" }, rows.Where(byCost).Select(r => r.TownshipName).ToArray());
                screen.Close();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Every township removed.
                    db.ClienteleClubTownships.DeleteAllOnSubmit(db.ClienteleClubTownships);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void PrestigePatternTickedForTheClubGroupIsLinkedOnceAndNoneTickedIsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Removes every prestige pattern and group 1000's pattern links, except its own
                // row with pattern code 0.
                db.clienteleclubprestigepattern.DeleteAllOnSubmit(db.clienteleclubprestigepattern);
                db.clienteleclubgrouppattern.DeleteAllOnSubmit(db.clienteleclubgrouppattern.Where(p => p.code == 1000 && p.clienteleclubprestigepattern_code != 0));
                db.SubmitChanges();
                // Patterns 1 and 2 for the dialog to list.
                db.clienteleclubprestigepattern.InsertOnSubmit(new clienteleclubprestigepattern { code = 1, name = "خرید ماهانه" });
                db.clienteleclubprestigepattern.InsertOnSubmit(new clienteleclubprestigepattern { code = 2, name = "معرفی دوست" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "الگوهای باشگاه مشتریان دارای الگوی گروهی");
                string groupLabel = null, refusal = null;
                string[] headers = null;
                var saved = new System.Collections.Generic.List<string>();
                int rows = 0;
                // The handler runs on the pattern-to-group dialog while the menu click waits.
                using (WhenShown(f => f is FrmAddEditClienteleClubPatternToClubGroup, f =>
                {
                    var grid = (DataGridView)f.Controls.Find("amin8DataGridView1", true).Single();
                    // The label text holds the group's caption.
                    groupLabel = f.Controls.Find("LabGroupName", true).Single().Text;
                    rows = grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                    // Headers of the code and name columns, found by DataPropertyName.
                    headers = new[] { "code", "name" }.Select(n => grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == n).HeaderText).ToArray();
                    // Saving with nothing ticked is refused and closed.
                    using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                        Click(f, "BtnSave");
                    // Pattern 2 is ticked through its bound object's IsDefault.
                    grid.Rows.Cast<DataGridViewRow>().Select(r => (clienteleclubprestigepattern)r.DataBoundItem).Single(p => p.code == 2).IsDefault = true;
                    // The question (titled "ثبت") is answered yes, what follows is read and closed.
                    var handled = new System.Collections.Generic.HashSet<Form>();
                    using (var answer = new Timer { Interval = 50 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && IsMessageBox(m) && handled.Add(m)).ToList())
                            {
                                saved.Add(MessageText(m));
                                if (m.Text == "ثبت")
                                    m.DialogResult = DialogResult.Yes;
                                else
                                    m.Close();
                            }
                        };
                        answer.Start();
                        // First save: a question and a result, two boxes.
                        Click(f, "BtnSave");
                        // The save empties the group code; saved again for the group with the same pattern ticked, it
                        // is not linked a second time.
                        f.Controls.Find("txtGroupID", true).Single().Text = "1000";
                        Click(f, "BtnSave");
                    }
                    // Closed so the menu click returns.
                    f.Close();
                }))
                    item.PerformClick();
                Assert.Contains("گروه الگوی باشگاه مشتریان", groupLabel);
                // Both patterns are listed.
                Assert.Equal(2, rows);
                Assert.Equal(new[] { "کد الگو", "نام الگو" }, headers);
                Assert.Contains("یک الگو را انتخاب کنید", refusal);
                // Four boxes: question, result, question, result; the results at 1 and 3 report
                // success.
                Assert.Equal(4, saved.Count);
                Assert.Contains("موفقیت", saved[1]);
                Assert.Contains("موفقیت", saved[3]);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Pattern 2 is linked to group 1000 once, despite two saves.
                    Assert.Equal(new[] { 2 }, db.clienteleclubgrouppattern.Where(p => p.code == 1000 && p.clienteleclubprestigepattern_code != 0).Select(p => p.clienteleclubprestigepattern_code).ToArray());
                    // the group stays active, and so does the pattern linked to it
                    Assert.Equal(new[] { true, true }, db.clienteleclubgrouppattern.Where(p => p.code == 1000).OrderBy(p => p.clienteleclubprestigepattern_code).Select(p => p.IsActive).ToArray());
                }
            }
        }

        [Fact]
        public void PrestigeRewardRuleIsSavedForThePatternAndAWrongRangeRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                // Texts of every box closed.
                var messages = new System.Collections.Generic.List<string>();
                using (var answer = new Timer { Interval = 50 })
                using (var work = new Timer { Interval = 50 })
                {
                    try
                    {
                        using (var db = new LinqDataBaseDataContext())
                        {
                            // Pattern 7346 exists for the dialog to find.
                            db.clienteleclubprestigepattern.InsertOnSubmit(new clienteleclubprestigepattern { code = 7346, name = "الگوی 7346" });
                            db.SubmitChanges();
                        }
                        // Closes every visible message box on each tick, keeping its children's
                        // texts joined with '|'.
                        answer.Tick += (s, e) =>
                        {
                            foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                messages.Add(string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)));
                                m.Close();
                            }
                        };
                        // Acts once on the reward dialog, when visible; stopping first keeps a
                        // later tick from entering while it works.
                        work.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<MiriTro.Menu__ClienteleClub.FrmAddEditClienteleClubPrestigeProcedureOthere>().FirstOrDefault(f => f.Visible);
                            if (dialog == null)
                                return;
                            work.Stop();
                            try
                            {
                                // The old pattern code 7346 looks the pattern up.
                                dialog.txtOldCode.Text = "7346";
                                ((RadioButton)dialog.Controls.Find("RBtnPatternTypeGift", true).First()).Checked = true;
                                // From 10 to 1, a range that runs backward.
                                dialog.txtFrom.Text = "10";
                                dialog.txtTo.Text = "1";
                                dialog.Controls.Find("txtPorsant", true).First().Text = "5";
                                var register = dialog.Controls.Find("btnRegister", true).OfType<Button>().First();
                                // Refused; the answer timer closes the box.
                                register.PerformClick();
                                // From 1 to 10 at 5 percent.
                                dialog.txtFrom.Text = "1";
                                dialog.txtTo.Text = "10";
                                dialog.Controls.Find("txtPorsant", true).First().Text = "5";
                                register.PerformClick();
                                // The label shows the name of the pattern found.
                                Assert.Equal("الگوی 7346", dialog.Controls.Find("labOldNamePattern", true).First().Text);
                            }
                            finally
                            {
                                // Closed in finally so the menu click returns even when the label
                                // check fails.
                                dialog.Close();
                            }
                        };
                        answer.Start();
                        work.Start();
                        main.Show();
                        main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "قوانین پاداش الگوی امتیاز").PerformClick();
                        // One box only, the refusal; the valid save shows none.
                        Assert.Single(messages);
                        using (var db = new LinqDataBaseDataContext())
                        {
                            var rule = db.GetTable<ClienteleClubPrestigePatternDetail>().Single(r => r.PatternID == 7346);
                            Assert.Equal((int)Utilities.EnPatternTypeClienteleClubPrestigePattern.Gift, rule.PatternType);
                            // The range saved is 1 to 10, not the refused 10 to 1.
                            Assert.Equal(new[] { 1, 10 }, new[] { rule.FromDay, rule.ToDay });
                            Assert.Equal(5, rule.PercentPriceValue);
                        }
                    }
                    finally
                    {
                        // The rule and pattern 7346 are removed whatever happened.
                        using (var db = new LinqDataBaseDataContext())
                        {
                            var rules = db.GetTable<ClienteleClubPrestigePatternDetail>();
                            rules.DeleteAllOnSubmit(rules.Where(r => r.PatternID == 7346));
                            db.clienteleclubprestigepattern.DeleteAllOnSubmit(db.clienteleclubprestigepattern.Where(p => p.code == 7346));
                            db.SubmitChanges();
                        }
                    }
                }
            }
        }

        [Fact]
        public void PointsDossierShowsTheMembersPointsRecordsOfTheYear()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                try
                {
                    // The user's StartDate, or an empty string when null, dates both records.
                    string day = Program.User.StartDate ?? "";
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.GetTable<clsViewClienteleClubDossierPrestige>().InsertAllOnSubmit(new[]
                        {
                            new clsViewClienteleClubDossierPrestige { CodeCustomer = 7344, NameCustomer = "نگار", Tarikh = day, Title = "خرید", Prestige = 30 },
                            new clsViewClienteleClubDossierPrestige { CodeCustomer = 7344, NameCustomer = "نگار", Tarikh = day, Title = "معرفی دوست", Prestige = 12.5 },
                        });
                        db.SubmitChanges();
                    }
                    main.Show();
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "پرونده امتیاز مشتریان").PerformClick();
                    // The newest screen of its type among the MDI children.
                    screen = main.MdiChildren.OfType<MiriTro.Menu__ClienteleClub.Browse_ClienteleClubDossierPrestige>().Last();
                    Application.DoEvents();
                    var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                    // Only this customer's records, code 7344.
                    var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewClienteleClubDossierPrestige)r.DataBoundItem).Where(r => r.CodeCustomer == 7344).ToList();
                    // Both records, in insertion order.
                    Assert.Equal(new[] { "خرید", "معرفی دوست" }, rows.Select(r => r.Title).ToArray());
                    // 30 + 12.5 = 42.5.
                    Assert.Equal(42.5, rows.Sum(r => r.Prestige));
                    // The Prestige column's header.
                    Assert.Equal("امتیاز", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Prestige").HeaderText);
                }
                finally
                {
                    // Closed and disposed before the records go.
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var table = db.GetTable<clsViewClienteleClubDossierPrestige>();
                        table.DeleteAllOnSubmit(table.Where(r => r.CodeCustomer == 7344));
                        db.SubmitChanges();
                    }
                }
            }
        }

        [Fact]
        public void PurchaseAnalysisShowsTheMembersPurchasesWithTheirTotals()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                try
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        // Two purchases by two customers.
                        db.GetTable<clsViewAnalysisBuyClienteleClub>().InsertAllOnSubmit(new[]
                        {
                            new clsViewAnalysisBuyClienteleClub { CodeCustomer = 7341, NameCustomer = "کاوه", Code_cala = 4731, NameKala = "چای", GroupID = 1, Tarikh = "1405/09/01", BuyCount = 2, Tedad = 3, Price = 45000 },
                            new clsViewAnalysisBuyClienteleClub { CodeCustomer = 7342, NameCustomer = "شیرین", Code_cala = 4732, NameKala = "قند", GroupID = 1, Tarikh = "1405/09/02", BuyCount = 1, Tedad = 5, Price = 25000 },
                        });
                        db.SubmitChanges();
                    }
                    main.Show();
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "تحلیل خرید اعضای باشگاه").PerformClick();
                    // Found among Application.OpenForms rather than the MDI children.
                    screen = Application.OpenForms.OfType<MiriTro.Menu__ClienteleClub.ClienteleClubReport.Browse_ReportAnalysisBuyClienteleClub>().Last();
                    Application.DoEvents();
                    var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                    var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewAnalysisBuyClienteleClub)r.DataBoundItem).ToList();
                    // Both purchases, in insertion order.
                    Assert.Equal(new[] { "کاوه", "شیرین" }, rows.Select(r => r.NameCustomer).ToArray());
                    Assert.Equal("نام مشتری", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "NameCustomer").HeaderText);
                    // labCount shows the number of rows, 2.
                    Assert.Equal("2", Label(screen, "labCount"));
                    // Sum of BuyCount: 2 + 1 = 3.
                    Assert.Equal("3", Label(screen, "labBuyCount"));
                    // Sum of Tedad: 3 + 5 = 8; only the part before a decimal point is compared.
                    Assert.Equal("8", Label(screen, "labSumTedad").Split('.')[0]);
                    // Sum of Price: 45000 + 25000 = 70000.
                    Assert.Equal("70000", Label(screen, "labSumPrice"));
                }
                finally
                {
                    // Closed and disposed before the purchases are removed.
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var table = db.GetTable<clsViewAnalysisBuyClienteleClub>();
                        table.DeleteAllOnSubmit(table.Where(r => r.CodeCustomer == 7341 || r.CodeCustomer == 7342));
                        db.SubmitChanges();
                    }
                }
            }
        }

        [Fact]
        public void BirthdayReportTakesADateRangeAndRefusesOneThatEndsBeforeItStarts()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "تاریخ تولد و مناسبت های اعضای باشگاه");
                string refusal = null, from = null, shownFrom = null;
                DialogResult result = DialogResult.None;
                using (WhenShown(f => f is Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport.frmGet_ClienteleClubBirthDateReport, f =>
                {
                    var dialog = (Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport.frmGet_ClienteleClubBirthDateReport)f;
                    // The from box starts on today's Persian date.
                    shownFrom = dialog.FromBirthDate;
                    // Month and day only: the range spans the whole year.
                    dialog.WithMonth = true;
                    dialog.BirthDate = true;
                    // Month 5 to month 2 runs backward and is refused.
                    dialog.FromBirthDate = "05/01";
                    dialog.ToBirthDate = "02/01";
                    using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                        Click(dialog, "btnPresent");
                    // The dialog stays open after the refusal.
                    Assert.True(dialog.Visible);
                    // An end after the start is accepted.
                    dialog.ToBirthDate = "06/31";
                    Click(dialog, "btnPresent");
                    // The dialog closed with OK.
                    result = dialog.DialogResult;
                    from = dialog.FromBirthDate;
                }))
                    item.PerformClick();
                Assert.Equal(PersianDate.TodayString, shownFrom);
                Assert.Contains("نباید بیشتر از تا تاریخ باشد", refusal);
                Assert.Equal(DialogResult.OK, result);
                // The from value stays as typed.
                Assert.Equal("05/01", from);
            }
        }

        // The SMS: templates, patterns and services.
        [Fact]
        public void SmsTemplateIsSavedAndOneWithoutTitleOrWithTheDefaultCodeIsRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Template code 8 exists, so the highest code is at least 8.
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 8, Title = "h95 قبلی" });
                    db.SubmitChanges();
                }
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "الگوهای پیامک");
                var refusals = new System.Collections.Generic.List<string>();
                string afterSave = null, free = null;
                using (WhenShown(f => f is frmSMSTemplate, f =>
                {
                    var form = (frmSMSTemplate)f;
                    // enter fills the code, title and text boxes.
                    Action<string, string, string> enter = (code, title, text) =>
                    {
                        form.txtTemplate_ID.Text = code;
                        form.txtTitle.Text = title;
                        form.Controls.Find("txtText", true).Single().Text = text;
                    };
                    // Code 1 is refused as the default template's code.
                    enter("1", "پیش فرض", "سلام");
                    using (WhenShown(IsMessageBox, m => { refusals.Add(MessageText(m)); m.Close(); }))
                        Click(form, "btnRegister");
                    // A blank title is refused.
                    enter("5", " ", "سلام");
                    using (WhenShown(IsMessageBox, m => { refusals.Add(MessageText(m)); m.Close(); }))
                        Click(form, "btnRegister");
                    // Code 5 with a title is saved.
                    enter("5", "تبریک تولد", "تولدتان مبارک");
                    Click(form, "btnRegister");
                    // After a save, the boxes show an empty title and the code offered next.
                    afterSave = form.txtTitle.Text + "|" + form.txtTemplate_ID.Text;
                    // the code offered next is the next free one, past every code saved
                    using (var db = new LinqDataBaseDataContext())
                        free = "|" + (db.tblchktemplates.Max(t => t.Code) + 1);
                    // The next entry is a new template, saved beside the first.
                    enter("6", "تبریک نوروز", "نوروز مبارک");
                    // Code 6 is saved as a new row beside code 5.
                    Click(form, "btnRegister");
                    // Closed so the menu click returns.
                    form.Close();
                }))
                    item.PerformClick();
                // Two refusals, in order: the default code, then the missing title.
                Assert.Equal(2, refusals.Count);
                Assert.Contains("پیش فرض", refusals[0]);
                Assert.Contains("عنوان الگو", refusals[1]);
                // An empty title and the next free code: with codes 5, 6 and 8 stored, 9, or
                // higher if other tests left higher codes.
                Assert.Equal(free, afterSave);
                // Not 6: the offer lies past the highest code, not after the last code typed.
                Assert.NotEqual("|6", afterSave);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Template 5 keeps the title and text typed.
                    var row = db.tblchktemplates.Single(t => t.Code == 5);
                    Assert.Equal(new[] { "تبریک تولد", "تولدتان مبارک" }, new[] { row.Title, row.Text });
                    // No template with code 1 was written.
                    Assert.False(db.tblchktemplates.Any(t => t.Code == 1));
                    Assert.Equal("تبریک نوروز", db.tblchktemplates.Single(t => t.Code == 6).Title);
                }
                // a later opening offers the next free code too, and its save takes it
                string offered = null, next = null;
                // A second opening.
                using (WhenShown(f => f is frmSMSTemplate, f =>
                {
                    var form = (frmSMSTemplate)f;
                    using (var db = new LinqDataBaseDataContext())
                        next = (db.tblchktemplates.Max(t => t.Code) + 1).ToString();
                    // The code the dialog offers.
                    offered = form.txtTemplate_ID.Text;
                    form.txtTitle.Text = "h95 دوباره";
                    form.Controls.Find("txtText", true).Single().Text = "سلام";
                    Click(form, "btnRegister");
                    form.Close();
                }))
                    item.PerformClick();
                // Offered max + 1.
                Assert.Equal(next, offered);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(int.Parse(next), db.tblchktemplates.Single(t => t.Title == "h95 دوباره").Code);
                // opened to edit a template, the boxes show it and a save keeps what was typed
                using (var db = new LinqDataBaseDataContext())
                using (var form = new frmSMSTemplate("ویرایش", FormState.Edit, db.tblchktemplates.Single(t => t.Code == 5).TblChkTemplateId, Program.User, EnSetrr.Edit, db))
                {
                    // Built in Edit mode with template 5's id; the boxes show its title.
                    form.Show();
                    Assert.Equal("تبریک تولد", form.txtTitle.Text);
                    form.txtTitle.Text = "تبریک تولد شما";
                    // The save keeps the changed title.
                    Click(form, "btnRegister");
                }
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("تبریک تولد شما", db.tblchktemplates.Single(t => t.Code == 5).Title);
            }
        }

        [Fact]
        public void SmsTemplateListShowsTheTemplatesAndHandsBackTheCurrentOne()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two templates with titles and texts.
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 11, Title = "تبریک تولد", Text = "تولدت مبارک" });
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 12, Title = "یادآوری قسط", Text = "قسط شما سررسید شد" });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = OpenFromMenu<BrowseSMSTemplate>(main, main.mnuClub, "فهرست الگوهای پیامک");
                var grid = (DataGridView)screen.Controls.Find("grdSMSTemplate", true).Single();
                // Names of every row, in grid order.
                var names = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Template_Name"].Value)).ToList();
                Assert.Contains("تبریک تولد", names);
                Assert.Contains("قسط شما سررسید شد", grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Template_Text"].Value)));
                // The second template's row becomes current.
                grid.CurrentCell = grid.Rows[names.IndexOf("یادآوری قسط")].Cells["Template_Name"];
                // DoEdit, private, hands back the current row and closes with OK.
                Call(screen, "DoEdit");
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal("یادآوری قسط", screen.LstSelected.Single().Template_Name);

                // the search matches a template's title or its text; another column's search leaves every template
                using (var db = new LinqDataBaseDataContext())
                {
                    // With btnSearch as the column name, the filter matches the title or the text;
                    // the phrase is in the second template's text.
                    var found = db.viewSMSTemplates.Where(screen.filterMethod("btnSearch", "قسط شما", default(Utilities.FilterOperand))).Select(t => t.Template_Name).ToList();
                    Assert.Equal(new[] { "یادآوری قسط" }, found);
                    // Another column name gives a filter that keeps every template, so the count
                    // is unchanged.
                    Assert.Equal(db.viewSMSTemplates.Count(), db.viewSMSTemplates.Where(screen.filterMethod("Template_Name", "سررسید", default(Utilities.FilterOperand))).Count());
                }
            }
        }

        [Fact]
        public void SmsTemplatesTickedForSeveralAreTheOnesHandedBack()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Three templates to choose among.
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 21, Title = "جشن نوروز", Text = "نوروز مبارک" });
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 22, Title = "حراج پاییز", Text = "حراج آغاز شد" });
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 23, Title = "پایان عضویت", Text = "عضویت شما پایان یافت" });
                    db.SubmitChanges();
                }
                main.Show();
                // a caller opens the list to pick several templates: two are ticked, a third is the current row
                using (var screen = new BrowseSMSTemplate(EnSetrr.Show, Program.User, FormState.SelectMulti))
                {
                    // Shown directly in SelectMulti mode.
                    screen.Show();
                    var grid = (DataGridView)screen.Controls.Find("grdSMSTemplate", true).Single();
                    // The tick column is the only check box column.
                    var tick = grid.Columns.Cast<DataGridViewColumn>().Single(c => c is DataGridViewCheckBoxColumn);
                    Func<string, DataGridViewRow> row = name => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Template_Name"].Value == name);
                    row("جشن نوروز").Cells[tick.Index].Value = true;
                    row("پایان عضویت").Cells[tick.Index].Value = true;
                    // The current row is not ticked.
                    grid.CurrentCell = row("حراج پاییز").Cells["Template_Name"];
                    // DoEdit closes with OK.
                    Call(screen, "DoEdit");
                    Assert.Equal(DialogResult.OK, screen.DialogResult);
                    // Only the ticked two, in grid order; the current row is not added.
                    Assert.Equal(new[] { "جشن نوروز", "پایان عضویت" }, screen.LstSelected.Select(t => t.Template_Name));
                }
            }
        }

        [Fact]
        public void TemplatesHiddenFromAUserAreListedAndGivenBackByDelete()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                int ali;
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two users, and a template hidden from the first.
                    var user = new user { user_name = "ali", Name = "علی", Family = "رضایی" };
                    db.user.InsertOnSubmit(user);
                    db.user.InsertOnSubmit(new user { user_name = "sara", Name = "سارا", Family = "احمدی" });
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 1, Title = "قرارداد" });
                    db.SubmitChanges();
                    ali = user.ID;
                    int template = db.tblchktemplates.Single(t => t.Title == "قرارداد").TblChkTemplateId;
                    db.hidentemplates.InsertOnSubmit(new hidentemplate { ID = template, IDUser = ali });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = OpenFromMenu<Form>(main, main.mnuClub, "الگوهای مخفی از کاربران");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                var users = (UserControls.UCLabel)screen.Controls.Find("labUserName", true).Single();
                // Listed by full name.
                Assert.Equal(new[] { "علی رضایی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["fullname"].Value));
                // a user who already has hidden templates is not offered again
                Assert.DoesNotContain(((System.Collections.Generic.List<user>)users.DataSource), u => u.ID == ali);
                // accepting the chosen user twice adds one row of the user alone (no template yet); the user stays chosen
                var accept = screen.GetType().GetMethod("btnGhabol_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // The second user is chosen in the user list.
                users.SelectedIndex = ((System.Collections.Generic.List<user>)users.DataSource).FindIndex(u => u.user_name == "sara");
                accept.Invoke(screen, new object[] { null, null });
                // Accepting twice adds one row.
                accept.Invoke(screen, new object[] { null, null });
                // The chosen user stays chosen.
                Assert.Equal("سارا احمدی", users.Text);
                // Two rows: the first user's template and the second user's row.
                Assert.Equal(2, grid.Rows.Count);
                // Template id 0 marks the row without a template; 0 maps to 0 and any other id to
                // 1, so after sorting the pair is {0, 1}.
                Assert.Equal(new[] { 0, 1 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["ChkTemplate_ID"].Value).OrderBy(i => i).Select(i => i == 0 ? 0 : 1));
                // DoDelete removes every listed row from hidentemplates.
                Call(screen, "DoDelete");
                using (var db = new LinqDataBaseDataContext())
                    Assert.Empty(db.hidentemplates);
                Assert.Equal(0, grid.Rows.Count);
                // The first user is offered again.
                Assert.Contains(((System.Collections.Generic.List<user>)users.DataSource), u => u.ID == ali);
                // deleting again, with nothing listed, deletes nothing and does not fail
                Call(screen, "DoDelete");
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void SmsPatternSavedOnItsScreenIsListedByThePatternList()
        {
            var main = Program.Start("admin", "admin");
            // Closes the screen's boxes for the rest of the test.
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = OpenFromMenu<frmAddEditDelSMSpattern>(main, main.mnuClub, "تعریف الگوی ارسال پیامک");
                Application.DoEvents();
                // Amin8TextBox is set through Value.
                Field<Amin8TextBox>(screen, "txtName").Value = "Birthday greeting";
                // The button shows either caption.
                Assert.Contains(Field<Button>(screen, "btnSabt").Text, new[] { "ثبت", "ویرایش" });
                // The default pattern type.
                Assert.Equal("پس از تاریخ", Field<Control>(screen, "CmBoxSMSPatternType").Text);
                // Saved with the default type.
                Field<Button>(screen, "btnSabt").PerformClick();
                // the screen is empty again for the next pattern, which is added beside the first
                Assert.Equal("", Field<Amin8TextBox>(screen, "txtName").Text);
                Field<Amin8TextBox>(screen, "txtName").Value = "Installment reminder";
                ((ComboBox)Field<Control>(screen, "CmBoxSMSPatternType")).SelectedIndex = 1; // a pattern before its date, listed too
                // The second pattern is saved.
                Field<Button>(screen, "btnSabt").PerformClick();
                // The list opened from its own menu item.
                var list = OpenFromMenu<Form>(main, main.mnuClub, "الگوهای ارسال پیامک");
                Application.DoEvents();
                var rows = Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (clsViewSMSPattern)r.DataBoundItem);
                Assert.Contains("Birthday greeting", rows.Select(r => r.Name));
                Assert.Contains("Installment reminder", rows.Select(r => r.Name));
                // the list shows its own columns (SetGrid): each pattern's name, code and kind
                var grid = Field<DataGridView>(list, "dataGridView1");
                // Exactly three columns, by name.
                Assert.Equal(new[] { "_name", "_code", "_PatternTypeName" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // Their headers.
                Assert.Equal(new[] { "نام", "کد", "نوع الگو" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Func<string, DataGridViewRow> row = name => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["_name"].Value == name);
                // Each pattern's type caption.
                Assert.Equal("پس از تاریخ", row("Birthday greeting").Cells["_PatternTypeName"].Value);
                Assert.Equal("پیش از تاریخ", row("Installment reminder").Cells["_PatternTypeName"].Value);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void SmsPatternListOpenedToPickHandsBackTheCurrentPattern()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Two active patterns.
                db.smspatterns.InsertOnSubmit(new smspattern { Name = "Pick first", IsActive = true });
                db.smspatterns.InsertOnSubmit(new smspattern { Name = "Pick second", IsActive = true });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // a caller opens the list to pick a pattern; its exit (the bar's exit button) hands back the current row
                using (var list = new BrowseSMSpattern(EnSetrr.FastSelect, Program.User))
                {
                    // The handler runs once the list itself shows.
                    using (WhenShown(f => f == list, f =>
                    {
                        var grid = Field<DataGridView>(f, "dataGridView1");
                        // The second pattern's row becomes current.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["_name"].Value == "Pick second").Cells["_name"];
                        // The DoExit taking no parameters is chosen with Type.EmptyTypes, so the
                        // lookup cannot match one taking arguments.
                        typeof(BrowseSMSpattern).GetMethod("DoExit", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(f, null);
                    }))
                        list.ShowDialog();
                    // ListViewSMSPatternSelected holds the current row alone.
                    Assert.Equal(new[] { "Pick second" }, list.ListViewSMSPatternSelected.Select(p => p.Name));
                }
            }
        }

        [Fact]
        public void SmsPatternThatAClubGroupUsesIsNotDeleted()
        {
            long id;
            using (var db = new LinqDataBaseDataContext())
            {
                var pattern = new smspattern { Name = "In use", IsActive = true };
                db.smspatterns.InsertOnSubmit(pattern);
                db.SubmitChanges();
                id = pattern.ID;
                // Group 1 uses the pattern.
                db.clienteleclubgroupsmspatterns.InsertOnSubmit(new clienteleclubgroupsmspattern { ClienteleClubGroupID = 1, SMSPatternID = id });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            // Closes the screen's boxes.
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                // the pattern is looked up by its code, as the screen opens empty for a new one
                var screen = OpenFromMenu<Form>(main, main.mnuClub, "تعریف الگوی ارسال پیامک");
                Application.DoEvents();
                // The code box set to the pattern's id.
                Field<Amin8TextBox>(screen, "txtCodeEdit").Value = id;
                // OnLeave is protected; invoked by reflection, it looks the pattern up.
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Amin8TextBox>(screen, "txtCodeEdit"), new object[] { EventArgs.Empty });
                // The pattern's name is loaded.
                Assert.Equal("In use", Field<Amin8TextBox>(screen, "txtName").Text);
                // Delete clicked; its boxes are closed by the timer.
                Field<Button>(screen, "btnHazf").PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.True(db.smspatterns.Any(p => p.ID == id));
        }

        [Fact]
        public void GroupSmsPatternsAreTheRowsSelectedAndASaveReplacesThem()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // the dialog lists every pattern: other tests' go
                    db.ExecuteCommand("DELETE FROM [dbo].[smspattern]");
                    // Group 71 and two patterns; only the first is linked.
                    db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = 71, GroupName = "طلایی", TypeGroup = 0 });
                    db.smspatterns.InsertOnSubmit(new smspattern { Name = "تبریک تولد", SMSPatternType = 1, PatternMessageReceiverTypeCaption = "مشتری" });
                    db.smspatterns.InsertOnSubmit(new smspattern { Name = "تبریک نوروز", SMSPatternType = 2, PatternMessageReceiverTypeCaption = "مشتری" });
                    db.SubmitChanges();
                    long birthday = db.smspatterns.Single(p => p.Name == "تبریک تولد").ID;
                    db.clienteleclubgroupsmspatterns.InsertOnSubmit(new clienteleclubgroupsmspattern { ClienteleClubGroupID = 71, SMSPatternID = birthday });
                    db.SubmitChanges();
                }
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "الگوهای پیامک تبریک گروه های باشگاه");
                string[] shown = null, selected = null;
                string groupName = null, warning = null;
                bool saveEnabled = false, closed = false, wide = false;
                using (WhenShown(f => f is frmAddEditSMSPatternToClubGroup, f =>
                {
                    var screen = (frmAddEditSMSPatternToClubGroup)f;
                    var code = (TextBox)f.Controls.Find("txtGroupID", true).Single();
                    // The code box's private key handler.
                    var keyDown = screen.GetType().GetMethod("txtGroupID_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Ctrl+Enter on the group's code finds the group, shows its name and every pattern, the group's selected.
                    code.Text = "71";
                    // Ctrl+Enter finds the group.
                    keyDown.Invoke(screen, new object[] { code, new KeyEventArgs(Keys.Control | Keys.Enter) });
                    groupName = f.Controls.Find("LabGroupName", true).Single().Text;
                    var grid = (DataGridView)f.Controls.Find("amin8DataGridView1", true).Single();
                    // the patterns' grid takes the dialog's width, under the group's code box
                    wide = grid.Width > f.ClientSize.Width / 2 && grid.Parent.Top >= code.Parent.Bottom;
                    shown = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
                    // The selected rows are the group's linked patterns.
                    selected = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
                    saveEnabled = f.Controls.Find("BtnSave", true).Single().Enabled;
                    // A code no group has is refused with a warning.
                    code.Text = "79";
                    // The warning is a frmMessege; its title and children's texts are kept.
                    using (WhenShown(m => m is frmMessege, m => { warning = m.Text + "|" + string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)); m.Close(); }))
                        keyDown.Invoke(screen, new object[] { code, new KeyEventArgs(Keys.Control | Keys.Enter) });
                    // Save keeps the rows selected as the group's patterns, in place of those it had, and closes.
                    grid.Rows[0].Selected = false;
                    // The second row is selected in place of the first.
                    grid.Rows[1].Selected = true;
                    ((Button)f.Controls.Find("BtnSave", true).Single()).PerformClick();
                    // The dialog closed after the save.
                    closed = !f.Visible;
                }))
                    item.PerformClick();
                Assert.Equal("طلایی", groupName);
                Assert.Contains("ذخیره نشده است", warning);
                Assert.Equal(new[] { "تبریک تولد", "تبریک نوروز" }, shown);
                Assert.Equal(new[] { "تبریک تولد" }, selected);
                Assert.True(saveEnabled);
                Assert.True(closed);
                Assert.True(wide);
                // The database is shared by the tests: take this test's rows out again.
                using (var db = new LinqDataBaseDataContext())
                {
                    // Group 71 now links only the second pattern.
                    Assert.Equal(new[] { "تبریک نوروز" }, db.clienteleclubgroupsmspatterns.Where(p => p.ClienteleClubGroupID == 71).ToList()
                        .Select(p => db.smspatterns.Single(x => x.ID == p.SMSPatternID).Name).ToArray());
                    // Removes every link and pattern, and group 71.
                    db.clienteleclubgroupsmspatterns.DeleteAllOnSubmit(db.clienteleclubgroupsmspatterns);
                    db.smspatterns.DeleteAllOnSubmit(db.smspatterns);
                    db.clienteleclubgroups.DeleteAllOnSubmit(db.clienteleclubgroups.Where(g => g.Code == 71));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void SmsServicesListTheActiveServicesWithTheirTemplate()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    var template = new tblchktemplate { Code = 41, Title = "یادآوری سررسید" };
                    db.tblchktemplates.InsertOnSubmit(template);
                    db.SubmitChanges();
                    // One active valid service and one inactive, on the same template.
                    db.smsservices.InsertOnSubmit(new smsservice { Name = "ارسال خودکار سررسید", Template_ID = template.TblChkTemplateId, SendType = 1, Active = true, Valid = true });
                    db.smsservices.InsertOnSubmit(new smsservice { Name = "سرویس حذف شده", Template_ID = template.TblChkTemplateId, Active = false });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = OpenFromMenu<Form>(main, main.mnuClub, "سرویس های پیامکی");
                var grid = (DataGridView)screen.Controls.Find("grdSMSTemplate", true).Single();
                // Single: only the active service is listed.
                var row = grid.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("ارسال خودکار سررسید", row.Cells["Name"].Value);
                // Template_Name shows the template's title.
                Assert.Equal("یادآوری سررسید", row.Cells["Template_Name"].Value);
                // Both headers.
                Assert.Equal(new[] { "نام", "نام الگو" }, new[] { grid.Columns["Name"].HeaderText, grid.Columns["Template_Name"].HeaderText });
            }
        }

        [Fact]
        public void SmsServiceDeleteRefusesAServiceWithPendingBillsAndSwitchesOffAFreeOne()
        {
            int free, pending;
            using (var db = new LinqDataBaseDataContext())
            {
                // A free service and one whose bill is still pending.
                var a = new smsservice { Name = "یادآوری h14 آزاد", SendType = 1, Active = true, Valid = true };
                var b = new smsservice { Name = "h14 سرویس در صف", SendType = 3, Active = true, Valid = true };
                db.smsservices.InsertAllOnSubmit(new[] { a, b });
                db.SubmitChanges();
                free = a.Id;
                pending = b.Id;
                // A bill already sent twice is no longer pending; one not yet sent keeps its service.
                db.ExecuteCommand("INSERT INTO dbo.billinformation (sendtype, smsservicetemplate_id, sendtimes) VALUES (1, {0}, 2)", free);
                db.ExecuteCommand("INSERT INTO dbo.billinformation (sendtype, smsservicetemplate_id, sendtimes) VALUES (1, {0}, 0)", pending);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseSMSService>(main, main.mnuClub, "سرویس های پیامکی");
                var grid = (DataGridView)screen.Controls.Find("grdSMSTemplate", true).Single();
                // the bar's delete button
                var bar = (DevComponents.DotNetBar.BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
                // The delete button, by name over all tabs of the bar.
                var deleteButton = bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>()).Single(x => x.Name == "mbtnDelete");
                Assert.Equal("حذف", deleteButton.Text);
                // delete wraps the click for AnsweringYes.
                Action delete = () => deleteButton.PerformClick();

                // with no current row it does nothing
                grid.CurrentCell = null;
                // No box appears, and nothing is deleted.
                Assert.Equal(0, AnsweringYes(delete));

                // The pending service becomes current.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "h14 سرویس در صف").Cells["Name"];
                string refusal = null;
                using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                    delete();
                // Refused for a bill waiting to be sent.
                Assert.Contains("در انتظار ارسال", refusal);
                // Still listed.
                Assert.Contains("h14 سرویس در صف", Names(grid));

                // the list's last row; the row chosen after its delete is the one shown
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Name"];
                Assert.Equal("یادآوری h14 آزاد", grid.CurrentCell.Value);
                // One question, answered Yes.
                Assert.Equal(1, AnsweringYes(delete));
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Name"];
                // The new last row shows its bound item's name, so grid and data agree.
                Assert.Equal(grid.CurrentCell.Value, ((viewSMSService)grid.CurrentRow.DataBoundItem).name);
                using (var db = new LinqDataBaseDataContext())
                {
                    var service = db.smsservices.Single(s => s.Id == free);
                    // Active and Valid are both false: the delete switches the service off.
                    Assert.False(service.Active || service.Valid);
                    // No bill of the free service with a non-zero sendtype remains.
                    Assert.Equal(0L, db.ExecuteQuery<long>("SELECT COUNT(*) FROM dbo.billinformation WHERE sendtype <> 0 AND smsservicetemplate_id = {0}", free).Single());
                }
                // Gone from the list.
                Assert.DoesNotContain("یادآوری h14 آزاد", Names(grid));

                // The bar's add and edit take a service's name, template and kind of sending in a dialog; its group
                // send hands the template's text for each mobile of the phone book group chosen to the SMS gateway.
                using (var db = new LinqDataBaseDataContext())
                {
                    // Template 1414, a group, a contact, its mobile and its link.
                    db.ExecuteCommand("INSERT INTO dbo.tblchktemplate (Code, Title, Text) VALUES (1414, N'h14 تبریک', N'h14 سال نو مبارک')");
                    db.ExecuteCommand("INSERT INTO dbo.concourse (concourseName) VALUES (N'h14 همکاران')");
                    db.ExecuteCommand("INSERT INTO dbo.tel (Name) VALUES (N'h14 رضا')");
                    // MAX(ID) picks the contact just added.
                    db.ExecuteCommand("INSERT INTO dbo.telmobile (TelID, Mobile) SELECT MAX(ID), N'09121414141' FROM dbo.tel");
                    // The link uses the newest contact and group.
                    db.ExecuteCommand("INSERT INTO dbo.useconcourse (code, telID, concourseID) SELECT 1414, (SELECT MAX(ID) FROM dbo.tel), MAX(concourseID) FROM dbo.concourse");
                }
                // viaDialog clicks a bar button and answers the dialog it opens: the last visible
                // form with a direct child named btnOk is filled by fill, then confirmed.
                Action<string, Action<Form>> viaDialog = (button, fill) =>
                {
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        // ContainsKey looks at direct children only.
                        var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Controls.ContainsKey("btnOk"));
                        if (dialog == null)
                            return;
                        // Stopped so fill runs once.
                        timer.Stop();
                        fill(dialog);
                        ((Button)dialog.Controls["btnOk"]).PerformClick();
                    };
                    timer.Start();
                    // The timer is disposed after the click, even if it throws.
                    try { bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>()).Single(x => x.Name == button).PerformClick(); }
                    finally { timer.Dispose(); }
                };
                // Add: the dialog's only TextBox gets the name, its only ComboBox the template
                // with code 1414.
                viaDialog("mbtnAdd", d =>
                {
                    d.Controls.OfType<TextBox>().Single().Text = "h14 سرویس نو";
                    var template = d.Controls.OfType<ComboBox>().Single();
                    template.SelectedIndex = template.Items.Cast<tblchktemplate>().ToList().FindIndex(t => t.Code == 1414);
                });
                // The new service becomes current.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "h14 سرویس نو").Cells["Name"];
                // Edit: the first NumericUpDown set to 3.
                viaDialog("mbtnEdit", d => d.Controls.OfType<NumericUpDown>().First().Value = 3);
                using (var db = new LinqDataBaseDataContext())
                {
                    var added = db.smsservices.Single(s => s.Name == "h14 سرویس نو");
                    // Template 1414 and SendType 3.
                    Assert.Equal(new[] { 1414, 3 }, new[] { db.tblchktemplates.Single(t => t.TblChkTemplateId == added.Template_ID).Code, added.SendType });
                }
                // Group send: one question, answered Yes, while viaDialog fills the group combo.
                Assert.Equal(1, AnsweringYes(() => viaDialog("mbtnGroupPrint", d => d.Controls.OfType<ComboBox>().Single().Text = "h14 همکاران")));
                // SmsGateway.Sent records the template's text sent to the group member's mobile.
                Assert.Contains(Stubs.Devices.SmsGateway.Sent, m => m.Number == "09121414141" && m.Text == "h14 سال نو مبارک");
            }
            finally
            {
                // Rows removed by SQL, whatever failed.
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.billinformation WHERE smsservicetemplate_id IN ({0}, {1})", free, pending);
                    db.ExecuteCommand("DELETE FROM dbo.SmsService WHERE Id IN ({0}, {1}) OR Name = N'h14 سرویس نو'", free, pending);
                    db.ExecuteCommand("DELETE FROM dbo.useconcourse WHERE code = 1414");
                    db.ExecuteCommand("DELETE FROM dbo.telmobile WHERE Mobile = N'09121414141'");
                    db.ExecuteCommand("DELETE FROM dbo.tel WHERE Name = N'h14 رضا'");
                    db.ExecuteCommand("DELETE FROM dbo.concourse WHERE concourseName = N'h14 همکاران'");
                    db.ExecuteCommand("DELETE FROM dbo.tblchktemplate WHERE Code = 1414");
                }
            }
        }

        [Theory]
        [InlineData("تعریف الگوی ارسال پیامک", "txtCode", "txtName")]
        [InlineData("وظیفه جدید گردش کار", "txtTaskName", "txtTaskDescription")]
        public void ClubEntryScreensPlaceTheirFieldsApart(string caption, string first, string second)
        {
            var main = new frmMainDefualt();
            try
            {
                // Each entry screen opened by its caption.
                var screen = OpenFromMenu<Form>(main, main.mnuClub, caption);
                var a = Field<Control>(screen, first);
                var b = Field<Control>(screen, second);
                // The two fields' screen rectangles do not intersect.
                Assert.False(a.RectangleToScreen(a.ClientRectangle).IntersectsWith(b.RectangleToScreen(b.ClientRectangle)));
            }
            finally
            {
                // Children, then main, disposed.
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        // The archive: its values, records, forms, parameters and alarms.
        [Fact]
        public void ArchiveValueFormOpensOnTheFirstTemplate()
        {
            int first;
            using (var db = new LinqDataBaseDataContext())
            {
                // Template code 1, 400 by 300.
                db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title], [Width], [High]) VALUES (1, {0}, 400, 300)", "فرم آزمون");
                // The lowest id, possibly an older template.
                first = db.tblchktemplates.Min(t => t.TblChkTemplateId);
                // Width 400 on whichever template is first.
                db.ExecuteCommand("UPDATE [dbo].[tblchktemplate] SET [Width] = 400 WHERE [TblChkTemplateId] = {0}", first);
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                // The marked template is accepted.
                using (PickTemplate())
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                // A single values form.
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                // dsAmin holds one template row, the first.
                var templates = form.dsAmin.Tables["tblChkTemplate"];
                Assert.Equal(1, templates.Rows.Count);
                // Its id and width.
                Assert.Equal(first, templates.Rows[0]["TemplateID"]);
                Assert.Equal(400, templates.Rows[0]["Width"]);
                form.Close();
            }
        }

        [Fact]
        public void SavedValuesMakeARecordThatTheArchiveListShows()
        {
            // a second template, chosen in the menu items' picker, and a user other than the first
            int template, id = 0, before;
            using (var db = new LinqDataBaseDataContext())
            {
                // Makes sure a first template exists, so the one added next is not first.
                FirstTemplate();
                db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title]) VALUES (9798, {0})", "قرارداد u97");
                // User u97, copied with admin's year.
                db.ExecuteCommand("INSERT INTO [dbo].[user] ([user_name], [password], [Name], [Family], [year_id]) SELECT 'u97', 'u97', {0}, {1}, [year_id] FROM [dbo].[user] WHERE [user_name] = 'admin'", "کاربر", "دوم");
                // The highest id: the new template.
                template = db.tblchktemplates.Max(t => t.TblChkTemplateId);
                // The highest record number under the template, or 0.
                before = db.bayganis.Where(b => b.Template_ID == template).Max(b => (int?)b.Baygani_Number) ?? 0;
            }
            // Two fields on the template.
            int centre = Fields(template, false, "txtU97Name", "txtU97Code");
            // Logs in as u97, which changes Program.User.
            var main = Program.Start("u97", "u97");
            try
            {
                main.Show();
                using (PickTemplate("قرارداد u97"))
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                // the template's fields are laid at their places, and a field takes the focus
                var fields = form.Controls.Find("pBackground", true).Single().Controls.OfType<Amin8NamspaceHelper.Amin8Label>().Where(f => f.Name.StartsWith("txtU97")).ToList();
                // Each name once.
                Assert.Equal(new[] { "txtU97Code", "txtU97Name" }, fields.Select(f => f.Name).Distinct().OrderBy(n => n).ToArray());
                // (20, 10): X 20 and Y 10 from the first field row.
                Assert.Equal(new System.Drawing.Point(20, 10), fields.First(f => f.Name == "txtU97Name").Location);
                fields.First(f => f.Name == "txtU97Name").Select();
                Assert.True(fields.First(f => f.Name == "txtU97Name").Focused);
                // each field's caption at its right; Ok and Close below the template's surface, clear of its fields
                var caption = form.Controls.Find("pBackground", true).Single().Controls.OfType<UserControls.UCLabel>().Single(c => c.Text == "txtU97Code");
                // The caption lies four pixels right of the field: X 20 + width 120 = 140, caption
                // at 144.
                Assert.Equal(fields.First(f => f.Name == "txtU97Code").Right + 4, caption.Left);
                var surface = form.Controls.Find("pDesktop", true).Single();
                // OK and Cancel lie outside pDesktop.
                foreach (var button in new[] { Button(form, "btnOk"), Button(form, "btnCancel") })
                    Assert.False(surface.RectangleToScreen(surface.ClientRectangle).IntersectsWith(button.RectangleToScreen(button.ClientRectangle)));
                Fill(form, "txtU97Name", "پرونده u97", "txtU97Code", "9797");
                // OK saves and disposes the form.
                Button(form, "btnOk").PerformClick();
                id = form.Baygani_ID;
                Assert.True(form.IsDisposed);
                // Values sorted by field name.
                Assert.Equal(new[] { "txtU97Code=9797", "txtU97Name=پرونده u97" }, Values(id));
                using (var db = new LinqDataBaseDataContext())
                {
                    var record = db.bayganis.Single(b => b.Baygani_ID == id);
                    // before + 1.
                    Assert.Equal(before + 1, record.Baygani_Number);
                    Assert.Equal(template, record.Template_ID);
                    // The title comes from the first field.
                    Assert.Equal("پرونده u97", record.Baygani_Title);
                }
                // The template's record list.
                using (PickTemplate("قرارداد u97"))
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پرونده های بایگانی").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<BrowseBaygani>().Single();
                var grid = (DataGridView)list.Controls.Find("grdBayGani", true).Single();
                var row = grid.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem).Single(r => Convert.ToInt32(r["Baygani_ID"]) == id);
                Assert.Equal("پرونده u97", row["Baygani_Title"]);
            }
            finally
            {
                main.Dispose();
                Remove(id);
                RemoveFields(centre);
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[tblchktemplate] WHERE [TblChkTemplateId] = {0}", template);
                    db.ExecuteCommand("DELETE FROM [dbo].[user] WHERE [user_name] = 'u97'");
                }
                // Program.User restored to admin for later tests.
                Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            }
        }

        [Fact]
        public void ARecordOpenedAgainHasItsValuesReplacedByTheEdit()
        {
            int template = FirstTemplate();
            int centre = Fields(template, false, "txtU97Name", "txtU97Code");
            int id = 0;
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // DstAmin filled with the template and its fields.
                var archive = new DstAmin();
                archive.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(archive.Tables["tblChkTemplate"], template);
                archive.tblChkTxtBoxTableAdapter.SelectWhere_TemPlateID(archive.Tables["tblChkTxtBox"], template);
                // Id 0: a new record.
                using (var form = new frmAddEditBayganiValue(Program.User, "مقادیر بایگانی", archive, template, 0, false))
                {
                    form.Show();
                    Fill(form, "txtU97Name", "قدیم", "txtU97Code", "9798");
                    Button(form, "btnOk").PerformClick();
                    id = form.Baygani_ID;
                }
                int number;
                using (var db = new LinqDataBaseDataContext())
                    number = db.bayganis.Single(b => b.Baygani_ID == id).Baygani_Number;
                // opened again on the record: Edit, one field changed, Ok
                using (var form = new frmAddEditBayganiValue(Program.User, "مقادیر بایگانی", archive, template, id, false))
                {
                    // Opened on the record.
                    form.Show();
                    Fill(form, "txtU97Name", "قدیم", "txtU97Code", "9798");
                    // btnEslah switches to editing.
                    Button(form, "btnEslah").PerformClick();
                    Fill(form, "txtU97Name", "جدید");
                    Button(form, "btnOk").PerformClick();
                    // The same id: the record was edited.
                    Assert.Equal(id, form.Baygani_ID);
                }
                // Exactly two values: replaced, not added.
                Assert.Equal(new[] { "txtU97Code=9798", "txtU97Name=جدید" }, Values(id));
                using (var db = new LinqDataBaseDataContext())
                {
                    var record = db.bayganis.Single(b => b.Baygani_ID == id);
                    // The number is kept.
                    Assert.Equal(number, record.Baygani_Number);
                    Assert.Equal("جدید", record.Baygani_Title);
                }
            }
            finally
            {
                main.Dispose();
                Remove(id);
                RemoveFields(centre);
            }
        }

        [Fact]
        public void ARequiredFieldLeftEmptyIsRefusedAndNothingIsSaved()
        {
            int template = FirstTemplate();
            var main = Program.Start("admin", "admin");
            // The first field is required.
            int centre = Fields(template, true, "txtU97Must", "txtU97Name");
            int id = 0;
            try
            {
                main.Show();
                using (PickTemplate())
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                // The required field holds only a space.
                Fill(form, "txtU97Name", "پرونده ناقص", "txtU97Must", " ");
                var messages = new System.Collections.Generic.List<string>();
                // Collects the titles of the boxes.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        messages.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                Button(form, "btnOk").PerformClick();
                timer.Dispose();
                // One box.
                Assert.Equal(new[] { "ثبت اطلاعات" }, messages);
                Assert.False(form.IsDisposed);
                // 0: nothing saved.
                Assert.Equal(0, form.Baygani_ID);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.bayganis.Any(b => b.Baygani_Title == "پرونده ناقص"));

                // filled, it is saved
                Fill(form, "txtU97Must", "لازم");
                // Saved now.
                Button(form, "btnOk").PerformClick();
                id = form.Baygani_ID;
                Assert.True(form.IsDisposed);
                // Both values stored.
                Assert.Equal(new[] { "txtU97Must=لازم", "txtU97Name=پرونده ناقص" }, Values(id));
            }
            finally
            {
                main.Dispose();
                Remove(id);
                RemoveFields(centre);
            }
        }

        [Fact]
        public void ArchiveRecordsOpenFromTheClubMenu()
        {
            FirstTemplate();
            // The marked template is accepted.
            using (PickTemplate())
                Opens<BrowseBaygani>(m => m.mnuClub, "پرونده های بایگانی");
        }

        [Fact]
        public void ArchiveRecordsMenuListsThisYearsRecordsOfTheTemplate()
        {
            var main = Program.Start("admin", "admin");
            // Records dated the user's StartDate under the first template, with one field.
            int centre = Fields(AddRecords(Program.User.StartDate), false, "txtU97Name"), id = 0;
            try
            {
                main.Show();
                using (PickTemplate())
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پرونده های بایگانی").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseBaygani>().Single();
                // by date and number; the old year's record stays out
                Assert.Equal(new[] { 9701, 9702 }, Numbers(screen));
                // The list reports records found.
                Assert.Equal(Utilities.enuRecord.Found, screen.RecordStatus);

                // Insert: a new record in the values dialog, listed when it closes; F2 shows its values in its fields, and
                // its edit leaves the first of them open to change
                using (WhenShown<frmAddEditBayganiValue>(d => { Fill(d, "txtU97Name", "قرارداد u97"); Button(d, "btnOk").PerformClick(); }))
                    screen.RunHotkey(Keys.Insert);
                var grid = (DataGridView)screen.Controls.Find("grdBayGani", true).Single();
                Func<DataGridViewRow> added = () => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["Baygani_Title"] == "قرارداد u97");
                // The added record's id.
                id = Convert.ToInt32(((DataRowView)added().DataBoundItem)["Baygani_ID"]);
                // Made current for F2.
                grid.CurrentCell = added().Cells["Baygani_Number"];
                string shown = null;
                bool editable = false;
                using (WhenShown<frmAddEditBayganiValue>(d =>
                {
                    shown = d.Controls.Find("txtU97Name", true).Single().Text;
                    Button(d, "btnEslah").PerformClick();
                    // Enabled after btnEslah.
                    editable = d.Controls.Find("txtU97Name", true).Single().Enabled;
                    d.Close();
                }))
                    screen.RunHotkey(Keys.F2);
                Assert.Equal("قرارداد u97", shown);
                Assert.True(editable);
                // Delete, agreed: the record and its values go
                grid.CurrentCell = added().Cells["Baygani_Number"];
                // The Delete hotkey, answered Yes.
                AnsweringYes(() => screen.RunHotkey(Keys.Delete));
                // Its values are gone.
                Assert.Empty(Values(id));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["Baygani_ID"]) == id);
                // The seeded records are untouched.
                Assert.Equal(new[] { 9701, 9702 }, Numbers(screen));
            }
            finally
            {
                main.Dispose();
                RemoveRecords();
                Remove(id);
                RemoveFields(centre);
            }
        }

        [Fact]
        public void ArchiveRecordsKeepOnlyThoseWhoseFieldHoldsTheValueAndHandBackTheChosenOne()
        {
            var main = Program.Start("admin", "admin");
            int template = AddRecords(Program.User.StartDate);
            try
            {
                main.Show();
                using (var screen = new BrowseBaygani(Program.User, Utilities.EnSetrr.Browse, template, "1300/01/01", Program.User.EndDate, 9701, 9703, "txtName", "علی"))
                {
                    // Dates from an old year to the user's EndDate, numbers 9701 to 9703, field
                    // txtName holding the value: only 9701 qualifies.
                    screen.Show();
                    Application.DoEvents();
                    Assert.Equal(new[] { 9701 }, Numbers(screen));
                    // F10 hands the chosen record back
                    screen.RunHotkey(Keys.F10);
                    // DtSelected holds that one row.
                    Assert.Equal(9701, Convert.ToInt32(screen.DtSelected.Rows.Cast<DataRow>().Single()["Baygani_Number"]));
                    // Baygani_ID matches.
                    Assert.Equal(Convert.ToInt32(screen.DtSelected.Rows[0]["Baygani_ID"]), screen.Baygani_ID);
                }
                // numbers 9702 to 9703 over every date and no field: the old record too, not 9701
                using (var screen = new BrowseBaygani(Program.User, Utilities.EnSetrr.Browse, template, "1300/01/01", Program.User.EndDate, 9702, 9703, "", ""))
                {
                    // No field filter, numbers 9702 to 9703 over every date.
                    screen.Show();
                    Application.DoEvents();
                    // 9703, the older date, first.
                    Assert.Equal(new[] { 9703, 9702 }, Numbers(screen));
                }
            }
            finally
            {
                main.Dispose();
                RemoveRecords();
            }
        }

        [Fact]
        public void ArchiveFormListShowsTheArchiveTemplates()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 31, Title = "پرونده پرسنلی" });
                    db.SubmitChanges();
                }
                main.Show();
                var seen = new System.Collections.Generic.List<string>();
                // Records any box as title:text.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        seen.Add(box.Text + ":" + (text == null ? "" : text.GetValue(box)));
                        box.Close();
                    }
                };
                timer.Start();
                var screen = OpenFromMenu<Form>(main, main.mnuClub, "فرمهای بایگانی");
                timer.Dispose();
                // No box opened.
                Assert.Equal("", string.Join("|", seen));
                Assert.Equal("فرمهای بایگانی", screen.Text);
                var grid = (DataGridView)screen.Controls.Find("grdBayGani", true).Single();
                // The grid's source is a DataTable.
                var rows = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>();
                Assert.Contains(rows, r => (string)r["Title"] == "پرونده پرسنلی" && (int)r["Code"] == 31);
                // its one button, design, shows whole on the window's bar
                var bar = (Control)screen.GetType().GetField("amin8BubbleBar1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                var design = bar.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Visible);
                // The visible button lies inside the bar, and the bar inside the screen.
                Assert.True(design.Bottom <= bar.ClientSize.Height && design.Right <= bar.ClientSize.Width && bar.Bottom <= screen.ClientSize.Height);

                // the design button opens the template editor; a template added there is listed when it closes, a row left
                // without a title is not kept (nor designed); the editor's design lays the template's fields (one required) for the values dialog
                int untitled;
                bool untitledDesigned = false;
                using (var db = new LinqDataBaseDataContext())
                    untitled = db.tblchktemplates.Count(t => t.Title == null || t.Title == "");
                timer = new Timer { Interval = 50 };
                // Acts once on the template editor.
                timer.Tick += (s, e) =>
                {
                    var editor = Application.OpenForms.OfType<BayganiTemplateEditor>().FirstOrDefault(f => f.Visible);
                    if (editor == null)
                        return;
                    timer.Stop();
                    // The BindingSource behind the editor's grid.
                    var templates = (BindingSource)((DataGridView)editor.Controls["grid"]).DataSource;
                    var finance = new tblchktemplate { Code = 33, Title = "پرونده مالی" };
                    // A titled template added.
                    templates.Add(finance);
                    var rows = (DataGridView)editor.Controls["grid"];
                    // The current cell on the new-row line; design there opens nothing.
                    rows.CurrentCell = rows.Rows[rows.NewRowIndex].Cells["Title"];
                    using (WhenShown<FrmVosolTextBox>(d => { untitledDesigned = true; d.Close(); }))
                        Click(editor, "design");
                    // CancelEdit drops the pending new item.
                    templates.CancelEdit();
                    // An untitled template put straight into the list.
                    templates.List.Add(new tblchktemplate());
                    // Back on the titled template.
                    templates.Position = templates.IndexOf(finance);
                    using (WhenShown<FrmVosolTextBox>(d =>
                    {
                        // A type-5 field placed at (20, 10), made required and registered.
                        Field<ListBox>(d, "lsttxtType").SelectedValue = 5;
                        Call(d, "AddComponent", new System.Drawing.Point(20, 10));
                        Field<CheckBox>(d, "chbCheck").Checked = true;
                        Call(d, "BtnRegister_Click", null, EventArgs.Empty);
                        d.Close();
                    }))
                        Click(editor, "design");
                    // The editor closed so the design click returns.
                    editor.Close();
                };
                timer.Start();
                ((DevComponents.DotNetBar.BubbleButton)screen.GetType().GetField("mbtnDesign", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).PerformClick();
                timer.Dispose();
                // Read again after the editor closed.
                rows = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>();
                Assert.Contains(rows, r => (string)r["Title"] == "پرونده مالی" && (int)r["Code"] == 33);
                // Design on an untitled row opened no designer.
                Assert.False(untitledDesigned);
                using (var db = new LinqDataBaseDataContext())
                {
                    // The untitled count is unchanged.
                    Assert.Equal(untitled, db.tblchktemplates.Count(t => t.Title == null || t.Title == ""));
                    int finance = db.tblchktemplates.Single(t => t.Title == "پرونده مالی").TblChkTemplateId;
                    var field = db.GetTable<ChkTxtBox>().Single(b => b.TemplateID == finance);
                    // The stored field row.
                    Assert.Equal(new object[] { 0, 5, "txt1", true, "در وجه" }, new object[] { field.Template_ID, field.TxtBoxTypeID, field.IDTextBox, field.isMustForSave, field.Text });
                }
            }
        }

        [Fact]
        public void ArchiveTreeParametersShowUnderTheirParentAndTheTickedOnesAreTaken()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Root value 1 with parent 0; values 11 and 12 are its children.
                    db.tbltxtboxtypevalues.InsertOnSubmit(new tbltxtboxtypevalue { TxtBoxTypeID = 7, value1 = 1, value2 = "ایران", parent_code = 0 });
                    db.tbltxtboxtypevalues.InsertOnSubmit(new tbltxtboxtypevalue { TxtBoxTypeID = 7, value1 = 11, value2 = "تهران", parent_code = 1 });
                    db.tbltxtboxtypevalues.InsertOnSubmit(new tbltxtboxtypevalue { TxtBoxTypeID = 7, value1 = 12, value2 = "شیراز", parent_code = 1 });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = OpenFromMenu<BrowseTreeParam>(main, main.mnuClub, "پارامترهای درختی بایگانی");
                var tree = (TreeView)screen.Controls.Find("trvParams", true).Single();
                // One root.
                Assert.Equal(new[] { "ایران" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "تهران", "شیراز" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                // The visible headers.
                Assert.Equal(new[] { "عنوان جدول", "پارامتر", "عنوان", "پارامتر والد", "شماره عکس" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                // The second child ticked.
                tree.Nodes[0].Nodes[1].Checked = true;
                // DoEnter hands back the ticked values.
                Call(screen, "DoEnter");
                var taken = screen.LstSelected.Single();
                // Code 12.
                Assert.Equal(12, taken.code22);
                Assert.Equal("شیراز", taken.desc22);
            }
        }

        [Fact]
        public void FormatParameterListShowsTheRowsOfTheFormatsProjectWithoutItsKeyColumn()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var parameters = new System.Data.DataTable();
                parameters.Columns.Add("Code", typeof(int));
                parameters.Columns.Add("Project", typeof(int));
                parameters.Columns.Add("Title");
                // Rows of projects 1 and 2; the screen is given project 2.
                parameters.Rows.Add(1, 1, "ساختمان");
                parameters.Rows.Add(2, 2, "جاده");
                parameters.Rows.Add(3, 2, "پل");
                using (var screen = new BrowseSelectParam(Utilities.EnSetrr.Show, Program.User, Utilities.EnTypeParamFormatSanad.Project, 2, parameters))
                {
                    main.Show();
                    // OpenScreen on main.
                    main.OpenScreen(screen);
                    Application.DoEvents();
                    var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                    var shown = (System.Data.DataTable)grid.DataSource;
                    // Only project 2's rows.
                    Assert.Equal(new[] { "جاده", "پل" }, shown.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Title"]));
                    // The Project column is removed.
                    Assert.False(shown.Columns.Contains("Project"));
                }
            }
        }

        [Fact]
        public void ArchiveAlarmsOpenFromTheMenuAndTheChosenRowIsHandedBack()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "هشدارهای بایگانی").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseBayganiAlarm>().Last();
                // No alarms: the list is empty and its status Created.
                Assert.Equal(0, screen.DTBaygani.Rows.Count);
                Assert.Equal(Utilities.enuRecord.Created, screen.RecordStatus);
                screen.Close();

                // With alarms handed in, the chosen row's Baygani_ID comes back (F10, the screen's Send key).
                var alarms = new System.Data.DataTable();
                alarms.Columns.Add("Baygani_ID", typeof(int));
                alarms.Columns.Add("AlarmText");
                alarms.Rows.Add(7, "تمدید قرارداد");
                using (var browse = new BrowseBayganiAlarm(Program.User, Utilities.EnSetrr.Show, "هشدارها", alarms))
                {
                    browse.Show();
                    var grid = (DataGridView)browse.Controls.Find("grdBayGani", true).Single();
                    Assert.Equal(1, grid.Rows.Count);
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    // F10 hands the row back.
                    browse.RunHotkey(Keys.F10);
                    Assert.Equal(7, browse.Baygani_ID);
                }
            }
        }

        [Fact]
        public void ArchiveAlarmsListTheAlarmsByDate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The later alarm inserted first.
                db.ExecuteCommand("INSERT INTO dbo.ViewBayganiAlarm (Baygani_ID, Baygani_Title, AlarmText, DateAlarm) VALUES (1462, N'قرارداد انبار', N'تمدید بیمه', '1405/04/01')");
                db.ExecuteCommand("INSERT INTO dbo.ViewBayganiAlarm (Baygani_ID, Baygani_Title, AlarmText, DateAlarm) VALUES (1461, N'قرارداد اجاره', N'تمدید اجاره', '1405/03/01')");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseBayganiAlarm>(main, main.mnuClub, "هشدارهای بایگانی");
                var grid = (DataGridView)screen.Controls.Find("grdBayGani", true).Single();
                // Listed by date.
                Assert.Equal(new[] { "تمدید اجاره", "تمدید بیمه" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(((System.Data.DataRowView)r.DataBoundItem)["AlarmText"])).ToArray());
                // The list reports records found.
                Assert.Equal(Utilities.enuRecord.Found, screen.RecordStatus);
                Assert.Equal("متن هشدار", grid.Columns["AlarmText"].HeaderText);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.ViewBayganiAlarm WHERE Baygani_ID IN (1461, 1462)");
            }
        }

        // The workflows and the task inbox.
        [Fact]
        public void WorkflowsListEditsTheCurrentWorkflowWithItsTasks()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var flow = new workflow { Code = 8801, Name = "پیگیری سفارش آزمایشی" };
                var other = new workflow { Code = 8802, Name = "تایید چک آزمایشی" };
                db.GetTable<workflow>().InsertAllOnSubmit(new[] { flow, other });
                db.SubmitChanges();
                // Tasks inserted with code 2 first.
                db.GetTable<clsViewWorkflowTask>().InsertAllOnSubmit(new[]
                {
                    new clsViewWorkflowTask { Workflow_ID = flow.ID, Code = 2, Name = "ارسال کالا آزمایشی" },
                    new clsViewWorkflowTask { Workflow_ID = flow.ID, Code = 1, Name = "ثبت سفارش آزمایشی" },
                    new clsViewWorkflowTask { Workflow_ID = other.ID, Code = 1, Name = "دریافت چک آزمایشی" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            string name = null;
            List<string> tasks = null;
            // Polls every 100 ms, reads the edit dialog and closes it; after that it finds no
            // visible dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var screen = Application.OpenForms.OfType<frmAddEditWorkflow>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                name = Field<TextBox>(screen, "txtWorkflowName").Text;
                // All walks the dialog's controls.
                tasks = All(screen).OfType<NewAmin8DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => ((clsViewWorkflowTask)r.DataBoundItem).Name).ToList();
                screen.Close();
            };
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب گردش کار").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<Browse_Workflow>().Last();
                var grid = All(list).OfType<DataGridView>().Single();
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)((System.Data.DataRowView)r.DataBoundItem)["Name_W"] == "پیگیری سفارش آزمایشی");
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                timer.Start();
                // btnEdit opens the dialog modally.
                All(list).OfType<Amin8BubbleBar>().Single().Buttons["btnEdit"].PerformClick();
                Assert.Equal("پیگیری سفارش آزمایشی", name);
                // Tasks by code; the other workflow's task is not shown.
                Assert.Equal(new[] { "ثبت سفارش آزمایشی", "ارسال کالا آزمایشی" }, tasks);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void NewWorkflowRefusesATakenCodeThenSaves()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<workflow>().InsertOnSubmit(new workflow { Code = 8811, Name = "گردش موجود آزمایشی" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var messages = new List<string>();
            // Keeps and closes each box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                    box.Close();
                }
            };
            try
            {
                main.Show();
                timer.Start();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گردش کار جدید").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmAddEditWorkflow>().Last();
                Field<TextBox>(screen, "txtWorkflowCode").Text = "8811";
                Field<TextBox>(screen, "txtWorkflowName").Text = "گردش تازه آزمایشی";
                var register = Field<Button>(screen, "btnRegister");

                // The taken code is refused.
                register.PerformClick();
                Assert.Contains(messages, m => m.Contains("کد مورد نظر قبلا در سیستم درج گردیده است."));
                // The dialog stays open.
                Assert.False(screen.IsDisposed);

                Field<TextBox>(screen, "txtWorkflowCode").Text = "8812";
                // A free code saves and closes.
                register.PerformClick();
                Assert.True(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    // The existing row is untouched and alone.
                    Assert.Equal(new[] { "گردش موجود آزمایشی" }, db.GetTable<workflow>().Where(w => w.Code == 8811).Select(w => w.Name).ToList());
                    Assert.Equal("گردش تازه آزمایشی", db.GetTable<workflow>().Single(w => w.Code == 8812).Name);
                }
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void WorkflowListPicksTheSelectedWorkflowsOnEnter()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<workflow>().InsertAllOnSubmit(new[] { new workflow { Code = 71, Name = "تایید فاکتور" }, new workflow { Code = 72, Name = "پیگیری چک" } });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Browse_Workflow>(main, main.mnuClub, "انتخاب گردش کار");
                var grid = All(screen).OfType<DataGridView>().Single();
                var names = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)((System.Data.DataRowView)r.DataBoundItem)["Name_W"]).ToList();
                Assert.Contains("تایید فاکتور", names);
                int row = names.IndexOf("پیگیری چک");
                grid.ClearSelection();
                grid.Rows[row].Selected = true;
                // Enter is handled.
                Assert.True(screen.RunHotkey(Keys.Enter));
                // The selected workflow handed back.
                Assert.Equal(72, screen.LstSelected.Single().Code_W);
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void WorkflowTaskDialogRefusesAnEmptyNameThenSavesTheTask()
        {
            var main = Program.Start("admin", "admin");
            var messages = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                    box.Close();
                }
            };
            try
            {
                main.Show();
                timer.Start();
                var screen = OpenFromMenu<frmAddEditWorkflowTask>(main, main.mnuClub, "وظیفه جدید گردش کار");
                // A local function that reads the dialog's private fields.
                T Field<T>(string name) => (T)typeof(frmAddEditWorkflowTask).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(screen);
                var register = Field<Button>("btnRegister");

                register.PerformClick();
                // The message names the empty box.
                Assert.Contains(messages, m => m.Contains("txtTaskName"));
                Assert.False(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                    Assert.DoesNotContain(db.GetTable<clsViewWorkflowTask>(), t => t.Name == "بررسی سفارش");

                Field<TextBox>("txtTaskName").Text = "بررسی سفارش";
                // Another user takes the task.
                Field<RadioButton>("rbOtherUser").Checked = true;
                Field<TextBox>("txtTaskCode").Text = "5";
                register.PerformClick();
                // Saved and closed.
                Assert.True(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    var task = db.GetTable<clsViewWorkflowTask>().Single(t => t.Name == "بررسی سفارش");
                    // TaskOtherUser 1, type ConditionMultiState, no delay.
                    Assert.Equal(1, task.TaskOtherUser);
                    Assert.Equal(EnTypeTask.ConditionMultiState, task.TypeTask);
                    Assert.Null(task.DelayDay);
                }
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void TaskInboxListsTheUsersTasksOfTheTickedStatusesBetweenTheDates()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                int admin = Program.User.ID;
                using (var db = new LinqDataBaseDataContext())
                {
                    // Four tasks: two for admin in the period with statuses 1 and 2, one outside
                    // it, one for another user.
                    db.ViewWorkFlowTasks.InsertAllOnSubmit(new[]
                    {
                        new ViewWorkFlowTask { ToDoTitle = "ارسال پیش فاکتور", ToUser_ID = admin, TodoStatus = 1, Date = "2026/12/10", Time = "09:00" },
                        new ViewWorkFlowTask { ToDoTitle = "پیگیری پرداخت", ToUser_ID = admin, TodoStatus = 2, Date = "2026/12/11", Time = "10:00" },
                        new ViewWorkFlowTask { ToDoTitle = "قدیمی", ToUser_ID = admin, TodoStatus = 1, Date = "2026/01/01", Time = "10:00" },
                        new ViewWorkFlowTask { ToDoTitle = "کاربر دیگر", ToUser_ID = admin + 1, TodoStatus = 1, Date = "2026/12/10", Time = "10:00" },
                    });
                    db.SubmitChanges();
                }
                var messages = new System.Collections.Generic.List<string>();
                using (var answer = new Timer { Interval = 50 })
                {
                    // The messages (no status ticked yet as the inbox opens) are noted and closed.
                    answer.Tick += (s, e) =>
                    {
                        foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            messages.Add(Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(m)));
                            m.Close();
                        }
                    };
                    answer.Start();
                    main.Show();
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "کارتابل").PerformClick();
                    var screen = main.MdiChildren.OfType<BrowseCartable>().Last();
                    Application.DoEvents();
                    var status = screen.Controls.Find("chlStatus", true).OfType<CheckedListBox>().First();
                    status.SetItemChecked(0, true);
                    status.SetItemChecked(1, true);
                    // Gregorian bounds turned into Persian date strings.
                    screen.txtFromDate.Text = new Utilities.PersianDate(new DateTime(2026, 12, 1)).ToString();
                    screen.txtToDate.Text = new Utilities.PersianDate(new DateTime(2026, 12, 31)).ToString();
                    screen.Controls.Find("btnShow", true).OfType<Button>().First().PerformClick();
                    var grid = screen.Controls.Find("grdCartable", true).OfType<DataGridView>().First();
                    var titles = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((ViewWorkFlowTask)r.DataBoundItem).ToDoTitle).ToArray();
                    // Admin's two tasks in the period.
                    Assert.Equal(new[] { "ارسال پیش فاکتور", "پیگیری پرداخت" }, titles);
                    Assert.Contains("کاربر فرستنده", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                    // the inbox takes no entries: there is no blank line to click, which kept the emptying below from ending
                    Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.IsNewRow);
                    // with the last row current and no status ticked, the refusal alone shows and the list empties
                    grid.CurrentCell = grid.Rows[1].Cells[3];
                    messages.Clear();
                    status.SetItemChecked(0, false);
                    status.SetItemChecked(1, false);
                    screen.Controls.Find("btnShow", true).OfType<Button>().First().PerformClick();
                    // Every message is the status refusal.
                    Assert.All(messages, m => Assert.Contains("وضعیت", m));
                    Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                    // the inbox answers after the refusal and shows its rows again
                    status.SetItemChecked(0, true);
                    status.SetItemChecked(1, true);
                    screen.Controls.Find("btnShow", true).OfType<Button>().First().PerformClick();
                    // Two rows again.
                    Assert.Equal(2, grid.Rows.Count);
                    screen.Close();
                }
                // Boxes were shown.
                Assert.NotEmpty(messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Every task removed.
                    db.ViewWorkFlowTasks.DeleteAllOnSubmit(db.ViewWorkFlowTasks);
                    db.SubmitChanges();
                }
            }
        }
    }
}
