/*
 * Drives the payroll and tax screens end to end. Each test seeds or clears tables through
 * LinqDataBaseDataContext, starts a main window with Program.Start, and opens a screen from the
 * mnuHoghough menu. It then works the grid, bar buttons and dialogs the way a user would, and
 * checks both the grid and the stored rows. Modal dialogs and message boxes block the calling
 * thread, so they are answered by WinForms timers polling Application.OpenForms, or by the
 * WhenShown, AnswerMessages and ClickAnswering helpers wrapped around the click that shows them.
 * Protected handlers such as OnKeyDown, OnCellClick, OnKeyUp and OnLeave are called through
 * reflection to simulate keystrokes, clicks and focus changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using DataBaseControlers.general;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>
    /// Payroll and tax: the payroll parameters, the daily sheet and the payroll days, the payroll vouchers and account
    /// relations, the premiums, the user reports, the payroll tax and the tax-payer settings, each opened from the main
    /// window's menu on a fresh database.
    /// </summary>
    [Collection("Database")]
    public class HoghoughTests
    {
        readonly DatabaseFixture database;

        /// <summary>
        /// xUnit injects the DatabaseFixture shared by the Database collection, and tests in one
        /// collection do not run in parallel. These tests depend on that because they rewrite
        /// shared tables and static settings such as Utility.CheckCoReportInCode.
        /// </summary>
        public HoghoughTests(DatabaseFixture database)
        {
            this.database = database;
        }

        [Fact]
        public void EveryScreenOfTheAreaOpensFromTheMenu()
        {
            // Each test starts its own main window and disposes it in finally, so a failed
            // assertion does not leave an open form behind for the next test.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // Walks every item of the payroll menu. Items that open a modal dialog are
                // skipped, because PerformClick would block until that dialog closed.
                foreach (ToolStripItem item in main.mnuHoghough.DropDownItems)
                {
                    if (item.Text == "گزارش فصلی مالیات" || item.Text == "تنظیمات فاکتور برای مودیان مالیاتی" || item.Text == "محاسبه قابل پرداخت" || item.Text == "تنظیمات سند حقوق"
                        || item.Text == "ارتباط پارامترها با حسابداری")
                        continue; // a modal dialog: opened by its own test
                    if (item.Text == "کالا و خدمات مالیاتی")
                        continue; // tells with a message box that the list is empty: opened by MenuTests
                    // Counts the MDI children before the click, so the assertion proves this one
                    // item added exactly one window, whatever earlier items left open.
                    int before = main.MdiChildren.Length;
                    item.PerformClick();
                    // Lets posted window messages run, so a child that is created while those
                    // messages are processed is counted too.
                    Application.DoEvents();
                    // The item's caption is the failure message, naming the item that opened no
                    // window or more than one.
                    Assert.True(main.MdiChildren.Length == before + 1, item.Text);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Replaces the whole _parameter table with the given rows. The delete is submitted before
        /// the inserts so the two batches do not share one change set. With no rows given, the
        /// table is simply left empty.
        /// </summary>
        static void SetParameters(params _parameter[] rows)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<_parameter>().DeleteAllOnSubmit(db.GetTable<_parameter>());
                db.SubmitChanges();
                db.GetTable<_parameter>().InsertAllOnSubmit(rows);
                db.SubmitChanges();
            }
        }

        [Fact]
        public void PayrollParametersListTheParametersFromTheMenu()
        {
            // Two parameters of different kinds, Tatil with type 6 and Nobat with type 8. The grid
            // is expected to list them in the order they were inserted.
            SetParameters(new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Tatil, ParameterType = "6", ParameterName = "تعطیل رسمی", Year = "1405" },
                          new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Nobat, ParameterType = "8", ParameterName = "نوبت شب", Year = "1405" });
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_Parameter>(main, main.mnuHoghough, "پارامترهای حقوق");
                var grid = Find<DataGridView>(screen, "dataGridView1");
                // Reads the clmName cell of each data row, skipping the trailing new row that an
                // editable grid may add.
                var names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["clmName"].Value).ToArray();
                Assert.Equal(new object[] { "تعطیل رسمی", "نوبت شب" }, names);
                // The selection checkbox column stays hidden when the list is opened from the
                // menu.
                Assert.False(grid.Columns["clmSelect"].Visible);

                // the bar's buttons: add and edit in the parameter's dialog, delete once agreed, exit
                Action<string, string> named = (button, name) =>
                {
                    // When parameterFrm is shown, the handler types the name and clicks the
                    // dialog's accept button, so ClickBar returns only after the modal dialog has
                    // closed.
                    using (WhenShown<parameterFrm>(d => { Field<TextBox>(d, "txtName").Text = name; ((Button)d.AcceptButton).PerformClick(); }))
                        ClickBar(screen, button);
                };
                named("btnAdd", "حق مسکن");
                // Makes the first row current so that btnEdit opens that row's dialog.
                grid.CurrentCell = grid.Rows[0].Cells["clmName"];
                named("btnEdit", "تعطیلات");
                // The edit renamed the first row in place and the add appended its row at the end,
                // giving renamed, second, added.
                Assert.Equal(new object[] { "تعطیلات", "نوبت شب", "حق مسکن" }, Column(grid, "clmName"));
                Application.DoEvents(); // the rows drawn, as the user sees them
                // btnRadif followed by btnNext moves from the first row to the second, which the
                // next assertion checks by name.
                ClickBar(screen, "btnRadif");
                ClickBar(screen, "btnNext");
                Assert.Equal("نوبت شب", grid.CurrentRow.Cells["clmName"].Value);
                // btnLast makes the appended row current, so the following delete removes the
                // parameter added above.
                ClickBar(screen, "btnLast"); // the last parameter's row: the grid takes no new row
                // The delete asks before removing. Wrapping the click in AnswerMessages keeps that
                // question from blocking the test.
                using (AnswerMessages(new List<string>()))
                    ClickBar(screen, "btnDelete");
                // Checks the table itself, ordered by ID: only the renamed parameter and the
                // second one remain stored.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "تعطیلات", "نوبت شب" }, db.GetTable<_parameter>().OrderBy(p => p.ID).Select(p => p.ParameterName).ToArray());
                // with both rows selected only the current one is deleted, and only it leaves the list
                grid.CurrentCell = grid.Rows[0].Cells["clmName"];
                // Both rows are selected while the first is current, and the expected result shows
                // the delete acts on the current row only.
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                using (AnswerMessages(new List<string>()))
                    ClickBar(screen, "btnDelete");
                // Only the second parameter is left in the grid after this delete.
                Assert.Equal(new object[] { "نوبت شب" }, Column(grid, "clmName"));
                // on the emptied list first, next, last and delete do nothing
                foreach (var button in new[] { "btnRadif", "btnDelete", "btnRadif", "btnDelete", "btnRadif", "btnNext", "btnLast", "btnDelete" })
                    using (AnswerMessages(new List<string>()))
                        ClickBar(screen, button);
                // In the loop, the first btnRadif and btnDelete remove the one remaining row.
                // Every later click meets an empty grid and must neither throw nor add rows,
                // ending with zero rows.
                Assert.Equal(0, grid.Rows.Count);
                // btnExit closes the MDI child, which disposes it.
                ClickBar(screen, "btnExit");
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PayrollParametersOfAKindAndTheirDeleteThroughTheParent()
        {
            // A holiday parameter and a Kasri parameter stored under different years. The year
            // filter of fetchAll is checked against them below.
            SetParameters(new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Tatil, ParameterName = "تعطیلات", Year = "1405" },
                          new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Kasri, ParameterName = "کسری کار", Year = "1404" });
            // The clsDB_parameter calls take the test database's connection string explicitly
            // instead of a data context.
            string cs = LinqDataBaseDataContext.ConnectionString;
            // fetchAll filtered to the Tatil kind returns the holiday parameter; Single also
            // proves no other Tatil row exists.
            var holidays = clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, cs).Single();
            var parent = holidays;
            // Children are added to the parent's Childs collection and stored by saving the
            // parent.
            parent.Childs.Add(new _parameter { ParameterName = "نوروز" });
            parent.Childs.Add(new _parameter { ParameterName = "عاشورا" });
            Assert.True(clsDB_parameter.saveChanges(parent, cs));
            // Two top parameters plus two children make four rows for kind All.
            Assert.Equal(4, clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.All, null, cs).Count);
            // The first argument filters by year, and only the Kasri row carries the other year.
            Assert.Equal(new[] { "کسری کار" }, clsDB_parameter.fetchAll("1404", null, clsDB_parameter.ParameterCode.All, null, cs).Select(p => p.ParameterName));

            // This overload also takes a name and finds the child by it.
            var nowruz = clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, "نوروز", cs).Single();
            // getParameterProperties loads the child together with its Parent and that parent's
            // Childs, so the child can be removed through its parent.
            var read = clsDB_parameter.getParameterProperties(nowruz.ID, cs);
            Assert.Equal("تعطیلات", read.Parent.ParameterName);
            Assert.Equal(2, read.Parent.Childs.Count);
            // Removing the child from the parent's collection and saving the parent deletes it.
            // The Tatil listing then holds the parent and the remaining child.
            read.Parent.Childs.Remove(read);
            Assert.True(clsDB_parameter.saveChanges(read.Parent, cs));
            Assert.Equal(new[] { "تعطیلات", "عاشورا" }, clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, cs).Select(p => p.ParameterName));

            // a top parameter's parent is its kind: deleting it deletes what stands under it
            var top = clsDB_parameter.getParameterProperties(holidays.ID, cs);
            // Removing the top parameter from its kind and saving deletes the holiday together
            // with its remaining child. The Kasri parameter of another kind stays.
            top.Parent.Childs.Remove(top);
            clsDB_parameter.saveChanges(top.Parent, cs);
            Assert.Empty(clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Tatil, null, cs));
            Assert.Single(clsDB_parameter.fetchAll(null, null, clsDB_parameter.ParameterCode.Kasri, null, cs));
        }

        [Fact]
        public void ParameterDefinitionRefusesANumberWithoutItsLength()
        {
            // A using block replaces try/finally here; disposing the main window at the end of the
            // block does the same clean-up.
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // Single fails if the caption is absent from the menu or appears twice.
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تعریف پارامتر").PerformClick();
                // Last picks the newest window of the type, in case older ones are still MDI
                // children.
                var screen = main.MdiChildren.OfType<frmEditParameter>().Last();
                // Opened from the menu, the definition screen is in the New state.
                Assert.Equal(EnSetrr.New, screen.ESetrr);
                Field<Amin8TextBox>(screen, "txtParaName").Text = "اضافه کار";
                // A numeric parameter needs a length, and none is typed yet.
                Field<UserControls.MyRadioButton>(screen, "rbNumeric").Checked = true;
                var messages = new List<string>();
                // The refused save shows a modal message box that would block PerformClick. A 50
                // ms timer, running on the same UI thread, closes every form whose type name
                // contains MessageBox and records its caption.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        messages.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                // The timer is disposed whatever happens, so it stops polling for boxes before the
                // next step.
                try { Field<UserControls.UCButton>(screen, "btnGhabol").PerformClick(); }
                finally { timer.Dispose(); }
                // Exactly one box appeared, captioned with Text_Message.Error.
                Assert.Equal(new[] { Text_Message.Error }, messages);

                messages.Clear();
                // Once a length is typed, the same save succeeds without any box, so the timer is
                // no longer needed.
                Field<Amin8TextBox>(screen, "txtLen").Text = "12";
                Field<UserControls.UCButton>(screen, "btnGhabol").PerformClick();
                Assert.Empty(messages);
                // kept as the list's add dialog keeps a parameter: its name and type (number, 3)
                Assert.True(screen.IsDisposed);
                // Looks the row up by name among top-level rows only (ParentID null), since a
                // child parameter could carry the same name.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("3", db.GetTable<_parameter>().Single(p => p.ParameterName == "اضافه کار" && p.ParentID == null).ParameterType);
            }
        }

        [Fact]
        public void ParameterRelationsFromThePayrollMenuOfferThePayrollParametersForTheContractOnly()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                // Only the rows of codes 4201 and 4202 are replaced, leaving other parameters in
                // place. The delete is submitted first so the inserts do not meet old rows in the
                // same batch.
                db.GetTable<DataBaseControlers._parameter>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers._parameter>().Where(p => p.ParameterCode == 4201 || p.ParameterCode == 4202));
                db.SubmitChanges();
                db.GetTable<DataBaseControlers._parameter>().InsertOnSubmit(new DataBaseControlers._parameter { ParameterCode = 4201, ParameterName = "اضافه کار" });
                db.GetTable<DataBaseControlers._parameter>().InsertOnSubmit(new DataBaseControlers._parameter { ParameterCode = 4202, ParameterName = "حق مسکن" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // the menu opens the dialog, which its OK (and then its reject) closes by its result
                string[] contract = null;
                // Starts true, so the assertion below proves the dialog set it false rather than
                // never running.
                bool workshop = true;
                // Keeps each dialog shown so its result and disposal can be checked after the
                // loop.
                var shown = new List<frmErtebateParametr>();
                foreach (var button in new[] { "btn_Ghabol", "btn_Rad" })
                    using (WhenShown<frmErtebateParametr>(dialog =>
                    {
                        // Reads the contract combo's items as text. Each is expected as code,
                        // space, dash, space, name, for example 4201 - followed by the parameter
                        // name.
                        contract = Field<ComboBox>(dialog, "cbParameterPeyman").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                        // When opened from the payroll menu, the workshop combo is disabled.
                        workshop = Field<ComboBox>(dialog, "cbParameterKargah").Enabled;
                        // The first pass clicks OK and the second clicks the reject button. Each
                        // click closes the dialog with its own DialogResult.
                        Field<UserControls.UCButton>(dialog, button).PerformClick();
                        shown.Add(dialog);
                    }))
                        main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارتباط پارامترها با حسابداری").PerformClick();
                Assert.Contains("4201 - اضافه کار", contract);
                Assert.Contains("4202 - حق مسکن", contract);
                Assert.False(workshop);
                // The results come in order: OK for the first opening, Cancel for the second.
                Assert.Equal(new[] { DialogResult.OK, DialogResult.Cancel }, shown.Select(d => d.DialogResult).ToArray());
                Assert.All(shown, d => Assert.True(d.IsDisposed));
                // accepted with no workshop part, the contract's parameters are kept as the ones referred to
                Assert.Contains("4202", KARGAH_SERVER.MySinaClasses.clsMemoryConfig.Instance.ReferanceParameters);
                // Closing the modal dialog must not close the main window, and Global.gMainForm
                // must still point at it.
                Assert.False(main.IsDisposed);
                Assert.Same(main, Global.gMainForm);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void BaseValuesOfAPayMonthShowFromThePayrollMenuWithTheirKindOfDay()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Both tables are cleared so the grid shows only the relations seeded here.
                db.GetTable<BasicInfo>().DeleteAllOnSubmit(db.GetTable<BasicInfo>());
                db.GetTable<ParaRelation>().DeleteAllOnSubmit(db.GetTable<ParaRelation>());
                // The TableType 0 rows name the months. The TableType 1 row names the day kind
                // with RecordID 2, which both relations point at through ParaDay.
                db.GetTable<BasicInfo>().InsertOnSubmit(new BasicInfo { TableType = 0, RecordID = 1, Name = "فروردین" });
                db.GetTable<BasicInfo>().InsertOnSubmit(new BasicInfo { TableType = 0, RecordID = 2, Name = "اردیبهشت" });
                db.GetTable<BasicInfo>().InsertOnSubmit(new BasicInfo { TableType = 1, RecordID = 2, Name = "تعطیل" });
                // Month 1 has base 1.5 and month 2 has base 9, both for day kind 2.
                db.GetTable<ParaRelation>().InsertOnSubmit(new ParaRelation { ParaMonth = 1, ParaDay = 2, Base = 1.5 });
                db.GetTable<ParaRelation>().InsertOnSubmit(new ParaRelation { ParaMonth = 2, ParaDay = 2, Base = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پایه ماه و نوع روز").PerformClick();
                // Lets the screen finish loading its grid before the grid is read.
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmRelation>().Last();
                var grid = Find<DataGridView>(screen, "dgv");
                // The screen starts on the first month, so only its base 1.5 shows, with the day
                // kind's name in Column1.
                Assert.Equal(new object[] { 1.5 }, Column(grid, "rBase"));
                Assert.Equal(new object[] { "تعطیل" }, Column(grid, "Column1"));

                // the base of the row shown is changed in place; another month lists its own, and its row is deleted
                grid.Rows[0].Cells["rBase"].Value = 2.5;
                // btnSabt stores the edited base of the row shown.
                Field<UserControls.UCButton>(screen, "btnSabt").PerformClick();
                // Selecting month 2 reloads the grid with that month's relation. The base comes
                // back as a double, hence 9.0.
                Field<UserControls.MyComboBox>(screen, "cbParaMonth").SelectedValue = 2;
                Assert.Equal(new object[] { 9.0 }, Column(grid, "rBase"));
                // btnHazf deletes the current row, month 2's relation, and leaves the grid empty.
                Field<UserControls.UCButton>(screen, "btnHazf").PerformClick();
                Assert.Empty(Column(grid, "rBase"));
                // Formats each stored row as month|day|base. Only month 1 is left, with the edited
                // base 2.5.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "1|2|2.5" }, db.GetTable<ParaRelation>().ToList().Select(r => r.ParaMonth + "|" + r.ParaDay + "|" + r.Base));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void DailySheetTakesAKnownEmployeeOfTheCurrentMonthAndRefusesAnUnknownOne()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // One known employee; the other code typed below matches no Personel row.
                    db.Personels.InsertOnSubmit(new Personel { CodeKar = "12345", Name = "علی", Family = "رضایی" });
                    db.SubmitChanges();
                }
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارکرد روزانه پرسنل").PerformClick();
                // Last takes the newest Browse_SpreadSheettDay among the MDI children.
                var screen = main.MdiChildren.OfType<Browse_SpreadSheettDay>().Last();
                var code = Field<UserControls.UCMaskedTextBox>(screen, "txtCodeKar");
                var month = Field<UserControls.UCLabel>(screen, "labMonth");
                var enter = Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNENTERANDEDIT");
                // OnKeyDown is protected, so it is invoked on the code box by reflection to
                // deliver Enter as a real keystroke would.
                var keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                // Removes the NPTY entry first, so the assertions can tell whether a lookup stored
                // the code there.
                Utility.IdPnTypes.Remove("NPTY");
                var messages = new List<string>();
                Action<string> take = typed =>
                {
                    // Each attempt types the code, presses Enter in the box, then clicks the
                    // enter-and-edit button. Any message box is answered and its text collected.
                    code.Text = typed;
                    keyDown.Invoke(code, new object[] { new KeyEventArgs(Keys.Enter) });
                    using (AnswerMessages(messages))
                        enter.PerformClick();
                };

                // An unknown code leaves the month label blank and stores nothing under NPTY.
                take("99999");
                Assert.Equal("", month.Text);
                Assert.False(Utility.IdPnTypes.ContainsKey("NPTY"));

                take("12345");
                // MonthNames is indexed from zero while months count from one, hence Month - 1.
                Assert.Equal(PersianDate.MonthNames[PersianDate.Today.Month - 1], month.Text);
                Assert.Equal("علی رضایی", screen.Controls.Find("laNameFamily", true).Single().Text);
                // The known code is recorded under NPTY.
                Assert.Equal("12345", Utility.IdPnTypes["NPTY"]);

                // an unknown code after a known one is refused with a word, though the month stays shown
                take("99999");
                // The refused code leaves the known code in place under NPTY.
                Assert.Equal("12345", Utility.IdPnTypes["NPTY"]);
                // One message per unknown code, for the first and the last attempt, both with the
                // same text.
                Assert.Equal(new[] { "پرسنلی با این کد کار یافت نشد", "پرسنلی با این کد کار یافت نشد" }, messages);
            }
        }

        [Fact]
        public void DailySheetPrintRunsItsStructureProcedureOverThePayrollDays()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Three day rows for two employees: 73101 in two cost centres (12 and 14 days) and
                // 73102 in one (21 days).
                db.MarkazRoozHoghoughs.InsertAllOnSubmit(new[]
                {
                    new MarkazRoozHoghough { CODE_PRSL = "73102", NAME_PRSL = "سارا", CODE_MARKAZ = "M7", NAME_MARKAZ = "انبار", ROOZ = 21 },
                    new MarkazRoozHoghough { CODE_PRSL = "73101", NAME_PRSL = "نادر", CODE_MARKAZ = "M9", NAME_MARKAZ = "فروش", ROOZ = 12 },
                    new MarkazRoozHoghough { CODE_PRSL = "73101", NAME_PRSL = "نادر", CODE_MARKAZ = "M8", NAME_MARKAZ = "تولید", ROOZ = 14 },
                });
                db.SubmitChanges();
            }
            // Collects every dialog the print path shows; none is expected.
            var messages = new List<Form>();
            // Saves the static flag so finally can restore it for later tests.
            bool inCode = Utility.CheckCoReportInCode;
            var main = Program.Start("admin", "admin");
            // CloseDialogs is started before the screen opens, so any dialog raised by printing is
            // closed and recorded instead of blocking.
            var timer = CloseDialogs(messages.Add, null);
            try
            {
                // Switched on for this test only.
                Utility.CheckCoReportInCode = true;
                main.Show();
                var screen = OpenFromMenu<Browse_SpreadSheettDay>(main, main.mnuHoghough, "کارکرد روزانه پرسنل");
                // The print-setting button is expected to reveal the toolbar panel that holds the
                // page-setting and print buttons.
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNPRINTSETTING").PerformClick();
                Assert.True(Field<UserControls.NewUCGroupPanel>(screen, "pnlToolBar").Visible);
                Field<UserControls.UCButton>(screen, "btnPageSetting").PerformClick();
                Field<UserControls.UCButton>(screen, "btnPrint").PerformClick();
                Application.DoEvents();
                // No dialog appeared, so printing ran without an error box.
                Assert.Empty(messages);

                using (var db = new LinqDataBaseDataContext())
                {
                    // Calls the stored procedure directly, passing the two employee codes as a
                    // range.
                    var rows = db.spp_PrintStructure(73101, 73102);
                    // Rows of 73101 come first, M8 before M9, followed by 73102's M7.
                    Assert.Equal(new[] { "M8", "M9", "M7" }, rows.Select(r => r.CODE_MARKAZ));
                    // The days summed over all three rows: 14 + 12 + 21 = 47.
                    Assert.Equal(47, rows.Sum(r => r.ROOZ));
                    // With 73102 and 0, the result is narrowed to this test's employees by code
                    // prefix, and only 73102's M7 is among them.
                    Assert.Equal(new[] { "M7" }, db.spp_PrintStructure(73102, 0).Where(r => r.CODE_PRSL.StartsWith("731")).Select(r => r.CODE_MARKAZ));
                }
            }
            finally
            {
                // Restores the flag first, then stops the timer and closes the window.
                Utility.CheckCoReportInCode = inCode;
                timer.Dispose();
                main.Dispose();
                // Removes the seeded day rows by employee code, since this test inserted them
                // without clearing the table.
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[MarkazRoozHoghough] WHERE [CODE_PRSL] IN ({0}, {1})", "73101", "73102");
            }
        }

        [Fact]
        public void DailyFunctionSettingsSaveAnEmployeesLimitAndShowItAgain()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                int id;
                long holiday;
                using (var db = new LinqDataBaseDataContext())
                {
                    // An employee and a Tatil parameter. Their generated IDs are read after
                    // SubmitChanges so the stored settings can be matched.
                    var person = new Personel { CodeKar = "700", Name = "سارا", Family = "نوری" };
                    var parameter = new _parameter { ParameterCode = (int)clsDB_parameter.ParameterCode.Tatil, ParameterType = "6", ParameterName = "تعطیل 700", Year = "1404", Month = "5" };
                    db.Personels.InsertOnSubmit(person);
                    db.GetTable<_parameter>().InsertOnSubmit(parameter);
                    db.SubmitChanges();
                    id = person.ID;
                    holiday = parameter.ID;
                }
                var menu = main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تنظیمات کارکرد روزانه");
                menu.PerformClick();
                var screen = main.MdiChildren.OfType<frmSettingDailyFunction>().Last();
                var grid = Field<Amin8DataGridView>(screen, "amin8DataGridView1");
                // Finds the employee's row by code rather than by position, since other employees
                // may be listed.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (string)r.Cells["Code"].Value == "700");
                // OnCellClick and OnCellDoubleClick are protected members of DataGridView, reached
                // through reflection.
                var cellEvent = typeof(DataGridView).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic);
                // Clicking the Level3 cell opens Browse_Parameter as a picker. Its handler
                // double-clicks the seeded parameter's row to choose it.
                ClickAnswering<Browse_Parameter>(null, null, picker =>
                {
                    var list = Field<Amin8DataGridView>(picker, "dataGridView1");
                    int index = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["clmName"].Value == "تعطیل 700").Index;
                    list.CurrentCell = list.Rows[index].Cells["clmName"];
                    // The double-click event names column 1 and the row found above. The current
                    // cell is set first so the picker reads the same row.
                    cellEvent.Single(m => m.Name == "OnCellDoubleClick").Invoke(list, new object[] { new DataGridViewCellEventArgs(1, index) });
                }, () => cellEvent.Single(m => m.Name == "OnCellClick").Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Level3"].Index, row.Index) }));
                // The row is looked up again, as the grid may be refilled after the pick.
                row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (string)r.Cells["Code"].Value == "700");
                Assert.Equal("تعطیل 700", row.Cells["Level3"].Value);
                // Min_Daily_Increase takes a decimal value.
                row.Cells["Min_Daily_Increase"].Value = 500m;
                // btnGhabol saves the grid into personalmonths.
                Field<UserControls.UCButton>(screen, "btnGhabol").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The limit is stored with Code 0 and Month 1 in PersonalAmount1, and the
                    // picked holiday with Code 6 and its parameter ID.
                    Assert.Equal(500m, db.personalmonths.Single(p => p.PersonalId == id && p.Code == 0 && p.Month == 1).PersonalAmount1);
                    Assert.Equal(holiday, db.personalmonths.Single(p => p.PersonalId == id && p.Code == 6).ParameterId);
                }

                // Reopening from the menu builds a new screen, so finding 500 there shows the
                // limit was read back from the table.
                menu.PerformClick();
                screen = main.MdiChildren.OfType<frmSettingDailyFunction>().Last();
                grid = Field<Amin8DataGridView>(screen, "amin8DataGridView1");
                row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (string)r.Cells["Code"].Value == "700");
                Assert.Equal(500m, row.Cells["Min_Daily_Increase"].Value);
                // btnRad closes the second screen.
                Field<UserControls.UCButton>(screen, "btnRad").PerformClick();
            }
        }

        [Fact]
        public void PayrollDaysListTheDaysOfEachPersonPerCostCentreAndSaveADaysEdit()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                int id;
                using (var db = new LinqDataBaseDataContext())
                {
                    // Code 2 is inserted before code 1, so the order expected by personnel code
                    // differs from insertion order.
                    db.MarkazRoozHoghoughs.InsertAllOnSubmit(new[]
                    {
                        new MarkazRoozHoghough { CODE_PRSL = "2", NAME_PRSL = "رضا", CODE_MARKAZ = "M1", NAME_MARKAZ = "تولید", ROOZ = 30 },
                        new MarkazRoozHoghough { CODE_PRSL = "1", NAME_PRSL = "مینا", CODE_MARKAZ = "M2", NAME_MARKAZ = "اداری", ROOZ = 25 },
                    });
                    db.SubmitChanges();
                    // The ID of personnel 1's record, used to check that the edit landed on that
                    // record.
                    id = db.MarkazRoozHoghoughs.Single(r => r.CODE_PRSL == "1").ID;
                }
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "روزهای حقوقی پرسنل").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_Day>().Last();
                Application.DoEvents();
                var grid = Field<Amin8DataGridView>(screen, "dgv");
                // Rows are ordered by personnel code, code 1 before code 2.
                Assert.Equal(new[] { "مینا", "رضا" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["NAME_PRSL"].Value));
                // The visible columns in display order, with the edit column first.
                Assert.Equal(new[] { "ویرایش", "کد پرسنلی", "نام پرسنل", "کد مرکز", "نام مرکز", "روز" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                Assert.Equal("1", screen.lblSearch.Text);
                // The heading joins the current Persian month name and the current year.
                Assert.Equal(" روز حقوقی کارکنان در ماه " + PersianDate.MonthNames[PersianDate.Today.Month - 1] + " ماه " + PersianDate.Today.Year, Field<UserControls.UCLabel>(screen, "labMonth").Text);

                // the days of the first row's record, edited from its days cell; a wrong number is refused
                grid.CurrentCell = grid.Rows[0].Cells["ROOZ"];
                // Clicking mbtnEditRoz with the days cell current opens frmdlgMarkazRoozHoghough
                // for that row, and the handler runs while the dialog is shown.
                ClickAnswering<frmdlgMarkazRoozHoghough>(null, null, dialog =>
                {
                    var days = dialog.Controls.OfType<TextBox>().Single();
                    days.Text = "x";
                    // A non-numeric count makes DoSave show a message box. The timer closes it and
                    // disposes itself, since only one box is expected.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            timer.Dispose();
                            box.Close();
                        }
                    };
                    timer.Start();
                    dialog.DoSave();
                    // The refused save leaves the dialog open.
                    Assert.True(dialog.Visible);
                    // The second save, with a valid count, stores 22.
                    days.Text = "22";
                    dialog.DoSave();
                }, () => Field<DevComponents.DotNetBar.BubbleButton>(screen, "mbtnEditRoz").PerformClick());
                // Both the table and the grid cell show the new count.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(22, db.MarkazRoozHoghoughs.Single(r => r.ID == id).ROOZ);
                Assert.Equal(22, grid.Rows[0].Cells["ROOZ"].Value);
            }
        }

        [Fact]
        public void PayrollDaysGroupEditGivesEveryRecordOfTheCostCentreTheDays()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Empties the table so the group edit meets only these three records: two in
                    // centre A and one in B.
                    db.MarkazRoozHoghoughs.DeleteAllOnSubmit(db.MarkazRoozHoghoughs);
                    db.MarkazRoozHoghoughs.InsertAllOnSubmit(new[]
                    {
                        new MarkazRoozHoghough { CODE_PRSL = "1", CODE_MARKAZ = "A", ROOZ = 10 },
                        new MarkazRoozHoghough { CODE_PRSL = "2", CODE_MARKAZ = "A", ROOZ = 12 },
                        new MarkazRoozHoghough { CODE_PRSL = "3", CODE_MARKAZ = "B", ROOZ = 14 },
                    });
                    db.SubmitChanges();
                }
                // The dialog is built with its constructor and saved without being shown.
                using (var dialog = new frmMultifrmdlgMarkazRoozHoghough(Program.User, "fa", EnSetrr.Admin, EnumParvandeType.MashmooleKasri_Ghanooni, EnumTaeed.NASHODE))
                {
                    dialog.Controls.OfType<TextBox>().Single().Text = "26";
                    // DoSave applies the 26 days typed in the dialog's single text box.
                    dialog.DoSave();
                }
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 26, 26, 14 }, db.MarkazRoozHoghoughs.OrderBy(r => r.CODE_PRSL).Select(r => r.ROOZ).ToList());
            }
        }

        [Fact]
        public void PayrollVoucherSettingFromThePayrollMenuRefusesAnUndefinedCodeAndSavesADefinedOne()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                // Clears all voucher settings and the rows of the codes used here, then defines
                // payroll code 4101 and account 880101. Codes 4999 and 880102 stay undefined.
                db.GetTable<DataBaseControlers.settingsanadhoghough>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.settingsanadhoghough>());
                db.GetTable<DataBaseControlers._parameter>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers._parameter>().Where(p => p.ParameterCode == 4101 || p.ParameterCode == 4999));
                db.GetTable<DataBaseControlers.hesab>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.hesab>().Where(h => h.code == 880101 || h.code == 880102));
                db.SubmitChanges();
                db.GetTable<DataBaseControlers._parameter>().InsertOnSubmit(new DataBaseControlers._parameter { ParameterCode = 4101, ParameterName = "حقوق پایه" });
                db.GetTable<DataBaseControlers.hesab>().InsertOnSubmit(new DataBaseControlers.hesab { code = 880101, title = "حقوق پرداختنی" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // step counts the settings the timer has filled. The assertions below depend on it
                // stopping after the third.
                int step = 0;
                string message = null;
                bool createOffered = false;
                // Every dialog in this test is modal, so one 100 ms timer drives them all from the
                // UI thread while the menu click is blocked.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Only visible forms are answered.
                    var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    var box = forms.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    var create = forms.OfType<FrmNewAmin8CodeHoghough>().FirstOrDefault();
                    var edit = forms.OfType<frmSettingSanadHoghough_Edit>().FirstOrDefault();
                    // Message boxes are handled first and end the tick, so a box over the edit
                    // dialog is closed before anything is typed.
                    if (box != null) { message = box.Text; box.Close(); return; }
                    // frmCodeHesabdari is checked before the general case because it is a
                    // FrmNewAmin8CodeHoghough itself. It defines the undefined account with a name
                    // and saves.
                    if (create is frmCodeHesabdari) { create.Txt_NameGroup3.Text = "حقوق معوق"; create.Save(); return; }
                    // Any other code-creation dialog is declined by closing it, and the flag
                    // records that creation was offered.
                    if (create != null) { createOffered = true; create.Close(); return; }
                    // With no edit dialog there is nothing to fill, and after the third setting
                    // the timer stops typing.
                    if (edit == null || step > 2)
                        return;
                    // Step 0 tries the undefined payroll code 4999; later steps use the defined
                    // 4101.
                    edit.CodeHoghogh = step == 0 ? "4999" : "4101";
                    // the third setting defines its accounting code on the way: the payroll code stays
                    edit.CodeHesabdari = step == 2 ? "880102" : "880101";
                    // The same comment goes into every step and is checked on the stored row.
                    edit.Comment = "حقوق ماه";
                    step++;
                    var ok = Field<UserControls.UCButton>(edit, "btnGhabol");
                    // The OK click is posted with BeginInvoke so this tick returns before the
                    // save. The save may open another modal dialog, which the next tick answers.
                    edit.BeginInvoke(ok.PerformClick);
                };
                timer.Start();
                var menu = main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تنظیمات سند حقوق");
                menu.PerformClick();
                // The first opening took two steps: the refused 4999, then 4101 with 880101 saved.
                Assert.Equal(2, step);
                // The second opening runs step 2, whose undefined account 880102 is created on the
                // way.
                menu.PerformClick();
                timer.Dispose();
                // Both the refusal message and the creation offer appeared during the run.
                Assert.NotNull(message);
                Assert.True(createOffered);
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                {
                    // Each stored setting is found by its account code, and both carry payroll
                    // code 4101.
                    var saved = db.GetTable<DataBaseControlers.settingsanadhoghough>().Single(s => s.CodeHesabdari == "880101");
                    Assert.Equal("4101", db.GetTable<DataBaseControlers.settingsanadhoghough>().Single(s => s.CodeHesabdari == "880102").CodeHoghogh);
                    Assert.Equal("4101", saved.CodeHoghogh);
                    Assert.Equal("880101", saved.CodeHesabdari);
                    Assert.Equal("حقوق ماه", saved.Comment);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PayableShowsTheVoucherLinesOfAnEmployeesCurrentMonthAndSkipsALockedOne()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // the current month is the latest month that holds entries: other tests' months go
                    db.personalmonths.DeleteAllOnSubmit(db.personalmonths);
                    // Two employees, the second one locked.
                    var ali = new Personel { CodeKar = "701", Name = "علی", Family = "رضایی" };
                    var reza = new Personel { CodeKar = "702", Name = "رضا", Family = "کریمی", IsLock = true };
                    // Parameter codes 31 and 32 match the CodeHoghogh of the voucher settings
                    // seeded below.
                    var salary = new _parameter { ParameterCode = 31, ParameterName = "حقوق پایه" };
                    var bonus = new _parameter { ParameterCode = 32, ParameterName = "پاداش" };
                    db.Personels.InsertAllOnSubmit(new[] { ali, reza });
                    db.GetTable<_parameter>().InsertAllOnSubmit(new[] { salary, bonus });
                    // Submitted first so the generated IDs exist for the month entries.
                    db.SubmitChanges();
                    // Month 5 is the latest month with entries, so the first employee's two lines
                    // (900 and 150) are expected, not the month 4 line (800). The 700 line belongs
                    // to the locked employee.
                    db.personalmonths.InsertAllOnSubmit(new[]
                    {
                        new _personalmonth { PersonalId = ali.ID, Year = 1403, Month = 5, Code = 6, ParameterId = salary.ID, PersonalAmount1 = 900 },
                        new _personalmonth { PersonalId = ali.ID, Year = 1403, Month = 5, Code = 7, ParameterId = bonus.ID, PersonalAmount1 = 150 },
                        new _personalmonth { PersonalId = ali.ID, Year = 1403, Month = 4, Code = 6, ParameterId = salary.ID, PersonalAmount1 = 800 },
                        new _personalmonth { PersonalId = reza.ID, Year = 1403, Month = 5, Code = 6, ParameterId = salary.ID, PersonalAmount1 = 700 },
                    });
                    // Salary maps to account 8101 as debit, and the bonus to 3105 as credit.
                    db.GetTable<settingsanadhoghough>().InsertAllOnSubmit(new[]
                    {
                        new settingsanadhoghough { CodeHoghogh = "31", CodeHesabdari = "8101", Bedehkar = true, Comment = "حقوق" },
                        new settingsanadhoghough { CodeHoghogh = "32", CodeHesabdari = "3105", Bedehkar = false, Comment = "پاداش" },
                    });
                    db.SubmitChanges();
                }

                MiriTro.Personal.frmCopyPersonnelSanadHoghough screen = null;
                string[] shown = null, afterLocked = null;
                string name = null, nameAfterLocked = null;
                // The payable screen is modal, so the timer finds it, stops itself so it acts only
                // once, and runs the whole check inside that tick.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    screen = Application.OpenForms.OfType<MiriTro.Personal.frmCopyPersonnelSanadHoghough>().FirstOrDefault(f => f.Visible);
                    if (screen == null)
                        return;
                    timer.Stop();
                    var code = Field<Amin8TextBox>(screen, "txtCodeKar");
                    // OnLeave is protected. Invoking it on the code box simulates leaving the box,
                    // and the results expected show that this loads the employee's lines.
                    var leave = typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic);
                    var grid = Field<NewAmin8DataGridView>(screen, "amin8DataGridView1");
                    // Renders each grid row as name|amount|debit flag|account code.
                    Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value + "|" + r.Cells[3].Value).ToArray();
                    code.Text = "701";
                    leave.Invoke(code, new object[] { EventArgs.Empty });
                    shown = rows();
                    name = Field<UserControls.UCLabel>(screen, "laNameFamily").Text;
                    // a locked employee is not computed: the rows shown stay
                    code.Text = "702";
                    leave.Invoke(code, new object[] { EventArgs.Empty });
                    afterLocked = rows();
                    nameAfterLocked = Field<UserControls.UCLabel>(screen, "laNameFamily").Text;
                    // btnRad closes the screen so the menu click can return.
                    Field<UserControls.UCButton>(screen, "btnRad").PerformClick();
                };
                timer.Start();
                try { main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "محاسبه قابل پرداخت").PerformClick(); }
                finally { timer.Dispose(); }
                Assert.NotNull(screen);
                // The first employee's month 5 lines, each with the account and debit flag of its
                // voucher setting.
                Assert.Equal(new[] { "حقوق پایه|900|True|8101", "پاداش|150|False|3105" }, shown);
                Assert.Equal("علی رضایی", name);
                // The locked employee changes neither the rows nor the name shown.
                Assert.Equal(shown, afterLocked);
                Assert.Equal(name, nameAfterLocked);
                // After the reject, the screen's codeKar is null.
                Assert.Null(screen.codeKar);
            }
        }

        [Fact]
        public void PriceTypeAccountRelationsListEachPriceTypeWithItsAccountCodes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Clears the table so the grid lists exactly the two seeded pairs.
                db.GetTable<clsViewRelationPersonalHesab>().DeleteAllOnSubmit(db.GetTable<clsViewRelationPersonalHesab>());
                db.GetTable<clsViewRelationPersonalHesab>().InsertAllOnSubmit(new[]
                {
                    new clsViewRelationPersonalHesab { Name_Gheymat = "عمده", NameFa = "فروش عمده", Code_Hesab1 = 6, Code_Hesab2 = 601, Code_Hesab3 = 60101 },
                    new clsViewRelationPersonalHesab { Name_Gheymat = "خرده", NameFa = "فروش خرده", Code_Hesab1 = 6, Code_Hesab2 = 602, Code_Hesab3 = 60201 },
                });
                db.SubmitChanges();
            }

            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_RelationPersonalHesab>(main, main.mnuHoghough, "ارتباط نوع قیمت با حساب");
                var grid = Find<DataGridView>(screen, "dgv");
                // The grid binds five columns by property name, in this order.
                Assert.Equal(new[] { "Name_Gheymat", "NameFa", "Code_Hesab1", "Code_Hesab2", "Code_Hesab3" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("خرده", rows[1].Cells["Name_Gheymat"].Value);
                // Account codes come back as decimals.
                Assert.Equal(60201m, rows[1].Cells["Code_Hesab3"].Value);

                // its save button (Ctrl+Enter) adds a pair filled in its dialog; its delete button deletes the current one, once asked
                System.Func<string> shown = () => string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Name_Gheymat"].Value + " " + r.Cells["Code_Hesab3"].Value));
                // The bar is a private field of the screen, read by reflection; its buttons are
                // told apart by tooltip.
                var bar = (DevComponents.DotNetBar.BubbleBarTab)typeof(Browse_RelationPersonalHesab).GetField("bubbleBarTab1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
                // The entry dialog is recognised by its PropertyGrid. Its selected object is the
                // new pair, which is edited directly before accepting.
                using (WhenShown(f => f.Controls.OfType<PropertyGrid>().Any(), dialog =>
                {
                    var pair = (clsViewRelationPersonalHesab)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    pair.Name_Gheymat = "همکار";
                    pair.Code_Hesab3 = 60301;
                    ((Button)dialog.AcceptButton).PerformClick();
                }))
                    bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Tooltip == "ثبت").PerformClick();
                // The added pair is listed last.
                Assert.Equal("عمده 60101, خرده 60201, همکار 60301", shown());
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // The delete asks first, and the box is answered Yes.
                using (WhenShown(IsMessageBox, m => { m.DialogResult = DialogResult.Yes; m.Close(); }))
                    bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Tooltip == "حذف").PerformClick();
                // The first pair, which was the current row, is gone.
                Assert.Equal("خرده 60201, همکار 60301", shown());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void InsurancePayrollRelationsListTheRelationsByEmployeeWithTheEditColumnOfAnAdministrator()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two relations are inserted directly, and the grid is expected to list them
                    // by family name.
                    db.GetTable<clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet>().InsertAllOnSubmit(new[]
                    {
                        new clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet { CODE_KARD = "20", NAME_KHANEVADEGI_KARD = "کریمی", TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ = "همسر" },
                        new clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet { CODE_KARD = "10", NAME_KHANEVADEGI_KARD = "احمدی", TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ = "فرزند" },
                    });
                    db.SubmitChanges();
                }
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارتباط بیمه و حقوق").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_RelationBimehHoghoughRiz>().Last();
                Application.DoEvents();
                var grid = Field<Amin8DataGridView>(screen, "dgv");
                // The family column is found by its bound property name.
                var family = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "NAME_KHANEVADEGI_KARD");
                Assert.Equal(new[] { "احمدی", "کریمی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[family.Index].Value));
                Assert.IsType<DataGridViewImageColumn>(grid.Columns["Edit"]);
                // The code column is bound but hidden.
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CODE_KARD").Visible);

                // F4 registers a relation filled in its dialog; the delete button deletes the current one, once asked
                Func<string[]> families = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "NAME_KHANEVADEGI_KARD").Index].Value).ToArray();
                // One timer answers both modal forms of this block. The entry dialog, recognised
                // by its PropertyGrid, is filled and accepted; any other modal form, the delete's
                // question, is answered Yes.
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Only visible modal forms are answered, which leaves the main window and
                        // its MDI children alone.
                        foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        {
                            var fields = form.Controls.OfType<PropertyGrid>().SingleOrDefault();
                            if (fields != null)
                            {
                                var relation = (clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet)fields.SelectedObject;
                                relation.CODE_KARD = "15";
                                relation.NAME_KHANEVADEGI_KARD = "رضایی";
                                relation.TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ = "پدر";
                                ((Button)form.AcceptButton).PerformClick();
                            }
                            else
                            {
                                form.DialogResult = DialogResult.Yes;
                                form.Close();
                            }
                        }
                    };
                    timer.Start();
                    // F4 is delivered through the form's protected OnKeyDown, the overload taking
                    // KeyEventArgs.
                    screen.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(KeyEventArgs) }, null).Invoke(screen, new object[] { new KeyEventArgs(Keys.F4) });
                    // The new relation sits between the two seeded ones in family-name order.
                    Assert.Equal(new[] { "احمدی", "رضایی", "کریمی" }, families());
                    // Adding a row does not reveal the hidden code column.
                    Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CODE_KARD").Visible);
                    // Row 0's first visible cell is made current, because DataGridView refuses a
                    // hidden cell as the current cell.
                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Field<DevComponents.DotNetBar.BubbleBarTab>(screen, "bubbleBarTab1").Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnDelete").PerformClick();
                }
                // The first relation is gone.
                Assert.Equal(new[] { "رضایی", "کریمی" }, families());

                // the Edit column loads a row's relation into the entry's dialog and saves it back over the same row
                string loaded = null;
                // The entry dialog again, this time for editing. It records the code and family
                // name it loaded, then renames the family.
                using (WhenShown(f => f.Controls.OfType<PropertyGrid>().Any(), dialog =>
                {
                    var relation = (clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    loaded = relation.CODE_KARD + " " + relation.NAME_KHANEVADEGI_KARD;
                    relation.NAME_KHANEVADEGI_KARD = "کریمیان";
                    ((Button)dialog.AcceptButton).PerformClick();
                }))
                    Call(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.Columns["Edit"].Index, 1));
                // Row 1 held code 20 with its family name.
                Assert.Equal("20 کریمی", loaded);
                // The renamed relation replaced that row in place.
                Assert.Equal(new[] { "رضایی", "کریمیان" }, families());
                using (var db = new LinqDataBaseDataContext())
                {
                    // Still two stored relations, so the edit added no third row.
                    Assert.Equal(2, db.GetTable<clsDB_Relation_Hoghough_Riz.Relation_Hoghough_Riz_PropertiesSet>().Count());
                    // Empties the table with raw SQL to remove what this test stored.
                    db.ExecuteCommand("DELETE FROM [dbo].[Relation_Hoghough_Riz]");
                }
            }
        }

        [Fact]
        public void PremiumTableListsTheRulesWithTheirAmountsAndHidesTheCodes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Clears the premium rules and re-creates goods 11 and 12, the main and premium
                // goods of the first rule.
                db.Pro_ViewPremia.DeleteAllOnSubmit(db.Pro_ViewPremia);
                db.GetTable<Kala>().DeleteAllOnSubmit(db.GetTable<Kala>().Where(k => k.idKala == 11 || k.idKala == 12));
                db.SubmitChanges();
                db.GetTable<Kala>().InsertAllOnSubmit(new[] { new Kala { idKala = 11, NameKala = "روغن" }, new Kala { idKala = 12, NameKala = "برنج" } });
                // The second rule names goods 13, which is not seeded. Its upper bound of 1500
                // lets the test check number formatting.
                db.Pro_ViewPremia.InsertAllOnSubmit(new[]
                {
                    new ViewPremium { Pro_MainCodeCala = 11, Pro_MainNameCala = "روغن", Pro_CodeHesab = 301, Pro_NameHesab = "پخش", Pro_PremiumCodeCala = 12, Pro_PremiumNameCala = "برنج", Pro_FromValue = 10, Pro_ToValue = 20, Pro_PremiumValue = 1 },
                    new ViewPremium { Pro_MainCodeCala = 13, Pro_MainNameCala = "چای", Pro_PremiumCodeCala = 12, Pro_PremiumNameCala = "برنج", Pro_FromValue = 5, Pro_ToValue = 1500, Pro_PremiumValue = 2 },
                });
                db.SubmitChanges();
            }

            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_Premium>(main, main.mnuHoghough, "جدول پاداش");
                var grid = Find<DataGridView>(screen, "grdPremium");
                // Two rules are listed, with no new row.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new object[] { "روغن", "چای" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Pro_MainNameCala"].Value).ToArray());
                Assert.Equal(1500m, grid.Rows[1].Cells["Pro_ToValue"].Value);
                // The cell format adds a thousands separator, so 1500 shows as 1,500.
                Assert.Equal("1,500", grid.Rows[1].Cells["Pro_ToValue"].FormattedValue);
                Assert.False(grid.Columns["ID"].Visible);
                Assert.False(grid.Columns["Pro_CodeHesab"].Visible);
                Assert.Equal("کد محصول", grid.Columns["Pro_MainCodeCala"].HeaderText);

                // an edit, after a new rule cancelled, keeps the rule's row, with its new amount
                var errors = new List<string>();
                // Answers any message box raised by the add or the edit and collects its text;
                // none is expected.
                using (AnswerMessages(errors))
                {
                    // The add dialog is closed without saving.
                    using (WhenShown(f => f is frmGetPremium, d => d.Close()))
                        Field<DevComponents.DotNetBar.BubbleButton>(screen, "btnAdd").PerformClick();
                    grid.CurrentCell = grid.Rows[0].Cells["Pro_MainNameCala"];
                    // The eighth text box in the dialog's table panel holds the upper bound, which
                    // is set to 30 before saving.
                    using (WhenShown(f => f is frmGetPremium, d => { d.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ElementAt(7).Text = "30"; ((frmGetPremium)d).Save(); }))
                        Field<DevComponents.DotNetBar.BubbleButton>(screen, "btnEdit").PerformClick();
                }
                Assert.Empty(errors);
                // The cancelled add left no row and the edit replaced the existing one.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(30m, grid.Rows[0].Cells["Pro_ToValue"].Value);

                // deleting the first rule leaves the other, in the table and in the grid
                grid.CurrentCell = grid.Rows[0].Cells["Pro_MainNameCala"];
                // The delete's question is answered through AnswerMessages.
                using (AnswerMessages(errors))
                    Field<DevComponents.DotNetBar.BubbleButton>(screen, "btnDelete").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 13 }, db.Pro_ViewPremia.Select(p => p.Pro_MainCodeCala).ToArray());
                Assert.Equal(new object[] { "چای" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Pro_MainNameCala"].Value).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PremiumDialogSavesARuleWithTheGoodsNamesAndRefusesARangeFromAboveTo()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // With no premium rule left, the saved rule can be read back with Single.
                db.Pro_ViewPremia.DeleteAllOnSubmit(db.Pro_ViewPremia);
                db.GetTable<Kala>().DeleteAllOnSubmit(db.GetTable<Kala>().Where(k => k.idKala == 71 || k.idKala == 72));
                db.SubmitChanges();
                db.GetTable<Kala>().InsertAllOnSubmit(new[] { new Kala { idKala = 71, NameKala = "عدس" }, new Kala { idKala = 72, NameKala = "لوبیا" } });
                db.SubmitChanges();
            }
            // Builds an insert dialog without showing it. Box 0 takes the main goods code, box 5
            // the premium goods code, boxes 6 and 7 the from and to amounts, and box 8 the
            // premium.
            System.Func<string, string, frmGetPremium> dialog = (from, to) =>
            {
                var d = new frmGetPremium(FormState.Insert, Program.User, EnSetrr.PrimaryData, 0);
                var boxes = d.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToList();
                boxes[0].Text = "71"; boxes[5].Text = "72"; boxes[6].Text = from; boxes[7].Text = to; boxes[8].Text = "3";
                return d;
            };

            // A range from 50 to 40 runs backwards and is refused.
            var refused = dialog("50", "40");
            var timer = new Timer { Interval = 50 };
            // The refusal's modal box would block Save, so the timer closes every modal form
            // except the dialog itself.
            timer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != refused && f.Modal).ToList()) box.Close(); };
            timer.Start();
            refused.Save();
            timer.Dispose();
            // The refused dialog never reaches the ok state.
            Assert.NotEqual(FormState.ok, refused.state);

            // A range from 40 to 50 is accepted and saved.
            var saved = dialog("40", "50");
            saved.Save();
            Assert.Equal(FormState.ok, saved.state);
            using (var db = new LinqDataBaseDataContext())
            {
                var rule = db.Pro_ViewPremia.Single();
                // The goods names are filled in from the Kala rows by code.
                Assert.Equal("عدس", rule.Pro_MainNameCala);
                Assert.Equal("لوبیا", rule.Pro_PremiumNameCala);
                Assert.Equal(50m, rule.Pro_ToValue);
            }
        }

        [Fact]
        public void UserReportsListOpensFromThePayrollMenu()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The payroll menu entry opens frmListColumnReport.
                var screen = Assert.IsType<frmListColumnReport>(OpenFromMenu<Form>(main, main.mnuHoghough, "گزارش های کاربر"));
                var grid = Find<DataGridView>(screen, "dgv");
                // Only the report-name column is visible.
                Assert.Equal("cdgvNameReport", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Visible).Name);
                Assert.Equal(FormBorderStyle.FixedSingle, screen.FormBorderStyle);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void UserReportsListTheSavedReports()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Report numbers above 2730, inserted out of order.
                db.GetTable<tblReportTitle>().InsertAllOnSubmit(new[]
                {
                    new tblReportTitle { NumReport = 2732, NameReport = "گزارش دوم" },
                    new tblReportTitle { NumReport = 2731, NameReport = "گزارش اول" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش های کاربر").PerformClick();
                var screen = main.MdiChildren.OfType<frmListColumnReport>().Last();
                var grid = Find<DataGridView>(screen, "dgv");
                // Keeps only this test's reports, by number. The grid lists them in number order.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (int)r.Cells["mNumReport"].Value > 2730).ToList();
                Assert.Equal(new[] { "گزارش اول", "گزارش دوم" }, rows.Select(r => (string)r.Cells["cdgvNameReport"].Value).ToArray());
                Assert.Equal(2732, rows[1].Cells["mNumReport"].Value);

                // the menu's column designer offers the invoice report's columns; a report shows those picked under its name
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "ستون های گزارش کاربر").PerformClick();
                // The designer's tables are public, and dt holds the columns the user picks from.
                var designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                Assert.Single(designer.dtColumnReport.Select("AsName = 'hesab_kf_phone3'")); // each column offered once
                // Picks the fourth column with sort order 1 and saves the choice under the first
                // report's name.
                designer.dt.Rows[3]["Selected"] = true;
                designer.dt.Rows[3]["Sort"] = 1;
                Find<TextBox>(designer, "txtName").Text = "گزارش اول";
                Find<Button>(designer, "btnOk").PerformClick();
                // Makes the first report current so the buttons below act on it.
                grid.CurrentCell = rows[0].Cells["cdgvNameReport"];
                // The second bubble bar is a private field; its buttons are told apart by their
                // integer Tag.
                var buttons = ((DevComponents.DotNetBar.BubbleBarTab)typeof(frmListColumnReport).GetField("bubbleBarTab2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen)).Buttons.Cast<DevComponents.DotNetBar.BubbleButton>();
                object shown = null;
                var messages = new System.Collections.Generic.List<string>();
                bool clicked = false;
                // Both clicks open modal forms, and the timer answers the last visible form on
                // each tick. A message box is recorded and closed. The shown report's first Title
                // is read and the report is closed. The user-report form gets one OK click with no
                // name, then is closed once the refusal has arrived.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form.GetType().Name.Contains("MessageBox")) { messages.Add(form.Text); form.Close(); }
                    else if (form is frmShowReport) { shown = Find<DataGridView>(form, "grid").Rows[0].Cells["Title"].Value; form.Close(); }
                    else if (form is frmUserReport && !clicked) { clicked = true; form.BeginInvoke(Find<Button>(form, "btnOk").PerformClick); } // no name: refused
                    else if (form is frmUserReport && messages.Count > 0) form.Close();
                };
                timer.Start();
                // Each button click returns only after the timer has closed the modal form it
                // opened.
                buttons.Single(b => (int)b.Tag == 5).PerformClick();
                buttons.Single(b => (int)b.Tag == 2).PerformClick();
                timer.Dispose();
                // The report shows the caption of the column picked above.
                Assert.Equal(designer.dt.Rows[3]["Caption"], shown);
                // One refusal, for the nameless report.
                Assert.Equal(new[] { "گزارش کاربر" }, messages);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(2, db.GetTable<tblReportTitle>().Count(r => r.NumReport > 2730));
            }
            finally
            {
                // Close runs the main window's closing path before Dispose.
                main.Close();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Removes the seeded report titles and the template the designer saved under
                    // the report's name, deleting its chart fields first because they refer to it.
                    db.ExecuteCommand("DELETE FROM dbo.tblReportTitle WHERE NumReport IN ({0}, {1})", 2731, 2732);
                    db.ExecuteCommand("DELETE FROM dbo.tblChartField WHERE ChkTemplate_ID IN (SELECT TblChkTemplateId FROM dbo.tblchktemplate WHERE Title = {0})", "گزارش اول");
                    db.ExecuteCommand("DELETE FROM dbo.tblchktemplate WHERE Title = {0}", "گزارش اول");
                }
            }
        }

        [Fact]
        public void TaxPayrollRelationsOpenFromThePayrollMenuWithTheirCodeAndNameColumns()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<BrowseRelationMaliatHoghoughRiz>(OpenFromMenu<Form>(main, main.mnuHoghough, "ارتباط پارامترهای مالیات با حقوق"));
                var grid = Find<DataGridView>(screen, "dgv");
                // Two bound columns, code then name.
                Assert.Equal(new[] { "RelationMaliatHoghoughRizCode", "RelationMaliatHoghoughRizName" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                // The code column accepts at most three characters.
                Assert.Equal(3, ((DataGridViewTextBoxColumn)grid.Columns[0]).MaxInputLength);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TaxPayrollRelationsListTheStoredRelationsByCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Emptied so only codes 417 and 418 are listed.
                db.GetTable<RelationMaliatHoghoughRiz>().DeleteAllOnSubmit(db.GetTable<RelationMaliatHoghoughRiz>());
                db.GetTable<RelationMaliatHoghoughRiz>().InsertAllOnSubmit(new[]
                {
                    new RelationMaliatHoghoughRiz { Code = 418, Name = "حقوق پایه" },
                    new RelationMaliatHoghoughRiz { Code = 417, Name = "اضافه کار" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Form>(main, main.mnuHoghough, "ارتباط پارامترهای مالیات با حقوق");
                var grid = (DataGridView)screen.Controls.Find("dgv", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Listed by code, with the codes held as long values.
                Assert.Equal(new object[] { 417L, 418L }, rows.Select(r => r.Cells["RelationMaliatHoghoughRizCode"].Value).ToArray());
                Assert.Equal("اضافه کار", rows[0].Cells["RelationMaliatHoghoughRizName"].Value);

                // Enter adds a relation in its dialog (a code taken is refused), F2 renames the current one, F5 deletes it
                string refused = null;
                // Sends one key to the screen's protected OnKeyUp. While the key's modal dialog is
                // open, two timers run: one closes any message box and keeps its text from a
                // private field. The other fills the edit dialog once and clicks OK, then Cancel
                // if OK was refused and left DialogResult at None. A null code or name leaves that
                // box untouched.
                System.Action<Keys, string, string> press = (key, code, name) =>
                {
                    using (var messages = new Timer { Interval = 20 })
                    using (var timer = new Timer { Interval = 20 })
                    {
                        messages.Tick += (s, e) =>
                        {
                            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                            // The ?? keeps the last text read when no box is open on this tick.
                            refused = System.Convert.ToString(box?.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box)) ?? refused;
                            box?.Close();
                        };
                        timer.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<___EditRelationMaliatHoghoghRiz>().FirstOrDefault(f => f.Visible);
                            if (dialog == null)
                                return;
                            // Stops at once so the dialog is filled only once.
                            timer.Stop();
                            if (code != null)
                                dialog.Controls.Find("txtCode", true).Single().Text = code;
                            if (name != null)
                                dialog.Controls.Find("txtName", true).Single().Text = name;
                            ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                            if (dialog.DialogResult == DialogResult.None)
                                ((Button)dialog.Controls.Find("btnCancel", true).Single()).PerformClick();
                        };
                        messages.Start();
                        timer.Start();
                        screen.GetType().GetMethod("OnKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { new KeyEventArgs(key) });
                    }
                };
                System.Func<string> shown = () => string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
                // Enter adds 419, which becomes the current row.
                press(Keys.Enter, "419", "پاداش");
                Assert.Equal(419L, grid.CurrentRow.Cells[0].Value);
                // Code 417 is already taken, so the refusal text is recorded and Cancel closes the
                // dialog.
                press(Keys.Enter, "417", "تکراری");
                Assert.Equal("کد وارد شده معتبر نیست یا تکراری است", refused);
                // The refused add left the list unchanged.
                Assert.Equal("417 اضافه کار, 418 حقوق پایه, 419 پاداش", shown());
                // F2 renames the current row, 418.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                press(Keys.F2, null, "حقوق پایه ماهانه");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // F5 deletes the current row, 417.
                press(Keys.F5, null, null);
                Assert.Equal("418 حقوق پایه ماهانه, 419 پاداش", shown());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PayrollTaxFileListsTheLinesOfTheChosenKindAndWritesThem()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Empties the table, then seeds it. The submit in between keeps the delete ahead
                // of the inserts.
                db.GetTable<MaliatHoghoughRiz>().DeleteAllOnSubmit(db.GetTable<MaliatHoghoughRiz>());
                db.SubmitChanges();
                // Two personnel lines of different months and one riali line. Only the first
                // carries amounts, which the file check reads back.
                db.GetTable<MaliatHoghoughRiz>().InsertAllOnSubmit(new[]
                {
                    new MaliatHoghoughRiz { DskmType = (int)EnDskmType.Personnel, Tarikh = "1405/01/31", Column1 = "0012345678", Column2 = 1, Column3 = "رضایی", Column4 = 25000000, Column9 = 3, Column10 = 4, Column11 = 1250000 },
                    new MaliatHoghoughRiz { DskmType = (int)EnDskmType.Riali, Tarikh = "1405/01/31", Column1 = "0098765432", Column2 = 2 },
                    new MaliatHoghoughRiz { DskmType = (int)EnDskmType.Personnel, Tarikh = "1405/02/31", Column1 = "0011111111", Column2 = 3 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Menu__Hoghoug.F_Maliat.BrowseCreateFileMaliatHoghoughRiz>(main, main.mnuHoghough, "ایجاد فایل مالیات حقوق");
                // Choosing the personnel kind lists only the two personnel lines.
                Field<RadioButton>(screen, "RBtnTPersonnel").Checked = true;
                var grid = Field<DataGridView>(screen, "newFennotro8DataGridView1");
                // its kinds, columns and buttons are captioned
                Assert.Equal(new[] { "پرسنل", "حقوق ریالی", "حقوق ارزی", "حقوق ریالی و ارزی" }, Field<Control>(screen, "ucTableLayoutPanel1").Controls.Cast<Control>().Select(c => c.Text));
                var kinds = Field<Control>(screen, "ucTableLayoutPanel1"); // each kind shows whole, above the grid
                // Each kind's control must lie inside the panel on screen, be wide enough for its
                // text, and end above the grid's top edge.
                foreach (Control kind in kinds.Controls)
                    Assert.True(kinds.RectangleToScreen(kinds.ClientRectangle).Contains(kind.RectangleToScreen(kind.ClientRectangle)) && kind.PreferredSize.Width <= kind.Width
                        && kind.RectangleToScreen(kind.ClientRectangle).Bottom <= grid.RectangleToScreen(grid.ClientRectangle).Top, kind.Text);
                // Columns 0, 3, 9 and 10 carry these captions.
                Assert.Equal(new[] { "کد کارمند", "جمع حقوق", "مشمول مالیات", "مالیات" }, new[] { 0, 3, 9, 10 }.Select(i => grid.Columns[i].HeaderText));
                Assert.Equal(new[] { "ایجاد فایل", "بازخوانی" }, Field<DevComponents.DotNetBar.BubbleBarTab>(screen, "bubbleBarTab1").Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Select(b => b.Text));
                Assert.Equal(new object[] { "0012345678", "0011111111" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Column1"].Value).ToArray());
                // Amounts come back as double.
                Assert.Equal(1250000d, grid.Rows[0].Cells["Column11"].Value);
            }
            finally
            {
                main.Dispose();
            }

            // Reads the personnel lines within the first month's date range. The line of the later
            // month falls outside it, leaving one.
            var lines = TFileMaliatHoghoughRiz.CreateFileMaliatHoghoug(LinqDataBaseDataContext.ConnectionString, EnDskmType.Personnel, "1405/01/01", "1405/01/31");
            Assert.Equal(1, lines.Rows.Count);
            // A uniquely named file in the temp folder, deleted after it is read.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".FSH");
            Assert.True(TFileMaliatHoghoughRiz.CreateFiles(file, lines, null));
            // The written line lists Column1 to Column11 separated by commas. The unset columns 5
            // to 8 stay empty between the commas.
            Assert.Equal("0012345678,1,رضایی,25000000,,,,,3,4,1250000", System.IO.File.ReadAllText(file).TrimEnd());
            System.IO.File.Delete(file);
            // No Arzi line exists, so there is nothing to write and CreateFiles returns false.
            Assert.False(TFileMaliatHoghoughRiz.CreateFiles(file, TFileMaliatHoghoughRiz.CreateFileMaliatHoghoug(LinqDataBaseDataContext.ConnectionString, EnDskmType.Arzi, null, null), null));
        }

        [Fact]
        public void TaxPaymentCertificateOpensFromThePayrollMenu()
        {
            // this month's payroll-tax lines (two employees) and one of another month
            string today = Utilities.PersianDate.TodayString;
            // The first two lines are dated today, so they fall in the current month. The third,
            // from another month and with 99 in every amount, must not enter the sums.
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<MaliatHoghoughRiz>().DeleteAllOnSubmit(db.GetTable<MaliatHoghoughRiz>());
                db.GetTable<MaliatHoghoughRiz>().InsertAllOnSubmit(new[]
                {
                    new MaliatHoghoughRiz { DskmType = 3, Tarikh = today, Column1 = "0012345678", Column4 = 25000000, Column10 = 20000000, Column11 = 1250000 },
                    new MaliatHoghoughRiz { DskmType = 3, Tarikh = today, Column1 = "0098765432", Column4 = 15000000, Column10 = 10000000, Column11 = 500000 },
                    new MaliatHoghoughRiz { DskmType = 3, Tarikh = "1390/01/05", Column1 = "0098765432", Column4 = 99, Column10 = 99, Column11 = 99 },
                });
                db.SubmitChanges();
            }
            // Opens the certificate from the payroll menu and runs the checks while it is open.
            Opens<frmReportMaliatHoghough>(m => m.mnuHoghough, "گواهی پرداخت مالیات", certificate =>
            {
                // its figures, the month's sums, are printed
                var shown = certificate.Controls.OfType<Microsoft.Reporting.WinForms.ReportViewer>().Single().LocalReport.ToPlainReport().Parameters.ToDictionary(p => p.Key, p => p.Value);
                Assert.Equal("گواهی پرداخت مالیات بر حقوق", shown["RptReportTitle"]); // the salary tax it sums
                // The month is the two digits at index 5 of today's string, the MM of a yyyy/MM/dd
                // date.
                Assert.Equal(today.Substring(5, 2), shown["RptMah"]);
                // Two employees have lines in the month.
                Assert.Equal("2", shown["RptKarkonanNo"]);
                // Gross pay: 25,000,000 + 15,000,000 = 40,000,000.
                Assert.Equal("40,000,000", shown["RptJariSumHogog"]);
                // Taxable pay: 20,000,000 + 10,000,000 = 30,000,000.
                Assert.Equal("30,000,000", shown["RptJariSumMashmol"]);
                // Tax: 1,250,000 + 500,000 = 1,750,000, which is also the amount paid.
                Assert.Equal("1,750,000", shown["RptJariTax"]);
                Assert.Equal("1,750,000", shown["RptMablagPardakhti"]);
            });
            // Removes the tax lines.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dbo.MaliatHoghoughRiz");
        }

        [Fact]
        public void SeasonalTaxOptionsOpenFromTheMenuAndGiveTheChosenOptions()
        {
            // Four invoice headers: three sales and one return with a negative amount. Header
            // 28902 is dated after the period chosen below.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO dbo.headerfactor (Factor, FactorType, Tarikh, Mablagh) VALUES (28901, N'فروش کالا', '1390/02/10', 1000), (28902, N'فروش کالا', '1390/05/10', 2000), (28903, N'فروش کالا', '1390/03/10', 3000), (28904, N'برگشت از فروش', '1390/03/20', -300)");
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                frmGetFasliMaliat options = null;
                // Zero to begin with, so the assertions show the handler ran and read real values.
                EnTypeMoshakhaseMaliati firstMoshakhase = 0, chosenMoshakhase = 0;
                EnTypeMablagMaliati firstMablag = 0, chosenMablag = 0;
                double maxMablag = 0;
                string firstAz = null, refused = null;
                // Abort is never expected, so any other value proves the refused click was
                // observed.
                DialogResult afterRefused = DialogResult.Abort;
                // The handler works the modal dialog opened from the menu and ends with an OK
                // click that closes it.
                ClickAnswering<frmGetFasliMaliat>(main.mnuHoghough, "گزارش فصلی مالیات", dialog =>
                {
                    options = dialog;
                    firstAz = dialog.AzTarikh;
                    firstMoshakhase = dialog.TypeMoshakhaseMaliati;
                    firstMablag = dialog.TypeMablagMaliati;
                    dialog.rdbAllHesabFactor.Checked = true;
                    dialog.rdbAllHesabMoshakhase.Checked = true;
                    // The amount is typed with thousands separators, and MaxMablagFactor is
                    // expected to read it as 2500000.
                    dialog.Controls.Find("txtMablagFactor", true).Single().Text = "2,500,000";
                    // The start date is given with padding spaces around it.
                    dialog.AzTarikh = " 1390/01/01 ";
                    chosenMoshakhase = dialog.TypeMoshakhaseMaliati;
                    chosenMablag = dialog.TypeMablagMaliati;
                    maxMablag = dialog.MaxMablagFactor;
                    // a date that is none is refused, and the dialog stays
                    dialog.TaTarikh = "1390/13/45";
                    // The message box's text is read from its private msgbox_text field.
                    using (WhenShown(IsMessageBox, m => { refused = System.Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(m)); m.Close(); }))
                        Click(dialog, "Btn_Ok");
                    // The refused OK leaves DialogResult at None, so the dialog stays open.
                    afterRefused = dialog.DialogResult;
                    dialog.TaTarikh = "1390/03/31";
                    // the invoices of at least the amount given
                    dialog.rdbMablagHesabFactor.Checked = true;
                    // With the amount option chosen, 1500 is the lower limit.
                    dialog.Controls.Find("txtMablagFactor", true).Single().Text = "1500";
                    Click(dialog, "Btn_Ok");
                });
                Assert.NotNull(options);
                // The start date defaults to the user's StartDate.
                Assert.Equal(Program.User.StartDate, firstAz);
                Assert.Equal("تاریخ معتبر نیست", refused);
                Assert.Equal(DialogResult.None, afterRefused);
                Assert.Equal(DialogResult.OK, options.DialogResult);
                Assert.Equal(EnTypeMoshakhaseMaliati.Hamechi, firstMoshakhase);
                Assert.Equal(EnTypeMablagMaliati.MablaghMoshakhas, firstMablag);
                Assert.Equal(EnTypeMoshakhaseMaliati.Hesabha, chosenMoshakhase);
                Assert.Equal(EnTypeMablagMaliati.Hamechi, chosenMablag);
                // The typed 2,500,000 is read as 2500000.
                Assert.Equal(2500000d, maxMablag);
                // OK opens the invoice headers of the period, of at least the amount given
                var list = main.MdiChildren.OfType<Browse_ListFactor1234>().Last();
                Application.DoEvents();
                Assert.Equal("گزارش فصلی مالیات", list.Text);
                // Reads the bound invoice numbers, keeping only this test's 28901 to 28904.
                Func<Form, IEnumerable<int>> factors = l => Find<DataGridView>(l, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => ((clsViewFactorKharidForosh)r.DataBoundItem).Factor).Where(f => f > 28900 && f < 28905);
                // Within the period only 28903 (3000) reaches 1500; 28901 (1000) and the return
                // 28904 (-300) fall below it.
                Assert.Equal(new[] { 28903 }, factors(list));
                // with no amount typed, no limit: the return of a negative amount too
                ClickAnswering<frmGetFasliMaliat>(main.mnuHoghough, "گزارش فصلی مالیات", dialog => { dialog.AzTarikh = "1390/01/01"; dialog.TaTarikh = "1390/03/31"; Click(dialog, "Btn_Ok"); });
                Application.DoEvents();
                // With no amount, every invoice of the period is listed, the return included.
                // Header 28902, outside the period, is not.
                Assert.Equal(new[] { 28901, 28903, 28904 }, factors(main.MdiChildren.OfType<Browse_ListFactor1234>().Last()));
            }
            finally
            {
                main.Dispose();
                // Removes the seeded headers.
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.headerfactor WHERE Factor IN (28901, 28902, 28903, 28904)");
            }
        }

        [Fact]
        public void SeasonalTaxOptionsCancelAndReadNoAmountFromText()
        {
            // The dialog is built directly, with no user, and shown without the menu.
            using (var dialog = new frmGetFasliMaliat(null, EnSetrr.Browse))
            {
                dialog.Show();
                dialog.Controls.Find("txtMablagFactor", true).Single().Text = "abc";
                // Text that is not a number gives 0.
                Assert.Equal(0d, dialog.MaxMablagFactor);
                dialog.rdbValueMoshakhase.Checked = true;
                Assert.Equal(EnTypeMoshakhaseMaliati.NoMoshakhas, dialog.TypeMoshakhaseMaliati);
                ((Button)dialog.Controls.Find("btnCancel", true).Single()).PerformClick();
                // Cancel closes the dialog with DialogResult.Cancel.
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            }
        }

        /// <summary>
        /// Returns the text of the one control with this name anywhere in the form. Single throws
        /// if none or several match.
        /// </summary>
        static string Box(Form form, string name)
        {
            return form.Controls.Find(name, true).Single().Text;
        }

        /// <summary>
        /// Sets the text of the named control, which is found the same way.
        /// </summary>
        static void Type(Form form, string name, string text)
        {
            form.Controls.Find(name, true).Single().Text = text;
        }

        /// <summary>
        /// Clicks the named control, which must be a Button.
        /// </summary>
        static void Click(Form form, string name)
        {
            ((Button)form.Controls.Find(name, true).Single()).PerformClick();
        }

        [Fact]
        public void TaxPayerSettingsAreEnteredOnceAndThenEditedFromTheMenu()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // No settings row exists when the menu first opens the dialog.
                db.GetTable<crm_PvSet>().DeleteAllOnSubmit(db.GetTable<crm_PvSet>());
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The payroll menu carries this caption.
                const string caption = "تنظیمات فاکتور برای مودیان مالیاتی";
                string shownClient = null, refused = null;
                ClickAnswering<Menu__Modiriyati.F_cnfTax.frm_SaveCnfTax>(main.mnuHoghough, caption, dialog =>
                {
                    // Records the client id shown before anything is saved.
                    shownClient = Box(dialog, "TxtClientID");
                    Assert.Equal("کلید خصوصی", Box(dialog, "ucLabel2"));
                    // The group panel and the bottom button row must not overlap.
                    Assert.False(dialog.Controls.Find("ucGroupPanel1", true).Single().Bounds.IntersectsWith(dialog.Controls.Find("tlpBottom", true).Single().Bounds));
                    // btnRegister must refuse a blank base URL.
                    Type(dialog, "TxtBaseUrl", " ");
                    // Records the box's caption and the text of each of its controls, joined by
                    // bars.
                    using (WhenShown(IsMessageBox, m => { refused = m.Text + "|" + string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)); m.Close(); }))
                        Click(dialog, "btnRegister");
                    Type(dialog, "TxtBaseUrl", "http://127.0.0.1/moadian");
                    Type(dialog, "TxtClientID", "A1B2C3");
                    Type(dialog, "TxtPrivatekey", "KEY");
                    Type(dialog, "TxtTaxeSerial", "41");
                    // btnEdit saves the filled settings, and its confirmation box is closed.
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(dialog, "btnEdit");
                });
                Assert.Equal("YOUR_CLIENT_ID", shownClient);
                // The refusal shows the error caption with a single OK button.
                Assert.Equal("خطا|OK", refused); // "not saved"
                using (var db = new LinqDataBaseDataContext())
                {
                    // Exactly one settings row is stored.
                    var row = db.GetTable<crm_PvSet>().Single();
                    Assert.Equal("http://127.0.0.1/moadian", row.BaseUrl);
                    Assert.Equal("A1B2C3", row.ClientID);
                    Assert.Equal(41, row.TaxeSerial);
                }

                // the discount-rows option stored is kept by a save in edit mode
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("UPDATE [dbo].[crm_PvSet] SET [EDoNotSendRowsInGovTax] = {0}", (int)EnDoNotSendRowsInGovTax.DoNotSendDiscountPercentInRows);
                // On the second opening the stored URL shows, and the serial is changed to 42.
                string shownUrl = null;
                ClickAnswering<Menu__Modiriyati.F_cnfTax.frm_SaveCnfTax>(main.mnuHoghough, caption, dialog =>
                {
                    shownUrl = Box(dialog, "TxtBaseUrl");
                    Type(dialog, "TxtTaxeSerial", "42");
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(dialog, "btnEdit");
                });
                Assert.Equal("http://127.0.0.1/moadian", shownUrl);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(42, db.GetTable<crm_PvSet>().Single().TaxeSerial);
                // The option set by SQL survives the save made in edit mode.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal((int)EnDoNotSendRowsInGovTax.DoNotSendDiscountPercentInRows, db.GetTable<crm_PvSet>().Single().EDoNotSendRowsInGovTax);

                // opened to view them, the settings show what is stored
                using (var view = new Menu__Modiriyati.F_cnfTax.frm_SaveCnfTax(EnSetrr.V, Program.User))
                {
                    // Shown and pumped so the form loads the stored row into its boxes.
                    view.Show();
                    Application.DoEvents();
                    Assert.Equal(new[] { "http://127.0.0.1/moadian", "A1B2C3", "KEY", "42" }, new[] { "TxtBaseUrl", "TxtClientID", "TxtPrivatekey", "TxtTaxeSerial" }.Select(n => Box(view, n)));
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TaxClientIdChangeRefusesAnEmptyIdAndSavesTheNewOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<crm_PvSet>().DeleteAllOnSubmit(db.GetTable<crm_PvSet>());
                db.SubmitChanges();
                // One stored settings row, with client id A1B2.
                db.GetTable<crm_PvSet>().InsertOnSubmit(new crm_PvSet { BaseUrl = "http://127.0.0.1/moadian", ClientID = "A1B2", Privatekey = "KEY", TaxeSerial = 1, ChargeType1 = 0, EDoNotSendRowsInGovTax = 0 });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Menu__Modiriyati.F_cnfTax.frmChangeTaxClientID>(main, main.mnuHoghough, "تغییر شماره ملی مشتری");
                // The current client id shown comes from the stored row.
                Assert.Equal("A1B2", Find<Control>(screen, "LabCurrentClientID").Text);

                bool refused = false;
                // Only spaces are refused with a message box, and NewClientID stays null.
                Find<Control>(screen, "TxtNewClientID").Text = "  ";
                using (WhenShown(IsMessageBox, box => { refused = true; box.Close(); }))
                    Find<Button>(screen, "BtnSave").PerformClick();
                Assert.True(refused);
                Assert.Null(screen.NewClientID);

                // Spaces around the id are trimmed before it is saved.
                Find<Control>(screen, "TxtNewClientID").Text = " C3D4 ";
                Find<Button>(screen, "BtnSave").PerformClick();
                Assert.Equal("C3D4", screen.NewClientID);
                // A successful save closes the form.
                Assert.True(screen.IsDisposed);
            }
            // The new id reached the table.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("C3D4", db.GetTable<crm_PvSet>().Single().ClientID);
        }

        [Fact]
        public void TaxClientIdChangeIsRefusedWhileNoSettingsAreSaved()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<crm_PvSet>().DeleteAllOnSubmit(db.GetTable<crm_PvSet>());
                db.SubmitChanges();
                // Calls the data layer directly on the emptied table.
                var result = new DataBaseControlers.Class.F_CnfTax.clsDBCnfTax(db).ChangeClient(new DataBaseControlers.Class.F_CnfTax.cmdChangeClientProductVersion(1, "C3D4"));
                // With no settings row, the change fails with a message and creates no row.
                Assert.False(result.IsSuccessful);
                Assert.False(string.IsNullOrEmpty(result.Message));
                Assert.Empty(db.GetTable<crm_PvSet>());
            }
        }

        [Fact]
        public void TaxSystemReportShowsTheYearsSendings()
        {
            // Starts and disposes a main window first so Program.User is set and its year_id can
            // be used for the seeded rows.
            Program.Start("admin", "admin").Dispose();
            string year = Program.User.year_id.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                // Two sendings from the user's year, with 10612 sent later than 10611, and one
                // from another year.
                db.FactorHeaderGovTaxes.InsertAllOnSubmit(new[]
                {
                    new FactorHeaderGovTaxe { SalMali = year, kh_for = 1, Factor = 10611, TaxBillStatus = "موفق", DataSend = "1402/02/01", TimeSend = "10:00" },
                    new FactorHeaderGovTaxe { SalMali = year, kh_for = 1, Factor = 10612, TaxBillStatus = "ناموفق", DataSend = "1402/02/03", TimeSend = "09:00" },
                    new FactorHeaderGovTaxe { SalMali = "1", kh_for = 1, Factor = 10613, TaxBillStatus = "موفق", DataSend = "1402/02/04", TimeSend = "09:00" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<IxlaFen._Factor._Detial_.Form.Browse_ViewFactorHeaderGovTaxe>(main, main.mnuHoghough, "گزارش ارسال صورتحساب به سامانه مودیان");
                var grid = Find<DataGridView>(screen, "dataGridView1");
                // the year's sendings, the latest first
                Assert.Equal(new object[] { 10612, 10611 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Factor"].Value).ToArray());
                // The latest sending is the failed one.
                Assert.Equal("ناموفق", grid.Rows[0].Cells["TaxBillStatus"].Value);
            }
            finally
            {
                main.Dispose();
                // Removes the seeded sendings.
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.FactorHeaderGovTaxe WHERE Factor IN ({0}, {1}, {2})", 10611, 10612, 10613);
            }
        }
    }
}
