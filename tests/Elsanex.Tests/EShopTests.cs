/*
 * Runs the web shop screens end to end, each test from a fresh database. Every test seeds its
 * tables with SQL, opens the screen through the main window's EShop menu, and drives it the way a
 * user would. It presses keys through the protected OnKeyDown, or calls private handlers such as
 * DoSearch and btnEdit_Click, by reflection. A WinForms timer closes or answers any modal box that
 * opens and records its text, so a blocking message box does not stall the test. Where later tests
 * read the same tables whole, the seeded rows are removed in finally blocks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__EShop.Setting;
using Xunit;
using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>
    /// The web shop: the goods and groups sent to it, its orders' report and its payment accounts, each opened from
    /// the main window's menu on a fresh database.
    /// </summary>
    [Collection("Database")]
    public class EShopTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with Program.User logged
        /// in as admin.
        /// </summary>
        public EShopTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        /// <summary>
        /// Gives one string per grid row: type, code, name and record ID joined by spaces. A null
        /// cell adds nothing between its spaces.
        /// </summary>
        static string[] Shown(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameType"].Value + " " + r.Cells["code"].Value + " " + r.Cells["name"].Value + " " + r.Cells["RecordID"].Value).ToArray();

        [Fact]
        public void SentGoodsListShowsTheRecordsStillInTheWebShopAndFindsOneByItsName()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Two goods and a goods group sent to the web shop; the second goods' record was deleted there.
                db.ExecuteCommand("INSERT INTO anbar (code_cala, name, fanni) VALUES (501, {0}, '')", "میز چوبی");
                // Goods 502 is seeded only so its sent record, flagged IsDeleted below, can be
                // shown to drop out of the list.
                db.ExecuteCommand("INSERT INTO anbar (code_cala, name, fanni) VALUES (502, {0}, '')", "صندلی");
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (61, {0})", "مبلمان");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (1, 501, 'R-77', '1405/01/05', '10:30', 3)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow, IsDeleted) VALUES (1, 502, 'R-78', '1405/01/05', '10:31', 3, 1)");
                // CodeType 2 marks the sent record as a goods group, which the grid shows under
                // the group type caption; CodeType 1 was goods.
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (2, 61, 'G-9', '1405/01/06', '09:00', 1)");
            }
            try
            {
                // Program.Start logs in and returns the main window. Here the window is shown and
                // disposed by the test.
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    // The menu item is found by its caption and clicked, as a user would open the
                    // list.
                    main.mnuEShop.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "کالاهای ارسال شده به فروشگاه اینترنتی").PerformClick();
                    // The click's follow-up work is pumped here so the child window exists before
                    // it is looked up.
                    Application.DoEvents();
                    // Last picks the newest child of that type, in case one is already open.
                    var screen = main.MdiChildren.OfType<BrowseSetSendKalaInWeb>().Last();
                    // The search descends into nested controls, and Single fails unless exactly
                    // one grid has that name.
                    var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                    // Record R-78 is absent because it is flagged IsDeleted. Goods 501 and group
                    // 61 stay, in that order.
                    Assert.Equal(new[] { "کالا 501 میز چوبی R-77", "گروه کالا 61 مبلمان G-9" }, Shown(grid));
                    // the columns it names, under their captions; the view's other fields are not shown
                    Assert.Equal("کد نوع,نوع,کد,شناسه رکورد,زمان ارسال,تاریخ ارسال,نام,نوع نمایش,نسخه", string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText)));

                    // F6 searches: the rows are read again, those whose name is the text typed stay.
                    screen.TextFind.Text = "مبلمان";
                    // OnKeyDown is protected on Control, so it is reached by reflection to deliver
                    // F6 as if typed into the grid.
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new KeyEventArgs(Keys.F6) });
                    // After the search only group 61, whose name equals the typed text, is left.
                    Assert.Equal(new[] { "گروه کالا 61 مبلمان G-9" }, Shown(grid));
                }
            }
            finally
            {
                // The goods and groups tables are read whole by other tests.
                using (var db = new LinqDataBaseDataContext())
                {
                    // The whole sent-records table is cleared, not just the seeded rows; these run
                    // even if an assertion above failed.
                    db.ExecuteCommand("DELETE FROM SendKalaInWeb");
                    db.ExecuteCommand("DELETE FROM anbar WHERE code_cala IN (501, 502)");
                    db.ExecuteCommand("DELETE FROM clsGroup WHERE codeGroup = 61");
                }
            }
        }

        [Fact]
        public void SentGroupsListShowsOnlyTheGoodsGroupsStillInTheWebShopAndTheirCount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // A goods item, a goods group and a group deleted in the web shop, all sent.
                db.ExecuteCommand("INSERT INTO anbar (code_cala, name, fanni) VALUES (511, {0}, '')", "میز");
                // Group 71 stays in the web shop, while group 72 is marked deleted there.
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (71, {0})", "مبلمان");
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (72, {0})", "فرش");
                // A goods record, CodeType 1, is sent too, to show that the groups list leaves
                // goods out.
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (1, 511, 'R-1', '1405/01/05', '10:30', 3)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (2, 71, 'G-1', '1405/01/06', '09:00', 1)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow, IsDeleted) VALUES (2, 72, 'G-2', '1405/01/06', '09:05', 1, 1)");
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    main.mnuEShop.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گروه های کالای ارسال شده به فروشگاه اینترنتی").PerformClick();
                    Application.DoEvents();
                    var screen = main.MdiChildren.OfType<BrowseSetSendGroupKalaInWeb>().Last();
                    var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                    // Only group 71 is listed: goods 511 has the wrong type and group 72 is
                    // flagged IsDeleted.
                    Assert.Equal(new[] { "71 مبلمان G-1" }, grid.Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["code"].Value + " " + r.Cells["name"].Value + " " + r.Cells["RecordID"].Value).ToArray());
                    // The record's key columns stay hidden; the count label shows the rows.
                    Assert.False(grid.Columns["RecordID"].Visible);
                    Assert.True(grid.Columns["name"].Visible);
                    Assert.Equal("نام", grid.Columns["name"].HeaderText);
                    // The count label reads "1", the one row left after both filters.
                    Assert.Equal("1", screen.Controls.Find("labSumCount", true).Single().Text);
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM SendKalaInWeb");
                    db.ExecuteCommand("DELETE FROM anbar WHERE code_cala = 511");
                    db.ExecuteCommand("DELETE FROM clsGroup WHERE codeGroup IN (71, 72)");
                }
            }
        }

        [Fact]
        public void SentGroupsSearchKeepsTheGroupsWhoseNameOrCodeHoldsTheText()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The codes 81 and 92 appear in neither group's name, and neither name holds the
                // other's code, so each search below can match only one row.
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (81, {0})", "مبلمان اداری");
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (92, {0})", "فرش");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (2, 81, 'G-1', '1405/01/06', '09:00', 1)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (2, 92, 'G-2', '1405/01/06', '09:05', 1)");
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    main.mnuEShop.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گروه های کالای ارسال شده به فروشگاه اینترنتی").PerformClick();
                    Application.DoEvents();
                    var screen = main.MdiChildren.OfType<BrowseSetSendGroupKalaInWeb>().Last();
                    var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                    Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code"].Value + " " + r.Cells["name"].Value).ToArray();
                    Assert.Equal(new[] { "81 مبلمان اداری", "92 فرش" }, shown());
                    // DoSearch is private, so it is fetched once by reflection and called directly
                    // after each new search text.
                    var search = typeof(BrowseSetSendGroupKalaInWeb).GetMethod("DoSearch", BindingFlags.NonPublic | BindingFlags.Instance);
                    // a part of a name, then a code
                    screen.lab_Search.Text = "مبلمان";
                    // The text is only the start of group 81's name, so a partial match is enough
                    // for the row to stay.
                    search.Invoke(screen, null);
                    Assert.Equal(new[] { "81 مبلمان اداری" }, shown());
                    screen.lab_Search.Text = "92";
                    // "92" is found in group 92's code, not in any name.
                    search.Invoke(screen, null);
                    Assert.Equal(new[] { "92 فرش" }, shown());
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM SendKalaInWeb");
                    db.ExecuteCommand("DELETE FROM clsGroup WHERE codeGroup IN (81, 92)");
                }
            }
        }

        [Fact]
        public void WebShopOrdersReportListsTheYearsOrdersWithTheirTotals()
        {
            // The current Persian year as four digits, used to build the order dates so the
            // report's year filter keeps them.
            string year = string.Format("{0:0000}", Utilities.PersianDate.Today.Year);
            using (var db = new LinqDataBaseDataContext())
            {
                // The report source is emptied first, so only the three orders below can add to
                // the totals.
                db.ExecuteCommand("DELETE FROM [dbo].[ViewTotalOrdersReport]");
                // Orders 1 and 2 fall in this year and order 3 in the previous one. Order 2's
                // discount is NULL, which must not break the sums.
                db.ExecuteCommand("INSERT INTO [dbo].[ViewTotalOrdersReport] ([Code], [Date_Order], [Code_Hesab], [Name_Hesab], [Name_Person], [Price_Total], [Tax], [Discount], [Dues], [Source]) VALUES " +
                    "(1, {0}, 1101, 'h', {2}, 250000, 9000, 1000, 30000, 1), (2, {0}, 1101, 'h', {3}, 120000, 4000, NULL, 20000, 3), (3, {1}, 1101, 'h', {2}, 999, 1, 1, 1, 1)",
                    year + "/01/01", (int.Parse(year) - 1) + "/12/29", "علی", "رضا");
            }
            // This test builds the main window itself, without Program.Start, and stores it in
            // Global.gMainForm before any screen is opened.
            using (var main = new frmMainDefualt())
            {
                Global.gMainForm = main;
                var screen = OpenFromMenu<Menu__EShop.F_ReportEshop.BrowseTotalOrdersReport>(main, main.mnuEShop, "گزارش کل فاکتورهای فروش");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // The codes come back as Int64, and object equality needs the boxed types to
                // match, so they are written as 1L and 2L.
                Assert.Equal(new object[] { 1L, 2L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value));
                Assert.True(grid.Width == screen.ClientSize.Width && grid.Height > screen.ClientSize.Height / 2); // the list fills the window between the bar and the foot
                // EndsWith checks only the number at the end of each label: two orders, because
                // order 3 is from last year.
                Assert.EndsWith("2", Field<Control>(screen, "labSumCount").Text);
                // 250,000 + 120,000 = 370,000; order 3's 999 is left out with its year.
                Assert.EndsWith("370,000", Field<Control>(screen, "labSumPrice").Text);
                // Tax 9,000 + 4,000 = 13,000. Dues below are 30,000 + 20,000 = 50,000.
                Assert.EndsWith("13,000", Field<Control>(screen, "labSumTax").Text);
                Assert.EndsWith("50,000", Field<Control>(screen, "LabSumDues").Text);
            }
        }

        [Fact]
        public void WebShopPaymentAccountsListTheBanksAddOneAndLetTheGatewaysOneAccountBeEdited()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlineReal]");
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlinePanel]");
                // Bank 12 is active (Status 1) and bank 15 is inactive (Status 0). Each bank's
                // name fills all three name columns.
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlineReal] ([CodeBank], [Name_Bank], [Bank], [Sheba], [ryalName], [Status]) VALUES (12, {0}, {0}, 'IR12', {0}, 1), (15, {1}, {1}, 'IR15', {1}, 0)",
                    "ملت", "ملی");
                // The panel row with ID 15 links bank 15 to the gateway.
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlinePanel] ([ID], [Name]) VALUES (15, {0})", "درگاه");
            }
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__EShop.Setting.frmSettingEShopHesab>(main, main.mnuEShop, "حساب های پرداخت فروشگاه اینترنتی");
                try
                {
                    var grid = Field<DataGridView>(screen, "fennotro8DataGridView1");
                    // Each grid row is bound to a clsViewCustomerClub object, so the bank fields
                    // are read from the bound item rather than from the cells.
                    var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewCustomerClub)r.DataBoundItem).ToList();
                    // The codes are sorted before comparing, so the grid's own row order is not
                    // tested.
                    Assert.Equal(new[] { 12, 15 }, rows.Select(r => r.CodeBank).OrderBy(c => c));
                    Assert.Equal("IR15", rows.Single(r => r.CodeBank == 15).Sheba);
                    Assert.True(Field<Control>(screen, "btnEdit").Enabled);
                    // ticked, only the active accounts are listed
                    Field<CheckBox>(screen, "myCheckBox1").Checked = true;
                    // With the box ticked, inactive bank 15 drops out and 12 is the only, and so
                    // the last, row.
                    Assert.Equal(new[] { 12 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((clsViewCustomerClub)r.DataBoundItem).CodeBank));

                    // down on the last row opens the add panel: a repeated code is refused, a new account is added
                    grid.Focus();
                    // Down is pressed on row 12, which is now the last row, so the add panel
                    // opens.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Down) });
                    Assert.True(Field<Control>(screen, "pnlAdd").Visible);
                    var said = new System.Collections.Generic.List<string>();
                    // A WinForms timer ticks on the UI thread. A modal box runs its own message
                    // loop, so the timer fires while PerformClick is blocked and closes the box.
                    using (var answer = new Timer { Interval = 50 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                            {
                                // msgbox_text is read from the box's private field. A form without
                                // it gives null, which Convert.ToString turns into empty text.
                                said.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
                                box.Close();
                            }
                        };
                        answer.Start();
                        // Code 12 already exists, so this save should be refused with a message.
                        Field<Control>(screen, "txtCodeBank").Text = "12";
                        Field<Button>(screen, "BtnSave").PerformClick();
                        // Code 17 is new and saves with no message, so exactly one message is
                        // recorded in all.
                        Field<Control>(screen, "txtCodeBank").Text = "17";
                        Field<Control>(screen, "txtSheba").Text = "IR17";
                        Field<Button>(screen, "BtnSave").PerformClick();
                    }
                    Assert.Equal(new[] { "کد حساب تکراری یا نادرست است" }, said);
                    // Single fails unless one row with code 17, and its Sheba, now appears in the
                    // grid.
                    Assert.Equal("IR17", grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewCustomerClub)r.DataBoundItem).Single(r => r.CodeBank == 17).Sheba);
                }
                finally
                {
                    // The screen is closed even after a failed assertion, before the main window
                    // is disposed.
                    screen.Close();
                }
            }
        }

        [Fact]
        public void EditingTheWebShopGatewayCopiesItsMerchantIntoItsShebaAndOnYesTurnsTheServiceCostOff()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsetting]");
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlineReal]");
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlinePanel]");
                // Two gateway settings, 15 and 20, so the edit can be shown to change only row 15.
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsetting] ([ID], [MerchantID]) VALUES (15, 'M-77'), (20, 'M-20')");
                // Only the columns the edit needs are seeded: bank 15 is active, with a rial name.
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlineReal] ([CodeBank], [ryalName], [Status]) VALUES (15, {0}, 1)", "ملی");
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlinePanel] ([ID], [Name]) VALUES (15, {0})", "درگاه");
            }
            var asked = new System.Collections.Generic.List<string>();
            // The timer reads this flag on each tick: false answers every box by closing it, true
            // clicks its Yes button first.
            bool yes = false;
            // the password is left empty; the question after it is answered with no, then with yes
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // A form without msgbox_text is recorded by its caption, which is how the
                    // password prompt is seen.
                    asked.Add(text == null ? dialog.Text : Convert.ToString(text.GetValue(dialog)));
                    // Yes is found by its DialogResult or by its text with the mnemonic "&"
                    // removed, among the controls All(dialog) yields.
                    var button = yes ? All(dialog).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes") : null;
                    if (button != null)
                        button.PerformClick();
                    // A box still open after the click, or with no Yes clicked, is closed, which
                    // counts as a no.
                    if (dialog.Visible)
                        dialog.Close();
                }
            };
            // Each read uses a new context so it sees what the screen saved. Single needs exactly
            // one row, and a NULL Sheba_ID comes back as null.
            Func<string, string> sheba = id =>
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.ExecuteQuery<string>("SELECT [Sheba_ID] FROM [dbo].[TBLsetting] WHERE [ID] = {0}", int.Parse(id)).Single();
            };
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__EShop.Setting.frmSettingEShopHesab>(main, main.mnuEShop, "حساب های پرداخت فروشگاه اینترنتی");
                // btnEdit_Click is private and is called with a null sender, the same way both
                // times.
                var edit = screen.GetType().GetMethod("btnEdit_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                try
                {
                    answer.Start();
                    // First pass: password empty and the question answered no. Merchant M-77 is
                    // still copied into row 15's Sheba_ID, and row 20 stays NULL.
                    edit.Invoke(screen, new object[] { null, EventArgs.Empty });
                    Assert.Contains("رمز خروج", asked);
                    Assert.Equal("M-77", sheba("15"));
                    Assert.Null(sheba("20"));
                    yes = true;
                    // Second pass, answered yes: the save message appears, row 15's Sheba_ID
                    // becomes "-1" and row 20 is untouched again.
                    edit.Invoke(screen, new object[] { null, EventArgs.Empty });
                    Assert.Contains("اطلاعات بدرستی ذخیره شد", asked);
                    Assert.Equal("-1", sheba("15"));
                    Assert.Null(sheba("20"));
                    // the account's active state is written back as a bit that reads active
                    using (var db = new LinqDataBaseDataContext())
                        Assert.True(db.ExecuteQuery<bool>("SELECT [Status] FROM [dbo].[TBLsettingOnlineReal] WHERE [CodeBank] = 15").Single());
                }
                finally
                {
                    // The timer is not in a using block, so it is disposed here. The screen may
                    // already have closed itself, so it is closed only if it is not yet disposed.
                    answer.Dispose();
                    if (!screen.IsDisposed)
                        screen.Close();
                }
            }
        }

    }
}
