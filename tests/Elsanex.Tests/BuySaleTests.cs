using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.general;
using Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice;
using Utilities;
using Xunit;
using static Elsanex.Tests.Screens;
using KolVorodkhoroj = DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala;

namespace Elsanex.Tests
{
    /// <summary>
    /// Sales, purchase and pricing: the area's jobs (prices and currency rates, discounts, invoice types and lists,
    /// the sales and purchase reports, losses, orders and their payment, the sales balance), each opened from the
    /// main window's menu on a fresh database.
    /// </summary>
    [Collection("Database")]
    public class BuySaleTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so this runs once per test. The
        /// fixture argument is not used in the body; taking it is what ties the class to the shared
        /// "Database" collection fixture.
        /// </summary>
        public BuySaleTests(DatabaseFixture database)
        {
            // Logging in here sets Program.User before any test body runs. Tests that construct
            // screens themselves (frmMainDefualt, Browse_ListFactor1234, frmGet_OftTozie and
            // others) pass or read this user, and its StartDate and EndDate bound the rows those
            // screens show.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        /// <summary>
        /// Walks every item of the buy/sale menu and requires that each click either adds one MDI
        /// child to the main window or shows a modal dialog, which is closed at once so the loop
        /// can go on.
        /// </summary>
        [Fact]
        public void EveryScreenOfTheAreaOpensFromTheMenu()
        {
            // Program.Start logs in and gives back the main window; it is disposed in finally, so
            // every child window it opened goes with it even when an assertion fails.
            var main = Program.Start("admin", "admin");
            try
            {
                // The window is shown first: MDI children only open and count under a visible
                // parent.
                main.Show();
                foreach (ToolStripItem item in main.mnuBuySale.DropDownItems)
                {
                    // The child count is taken before each click, so the check below needs exactly
                    // one new child per item and is not fooled by windows opened by earlier items.
                    int before = main.MdiChildren.Length;
                    // Set by the WhenShown handler when the click shows a modal form; a dialog
                    // counts as success in place of a new child window.
                    bool dialog = false;
                    // The handler closes the modal form at once, so PerformClick returns and the
                    // loop can go on to the next item.
                    using (WhenShown(f => f.Modal, f => { dialog = true; f.Close(); }))
                        item.PerformClick();
                    // Lets the pending window messages run so a child window opened by the click
                    // is counted in MdiChildren.
                    Application.DoEvents();
                    // The item's text is the assertion's message, so a failure names the menu item
                    // that opened nothing.
                    Assert.True(main.MdiChildren.Length == before + 1 || dialog, item.Text);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Price patterns: two seeded patterns are listed, one is added, one renamed, the list is
        /// searched, one is deleted through its confirmation box, and Exit closes the screen.
        /// </summary>
        [Fact]
        public void PricePatternsOpenFromTheMenuWithTheKeptPatternsWhichAreAddedRenamedSearchedAndDeleted()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Raw SQL empties the table first, so the grid holds just the two rows inserted
                // next and the GUIDs 1 and 2 are known to the later checks.
                db.ExecuteCommand("DELETE FROM [dbo].[PricingPattern]");
                // Both rows are of the same type column value; only their caption (third grid
                // column) and description differ.
                db.ExecuteCommand("INSERT INTO [dbo].[PricingPattern] ([PricingPattern_GUID], [Caption], [Description], [PricingPatternType]) VALUES (1, N'عمده', N'فروش عمده', N'فروش'), (2, N'خرده', N'فروش خرده', N'فروش')");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                // OpenFromMenu finds the item by its caption under mnuBuySale and gives back the
                // screen as BrowsePricePattern.
                var screen = OpenFromMenu<BrowsePricePattern>(main, main.mnuBuySale, "الگوی قیمت");
                var grid = Grid(screen, "grdPricePattern");
                // Reads the caption cell (index 2) of the visible rows, leaving out the grid's
                // new-row placeholder, so hidden rows drop out after a search.
                System.Func<object[]> captions = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).Select(r => r.Cells[2].Value).ToArray();
                // The grid has five columns; index 1 and index 2 are the ones the test reads.
                Assert.Equal(5, grid.ColumnCount);
                Assert.Equal(new object[] { "عمده", "خرده" }, captions());
                // Column 1 starts false in every data row, so nothing is marked when the screen
                // opens.
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.Equal(false, r.Cells[1].Value));

                // add and rename take the title asked, search the text asked (through the bar's buttons)
                System.Func<string, DevComponents.DotNetBar.BubbleButton> button = name => Find<Amin8BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == name);
                // Runs one bar action whose modal dialog asks for a text: the method name is
                // turned into the button's name by dropping its first two letters, e.g.
                // "DoAdd".Substring(2) is "Add", giving "btnAdd".
                System.Action<string, string> answer = (method, text) =>
                {
                    // The dialog's single TextBox gets the text and its AcceptButton is clicked
                    // from inside the dialog's loop; the bar button is clicked within the same
                    // using block, so the handler is in force while the dialog is open.
                    using (WhenShown(f => f.Modal, f => { f.Controls.OfType<TextBox>().Single().Text = text; f.AcceptButton.PerformClick(); }))
                        button("btn" + method.Substring(2)).PerformClick();
                };
                // The added pattern is appended after the two seeded ones, which makes it the
                // third caption.
                answer("DoAdd", "ویژه");
                // Edit works on the grid's current row, so the second row is made current before
                // the rename.
                grid.CurrentCell = grid.Rows[1].Cells[2];
                answer("DoEdit", "خرده فروشی");
                Assert.Equal(new object[] { "عمده", "خرده فروشی", "ویژه" }, captions());
                // Searching for the text hides rows instead of removing them, which is why
                // captions only reads visible rows; here the added pattern drops out while the two
                // seeded ones stay.
                answer("DoSearch", "فروش");
                Assert.Equal(new object[] { "عمده", "خرده فروشی" }, captions());

                // Delete too acts on the current row; the first row is chosen so the kept rows are
                // the renamed one and the added one.
                grid.CurrentCell = grid.Rows[0].Cells[2];
                // DoDelete is private, so it is invoked by reflection; its confirmation box is
                // answered Yes and closed from the WhenShown handler.
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { m.DialogResult = DialogResult.Yes; m.Close(); }))
                    screen.GetType().GetMethod("DoDelete", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                // A fresh data context reads what was written, ordered by GUID: the first pattern
                // is gone, the rename is stored and the added pattern is kept.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "خرده فروشی", "ویژه" }, db.GetTable<PricingPattern>().OrderBy(p => p.PricingPattern_GUID).Select(p => p.Caption).ToArray());
                // Exit is found on the bar's first tab by name; after its click the screen is
                // disposed.
                button("btnExit").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Gives the answer to the first message box that the action shows and closes any later one; whether
        /// one was shown.</summary>
        static bool Answers(System.Action action, DialogResult answer = DialogResult.Cancel)
        {
            // Set on the first tick that finds a message box and never reset, so it reports
            // whether the action showed any box at all.
            bool shown = false;
            // A WinForms Timer ticks on the UI thread, so its Tick runs inside the message loop of
            // a modal box that the action shows, while action() itself is still blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest visible form whose type name contains "Message" is taken as the box;
                // with none open the tick does nothing and waits for the next one.
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("Message"));
                if (box == null)
                    return;
                // Only the first box is answered: the button is the one whose DialogResult is the
                // answer or whose text is the answer's enum name, such as "Cancel"; for any later
                // box button stays null.
                var button = shown ? null : All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == answer || b.Text == answer.ToString());
                // Marking the box seen before clicking makes every later box fall to the Close
                // branch.
                shown = true;
                // If the first box has no matching button, or it is a later box, it is closed
                // instead, which still lets a blocking ShowDialog return.
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
            };
            // Started before the action, because the action may show its box at once and block
            // until it is answered.
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing the timer in finally stops it even when the action throws, so it
                // cannot close boxes of later steps or tests.
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>
        /// Price lists: two seeded lists are shown with their codes and prices, and Evaluate drops
        /// the row marked through its bound object.
        /// </summary>
        [Fact]
        public void PriceListShowsTheListsAndDropsTheMarkedRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // All rows are deleted and two are inserted in one SubmitChanges, so the grid
                // holds exactly codes 1 and 2.
                db.GetTable<pricelist>().DeleteAllOnSubmit(db.GetTable<pricelist>());
                db.GetTable<pricelist>().InsertOnSubmit(new pricelist { code = 1, title = "عمده", price = 1000 });
                db.GetTable<pricelist>().InsertOnSubmit(new pricelist { code = 2, title = "خرده", price = 1200 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_PriceList>(main, main.mnuBuySale, "لیست قیمت");
                var grid = Grid(screen, "dataGridView1");
                // The codes are ordered before comparing, so the check does not depend on the
                // grid's own row order.
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IDPriceList"].Value).OrderBy(c => c).ToArray());
                // The second list's price comes back as a decimal 1200.
                Assert.Equal(1200m, grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["IDPriceList"].Value == 2).Cells["price"].Value);
                ((pricelist)grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["IDPriceList"].Value == 1).DataBoundItem).select = true;
                // Evaluate shows a message box, answered with Answers' default Cancel; the
                // assertion needs the box to have appeared.
                Assert.True(Answers(() => Call(screen, "Evaluate")));
                // Only code 2 is left: the row marked above has been dropped.
                Assert.Equal(new object[] { 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IDPriceList"].Value).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Price lists are entered through the list-definition dialog, then listed, searched,
        /// sorted twice, printed, and Evaluate with no marked row removes nothing.
        /// </summary>
        [Fact]
        public void PriceListsWrittenFromTheMenuAreSearchedSortedPrintedAndDropNothingWhenNoRowIsMarked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied so the three titles entered below are its only rows.
                db.GetTable<pricelist>().DeleteAllOnSubmit(db.GetTable<pricelist>());
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The definition dialog is handled when it shows: btnNew adds a row and its
                // current cell gets each title in turn, then btnOK saves all three.
                using (WhenShown(f => f is MiriTro.Menu__ClienteleClub.frmAddEditDeletePriceList, f =>
                {
                    foreach (var title in new[] { "ویژه", "عادی", "عمده" })
                    {
                        Field<Button>(f, "btnNew").PerformClick();
                        Field<Amin8DataGridView>(f, "grid").CurrentCell.Value = title;
                    }
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تعریف لیست قیمت").PerformClick();
                var screen = OpenFromMenu<Browse_PriceList>(main, main.mnuBuySale, "لیست قیمت");
                var grid = Grid(screen, "dataGridView1");
                System.Func<object[]> titles = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["title"].Value).ToArray();
                // The titles come back in the order they were entered.
                Assert.Equal(new object[] { "ویژه", "عادی", "عمده" }, titles());

                // F7 asks the text, looked for in the current column (the title)
                grid.CurrentCell = grid.Rows[0].Cells["title"];
                // The search asks its text in a modal dialog; the screen itself is left out of the
                // predicate so only the asking dialog is handled.
                using (WhenShown(f => f.Modal && !(f is Browse_PriceList), f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = "ع";
                    // All walks nested controls, so the OK button is found even inside a container
                    // of the dialog.
                    All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                }))
                    Call(screen, "DoSearch");
                // Only the two titles holding the letter typed are left.
                Assert.Equal(new object[] { "عادی", "عمده" }, titles());
                // sorted by the title, then again the other way
                for (int i = 0; i < 2; i++)
                {
                    // The current cell is put back on the title column before each sort, so both
                    // sorts are on that column; the second one reverses the first.
                    grid.CurrentCell = grid.Rows[0].Cells["title"];
                    Call(screen, "DoSort");
                }
                // After the second sort the two remaining titles are in the order opposite to the
                // first sort.
                Assert.Equal(new object[] { "عمده", "عادی" }, titles());
                // DoPrint is called with true; the report window it opens holds a PlainReportView.
                Call(screen, "DoPrint", true);
                // The newest open form holding a PlainReportView is the report just opened.
                var report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                // The report's "Dt" table holds 2 rows, the rows left by the search, not the 3
                // saved.
                Assert.Equal(2, report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single(t => t.TableName == "Dt").Rows.Count);
                // The report form is disposed here because it is not a child of the main window.
                report.Dispose();

                // With no row marked, Evaluate still shows a message box, which is cancelled.
                Assert.True(Answers(() => Call(screen, "Evaluate")));
                // Both rows stay, so nothing was dropped.
                Assert.Equal(2, grid.Rows.Count);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The new goods price list shows each goods item with its price and the names of its three
        /// nested groups.
        /// </summary>
        [Fact]
        public void PriceListOpensFromTheSalesMenuWithEachGoodsPriceUnderItsThreeGroupLevels()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Three groups chained by ParentId, 803 under 802 under 801, so each goods item in
                // 803 has three levels above it, top first.
                db.GorouheKalas.InsertAllOnSubmit(new[]
                {
                    new GorouheKala { idGorouheKala = 801, NameGorouheKala = "ابزار" },
                    new GorouheKala { idGorouheKala = 802, NameGorouheKala = "ابزار دستی", ParentId = 801 },
                    new GorouheKala { idGorouheKala = 803, NameGorouheKala = "آچار", ParentId = 802 }
                });
                // Two goods in the deepest group, with sale prices 450000 and 120000.
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 811, NameKala = "آچار فرانسه", PriceForush = 450000, CodeGorouh = 803 },
                    new Kala { idKala = 812, NameKala = "آچار تخت", PriceForush = 120000, CodeGorouh = 803 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The screen is opened by its caption and found as the single Browse_PriceKala2
                // among the children.
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "لیست قیمت جدید کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_PriceKala2>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                // Rows are taken by code between 810 and 820, so goods of other tests or seeds do
                // not interfere.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => (int)r.Cells["CodeKala"].Value > 810 && (int)r.Cells["CodeKala"].Value < 820).ToList();
                Assert.Equal(new[] { "آچار فرانسه", "آچار تخت" }, rows.Select(r => (string)r.Cells["NameKala"].Value));
                Assert.Equal(new[] { 450000m, 120000m }, rows.Select(r => (decimal)r.Cells["Price"].Value));
                // Every row of either goods holds the three group names from the top level down to
                // the goods' own group.
                Assert.All(rows, r => Assert.Equal(new object[] { "ابزار", "ابزار دستی", "آچار" },
                    new[] { r.Cells["PriceGroup1"].Value, r.Cells["PriceGroup2"].Value, r.Cells["PriceGroup3"].Value }));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The daily price page lists one price row, refuses to add a price for an unknown goods
        /// code, adds one for a known code, edits it, and deletes it only after confirmation,
        /// logging the deleted code.
        /// </summary>
        [Fact]
        public void DailyPricePageListsEachGoodsPricesAddsARowOnlyForAKnownGoodsAndShowsAnEditedPrice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Prices are deleted before goods, since both tables are cleared in one submit.
                db.clsPriceRoozanehOlgo.DeleteAllOnSubmit(db.clsPriceRoozanehOlgo);
                db.Kalas.DeleteAllOnSubmit(db.Kalas);
                db.Kalas.InsertOnSubmit(new Kala { idKala = 31, NameKala = "گوجه" });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 32, NameKala = "پیاز" });
                // Only goods 31 has a price row, so the grid starts with one row.
                db.clsPriceRoozanehOlgo.InsertOnSubmit(new clsPriceRoozanehOlgo { code = 1, codeKala = 31, priceKharid = 100, priceforosh = 120 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_PriceRoozanehOlgo>(main, main.mnuBuySale, "صفحه قیمت روزانه الگو");
                var grid = Grid(screen, "dgv");
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal("گوجه", row.Cells["nameKala"].Value);
                Assert.Equal(120m, row.Cells["priceforosh"].Value);
                // Only the name and the two price columns are visible.
                Assert.Equal(new[] { "nameKala", "priceKharid", "priceforosh" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray());

                // Set by the nested handler when the first OK shows a message box.
                bool refused = false;
                using (WhenShown(f => f is Current_PriceRoozanehOlgo, f =>
                {
                    // Code 99 matches none of the two goods seeded, so the first OK must be
                    // refused.
                    Field<TextBox>(f, "txtCodeKala").Text = "99";
                    Field<TextBox>(f, "txtPriceKharid").Text = "50";
                    Field<TextBox>(f, "txtPriceForosh").Text = "65";
                    // The inner WhenShown catches the message box raised by this OK while the
                    // outer one keeps the entry dialog in hand.
                    using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    // The same dialog stays open after the refusal; with a known code its second
                    // OK is accepted.
                    Field<TextBox>(f, "txtCodeKala").Text = "32";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    Call(screen, "DoAdd");
                Assert.True(refused);
                // The new row for goods 32 is appended after the existing one.
                Assert.Equal(new object[] { "گوجه", "پیاز" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameKala"].Value).ToArray());
                // The added row is made the current row: index 1 is the second row.
                Assert.Equal(2, grid.CurrentRow.Index + 1);
                // The sale price typed, 65, is the one shown.
                Assert.Equal(65m, grid.CurrentRow.Cells["priceforosh"].Value);
                // Edit opens the same dialog for the current row; only the sale price is changed,
                // to 70.
                using (WhenShown(f => f is Current_PriceRoozanehOlgo, f => { Field<TextBox>(f, "txtPriceForosh").Text = "70"; Field<Button>(f, "btnOK").PerformClick(); }))
                    Call(screen, "DoEdit");
                Assert.Equal(70m, grid.CurrentRow.Cells["priceforosh"].Value);
                // The screen's title carries the row count, here 2.
                Assert.Equal("صفحه قیمت روزانه الگو (تعداد: 2)", screen.Text);

                // Deleting asks first: cancelled the row stays; confirmed it goes, and the log keeps its code.
                Assert.True(Answers(() => Call(screen, "DoDelete")));
                // Cancelling the confirmation keeps both rows.
                Assert.Equal(2, grid.Rows.Count);
                // Answered OK, the deletion goes ahead.
                Assert.True(Answers(() => Call(screen, "DoDelete"), DialogResult.OK));
                // The added row is gone and the seeded one stays.
                Assert.Equal(new object[] { "گوجه" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameKala"].Value).ToArray());
                // The count in the title follows, now 1.
                Assert.Equal("صفحه قیمت روزانه الگو (تعداد: 1)", screen.Text);
                using (var db = new LinqDataBaseDataContext())
                {
                    // Only code 1 is left in the table, so the deleted row had been stored under
                    // code 2.
                    Assert.Equal(new[] { 1 }, db.clsPriceRoozanehOlgo.Select(p => p.code).ToArray());
                    // The message log keeps a row with the deleted row's code 2.
                    Assert.Contains(2, db.GetTable<CMessageLog>().Select(l => l.Code).ToList());
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Purchase ceilings: each group's stock value is set against its ceiling, an edited
        /// ceiling is saved, and a ceiling that is not a number is refused.
        /// </summary>
        [Fact]
        public void PurchaseCeilingsShowEachGroupsStockValueAgainstItsCeilingAndSaveAnEditedCeiling()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Stock, goods and groups are cleared in this order within one submit, so only the
                // groups below appear.
                db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis);
                db.Kalas.DeleteAllOnSubmit(db.Kalas);
                db.GetTable<GorouheKala>().DeleteAllOnSubmit(db.GetTable<GorouheKala>());
                // Group 1 has a ceiling of 5000 and group 2 one of 100.
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 1, NameGorouheKala = "لبنیات", SaghfeKharid = 5000 });
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 2, NameGorouheKala = "حبوبات", SaghfeKharid = 100 });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 11, NameKala = "شیر", PriceForush = 20, CodeGorouh = 1 });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 12, NameKala = "عدس", PriceForush = 50, CodeGorouh = 2 });
                // Goods 11 (price 20) has 100 in and 30 out: a stock of 70, worth 70 × 20 = 1400
                // for group 1.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Id_Gorouh = 1, Anbar_Code = 1, Code_Kala = 11, Input = 100, Output = 30 });
                // Goods 12 (price 50) has 3 in: worth 3 × 50 = 150 for group 2, already above that
                // group's ceiling of 100.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Id_Gorouh = 2, Anbar_Code = 1, Code_Kala = 12, Input = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_SaghfeKharid>(main, main.mnuBuySale, "سقف خرید گروه های کالا");
                var grid = Grid(screen, "dgv");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { "لبنیات", "حبوبات" }, rows.Select(r => r.Cells["NameGorouhKala"].Value).ToArray());
                // Each group's stock value, 1400 and 150, as traced from the seeded stock.
                Assert.Equal(new object[] { 1400m, 150m }, rows.Select(r => r.Cells["MojodiRiyali"].Value).ToArray());
                // The room left under the ceiling: 5000 − 1400 = 3600 for group 1; group 2 is over
                // its ceiling, so it has none (0).
                Assert.Equal(new object[] { 3600m, 0m }, rows.Select(r => r.Cells["Mojaz"].Value).ToArray());
                // The amount over the ceiling: none for group 1, and 150 − 100 = 50 for group 2.
                Assert.Equal(new object[] { 0m, 50m }, rows.Select(r => r.Cells["MojazNa"].Value).ToArray());

                // Setting the cell's value writes the new ceiling at once; the screen reports the
                // save through its Message property.
                rows[1].Cells["SaghfeKharid"].Value = 400m;
                Assert.Equal("سقف خرید 2 گروه کالا ثبت شد", screen.Message);

                // A row is selected while the grid has no current cell, as while it is rebound.
                grid.CurrentCell = null;
                // Selecting a row while the grid has no current cell must not throw and the
                // selection must stay.
                rows[1].Selected = true;
                Assert.True(rows[1].Selected);

                // A ceiling that is no number is refused and leaves the saved one.
                grid.CurrentCell = rows[0].Cells["SaghfeKharid"];
                // The edit is begun in the ceiling cell of the first row and a text that is not a
                // number is typed in its editing control.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "پنج";
                // Ending the edit shows a message box, which Answers answers with its default.
                Assert.True(Answers(() => grid.EndEdit()));
                // The refused text leaves the first group's ceiling at its saved 5000.
                Assert.Equal(5000m, rows[0].Cells["SaghfeKharid"].Value);
            }
            finally
            {
                main.Dispose();
            }
            // After the screen is gone, the database holds 5000 for group 1 and the edited 400 for
            // group 2.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new long[] { 5000, 400 }, db.GetTable<GorouheKala>().OrderBy(g => g.idGorouheKala).Select(g => g.SaghfeKharid).ToArray());
        }

        /// <summary>
        /// With no goods group at all the ceilings grid is empty, and Escape closes the screen.
        /// </summary>
        [Fact]
        public void PurchaseCeilingsWithoutGroupsCloseOnEscape()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // All groups are deleted so the grid has no data rows.
                db.GetTable<GorouheKala>().DeleteAllOnSubmit(db.GetTable<GorouheKala>());
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_SaghfeKharid>(main, main.mnuBuySale, "سقف خرید گروه های کالا");
                // The grid's new-row placeholder is left out of the count.
                Assert.Equal(0, Grid(screen, "dgv").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                PressKey(screen, Keys.Escape);
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Currency units open in code order, and the bar's search keeps the units whose name holds
        /// the text typed.
        /// </summary>
        [Fact]
        public void CurrencyUnitsOpenFromTheSalesMenuInCodeOrderAndTheSearchKeepsTheMatches()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Three units are inserted in one submit; their codes are given by the database in
                // this order, which is the order the list shows.
                db.CurrencyUnits.InsertAllOnSubmit(new[] { new CurrencyUnit { ENTITY = "ریال" }, new CurrencyUnit { ENTITY = "دلار" }, new CurrencyUnit { ENTITY = "یورو" } });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "واحد پول").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_CurrencyUnit.Browse_CurrencyUnit>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                // Reads the first cell of every row, which holds the unit's name.
                System.Func<List<object>> names = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToList();
                Assert.Equal(new object[] { "ریال", "دلار", "یورو" }, names());

                // The screen's single UCLabel is where the search text is typed.
                All(screen).OfType<UserControls.UCLabel>().Single().Text = "ی";
                // The search button is found by its visible text on the bar's first tab.
                All(screen).OfType<Amin8BubbleBar>().Single().Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Text == "جستجو").PerformClick();
                // The unit whose name does not hold the letter is dropped; the other two stay in
                // code order.
                Assert.Equal(new object[] { "ریال", "یورو" }, names());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Runs an action, closing each message box it shows; gives the messages' texts.</summary>
        static System.Collections.Generic.List<string> Messages(Action action)
        {
            // Collects each box's text in the order the boxes were closed.
            var texts = new System.Collections.Generic.List<string>();
            // As in Answers, a UI-thread timer that ticks inside the modal loop of a box the
            // action shows.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the boxes first, because closing a form changes
                // Application.OpenForms while it is being walked.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // The text is read from a private field named msgbox_text by reflection; for a
                    // box type without it the null-conditional gives null and Convert.ToString
                    // turns that into an empty string.
                    texts.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
                    box.Close();
                }
            };
            timer.Start();
            // The timer is disposed in finally so it stops even if the action throws.
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// The currency price list shows a goods item's stock, the average of its rates, and the
        /// time of its latest rate, and its name search keeps the matching goods.
        /// </summary>
        [Fact]
        public void CurrencyPriceListShowsTheGoodsWithTheirStockAndAverageRate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Only the test's own codes are deleted first, so the test can run again on the
                // same database.
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala IN (9201, 9202)");
                db.ExecuteCommand("DELETE FROM dbo.Mojoudi WHERE Code_Kala = 9201");
                db.ExecuteCommand("DELETE FROM dbo.viewHistoryCurrencyPrice WHERE ID = 9201");
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9201, NameKala = "میلگرد", PriceForush = 5000 });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9202, NameKala = "سیمان", PriceForush = 700 });
                // 10 in and 3 out: a stock of 7.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9201, Tarikh = "1403/01/01", Input = 10, Output = 3 });
                db.viewHistoryCurrencyPrices.InsertOnSubmit(new viewHistoryCurrencyPrice { ID = 9201, Date = new DateTime(2024, 5, 1, 9, 0, 0), Value = 100 });
                db.viewHistoryCurrencyPrices.InsertOnSubmit(new viewHistoryCurrencyPrice { ID = 9201, Date = new DateTime(2024, 5, 2, 16, 0, 0), Value = 200 });
                // The third rate has no value and is the latest of the three.
                db.viewHistoryCurrencyPrices.InsertOnSubmit(new viewHistoryCurrencyPrice { ID = 9201, Date = new DateTime(2024, 5, 3, 8, 0, 0), Value = null });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "قیمت گذاری کالا با نرخ ارز").PerformClick();
                Application.DoEvents();
                // The screen is taken as the newest BrowseSetPriceforWithCurrencyPrice among the
                // children.
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.BrowseSetPriceforWithCurrencyPrice>().Last();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                // The row is found by the goods name shown in its Name cell.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Name"].Value) == "میلگرد");
                grid.CurrentCell = row.Cells["Name"];
                // Evaluate fills the labels from the current row, which is why the row is made
                // current first.
                Call(screen, "Evaluate");
                // The stock label shows 10 − 3 = 7.
                Assert.Equal("7", Field<Control>(screen, "lab_mojode").Text);
                // The rate without a value is left out of the average; the last rate set is of the morning of 1403/02/14.
                Assert.Equal("میانگین 150 تومان", Field<Control>(screen, "lab_Miyangin").Text);
                // The latest-rate label holds the date of the third entry, the one without a
                // value, in Persian form with dashes.
                Assert.Contains("1403-02-14", Field<Control>(screen, "labelX11").Text);
                // It also holds a word for the part of the day, since that entry's time is in the
                // morning.
                Assert.Contains("صبح", Field<Control>(screen, "labelX11").Text);

                // Searching by name keeps the matching goods only.
                Field<Amin8TextBox>(screen, "txtCustomerName").Text = "سیم";
                // DoSearch reads the name box set just above.
                Call(screen, "DoSearch");
                // Of the two goods only the one whose name starts with the three letters typed is
                // left.
                Assert.Equal(new[] { "سیمان" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The currency pricing dialog sets each price level from the rate, the level's profit
        /// percentage and the expense, rounded to thousands, and refuses a zero rate.
        /// </summary>
        [Fact]
        public void CurrencyPriceSetsTheLevelPricesFromTheRateProfitAndExpenseRounded()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Only this goods code is cleared, with its price set to 0, so the price written
                // later is known to come from this save.
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala = 9101");
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9101, NameKala = "لوله", PriceForush = 0 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            // The view carries the rate 50000, expense 1234, profit 10% to 70% for levels 1 to 7,
            // and NumberOfRandPrice 3, which gives the rounding to thousands seen below.
            var view = new DataBaseControlers.Class.F_Anbar.ClsViewSetPriceforWithCurrencyPrice
            {
                CodeCala = 9101, NameCala = "لوله", CurrencyUnitsID = 1, EntityMablagh = "دلار", CurrencyPrice = 50000m, Expense = 1234m,
                ProfitPercentage = 10m, ProfitPercentagePr2 = 20m, ProfitPercentagePr3 = 30m, ProfitPercentagePr4 = 40m,
                ProfitPercentagePr5 = 50m, ProfitPercentagePr6 = 60m, ProfitPercentagePr7 = 70m, NumberOfRandPrice = 3
            };
            // The dialog is built directly in edit mode with no currency-unit list; Program.User
            // is the one the constructor set.
            var screen = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.frmSetCurrencyPrice(view,
                new System.Collections.Generic.List<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice>(), EnSetrr.Edit, Program.User);
            try
            {
                main.Show();
                screen.Show();
                // The item's rate shows as the form opens, without focus passing through the unit box.
                Assert.Equal(50000m, Field<Fennotro8TextBox>(screen, "TxtCurrencyPrice").ValueDec);
                // The unit box's private Leave handler is run by hand, as leaving the box fills
                // the fields of the item's pricing.
                Call(screen, "TxtCurrencyUnitsID_Leave", screen, EventArgs.Empty);
                var levelTwo = Field<UserControls.MyCheckBox>(screen, "chbProfitPr2");
                // Unticking level 2 turns its percentage box off; the save then writes no price
                // for that level.
                levelTwo.Checked = false;
                Assert.False(Field<Control>(screen, "txtProfitPercentagePr2").Enabled);

                // A rate of zero is refused and nothing is written.
                Field<Fennotro8TextBox>(screen, "TxtCurrencyPrice").ValueDec = 0m;
                // With a zero rate the save shows a message holding the words checked, and no
                // pricing row is written for the goods.
                Assert.Contains(Messages(() => Call(screen, "btnSave_Click", screen, EventArgs.Empty)), m => m.Contains("نرخ تسعیر"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Empty(db.CurrencyPriceKalas.Where(p => p.CodeCala == 9101).ToList());

                // The rate is put back to 50000 before the save that should succeed.
                Field<Fennotro8TextBox>(screen, "TxtCurrencyPrice").ValueDec = 50000m;
                // The save's message holds the words checked, and the save button is turned off
                // after it.
                Assert.Contains(Messages(() => Call(screen, "btnSave_Click", screen, EventArgs.Empty)), m => m.Contains("به درستی"));
                Assert.False(Field<Control>(screen, "btnSave").Enabled);
                using (var db = new LinqDataBaseDataContext())
                {
                    // 50000 + 10% + 1234 = 56234, rounded to thousands; level 2 is off and keeps no price, level 3 is 66234 -> 66000.
                    Assert.Equal(56000m, db.Kalas.Single(k => k.idKala == 9101).PriceForush);
                    // One stored price per level, ordered by level.
                    var prices = db.CurrencyPriceKalas.Where(p => p.CodeCala == 9101).OrderBy(p => p.Level).Select(p => p.Price).ToArray();
                    // Levels 4 to 7 follow the same rule as level 3: 50000 × 1.4 + 1234 = 71234 →
                    // 71000, then 76234 → 76000, 81234 → 81000 and 86234 → 86000.
                    Assert.Equal(new[] { 56000m, 0m, 66000m, 71000m, 76000m, 81000m, 86000m }, prices);
                }

                // An empty expense counts as none: 50000 + 10% = 55000.
                Field<Fennotro8TextBox>(screen, "TxtExpense").Text = "";
                // With the expense box emptied the next save counts no expense.
                Assert.Contains(Messages(() => Call(screen, "btnSave_Click", screen, EventArgs.Empty)), m => m.Contains("به درستی"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(55000m, db.Kalas.Single(k => k.idKala == 9101).PriceForush);
            }
            finally
            {
                // The dialog is not a child of the main window, so it is disposed on its own
                // before the main window.
                screen.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// The share dialog gives each currency unit the typed percentage of its price, falls back
        /// to the unit's own percentage when the box is blank, and refuses to open without units.
        /// </summary>
        [Fact]
        public void CurrencyUnitsShareOfAPriceIsTheTypedPercentageOfIt()
        {
            // The start is only for the logged-in main window; the dialog is built directly.
            var main = Program.Start("admin", "admin");
            try
            {
                // With no currency unit the dialog says so and closes.
                Assert.Contains(Messages(() => new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.frmCalculatePricefor(
                    new System.Collections.Generic.List<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice>(), EnSetrr.Edit, Program.User).Dispose()),
                    m => m.Contains("واحد پولی"));

                // The dollar unit has a price of 80000 and no percentage of its own.
                var dollar = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice { CodeUnit = 1, NameUnit = "دلار", PriceValue = 80000 };
                // The euro unit keeps its own 10% of 50000.
                var euro = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice { CodeUnit = 2, NameUnit = "یورو", PriceValue = 50000, Percent = 10 };
                var units = new System.Collections.Generic.List<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice> { dollar, euro };
                var screen = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.frmCalculatePricefor(units, EnSetrr.Edit, Program.User);
                // The same list is also set through the property, so the objects the dialog writes
                // back to are the ones checked below.
                screen.ListViewCurrencyUnits = units;
                main.Show();
                screen.Show();
                // The private list holds one text box per unit, in the order of the list.
                var boxes = Field<System.Collections.Generic.List<Amin8TextBox>>(screen, "ListAmin8TextBox");
                Assert.Equal(2, boxes.Count);
                boxes[0].Text = "25";
                boxes[1].Text = "";
                // The calculate handler is called directly, with the dialog as sender.
                Call(screen, "btnCalculatePricefor_Click", screen, EventArgs.Empty);
                // 25% of 80000; the blank box keeps the unit's own 10% of 50000.
                Assert.Equal(20000d, dollar.Value);
                // The blank box falls back to the unit's own 10%: 10% of 50000 is 5000.
                Assert.Equal(5000d, euro.Value);
                // The box of the dollar unit is overwritten with the value computed, 20000.
                Assert.Equal("20000", boxes[0].Text);
                // Disposed here as it is not a child of the main window; main goes in finally.
                screen.Dispose();
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>A goods item, a currency unit of its own and, where a rate is given, the item's kept pricing in that unit.</summary>
        static int Prepare(int code, string name, decimal price, decimal rate)
        {
            // Each call opens its own context and submits twice.
            using (var db = new LinqDataBaseDataContext())
            {
                // The unit's name carries the goods code, so every prepared goods has a unit of
                // its own.
                var unit = new CurrencyUnit { ENTITY = "واحد " + code };
                db.Kalas.InsertOnSubmit(new Kala { idKala = code, NameKala = name, PriceForush = price });
                db.CurrencyUnits.InsertOnSubmit(unit);
                // The first submit stores the unit so the database gives it its ID before the
                // pricing row below refers to it.
                db.SubmitChanges();
                // With a rate of 0 no pricing row is written, which is how a goods without a kept
                // rate is made.
                if (rate > 0)
                    db.CurrencyPriceKalas.InsertOnSubmit(new CurrencyPriceKala { CodeCala = code, Level = 1, CurrencyUnitsID = unit.ID, CurrencyPrice = rate, ProfitPercentage = 10, Expense = 1000, DateSet = DateTime.Now });
                // Two stock moves: 10 in, then 4 out, so the running stock is 10 and then 6.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = code, Tarikh = "1405/01/10", Input = 10, Output = 0 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = code, Tarikh = "1405/02/10", Input = 0, Output = 4 });
                db.SubmitChanges();
                // The unit's ID is handed back because the share boxes are looked up by it.
                return unit.ID;
            }
        }

        /// <summary>
        /// Opens the price list from the sales menu, puts the item's row current and clicks the calculate button; each
        /// dialog it opens (and each message) is handed to the step, on a timer, until the button's work returns.
        /// </summary>
        static List<string> RunCalculate(frmMainDefualt main, int code, Action<Form> step)
        {
            // The main window must be visible for the menu to open its child window.
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "قیمت گذاری کالا با نرخ ارز").PerformClick();
            Application.DoEvents();
            var screen = main.MdiChildren.OfType<BrowseSetPriceforWithCurrencyPrice>().Last();
            var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
            // The goods row is found by its GoodsID and its Name cell made current, since the
            // calculate button works on the current row.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells["GoodsID"].Value) == code).Cells["Name"];
            // Collects the text of every message box that appears while the button's work runs.
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The newest visible modal form is the one the work is waiting on.
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null) return;
                // Message boxes are recorded and closed here; every other dialog is handed to the
                // step.
                if (top.GetType().Name.Contains("MessageBox"))
                {
                    // The text is read from the box's private msgbox_text field, as Messages does.
                    messages.Add(Convert.ToString(top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(top)));
                    top.Close();
                }
                else
                    step(top);
            };
            timer.Start();
            try
            {
                // PerformClick blocks until every dialog opened by the button is closed, so the
                // timer's ticks do all the work meanwhile.
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "btnCalculatePricefor").PerformClick();
            }
            finally
            {
                // Disposed in finally so the timer cannot handle later dialogs.
                timer.Dispose();
            }
            return messages;
        }

        static Amin8TextBox UnitBox(Form calculate, int unit)
        {
            // A box's Tag holds the code of its unit, compared as text.
            return Field<List<Amin8TextBox>>(calculate, "ListAmin8TextBox").Single(b => b.Tag.ToString() == unit.ToString());
        }

        /// <summary>
        /// The calculate button shares the goods price between units, sets the goods prices from
        /// its kept rate, and shows a valuation of its stock at the new price.
        /// </summary>
        [Fact]
        public void CalculateButtonSharesThePriceSetsTheItemsPricesFromItsRateAndShowsItsValuation()
        {
            // Goods 95401 with a sale price of 120000, its own unit and a kept rate of 51234,
            // profit 10%, expense 1000.
            int unit = Prepare(95401, "کابل مسی", 120000m, 51234m);
            var main = Program.Start("admin", "admin");
            // Start values that no real result can take, so an unset value fails the checks.
            double share = -1;
            System.Data.DataTable valuation = null;
            string mandeTitle = null;
            Form showPrice = null;
            // Phase 0 is the first pricing dialog, 1 after its save has been posted, 2 after the
            // correction button has been posted.
            int phase = 0;
            try
            {
                // Each step call gets the newest modal form and decides by its type and the phase
                // what to do.
                var messages = RunCalculate(main, 95401, f =>
                {
                    if (f is frmCalculatePricefor)
                    {
                        // 25 is typed in the unit's share box before the share is calculated.
                        UnitBox(f, unit).Text = "25";
                        ((Button)Field<Control>(f, "btnCalculatePricefor")).PerformClick();
                    }
                    else if (f is frmSetCurrencyPrice && phase == 0)
                    {
                        phase = 1;
                        // The unit's value is the share just calculated on the share dialog.
                        share = ((frmSetCurrencyPrice)f).ListViewCurrencyUnitsWithPrice.Single(u => u.CodeUnit == unit).Value;
                        // Leaving the unit box fills the pricing fields from the goods' kept rate.
                        Call(f, "TxtCurrencyUnitsID_Leave", f, EventArgs.Empty);
                        // 3 gives rounding to thousands.
                        Field<Fennotro8TextBox>(f, "TxtNumberOfRandPrice").ValueDec = 3;
                        foreach (var level in new[] { 2, 3, 4, 5, 6, 7 })
                            Field<CheckBox>(f, "chbProfitPr" + level).Checked = false;
                        // The save is posted with BeginInvoke so it runs after this tick returns;
                        // its message box then opens a loop in which the timer keeps ticking.
                        f.BeginInvoke(new Action(() => ((Button)Field<Control>(f, "btnSave")).PerformClick()));
                    }
                    else if (f is frmSetCurrencyPrice && phase == 1 && !Field<Control>(f, "btnSave").Enabled)
                    {
                        phase = 2;
                        // Posted like the save, so the window this button opens gets a message
                        // loop of its own in which the timer can find it.
                        f.BeginInvoke(new Action(() => ((Button)Field<Control>(f, "btnEslah")).PerformClick()));
                    }
                    else if (f is frmShowPrice)
                    {
                        // The valuation window is kept so it can be disposed in finally.
                        showPrice = f;
                        var rows = f.Controls.OfType<DataGridView>().Single();
                        // Its grid is bound to a DataTable, which is kept for the checks after the
                        // click returns.
                        valuation = (System.Data.DataTable)rows.DataSource;
                        mandeTitle = rows.Columns["Mande"].HeaderText;
                        // Closing it lets the pricing dialog come back to the top.
                        f.Close();
                    }
                    else if (f is frmSetCurrencyPrice && showPrice != null)
                        f.Close();
                });

                // 25% of the item's price of 120000 is the unit's share.
                Assert.Equal(30000d, share);
                // The save's message is among those recorded.
                Assert.Contains(messages, m => m.Contains("به درستی"));
                // 51234 + 10% + 1000 = 57357.4, rounded to thousands, is the item's sale price; the list shows it.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(57000m, db.Kalas.Single(k => k.idKala == 95401).PriceForush);
                // The list screen is read again to see that its row was refreshed.
                var screen = main.MdiChildren.OfType<BrowseSetPriceforWithCurrencyPrice>().Last();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                // The row's price column shows the same 57000 stored.
                Assert.Equal(57000m, grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells["GoodsID"].Value) == 95401).Cells["PriceNotMadeToMeasure"].Value);
                // the valuation: stock 10 then 6, at the new price
                Assert.Equal("مانده", mandeTitle);
                // The running stock of the two moves, 10 and then 6.
                Assert.Equal(new[] { 10m, 6m }, valuation.Rows.Cast<System.Data.DataRow>().Select(r => (decimal)r["Mande"]).ToArray());
                // The second line is valued at 6 × 57000 = 342000.
                Assert.Equal(342000m, (decimal)valuation.Rows[1]["Mablagh"]);
            }
            finally
            {
                // The valuation window was only closed, so it is disposed here.
                if (showPrice != null) showPrice.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// A share above 100% is cut to 100, cancelling the share dialog gives every unit nothing,
        /// and a goods without a kept rate cannot be saved.
        /// </summary>
        [Fact]
        public void SharesAreCappedAtAHundredAndAnItemWithoutARateIsRefused()
        {
            // Rate 0: Prepare writes no pricing row for this goods.
            int unit = Prepare(95402, "ورق روی", 80000m, 0m);
            var main = Program.Start("admin", "admin");
            string capped = null;
            double valueAfterCancel = -1;
            bool saveTried = false;
            // Read from the level 7 box after the unit box is left.
            bool levelsOn = false;
            try
            {
                var messages = RunCalculate(main, 95402, f =>
                {
                    if (f is frmCalculatePricefor)
                    {
                        var box = UnitBox(f, unit);
                        // 150 is above the 100 allowed.
                        box.Text = "150";
                        ((Button)Field<Control>(f, "btnEslah")).PerformClick();
                        // The box's text after the correction button shows the cut.
                        capped = box.Text;
                        ((Button)Field<Control>(f, "btnCancel")).PerformClick();
                    }
                    else if (f is frmSetCurrencyPrice && !saveTried)
                    {
                        // Only the first showing of the pricing dialog is handled.
                        saveTried = true;
                        // Read right after the share dialog was cancelled.
                        valueAfterCancel = ((frmSetCurrencyPrice)f).ListViewCurrencyUnitsWithPrice.Single(u => u.CodeUnit == unit).Value;
                        // Enter on the unit's box moves on, and leaving it fills the fields from the item's pricing.
                        Field<Control>(f, "TxtCurrencyUnitsID").Focus();
                        ((Amin8Form)f).RunHotkey(Keys.Enter);
                        // The level 7 box is ticked after the unit box has been left.
                        levelsOn = Field<CheckBox>(f, "chbProfitPr7").Checked;
                        // Rounding to thousands, as in the other test.
                        Field<Fennotro8TextBox>(f, "TxtNumberOfRandPrice").ValueDec = 3;
                        // The save and the close are posted together, so both run after this tick;
                        // the save's message box is met by the timer's message-box branch.
                        f.BeginInvoke(new Action(() =>
                        {
                            ((Button)Field<Control>(f, "btnSave")).PerformClick();
                            f.Close();
                        }));
                    }
                });

                // A share above 100% is cut to 100; cancelling gives every unit a share of nothing.
                Assert.Equal("100", capped);
                // Cancelling gave the unit a share of 0.
                Assert.Equal(0d, valueAfterCancel);
                // The level 7 box was ticked.
                Assert.True(levelsOn);
                // No rate is kept for the item: the save is refused and nothing is written.
                Assert.Contains(messages, m => m.Contains("نرخ تسعیر"));
                // A fresh context confirms nothing was written.
                using (var db = new LinqDataBaseDataContext())
                {
                    // No pricing row for the goods.
                    Assert.Empty(db.CurrencyPriceKalas.Where(p => p.CodeCala == 95402).ToList());
                    // Its sale price is still the one Prepare stored.
                    Assert.Equal(80000m, db.Kalas.Single(k => k.idKala == 95402).PriceForush);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Clicks the message box's button of that answer.</summary>
        static void Answer(Control box, DialogResult answer)
        {
            // Walks the controls depth-first, so a button inside a panel of the box is found too.
            foreach (Control c in box.Controls)
            {
                var button = c as Button;
                // A button matches by its DialogResult or by text equal to the answer's enum name,
                // such as "OK".
                if (button != null && (button.DialogResult == answer || button.Text == answer.ToString()))
                {
                    button.PerformClick();
                    // Clicking one button is enough at this level.
                    return;
                }
                // Otherwise the control's own children are searched with the same answer.
                Answer(c, answer);
            }
        }

        /// <summary>
        /// The discount codes list shows what its search finds, deletes the chosen code after
        /// confirmation, and opens the current row for editing.
        /// </summary>
        [Fact]
        public void DiscountCodesShowWhatTheSearchFindsAndDeleteTheChosenCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Takhfifats.DeleteAllOnSubmit(db.Takhfifats);
                // Three codes, two of which start with the text searched for below.
                db.Takhfifats.InsertAllOnSubmit(new[]
                {
                    new Takhfifat { CodeTakhfifat = "NOWRUZ05", dt = "1405/01/01", AmountTekrar = 3, AmountNafar = 10, AmountAsli = 100000, AmountBadAzTakhfif = 80000, AmountTakhfifBdNeghdi = 20000 },
                    new Takhfifat { CodeTakhfifat = "YALDA", dt = "1404/09/30", AmountTekrar = 1, AmountNafar = 5, AmountAsli = 50000, AmountBadAzTakhfif = 45000, AmountTakhfifBdNeghdi = 5000 },
                    new Takhfifat { CodeTakhfifat = "NOWRUZ04", dt = "1404/01/01", AmountTekrar = 2, AmountNafar = 4, AmountAsli = 70000, AmountBadAzTakhfif = 63000, AmountTakhfifBdNeghdi = 7000 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_HesabDefault>(main, main.mnuBuySale, "کدهای تخفیف");
                // The search dialog's single text box gets the text and its AcceptButton is
                // clicked.
                using (WhenShown(f => f is BayGani, f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = "NOWRUZ";
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    BarButton(screen, "btnSearch").PerformClick();
                // The list's grid is found by its name anywhere on the screen.
                var grid = Find<DataGridView>(screen, "grdBayGani");
                // Only the two matching codes are shown, ordered by code.
                Assert.Equal(new object[] { "NOWRUZ04", "NOWRUZ05" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeTakhfifat"].Value).ToArray());
                // Their cash discounts, read as decimals in the same row order.
                Assert.Equal(new[] { 7000m, 20000m }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["AmountTakhfifBdNeghdi"].Value)).ToArray());

                // the second row chosen and its deletion confirmed: gone from the list and the database
                grid.CurrentCell = grid.Rows[1].Cells["CodeTakhfifat"];
                // The row is both current and selected, so Delete acts on it.
                grid.Rows[1].Selected = true;
                // The confirmation's OK button is clicked through Answer.
                using (WhenShown(f => f.GetType().Name.Contains("Message"), f => Answer(f, DialogResult.OK)))
                    BarButton(screen, "btnDelete").PerformClick();
                // The deleted code is gone from the grid.
                Assert.Equal(new object[] { "NOWRUZ04" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeTakhfifat"].Value).ToArray());
                // a row chosen by its cell is the row Edit opens
                grid.CurrentCell = grid.Rows[0].Cells["dt"];
                // Filled from the edit form's code box as it shows.
                string edited = null;
                // The edit form is closed at once after its code is read.
                using (WhenShown(f => f is AxTakhfifat, f => { edited = Find<TextBox>(f, "txtCodeTakhfifat").Text; f.Close(); }))
                    BarButton(screen, "btnEdit").PerformClick();
                // Edit opened the row whose cell was current, even though its date cell was
                // chosen.
                Assert.Equal("NOWRUZ04", edited);
            }
            finally
            {
                main.Dispose();
            }
            // The database keeps the other two codes: the one deleted is gone from it too.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "NOWRUZ04", "YALDA" }, db.Takhfifats.OrderBy(t => t.CodeTakhfifat).Select(t => t.CodeTakhfifat).ToArray());
        }

        /// <summary>
        /// A discount code added from the list is refused without a code, then saved with its
        /// discount worked out and today's date.
        /// </summary>
        [Fact]
        public void DiscountCodeAddedFromTheListIsSavedWithItsDiscountAndRefusedWithoutACode()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_HesabDefault>(main, main.mnuBuySale, "کدهای تخفیف");
                // Set by the first save, which has no code yet.
                bool refused = false;
                using (WhenShown(f => f is AxTakhfifat, f =>
                {
                    // Each string holds a field name and its value around "=".
                    foreach (var field in new[] { "txtAmountTekrar=2", "txtAmountNafar=5", "txtAmountAsli=120000", "txtAmountBadAzTakhfif=90000" })
                        Find<TextBox>(f, field.Split('=')[0]).Text = field.Split('=')[1];
                    // The save's message box is answered OK; Save returns false for the refusal.
                    using (WhenShown(m => m.GetType().Name.Contains("Message"), m => Answer(m, DialogResult.OK)))
                        refused = !((AxTakhfifat)f).Save();
                    // With a code typed, the dialog's AcceptButton saves it.
                    Find<TextBox>(f, "txtCodeTakhfifat").Text = "SPRING";
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    BarButton(screen, "btnAdd").PerformClick();
                // The first save was refused.
                Assert.True(refused);
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // The saved row is found by the code typed.
                var saved = db.Takhfifats.Single(t => t.CodeTakhfifat == "SPRING");
                // The discount stored is 120000 − 90000 = 30000.
                Assert.Equal(new[] { 120000m, 90000m, 30000m }, new[] { saved.AmountAsli, saved.AmountBadAzTakhfif, saved.AmountTakhfifBdNeghdi });
                // The date is stored as today's Persian date string.
                Assert.Equal(Utilities.PersianDate.TodayString, saved.dt);
            }
        }

        /// <summary>
        /// A tiered discount takes the prices of the goods picked in the price list into its row,
        /// refuses to close while a row has no goods code, and keeps the rows after exit.
        /// </summary>
        [Fact]
        public void TieredDiscountTakesThePickedGoodsPricesIntoItsRowAndKeepsTheRowsOnExit()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Raw SQL inserts run at once; no SubmitChanges is needed for them.
                db.ExecuteCommand("INSERT INTO [dbo].[GorouheKala] ([idGorouheKala], [NameGorouheKala]) VALUES (52100, 'ماهی')");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [PriceForush], [CodeGorouh]) VALUES (52101, 'قزل آلا', 250000, 52100), (52102, 'سالمون', 900000, 52100)");
                // Only goods 52101 has a tiered price row: 10 per unit at 240000, 4 not
                // vacuum-packed and 6 vacuum-packed with a difference of 3000.
                db.GheymatCapillaries.InsertOnSubmit(new GheymatCapillary { Code = 52101, TedadYek = 10, Vahed = "کیلو", GhymatYek = 240000,
                    TedadNotVaccume = 4, TedadVaccume = 6, GhymatTafNotVaccume = 1000, GhymatTafVaccume = 3000 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_TakhfifatCapillary>(main, main.mnuBuySale, "تخفیف پلکانی");
                foreach (var field in new[] { "Az=1", "Ta=10", "SumTedad=12", "GhymatYek=5000" })
                    Find<TextBox>(screen, field.Split('=')[0]).Text = field.Split('=')[1];
                var grid = Find<DataGridView>(screen, "grdBayGani");

                // goods 52101 picked in the price list and Enter pressed: its prices fill the tier's row, the amount is
                // the total count times the unit price typed
                using (WhenShown(f => f is Browse_CodeBaGheymatCapillary, f =>
                {
                    // grdGhymat is the price list's public grid.
                    var prices = ((Browse_CodeBaGheymatCapillary)f).grdGhymat;
                    // The picked row is found by its goods code.
                    var picked = prices.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["Code"].Value) == 52101);
                    // The row is made current and is the only one selected, as picking needs.
                    prices.CurrentCell = picked.Cells["Code"];
                    prices.ClearSelection();
                    picked.Selected = true;
                    // Enter is sent by calling the form's protected OnKeyDown through reflection.
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(f, new object[] { new KeyEventArgs(Keys.Enter) });
                }))
                    BarButton(screen, "btnAdd").PerformClick();
                // The one data row of the tier grid, leaving out its placeholder row.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow);
                // Code, group, unit, unit price, vacuum count and difference come from the picked
                // price row; the amount is the total count times the unit price typed, 12 × 5000 =
                // 60000.
                Assert.Equal(new object[] { 52101, 52100, "کیلو", 240000m, 6m, 3000m, 60000m },
                    new[] { "Code", "CodeGorouh", "Vahed", "GhymatYek", "TedadVaccume", "GhymatTafVaccume", "Mablagh" }.Select(c => row.Cells[c].Value).ToArray());

                // a new row without its goods code is not let go
                var table = (System.Data.DataTable)grid.DataSource;
                // The goods code of the row is cleared in the bound table.
                table.Rows[0]["Code"] = System.DBNull.Value;
                bool refused = false;
                // The refusal's box is answered OK.
                using (WhenShown(f => f.GetType().Name.Contains("Message"), f => { refused = true; Answer(f, DialogResult.OK); }))
                    BarButton(screen, "btnExit").PerformClick();
                // Exit showed the refusal.
                Assert.True(refused);
                // The screen stays open.
                Assert.False(screen.IsDisposed);

                // With the code back, Exit is allowed.
                table.Rows[0]["Code"] = 52101;
                BarButton(screen, "btnExit").PerformClick();
                // The screen is disposed, but its public table can still be read.
                Assert.True(screen.IsDisposed);
                // The table keeps the one row with its goods code.
                Assert.Equal(52101, screen.DtTakhfifat.Rows.Cast<System.Data.DataRow>().Single()["Code"]);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Finishing a tier keeps each picked goods as a row of the goods' tiered prices, with the
        /// tier's range as its description.
        /// </summary>
        [Fact]
        public void FinishedTiersAreKeptAsTheGoodsTieredPrices()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Goods of a group of their own, neither with a tiered price row yet.
                db.ExecuteCommand("INSERT INTO [dbo].[GorouheKala] ([idGorouheKala], [NameGorouheKala]) VALUES (52700, 'کنسرو')");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [PriceForush], [CodeGorouh]) VALUES (52701, 'تن ماهی', 85000, 52700), (52702, 'ساردین', 60000, 52700)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_TakhfifatCapillary>(main, main.mnuBuySale, "تخفیف پلکانی");
                foreach (var field in new[] { "Az=5", "Ta=20", "SumTedad=3", "GhymatYek=80000" })
                    Find<TextBox>(screen, field.Split('=')[0]).Text = field.Split('=')[1];
                // two goods picked one after the other: each is a row of its own
                foreach (int code in new[] { 52701, 52702 })
                using (WhenShown(f => f is Browse_CodeBaGheymatCapillary, f =>
                {
                    // The same picking steps as above, once for each code of the loop.
                    var prices = ((Browse_CodeBaGheymatCapillary)f).grdGhymat;
                    // The row is chosen by the code of this loop pass.
                    var picked = prices.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["Code"].Value) == code);
                    prices.CurrentCell = picked.Cells["Code"];
                    prices.ClearSelection();
                    picked.Selected = true;
                    // Enter is sent through the form's protected OnKeyDown.
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(f, new object[] { new KeyEventArgs(Keys.Enter) });
                }))
                    BarButton(screen, "btnAdd").PerformClick();
                // the vacuum-packed count is edited in the grid before the tier is finished
                var table = (System.Data.DataTable)Find<DataGridView>(screen, "grdBayGani").DataSource;
                // The first row's vacuum count is changed to 7 in the bound table before the tier
                // is finished.
                table.Rows[0]["TedadVaccume"] = 7m;
                // Exit writes the rows and closes.
                BarButton(screen, "btnExit").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // The second goods has no tiered price of its own, so its unit price is its sale
                // price, 60000.
                Assert.Equal(60000m, db.GheymatCapillaries.Single(g => g.Code == 52702).GhymatYek);
                // The first goods' kept row.
                var kept = db.GheymatCapillaries.Single(g => g.Code == 52701);
                // Its unit price is its sale price 85000, its vacuum count the edited 7, its
                // description the tier's range 5 to 20, and its date today's.
                Assert.Equal(new object[] { 85000m, 7m, "از 5 تا 20", Utilities.PersianDate.TodayString },
                    new object[] { kept.GhymatYek, kept.TedadVaccume, kept.Sharh, kept.Tarikh });
            }
        }

        /// <summary>
        /// The discount detail shows the rows of the user's year without the goods code column,
        /// totals them, and its bar's buttons select rows.
        /// </summary>
        [Fact]
        public void DiscountDetailShowsTheRowsOfTheYearWithoutItsCodeColumns()
        {
            // The main window is started before seeding, so Program.User's StartDate and EndDate
            // are known for the rows.
            var main = Program.Start("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                // two rows of the fiscal year and one before it
                db.ExecuteCommand("DELETE FROM dbo.SatrTakhfif");
                // A row on the year's first day: 2 × 1000 with a discount of 100.
                db.ExecuteCommand("INSERT INTO dbo.SatrTakhfif (Radif, Factor, Tarikh, CodeKala, NameKala, Tedad, Mablagh, MablaghTakhfif) VALUES (1, 101, {0}, 7, N'برنج', 2, 1000, 100)", Program.User.StartDate);
                // A row on the year's last day, 500 with no discount.
                db.ExecuteCommand("INSERT INTO dbo.SatrTakhfif (Radif, Factor, Tarikh, CodeKala, NameKala, Tedad, Mablagh, MablaghTakhfif) VALUES (2, 102, {0}, 8, N'روغن', 1, 500, 0)", Program.User.EndDate);
                // A row from long before the year, which must not be shown.
                db.ExecuteCommand("INSERT INTO dbo.SatrTakhfif (Radif, Factor, Tarikh, CodeKala, NameKala, Tedad, Mablagh, MablaghTakhfif) VALUES (3, 103, '1300/01/01', 8, N'قدیمی', 1, 500, 0)");
            }
            try
            {
                // The main window is shown before its menu item is clicked.
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "جزییات گزارش تخفیف").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<browseReportTakh14>().Last();
                var grid = Grid(screen, "fennotro8DataGridView1");
                // Only the two rows of the year are listed.
                Assert.Equal(new object[] { "برنج", "روغن" }, Column(grid, "NameKala"));
                // The goods code column is hidden while the discount column shows.
                Assert.False(grid.Columns["CodeKala"].Visible);
                Assert.True(grid.Columns["MablaghTakhfif"].Visible);
                // the totals of the rows shown, and the bar's buttons answer (Exit closes)
                Assert.Equal(new[] { "2", "1,500", "100", "6.67" }, new[] { "labTedadKol", "labMablagKol", "labMablagKolTakh", "labPercentTakh" }.Select(n => Find<Control>(screen, n).Text));
                // End then Home adds no blank rows, so All chooses the rows of the report alone
                BarButton(screen, "mbtnEnd").PerformClick();
                BarButton(screen, "mbtnHome").PerformClick();
                // Still the two report rows only.
                Assert.Equal(2, grid.Rows.Count);
                // All selects the rows of the report, so the selected-count label shows 2.
                BarButton(screen, "mbtnAll").PerformClick();
                Assert.Equal("2", Find<Control>(screen, "labTedadSele").Text);
                // Exit closes the window.
                BarButton(screen, "mbtnExit").PerformClick();
                Assert.True(screen.IsDisposed);
                // opened again, the rows chosen in the closed window are forgotten: Select chooses row 0 alone, and Reverse then the other
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "جزییات گزارش تخفیف").PerformClick();
                Application.DoEvents();
                // The reopened window is a new instance.
                screen = main.MdiChildren.OfType<browseReportTakh14>().Last();
                grid = Grid(screen, "fennotro8DataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells["NameKala"];
                // Select picks only the current row.
                BarButton(screen, "mbtnSelect").PerformClick();
                Assert.Equal("1", Find<Control>(screen, "labTedadSele").Text);
                Assert.True(grid.Rows[0].Selected);
                // Reverse flips each row's selection, so only the other row is selected.
                BarButton(screen, "mbtnReverse").PerformClick();
                Assert.Equal(new[] { false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Selected).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Carriers open sorted by name with their columns titled and sized, and typing on the grid
        /// filters them on their fields.
        /// </summary>
        [Fact]
        public void CarriersOpenFromTheMenuSortedByNameAndSearchTheirFields()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.barbaris.DeleteAllOnSubmit(db.barbaris);
                // The carrier entered first comes second in name order.
                db.barbaris.InsertOnSubmit(new barbari { BarbariName = "کاوه", Tel = "021-1", City = "تهران" });
                db.barbaris.InsertOnSubmit(new barbari { BarbariName = "البرز", Mobile = "0912", City = "کرج" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_Barbari>(main, main.mnuBuySale, "باربری ها");
                var grid = Grid(screen, "dataGridView1");
                // The placeholder row is left out.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Sorted by name: the carrier entered second comes first.
                Assert.Equal(new[] { "البرز", "کاوه" }, rows.Select(r => r.Cells["BarbariName"].Value).ToArray());
                Assert.Equal("کرج", rows[0].Cells["City"].Value);
                // The name column has its header title.
                Assert.Equal("نام باربری", grid.Columns["BarbariName"].HeaderText);
                // The city column is 200 wide.
                Assert.Equal(200, grid.Columns["City"].Width);
                // The row-number column is hidden.
                Assert.False(grid.Columns["BarbariRadif"].Visible);
                // OnKeyPress is protected, so it is called by reflection to type on the grid.
                var press = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // Each character is sent as its own key press.
                Action<string> type = keys => { foreach (var ch in keys) press.Invoke(grid, new object[] { new KeyPressEventArgs(ch) }); };
                // Two backspaces take back the two letters typed.
                type("کر\b\b");   // typed on the grid and taken back: every row again
                // Both carriers are shown again.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // The two letters begin the city of only one carrier.
                type("کر");   // the city of one
                // The search label shows the text typed so far.
                Assert.Equal("کر", screen.lblSearch.Text);
                // Only the carrier in that city stays.
                Assert.Equal(new object[] { "البرز" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["BarbariName"].Value).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The carrier picked in the list is the one handed back with an OK result.
        /// </summary>
        [Fact]
        public void TheCarrierPickedInTheListIsTheOneHandedBack()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.barbaris.DeleteAllOnSubmit(db.barbaris);
                // The carrier entered first sorts second by name.
                db.barbaris.InsertOnSubmit(new barbari { BarbariName = "کاوه", City = "تهران" });
                db.barbaris.InsertOnSubmit(new barbari { BarbariName = "البرز", City = "کرج" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_Barbari>(main, main.mnuBuySale, "باربری ها");
                var grid = Grid(screen, "dataGridView1");
                // the list shows the carriers by name, so the first row is the second carrier entered
                grid.ClearSelection();
                // Only the first row is selected.
                grid.Rows[0].Selected = true;
                // The bar's private click handler is invoked with a ClickEventArgs for a button
                // named btnSelectRow, as a click on that button would.
                screen.GetType().GetMethod("amin8BubbleBar1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { null, new DevComponents.DotNetBar.ClickEventArgs(new DevComponents.DotNetBar.BubbleButton { Name = "btnSelectRow" }) });
                // The selected item is the carrier of the first row.
                Assert.Equal(new[] { "البرز" }, screen.SelectedItem.Select(c => c.BarbariName).ToArray());
                // The screen's result is OK.
                Assert.Equal(DialogResult.OK, screen.DialogResult);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// CreateFilter gives an empty filter for no text or no fields, and a filter over several
        /// fields that still parses when the text holds quote and bracket characters.
        /// </summary>
        [Fact]
        public void SearchFilterMatchesAnyFieldAndShowsAllWithoutText()
        {
            // No text: an empty filter, which shows every row.
            Assert.Equal("", Utilities.DataProvider.CreateFilter(new[] { "BarbariName" }, ""));
            // No fields: an empty filter too.
            Assert.Equal("", Utilities.DataProvider.CreateFilter(null, "x"));
            var table = new DataTable();
            table.Columns.Add("BarbariName");
            table.Columns.Add("City");
            table.Rows.Add("کاوه", "تهران");
            table.Rows.Add("البرز", "کرج");
            table.Rows.Add("O'Neil [1]", "قم");
            // The text matches the city of only the second row.
            var view = new DataView(table) { RowFilter = Utilities.DataProvider.CreateFilter(new[] { "BarbariName", "City" }, "کر") };
            Assert.Equal("البرز", Assert.Single(view.Cast<DataRowView>())["BarbariName"]);
            // The quote and the unmatched open bracket are both special in a DataView filter
            // expression; the filter built still parses and matches the one row.
            view.RowFilter = Utilities.DataProvider.CreateFilter(new[] { "BarbariName" }, "O'Neil [1");
            Assert.Single(view.Cast<DataRowView>());
        }

        /// <summary>The two invoice types each test of the invoice types' list starts from.</summary>
        static void FactorTypes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Raw SQL empties the table and inserts two types with FI 1 and 2, passed as
                // parameters.
                db.ExecuteCommand("DELETE FROM dbo.FactorType");
                db.ExecuteCommand("INSERT INTO dbo.FactorType (FI, FT_Code, Name, AccountingCode) VALUES ({0}, {1}, {2}, {3})", 1m, "S", "فروش", "4101");
                db.ExecuteCommand("INSERT INTO dbo.FactorType (FI, FT_Code, Name, AccountingCode) VALUES ({0}, {1}, {2}, {3})", 2m, "B", "خرید", "5101");
            }
        }

        /// <summary>The button of that name on any tab of the screen's bar (amin8BubbleBar1).</summary>
        static DevComponents.DotNetBar.BubbleButton AnyTabButton(Form screen, string name)
        {
            // The bar is found anywhere on the screen.
            var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
            // Buttons of every tab are searched; Single requires the name to be on one button
            // only.
            return bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>()).Single(b => b.Name == name);
        }

        static string[] Names(DataGridView grid)
        {
            // Each row's Name cell as text, in the grid's order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
        }

        static string[] SavedNames()
        {
            // Read through a fresh context, ordered by FI.
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<factortype>().OrderBy(t => t.FI).Select(t => t.Name).ToArray();
        }

        /// <summary>
        /// The invoice types list shows the types with their headers, refuses to save an empty type
        /// and adds a named one with the next number.
        /// </summary>
        [Fact]
        public void InvoiceTypesListShowsTheTypesAndAddsANamedOne()
        {
            FactorTypes();
            // A bare main window: the user is the one the constructor logged in.
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_FactorType>(main, main.mnuBuySale, "انواع فاکتور");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                Assert.Equal(new[] { "فروش", "خرید" }, Names(grid));
                Assert.Equal(1m, grid.Rows[0].Cells["FI"].Value);
                // The grid has four columns with these header titles, in order.
                Assert.Equal(new[] { "شماره", "کد", "نام", "کد حسابداری" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

                // Add opens a form that is not modal, so it is found in Application.OpenForms.
                AnyTabButton(screen, "Add").PerformClick();
                var add = Application.OpenForms.OfType<Transite_FactorType>().Single();
                try
                {
                    bool refused = false;
                    // Saving with every field empty shows a message box and returns false.
                    using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Assert.False(add.DoSave());
                    Assert.True(refused);

                    // Code, name and accounting code are typed into the form's boxes.
                    add.Controls.Find("txtFT_Code", true).Single().Text = "R";
                    add.Controls.Find("txtName", true).Single().Text = "برگشت از فروش";
                    add.Controls.Find("txtAccountingCode", true).Single().Text = "4102";
                    // The save succeeds.
                    Assert.True(add.DoSave());
                }
                finally
                {
                    // The form is disposed in finally so it cannot stay open for later tests.
                    add.Dispose();
                }
                // The new type is stored after the two seeded ones.
                Assert.Equal(new[] { "فروش", "خرید", "برگشت از فروش" }, SavedNames());
                // It got number 3, the next after 1 and 2.
                Assert.Equal(3m, grid.Rows[2].Cells["FI"].Value);
                // The grid is refreshed with three rows.
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        /// <summary>
        /// Edit opens the current type and writes its new name.
        /// </summary>
        [Fact]
        public void EditOpensTheCurrentTypeAndWritesItsNewName()
        {
            FactorTypes();
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_FactorType>(main, main.mnuBuySale, "انواع فاکتور");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                // The second type is made current.
                grid.CurrentCell = grid.Rows[1].Cells["Name"];
                AnyTabButton(screen, "Edit").PerformClick();
                // Edit opens a form that is not modal.
                var edit = Application.OpenForms.OfType<Transite_FactorType>().Single();
                try
                {
                    // The form shows the name of the current type.
                    Assert.Equal("خرید", edit.Controls.Find("txtName", true).Single().Text);
                    edit.Controls.Find("txtName", true).Single().Text = "خرید داخلی";
                    Assert.True(edit.DoSave());
                }
                finally
                {
                    edit.Dispose();
                }
                // The new name is stored under the same number.
                Assert.Equal(new[] { "فروش", "خرید داخلی" }, SavedNames());
                // The grid shows it too.
                Assert.Equal(new[] { "فروش", "خرید داخلی" }, Names(grid));
            }
        }

        /// <summary>
        /// With no row ticked, Select asks a number and hands it back, then closes the screen.
        /// </summary>
        [Fact]
        public void SelectWithNoRowTickedHandsBackTheNumberAskedFor()
        {
            FactorTypes();
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_FactorType>(main, main.mnuBuySale, "انواع فاکتور");
                // The asking dialog is known by its cmbValue control.
                using (WhenShown(f => f.Controls.Find("cmbValue", true).Any(), f =>
                {
                    // 2 is typed and OK clicked.
                    f.Controls.Find("cmbValue", true).Single().Text = "2";
                    ((System.Windows.Forms.Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                }))
                    AnyTabButton(screen, "Select").PerformClick();
                // The number asked is handed back as the selection.
                Assert.Equal(new long[] { 2 }, screen.SelectedRows);
                // The screen is closed.
                Assert.True(screen.IsDisposed);
            }
        }

        /// <summary>
        /// Sort asks the column and then the order in two dialogs and sorts the rows by name.
        /// </summary>
        [Fact]
        public void SortAsksTheColumnThenTheOrderAndSortsTheRowsByName()
        {
            FactorTypes();
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_FactorType>(main, main.mnuBuySale, "انواع فاکتور");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                // the column (2: name), then the order (0: ascending)
                var answers = new System.Collections.Generic.Queue<string>(new[] { "2", "0" });
                // Dialogs already answered are kept so a closing dialog is not answered twice.
                var answered = new System.Collections.Generic.List<Form>();
                // The timer is disposed as the using block ends.
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The newest visible dialog with a cmbValue that has not been answered
                        // yet.
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Controls.Find("cmbValue", true).Any() && !answered.Contains(f));
                        // Once both answers are used up, any later dialog is left alone.
                        if (box == null || answers.Count == 0)
                            return;
                        answered.Add(box);
                        // The answers are taken in order: first the column, then the order.
                        box.Controls.Find("cmbValue", true).Single().Text = answers.Dequeue();
                        ((System.Windows.Forms.Button)box.Controls.Find("btnOK", true).Single()).PerformClick();
                    };
                    timer.Start();
                    // The click blocks until both dialogs are answered.
                    AnyTabButton(screen, "Sort").PerformClick();
                }
                // The two names in ascending order.
                Assert.Equal(new[] { "خرید", "فروش" }, Names(grid));
                // The grid marks the sort as ascending.
                Assert.Equal(SortOrder.Ascending, grid.SortOrder);
            }
        }

        /// <summary>
        /// Deleting an invoice type asks first, then shows a notice, and the type is gone from the
        /// list and the database.
        /// </summary>
        [Fact]
        public void DeletingAnInvoiceTypeAfterTheQuestionRemovesItFromListAndDatabase()
        {
            FactorTypes();
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_FactorType>(main, main.mnuBuySale, "انواع فاکتور");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                // The second type is made current.
                grid.CurrentCell = grid.Rows[1].Cells["Name"];
                // the question, answered OK, then the notice that the type is deleted
                var answered = new System.Collections.Generic.List<Form>();
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Only boxes not already answered are handled, so the closing question is
                        // not handled twice.
                        var m = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox") && !answered.Contains(f));
                        if (m == null)
                            return;
                        answered.Add(m);
                        // Setting the result to OK before closing gives the waiting ShowDialog
                        // that answer.
                        m.DialogResult = DialogResult.OK;
                        m.Close();
                    };
                    timer.Start();
                    AnyTabButton(screen, "Delete").PerformClick();
                }
                // The question and the notice: two boxes.
                Assert.Equal(2, answered.Count);
                // Only the first type is left in the database.
                Assert.Equal(new[] { "فروش" }, SavedNames());
                // The grid has dropped it too.
                Assert.Equal(new[] { "فروش" }, Names(grid));
            }
        }

        /// <summary>
        /// The invoice list opens from the menu, and the invoice statistics built for an account,
        /// warehouse and level show only that row.
        /// </summary>
        [Fact]
        public void InvoiceListOpensFromTheMenuAndInvoiceStatisticsShowTheRowsOfTheAccountWarehouseAndLevel()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                // Opening the list is enough for this part.
                Assert.True(OpenFromMenu<Browse_ListFactor1234>(main, main.mnuBuySale, "لیست فاکتورها").Visible);
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // The view is emptied first, so only the three rows below are there.
                db.viewReportAmarFactor.DeleteAllOnSubmit(db.viewReportAmarFactor);
                // Only this row matches the account, warehouse 1 and level "10".
                db.viewReportAmarFactor.InsertOnSubmit(new viewReportAmarFactor { CodeAnbar = 1, CodeHesab = 5001, levelAfliat = "10", kHesab = 5001, CaptionHesabT = "رضا", No_Cheq = 7, Price = 1500, TedadFactor = 2 });
                // Same account and level but warehouse 2.
                db.viewReportAmarFactor.InsertOnSubmit(new viewReportAmarFactor { CodeAnbar = 2, CodeHesab = 5001, levelAfliat = "10", No_Cheq = 8, Price = 900, TedadFactor = 1 });
                // Same account and warehouse but level "20".
                db.viewReportAmarFactor.InsertOnSubmit(new viewReportAmarFactor { CodeAnbar = 1, CodeHesab = 5001, levelAfliat = "20", No_Cheq = 9, Price = 400, TedadFactor = 1 });
                db.SubmitChanges();
            }
            // Built directly for account 5001, warehouse 1 and level "10", over the user's year.
            using (var screen = new BrowseReportAmarFactor(Program.User, Utilities.EnSetrr.Browse, 5001, "رضا", 1, "مرکزی", Program.User.StartDate, Program.User.EndDate, "10", "", null))
            {
                // Shown so its grid binds.
                screen.Show();
                Application.DoEvents();
                var grid = Grid(screen, "dataGridView1");
                // The single data row is the one of warehouse 1 and level "10".
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                // Eight columns.
                Assert.Equal(8, grid.ColumnCount);
                // Its cheque number 7 identifies the row of warehouse 1 and level 10.
                Assert.Equal(7, row.Cells["No_Cheq"].Value);
                Assert.Equal(1500m, row.Cells["Price"].Value);
                Assert.Equal("تعداد فاکتور", grid.Columns["TedadFactor"].HeaderText);
            }
        }

        /// <summary>
        /// The invoice list shows the invoices of the current year with their totals, and one built
        /// for an account shows that account's sales over its range.
        /// </summary>
        [Fact]
        public void InvoiceListShowsThePeriodsInvoicesWithTheirTotalsAndAnAccountsOwnOnly()
        {
            // The Persian year of today, used to date the seeded invoices.
            int year = Utilities.PersianDate.Today.Year;
            using (var db = new LinqDataBaseDataContext())
            {
                // All invoice headers are removed first.
                db.ExecuteCommand("DELETE FROM [dbo].[headerfactor]");
                // Three invoices of this year and one of the year before.
                db.headerfactor.InsertAllOnSubmit(new[]
                {
                    new headerfactor { Factor = 71932, FactorType = "فروش", Tarikh = year + "/03/05", NameTarafHesab = "کریمی", CodeHesab = 71901, Mablagh = 9000, Tedad = 12.5m, Takhfif = 400 },
                    new headerfactor { Factor = 71931, FactorType = "خرید", Tarikh = year + "/02/01", NameTarafHesab = "نادری", CodeHesab = 71902, Mablagh = 5000, Tedad = 3, Takhfif = 100 },
                    new headerfactor { Factor = 71930, FactorType = "فروش", Tarikh = (year - 1) + "/12/20", CodeHesab = 71901, Mablagh = 700, Tedad = 50, Takhfif = 50 },
                    new headerfactor { Factor = 71933, FactorType = "برگشت از فروش", Tarikh = year + "/04/01", CodeHesab = 71902, Mablagh = -300 }, // no amount limit here
                });
                // The headers are stored.
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_ListFactor1234>(main, main.mnuBuySale, "لیست فاکتورها");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                // The three invoices of this year, in number order; the one of the year before is
                // left out.
                Assert.Equal(new object[] { 71931, 71932, 71933 }, rows.Select(r => r.Cells["Factor"].Value).ToArray());
                Assert.Equal("کریمی", rows[1].Cells["NameTarafHesab"].Value);
                // Column 11 holds the count, 12.5 for the second invoice.
                Assert.Equal(12.5m, rows[1].Cells[11].Value);
                // Column 12 holds its discount, 400.
                Assert.Equal(400m, rows[1].Cells[12].Value);
                // Three invoices listed.
                Assert.Equal("3", Field<Control>(screen, "laTedadFactor").Text);
                // Their counts summed: 12.5 + 3 + 0 = 15.5.
                Assert.Equal("15.5", Field<Control>(screen, "laJamTedadFactor").Text);
                // Their discounts summed: 400 + 100 = 500.
                Assert.Equal("500", Field<Control>(screen, "laJamTakhfif").Text);
                // The search's discount total matches when nothing is filtered.
                Assert.Equal("500", Field<Control>(screen, "labSearchJamTakhfif").Text);
            }
            finally
            {
                main.Dispose();
            }
            // Built directly for account 71901, sales only, from the start of last year to the end
            // of this one.
            var account = new Browse_ListFactor1234("", Utilities.EN_Factor.MahiRizi, Utilities.bargg.All, new string[0], Program.User, Utilities.EnSetrr.Browse,
                71901, 0, 0, (year - 1) + "/01/01", year + "/12/29", new System.Collections.Generic.List<string> { "فروش" }, false, "", null, null, null);
            try
            {
                account.Show();
                Application.DoEvents();
                var grid = (DataGridView)account.Controls.Find("dataGridView1", true).Single();
                // That account's two sales, of both years.
                Assert.Equal(new object[] { 71930, 71932 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Factor"].Value).ToArray());
            }
            finally
            {
                account.Dispose();
            }
        }

        /// <summary>
        /// The print table holds the ticked invoices of the chosen level, or every invoice of that
        /// level when none is ticked.
        /// </summary>
        [Fact]
        public void InvoiceListPrintsTheTickedInvoicesOfTheLevelsOrAllWithNoTick()
        {
            // Built with no user and no dates, as only its print method is used.
            using (var list = new Browse_ListFactor1234("", Utilities.EN_Factor.MahiRizi, Utilities.bargg.All, new string[0], null, Utilities.EnSetrr.Browse,
                0, 0, 0, "", "", new System.Collections.Generic.List<string>(), false, "", null, null, null, true))
            {
                // Three rows: two ticked, of two levels, and one unticked of the first level.
                var rows = new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh[]
                {
                    new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh { OnvanLevel1 = "شعبه ۱", Select_ = true },
                    new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh { OnvanLevel1 = "شعبه ۲", Select_ = true },
                    new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh { OnvanLevel1 = "شعبه ۱" },
                };
                for (int i = 0; i < rows.Length; i++)
                    rows[i].F_Factor_Free_Property.CodeFaktor = 100 + i;
                // The private list the method reads is set by reflection.
                typeof(Browse_ListFactor1234).GetField("ABList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(list, new Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh>(rows.ToList()));
                // The level to print is the first one.
                typeof(Browse_ListFactor1234).GetField("OnvanLevel1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(list, "شعبه ۱");
                // GetDTPrint is private and fills two out arguments.
                var getPrint = typeof(Browse_ListFactor1234).GetMethod("GetDTPrint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                var args = new object[2];
                // The out arguments are read back from the array after the call.
                getPrint.Invoke(list, args);
                // The only ticked row of the first level, 100.
                Assert.Equal(new object[] { 100L }, ((DataTable)args[0]).Rows.Cast<DataRow>().Select(r => r["CodeFaktor"]).ToArray());
                // The second out value is 1.
                Assert.Equal(1L, args[1]);

                // With nothing ticked, every row of the first level is printed.
                rows[0].Select_ = rows[1].Select_ = false;
                getPrint.Invoke(list, args);
                // Codes 100 and 102.
                Assert.Equal(new object[] { 100L, 102L }, ((DataTable)args[0]).Rows.Cast<DataRow>().Select(r => r["CodeFaktor"]).ToArray());
                // The second out value is now 3.
                Assert.Equal(3L, args[1]);
            }
        }

        /// <summary>Starts the program, clicks the menu item and checks the screen it opens.</summary>
        static void Opens<T>(System.Func<frmMainDefualt, ToolStripMenuItem> area, string caption, System.Action<T> check = null) where T : Form
        {
            // Each call starts its own main window and disposes it in finally.
            var main = Program.Start("admin", "admin");
            try
            {
                // Shown so the menu can open child windows.
                main.Show();
                area(main).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
                Application.DoEvents();
                // Single requires the item to open exactly one window of that type.
                var screen = main.MdiChildren.OfType<T>().Single();
                Assert.True(screen.Visible);
                // The further checks run while the screen is still open.
                if (check != null)
                    check(screen);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The invoice statistics ask for the account and warehouse first, refuse an empty
        /// warehouse, and list and print only that account and warehouse's rows.
        /// </summary>
        [Fact]
        public void InvoiceStatisticsShowTheRowsOfTheAccountAndStoreAsked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Three rows of account 9001 in warehouses 7 and 8, and one of account 9002
                // inserted last.
                db.viewReportAmarFactor.InsertAllOnSubmit(new[]
                {
                    new viewReportAmarFactor { CodeAnbar = 7, CodeHesab = 9001, levelAfliat = "1", kHesab = 9001, CaptionType = "فروش", No_Cheq = 1, Price = 500, TedadFactor = 1 },
                    new viewReportAmarFactor { CodeAnbar = 8, CodeHesab = 9001, levelAfliat = "1", kHesab = 9001, CaptionType = "فروش", No_Cheq = 2, Price = 700, TedadFactor = 1 },
                    new viewReportAmarFactor { CodeAnbar = 7, CodeHesab = 9001, levelAfliat = "1", kHesab = 9001, CaptionType = "خرید", No_Cheq = 3, Price = 900, TedadFactor = 1 },
                    new viewReportAmarFactor { CodeAnbar = 7, CodeHesab = 9002, levelAfliat = "2", kHesab = 9002, CaptionType = "فروش", No_Cheq = 4, Price = 100, TedadFactor = 1 },
                });
                db.SubmitChanges();
            }
            // the account and store are asked first: not the latest row's (9002); an empty store keeps the dialog open
            bool keptOpen = false;
            // The asking dialog is handled as it shows; the handle is disposed in finally.
            var ask = WhenShown<frmGetChart>(f =>
            {
                Field<Control>(f, "txtCodeHesab").Text = "9001";
                // An empty warehouse is tried first.
                Field<Control>(f, "txtCodeAnbar").Text = "";
                Field<Button>(f, "BtnOK").PerformClick();
                // The dialog stays visible with focus on the warehouse box.
                keptOpen = f.Visible && Field<Control>(f, "txtCodeAnbar").Focused;
                Field<Control>(f, "txtCodeAnbar").Text = "7";
                // Warehouse 7 is accepted.
                Field<Button>(f, "BtnOK").PerformClick();
            });
            try
            {
                // Opens runs the checks while the screen is open.
                Opens<BrowseReportAmarFactor>(m => m.mnuBuySale, "آمار فاکتورها", screen =>
                {
                    Assert.True(keptOpen);
                    // The grid is bound to a list of the view's rows.
                    var rows = (System.Collections.Generic.List<viewReportAmarFactor>)Field<Amin8DataGridView>(screen, "dataGridView1").DataSource;
                    // The two rows of account 9001 in warehouse 7, both kinds.
                    Assert.Equal(new[] { 1, 3 }, rows.Select(r => r.No_Cheq).OrderBy(n => n).ToArray());
                    // The print button is clicked on the bar.
                    ClickBar(screen, "mbtnPrintF4Ctrl");
                    var report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                    // The printed "Dt" table holds the same two rows.
                    Assert.Equal(2, report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single(t => t.TableName == "Dt").Rows.Count);
                    report.Dispose();
                });
            }
            finally
            {
                ask.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The test's own rows are removed, since other tests read this view.
                    db.viewReportAmarFactor.DeleteAllOnSubmit(db.viewReportAmarFactor.Where(r => r.CodeHesab == 9001 || r.CodeHesab == 9002));
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// The invoices-between-two-numbers screen lists the invoices of one type within the
        /// period.
        /// </summary>
        [Fact]
        public void BetweenFactorNumListsTheTypesInvoicesInTheNumberRangeAndPeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Invoice 61901, type 1, dated inside the period.
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (61901, 1, 0, {0}, 4300)", new System.DateTime(2026, 6, 1));
                // Type 2: left out.
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (61902, 2, 0, {0}, 4400)", new System.DateTime(2026, 6, 1));
                // Type 1 but dated outside the period.
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (61903, 1, 0, {0}, 4500)", new System.DateTime(2020, 6, 1));
            }
            // Kept outside the try so finally can close it.
            frmBetweenFactorNum screen = null;
            // A bare main window; the user is the constructor's.
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فاکتورهای بین دو شماره").PerformClick();
                Application.DoEvents();
                // The screen is found among all open forms rather than the main window's children.
                screen = Application.OpenForms.OfType<frmBetweenFactorNum>().Single();
                // Only rows within the test's numbers are looked at.
                var rows = Field<Amin8DataGridView>(screen, "dgv").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataContract.FactorInfo.FactorRecord)r.DataBoundItem).Where(f => f.Factcode >= 61901 && f.Factcode <= 61903).ToList();
                // Only invoice 61901.
                Assert.Equal(new[] { 61901 }, rows.Select(f => f.Factcode));
                // Its amount 4300.
                Assert.Equal(4300, rows.Single().FactAmount);
                ClickBar(screen, "btn4");   // sort by date: the list has no date column, so it stays as it is
                // The screen stays open after the sort.
                Assert.True(screen.Visible);
            }
            finally
            {
                // The screen is closed and disposed on its own.
                if (screen != null) { screen.Close(); screen.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        static DataGridViewRow[] Rows(Form screen, string grid)
        {
            // Rows of the named grid, without its placeholder row.
            return ((DataGridView)screen.Controls.Find(grid, true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
        }

        /// <summary>
        /// The same screen prints the invoices of the type between the numbers in the period.
        /// </summary>
        [Fact]
        public void InvoiceNumberRangePrintsTheTypesInvoicesBetweenTheNumbersInThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The view is emptied first.
                db.ExecuteCommand("DELETE FROM dbo.ViewReferFactor");
                // The only row of type 1 inside the period.
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (5, 1, 0, {0}, 700)", new DateTime(2026, 6, 1));
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (6, 2, 0, {0}, 800)", new DateTime(2026, 6, 1));
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (7, 1, 0, {0}, 900)", new DateTime(2020, 6, 1));
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<frmBetweenFactorNum>(main, main.mnuBuySale, "فاکتورهای بین دو شماره");
                System.Data.DataTable printed = null;
                // Waits for the print menu window; a timer is used because that window is modal.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var menu = Application.OpenForms.OfType<StiQuickMenuTool>().FirstOrDefault(f => f.Visible);
                    if (menu == null)
                        return;
                    // Stopped at once so the menu is handled only once.
                    timer.Stop();
                    // The table handed to the report is kept for the checks.
                    printed = menu.ReportInputs.Single().Table;
                    // Closing it lets the button's work return.
                    menu.Close();
                };
                timer.Start();
                // The print button blocks until the menu window is closed.
                ClickBar(screen, "btn3");
                // Only invoice 5 was printed.
                Assert.Equal(new[] { "5" }, printed.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["FactNum"])).ToArray());
                // Its fac_HesabCode column carries 700, the MablagOmoomi stored for that invoice.
                Assert.Equal("700", Convert.ToString(printed.Rows[0]["fac_HesabCode"]));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Term invoices list the period's invoices by date and total their documents.
        /// </summary>
        [Fact]
        public void TermInvoicesListThePeriodsInvoicesByDateAndTotalTheirDocuments()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied first.
                db.ExecuteCommand("DELETE FROM dbo.sarresidtarkibi");
                // A row dated later in the year, with 3 documents.
                db.ExecuteCommand("INSERT INTO dbo.sarresidtarkibi (Mode, CodeHesab, Date, FactorID, factorDescription, SanadCount, DateSarResid) VALUES (0, 7201, '1405/04/01', 31, N'فروش اقساطی', 3, '1405/07/01')");
                // A row dated earlier, with 2 documents.
                db.ExecuteCommand("INSERT INTO dbo.sarresidtarkibi (Mode, CodeHesab, Date, FactorID, factorDescription, SanadCount, DateSarResid) VALUES (0, 7202, '1405/02/10', 30, N'فروش مدت دار', 2, '1405/05/10')");
                // A row of the year before, which is left out.
                db.ExecuteCommand("INSERT INTO dbo.sarresidtarkibi (Mode, CodeHesab, Date, FactorID, factorDescription, SanadCount, DateSarResid) VALUES (0, 7201, '1404/02/10', 29, N'پارسال', 9, '1404/05/10')");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_ListFactorModatDar>(main, main.mnuBuySale, "فاکتورهای مدت دار");
                var rows = Rows(screen, "dataGridView1");
                // Ordered by date: 30 before 31.
                Assert.Equal(new[] { "30", "31" }, rows.Select(r => Convert.ToString(r.Cells["FactorID"].Value)).ToArray());
                // Their documents summed: 3 + 2 = 5.
                Assert.Equal("5", screen.Controls.Find("laJamTedadFactor", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Reserved invoices list the unsettled speed invoices of the period.
        /// </summary>
        [Fact]
        public void ReservedInvoicesListTheUnsettledSpeedInvoicesOfThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.SpeedFactor");
                // Two unsettled invoices of the period, and one of the year before.
                db.ExecuteCommand("INSERT INTO dbo.SpeedFactor (ID, Status, FactorDate, IntFactorDate, Bus_Name, JamKol) VALUES (7, 0, '1405/02/01', 14050201, N'میز یک', 1200)");
                db.ExecuteCommand("INSERT INTO dbo.SpeedFactor (ID, Status, FactorDate, IntFactorDate, Bus_Name, JamKol) VALUES (8, 0, '1405/03/05', 14050305, N'میز دو', 800)");
                db.ExecuteCommand("INSERT INTO dbo.SpeedFactor (ID, Status, FactorDate, IntFactorDate, Bus_Name, JamKol) VALUES (9, 0, '1404/12/01', 14041201, N'پارسال', 50)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseReservedFactor>(main, main.mnuBuySale, "فاکتورهای رزرو شده");
                var rows = Rows(screen, "grdFactors");
                // The later one first.
                Assert.Equal(new[] { "میز دو", "میز یک" }, rows.Select(r => Convert.ToString(r.Cells["Bus_Name"].Value)).ToArray());
                // The unsettled label ends with the count 2.
                Assert.EndsWith(":2", screen.Controls.Find("lblTasviehNaShode", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// With no speed invoice at all, the list is empty and the count is 0.
        /// </summary>
        [Fact]
        public void ReservedInvoicesWithNoneUnsettledShowAnEmptyList()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dbo.SpeedFactor");
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseReservedFactor>(main, main.mnuBuySale, "فاکتورهای رزرو شده");
                Assert.Empty(Rows(screen, "grdFactors"));
                Assert.EndsWith(":0", screen.Controls.Find("lblTasviehNaShode", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Unsettled invoices show rows of kinds 1 and 4 only, with their totals, and a later
        /// from-date leaves none.
        /// </summary>
        [Fact]
        public void UnsettledInvoicesShowTheSpeedAndReservedInvoicesWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewReferFactor");
                // Kind 1 with an amount of 500 and a count of 3.
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 1, 1, 0, DateTime.Today, 500m, 3m);
                // Kind 4 with no amount and a count of 2.
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 2, 4, 0, DateTime.Today, 0m, 2m);
                // Kind 2: left out.
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 3, 2, 0, DateTime.Today, 900m, 1m);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseSelectFactor>(main, main.mnuBuySale, "فاکتورهای تسویه نشده");
                var grid = (DataGridView)screen.Controls.Find("grdFactors", true).Single();
                // The two rows of kinds 1 and 4.
                Assert.Equal(new[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToInt32(r.Cells["SH_FAC"].Value)).ToArray());
                // Amounts summed: 500 + 0.
                Assert.Equal("500", Label(screen, "labJamMablagFactor"));
                // Counts summed: 3 + 2 = 5.
                Assert.Equal("5", Label(screen, "labTedadFactor"));
                // Two invoices listed.
                Assert.Equal("2", Label(screen, "laJamTedadFactor"));

                // A from-date after the invoices' date leaves none of them.
                Field<Amin8TextBox>(screen, "txtAzTarikh").Text = "1499/12/29";
                // The empty to-date mask leaves that end open.
                Field<Amin8TextBox>(screen, "txtTaTarikh").Text = "  /  /    ";
                ((Button)screen.Controls.Find("btnSetFilter", true).Single()).PerformClick();
                // No invoice is dated on or after the from-date.
                Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // The amount total follows the empty list.
                Assert.Equal("0", Label(screen, "labJamMablagFactor"));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The signature dialog's accept button closes it with an OK result.
        /// </summary>
        [Fact]
        public void SignatureDialogAcceptsAndCloses()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmFactorAmza>(main, main.mnuBuySale, "امضاء فاکتور");
                ((Button)dialog.Controls.Find("btnGhabol", true).Single()).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.True(dialog.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        static void KeyDown(Control control, Keys key)
        {
            // OnKeyDown is protected, so it is called through reflection.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// The copy dialog refuses an empty number and takes a number on Enter.
        /// </summary>
        [Fact]
        public void CopyDialogHandsBackTheOtherInvoicesNumberOnEnter()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmCopyOtherFactor>(main, main.mnuBuySale, "کپی از فاکتور دیگر");
                // a box without a number is refused (its message closed) and the dialog stays open
                var timer = new Timer { Interval = 50 };
                // Any message box is closed on the next tick.
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                        box.Close();
                };
                timer.Start();
                try
                {
                    dialog.mtxt.Text = "";
                    // Enter with an empty box shows a message.
                    KeyDown(dialog.mtxt, Keys.Enter);
                }
                finally
                {
                    timer.Dispose();
                }
                // The dialog stays open.
                Assert.False(dialog.IsDisposed);
                // With no result set.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                dialog.mtxt.Text = "4127";
                // With a number, Enter accepts it.
                KeyDown(dialog.mtxt, Keys.Enter);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // The number typed is kept in the box.
                Assert.Equal("4127", dialog.mtxt.Text);
                // The dialog is disposed after Enter.
                Assert.True(dialog.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Rows without a parent list the rows whose row number no invoice holds.
        /// </summary>
        [Fact]
        public void RowsWithoutParentListTheLinesWhoseRowNoInvoiceHolds()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Invoices and view rows are cleared first.
                db.GetTable<factor>().DeleteAllOnSubmit(db.GetTable<factor>());
                db.GetTable<clsViewNotParentRadif>().DeleteAllOnSubmit(db.GetTable<clsViewNotParentRadif>());
                // Invoices hold rows 1 and 2.
                db.GetTable<factor>().InsertOnSubmit(new factor { factor1 = 10, kh_for = 1, Radif = 1 });
                db.GetTable<factor>().InsertOnSubmit(new factor { factor1 = 11, kh_for = 1, Radif = 2 });
                // Row 2 is held by invoice 11, so it is left out.
                db.GetTable<clsViewNotParentRadif>().InsertOnSubmit(new clsViewNotParentRadif { Radif1 = 2, Factor1 = "11", Date1 = "1405/01/05", Selfcode1 = 7, Namekala1 = "برنج" });
                // Row 3 is held by no invoice, so it is listed.
                db.GetTable<clsViewNotParentRadif>().InsertOnSubmit(new clsViewNotParentRadif { Radif1 = 3, Factor1 = "12", Namekala1 = "روغن" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseNotParentRadif>(main, main.mnuBuySale, "ردیف های بدون والد");
                var grid = Grid(screen, "dgv");
                // The single data row.
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                // Five columns bound in this order.
                Assert.Equal(new[] { "Radif1", "Factor1", "Date1", "Selfcode1", "Namekala1" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                // The goods name in its fifth column.
                Assert.Equal("روغن", row.Cells[4].Value);
                // The second column's header title.
                Assert.Equal("شماره فاکتور", grid.Columns[1].HeaderText);
                // The message panel is hidden when opened from the menu.
                Assert.False(screen.Controls.Find("paPayam", true).Single().Visible);
            }
            finally
            {
                main.Dispose();
            }
            // Built directly with a list of invoice rows; the panel shows.
            using (var screen = new BrowseNotParentRadif(new System.Collections.Generic.List<factor> { new factor { Radif = 9 } }))
            {
                screen.Show();
                Application.DoEvents();
                Assert.True(screen.Controls.Find("paPayam", true).Single().Visible);
            }
        }

        /// <summary>
        /// Grid rows are tall enough for the text the grid paints in them.
        /// </summary>
        [Fact]
        public void GridRowsAreTallEnoughForTheTextTheGridPaintsInThem()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<factor>().DeleteAllOnSubmit(db.GetTable<factor>());
                db.GetTable<clsViewNotParentRadif>().DeleteAllOnSubmit(db.GetTable<clsViewNotParentRadif>());
                // A single row of the view; no invoice holds its row number.
                db.GetTable<clsViewNotParentRadif>().InsertOnSubmit(new clsViewNotParentRadif { Radif1 = 86432, Factor1 = "86431", Namekala1 = "عدس" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ردیف های بدون والد").PerformClick();
                Application.DoEvents();
                var grid = (DataGridView)main.MdiChildren.OfType<BrowseNotParentRadif>().Last().Controls.Find("dgv", true).Single();
                // The single data row.
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                // Its goods name in the fifth cell.
                Assert.Equal("عدس", row.Cells[4].Value);
                // OnCellPainting draws up to 14 points, offset by size * (height - 3 * size) / (height - size) from the row's top.
                Assert.True(row.Height > 3 * 14, "row height " + row.Height);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Edited invoices are asked for a date range in a dialog that refuses an invalid date,
        /// listed by date, and previewed in a report window.
        /// </summary>
        [Fact]
        public void EditedInvoicesOfTheDateRangeShowFromTheMenuThroughTheirDateDialog()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewFishEdited>();
                rows.DeleteAllOnSubmit(rows);
                // Three edited invoices on three dates, one outside the range asked.
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/10", Factor = 12, FactorRooz = 3, Kh_for = 501, Namekh_for = "احمدی", CodeUser = 1 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/01/05", Factor = 11, FactorRooz = 1, Kh_for = 502, Namekh_for = "رضایی", CodeUser = 1 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/05/01", Factor = 13, FactorRooz = 2, Kh_for = 501, Namekh_for = "احمدی", CodeUser = 1 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // Set when the dialog clears an invalid date and stays open.
                bool refused = false;
                using (WhenShown(f => f is frmGet_InvalidFactor, f =>
                {
                    // a date that is none (month 13) is cleared and the dialog stays
                    Field<TextBox>(f, "txtAzTarikh").Text = "1403/13/45";
                    // OK with month 13 in the from-date.
                    Field<Button>(f, "btnOK").PerformClick();
                    // The dialog stays visible with the from box cleared.
                    refused = f.Visible && Field<TextBox>(f, "txtAzTarikh").Text == "";
                    Field<TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1403/03/31";
                    // With a valid range, OK is accepted.
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فاکتورهای ویرایش شده").PerformClick();
                // The invalid date was refused.
                Assert.True(refused);
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_FishEdited>().Last();
                var grid = Grid(screen, "dgvFishEdited");
                // Invoices 11 and 12, in date order; 13 falls outside the range.
                Assert.Equal(new object[] { 11, 12 }, Column(grid, "Factor"));
                // Their dates in that order.
                Assert.Equal(new object[] { "1403/01/05", "1403/02/10" }, Column(grid, "Date"));
                // The preview button is the DoPrint button whose tag's Tag holds true.
                var preview = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>()
                    .Single(b => b.Name == "DoPrint" && true.Equals(((ClsMethodProperties)b.Tag).Tag));
                preview.PerformClick();
                // The report window shares the screen's title.
                var report = Application.OpenForms.Cast<Form>().Last(f => f.Text == screen.Text);
                // It is a window of its own, not the screen.
                Assert.NotSame(screen, report);
                // Its grid table named after the list's grid.
                var printed = All(report).OfType<DataGridView>().Select(g => g.DataSource).OfType<System.Data.DataTable>().Single(t => t.TableName == "dgvFishEdited");
                // The printed invoice numbers, as text.
                Assert.Equal(new object[] { "11", "12" }, printed.Rows.Cast<System.Data.DataRow>().Select(r => r["فاکتور"]).ToArray());
                // Disposed since it is not a child of main.
                report.Dispose();
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Edited invoices are those of the users given, and of the selected accounts.
        /// </summary>
        [Fact]
        public void EditedInvoicesAreThoseOfTheGivenUsersAndSelectedAccounts()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewFishEdited>();
                rows.DeleteAllOnSubmit(rows);
                // Invoices of user 1, user 2 and user 1 again, each with its own account.
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/10", Factor = 21, Kh_for = 501, CodeUser = 1 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/11", Factor = 22, Kh_for = 502, CodeUser = 2 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/12", Factor = 23, Kh_for = 503, CodeUser = 1 });
                db.SubmitChanges();
            }
            // No account table: only the user filter applies.
            var byUser = clsReports.GetInstance.fnViewFishEdited("1403/01/01", "1403/12/29", new System.Collections.Generic.List<long> { 1 }, null);
            // User 1's invoices 21 and 23.
            Assert.Equal(new[] { 21, 23 }, byUser.Select(v => v.Factor).OrderBy(f => f).ToArray());

            // A table of selected accounts, one column Kh_for.
            var selected = new System.Data.DataTable();
            selected.Columns.Add("Kh_for");
            selected.Rows.Add("503");
            // Users 1 and 2 with account 503: only invoice 23.
            var byAccount = clsReports.GetInstance.fnViewFishEdited("1403/01/01", "1403/12/29", new System.Collections.Generic.List<long> { 1, 2 }, selected);
            Assert.Equal(23, Assert.Single(byAccount).Factor);
        }

        static ToolStripItem MenuItem(ToolStripMenuItem menu, string text)
        {
            // The menu's item with that exact text.
            return menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>
        /// An edited invoice opens its line changes from the list.
        /// </summary>
        [Fact]
        public void EditedInvoiceOpensItsLineChangesFromTheEditedInvoicesList()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewFishEdited>();
                rows.DeleteAllOnSubmit(rows);
                // One edited invoice of account 91731.
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/04/10", Factor = 9173, FactorRooz = 4, Kh_for = 91731, Namekh_for = "کاظمی", CodeUser = 1 });
                var lines = db.GetTable<clsViewFishEditedBriz>();
                lines.DeleteAllOnSubmit(lines);
                // A line of the invoice's account, which is shown.
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 5, Row = 1, Row_After = 1, Code_kf_Before = 91731, Code_kf_After = 91731, NameKala = "زعفران", Tedad = 2, Mablagh_Before = 900, Mablagh_After = 1200 });
                // A line of another account, which is not.
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 6, Row = 1, Code_kf_Before = 91732, Code_kf_After = 91732, NameKala = "پسته" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The range covers the invoice's date.
                using (WhenShown(f => f is frmGet_InvalidFactor, f =>
                {
                    Field<TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1403/12/29";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    MenuItem(main.mnuBuySale, "فاکتورهای ویرایش شده").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<Browse_FishEdited>().Last();
                var grid = Grid(list, "dgvFishEdited");
                // The first row is made current.
                grid.CurrentCell = grid.Rows[0].Cells["Factor"];
                // DoBeriz opens the line changes.
                Field<Amin8BubbleBar>(list, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "DoBeriz").PerformClick();
                Application.DoEvents();
                var detail = main.MdiChildren.OfType<Browse_FishEditedBRiz>().Last();
                // Only the line of the invoice's account.
                Assert.Equal(new object[] { "زعفران" }, Column(Grid(detail, "dgvEditedFactor"), "NameKala"));
                // The account name of the invoice.
                Assert.Equal("کاظمی", Field<Control>(detail, "labEditedhesab").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The edit history of an invoice lists its lines and shows its rise.
        /// </summary>
        [Fact]
        public void EditHistoryOfAnInvoiceListsItsLinesAndItsRepeatedEditsWithTheirRise()
        {
            // The colours of an edited and a deleted line, as ARGB values.
            int edited = System.Drawing.Color.Orange.ToArgb(), deleted = System.Drawing.Color.Blue.ToArgb();
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<clsViewFishEditedBriz>();
                lines.DeleteAllOnSubmit(lines);
                // An edited line: amount 1000 before, 1500 after.
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 1, Row = 1, Row_After = 1, Code_kf_Before = 70, Code_kf_After = 70, Code_Kh_After = 5, NameKala = "برنج", Tedad = 2, Tedad_Before = 2, Tedad_After = 3, Mablagh_Before = 1000, Mablagh_After = 1500, Color_ID = edited });
                // A deleted line: amount 800 before, 0 after.
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 1, Row = 2, Row_After = 2, Code_kf_Before = 70, Code_kf_After = 70, Code_Kh_After = 5, NameKala = "روغن", Tedad = 1, Tedad_Before = 1, Tedad_After = 1, Mablagh_Before = 800, Mablagh_After = 0, Color_ID = deleted });
                // A line of another invoice, 71.
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 2, Row = 1, Code_kf_Before = 71, Code_kf_After = 71, NameKala = "قند", Mablagh_Before = 5, Mablagh_After = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                // Built directly for invoice 70.
                using (var screen = new Browse_FishEditedBRiz(Utilities.EnSetrr.Browse, Program.User, 70, 1, "احمدی", 0.1m))
                {
                    screen.Show();
                    Application.DoEvents();
                    // Both lines of invoice 70 in the edited grid.
                    Assert.Equal(new object[] { "برنج", "روغن" }, Column(Grid(screen, "dgvEditedFactor"), "NameKala"));
                    // The final grid leaves out the deleted line.
                    Assert.Equal(new object[] { "برنج" }, Column(Grid(screen, "dgvEndFactor"), "NameKala"));
                    // The rise of the edited line, 1500 − 1000 = 500.
                    Assert.Equal("500", Field<Label>(screen, "lab1").Text);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The row selection actions of a bar need the right to edit.
        /// </summary>
        [Fact]
        public void TheRowSelectionActionsOfABarNeedTheRightToEdit()
        {
            // Once as a user without admin rights, once with.
            foreach (bool admin in new[] { false, true })
            {
                var clerk = new user { ID = 9, user_name = "clerk", IsAdmin = admin };
                // Built directly with an empty list.
                using (var screen = new Browse_ChangeHistory(Utilities.EnSetrr.Browse, clerk, new System.Collections.Generic.List<clsViewChangeHistory>()))
                {
                    screen.Show();
                    Application.DoEvents();
                    var buttons = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().ToList();
                    // Select-all is on only for admin.
                    Assert.Equal(admin, buttons.Single(b => b.Name == "DoSelectAll").Enabled);
                    // Exit is on for both.
                    Assert.True(buttons.Single(b => b.Name == "DoExit").Enabled);
                }
            }
        }

        /// <summary>
        /// Operation invoices list the range's invoices except transfers, and total their quantity
        /// and weight.
        /// </summary>
        [Fact]
        public void OperationInvoicesListTheRangesInvoicesButTransfersAndTotalTheirQuantityAndWeight()
        {
            // Started and closed only so Program.User carries its year's dates.
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                // Kind 1, inside the year: 120 with a weight of 10.5.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, kts = 1, N_P = 5, Date_Factor = start, DATE_SYS = new System.DateTime(2026, 3, 21), Hs_C = 10, NameHesab = "رضا", C_Total_B = 120, price_factor_weight = 10.5m, Price_Factor = 1000 });
                // Kind 4: left out.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 2, kts = 4, N_P = 5, Date_Factor = start, DATE_SYS = new System.DateTime(2026, 3, 22), C_Total_B = 7, price_factor_weight = 1 });
                // Kind 0 at the year's end: 45 with a weight of 2.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, kts = 0, N_P = 6, Date_Factor = end, DATE_SYS = new System.DateTime(2026, 4, 1), Hs_C = 11, NameHesab = "علی", C_Total_B = 45, price_factor_weight = 2, Price_Factor = 300 });
                // Dated before the year: left out.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 4, kts = 1, N_P = 5, Date_Factor = "1300/01/01", DATE_SYS = new System.DateTime(2020, 1, 1), C_Total_B = 9, price_factor_weight = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            // Set if opening the screen shows a message box.
            bool message = false;
            try
            {
                Browse_SelectedFactor screen;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { message = true; m.Close(); }))
                    screen = OpenFromMenu<Browse_SelectedFactor>(main, main.mnuBuySale, "گزارش فاکتورهای عملیات");
                // Opening showed no message.
                Assert.False(message);
                var grid = Grid(screen, "dgvSelectedFactor");
                // Invoices 3 and 1, the later one first.
                Assert.Equal(new[] { 3, 1 }, screen.LstSelected.Select(f => f.R_F).ToArray());
                // Two data rows.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // The date column's header title.
                Assert.Equal("تاریخ", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Date_Factor").HeaderText);
                // The operation name column is hidden here.
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Name_P_N").Visible);
                // the columns it gives no title are not shown
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "kts").Visible);
                // Quantities summed: 120 + 45 = 165.
                Assert.Equal("165", screen.Controls.Find("labSumTedad", true).Single().Text);
                // Weights summed: 10.5 + 2 = 12.5.
                Assert.Equal("12.5", screen.Controls.Find("LabSumWeight", true).Single().Text);
                // the summary print: a line of each kind, with its count
                Call(screen, "DoPrintPreviesF3");
                // The newest report window.
                var report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                // A line for each kind with its count: 45 and 120.
                Assert.Equal(new object[] { "45", "120" }, report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single().Rows.Cast<System.Data.DataRow>().Select(r => r["تعداد"]));
                report.Dispose();
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// In settlement mode, sales are netted against returns and other kinds are left out.
        /// </summary>
        [Fact]
        public void SettlementModeNetsSalesAgainstReturnsAndLeavesOutOtherKinds()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                // A sale (kind 1) of 120 with a weight of 10.5.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, kts = 1, N_P = 5, Date_Factor = start, C_Total_B = 120, price_factor_weight = 10.5m });
                // A return (kind 6) of 45 with a weight of 12.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, kts = 6, N_P = 6, Date_Factor = end, C_Total_B = 45, price_factor_weight = 12 });
                // Kind 5: left out.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 5, kts = 5, N_P = 5, Date_Factor = end, C_Total_B = 8, price_factor_weight = 1 });
                // N_P 7, which is not among those asked: left out.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 6, kts = 1, N_P = 7, Date_Factor = end, C_Total_B = 3, price_factor_weight = 1 });
                db.SubmitChanges();
            }
            using (var db = new LinqDataBaseDataContext())
            using (var screen = new Browse_SelectedFactor(Utilities.EnSetrr.Browse_SelectedFactorForSolvHesab, Program.User, Utilities.FormState.Browse, -3, -3, start, end,
                -1, -1, new System.Collections.Generic.List<int> { 5, 6 }, -1, "", "", "", new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), db))
            {
                // The sale and the return.
                Assert.Equal(new[] { 1, 3 }, screen.LstSelected.Select(f => f.R_F).OrderBy(r => r).ToArray());
                // 120 − 45 = 75.
                Assert.Equal("75", screen.Controls.Find("labSumTedad", true).Single().Text);
                // 10.5 − 12 = −1.5.
                Assert.Equal("-1.5", screen.Controls.Find("LabSumWeight", true).Single().Text);
                // A negative weight is shown in red.
                Assert.Equal(System.Drawing.Color.Red, screen.Controls.Find("LabSumWeight", true).Single().ForeColor);
                // The operation name column shows in this mode.
                Assert.True(Grid(screen, "dgvSelectedFactor").Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Name_P_N").Visible);
            }
            // A range without invoices totals nothing.
            using (var db = new LinqDataBaseDataContext())
            using (var screen = new Browse_SelectedFactor(Utilities.EnSetrr.Browse_SelectedFactor, Program.User, Utilities.FormState.Browse, -3, -3, "1300/02/01", "1300/12/29",
                -1, -1, new System.Collections.Generic.List<int> { 5 }, -1, "", "", "", new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), db))
            {
                // A range without invoices lists nothing.
                Assert.Empty(screen.LstSelected);
                // And totals 0.
                Assert.Equal("0", screen.Controls.Find("labSumTedad", true).Single().Text);
            }
        }

        /// <summary>
        /// The purchase and sale report dialog gathers its conditions, and OK opens the operation
        /// invoices that meet them.
        /// </summary>
        [Fact]
        public void PurchaseSaleReportDialogGathersItsConditions()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Two titles, codes 11 and 12.
                db.ExecuteCommand("DELETE FROM dbo.title");
                db.ExecuteCommand("INSERT INTO dbo.title (Code, Name) VALUES ({0}, {1})", 11, "فروش");
                db.ExecuteCommand("INSERT INTO dbo.title (Code, Name) VALUES ({0}, {1})", 12, "خرید");
                db.ExecuteCommand("DELETE FROM dbo.store WHERE Code IN (71, 72)");
                // Two warehouses with known names.
                db.ExecuteCommand("INSERT INTO dbo.store (Code, Name, Type, AnbardariAddam) VALUES ({0}, {1}, 0, 0)", 71, "انبار مرکزی");
                db.ExecuteCommand("INSERT INTO dbo.store (Code, Name, Type, AnbardariAddam) VALUES ({0}, {1}, 0, 0)", 72, "انبار شعبه");
                db.ExecuteCommand("DELETE FROM dbo.GorouheKala WHERE idGorouheKala IN (6, 7)");
                // Two goods groups.
                db.ExecuteCommand("INSERT INTO dbo.GorouheKala (idGorouheKala, NameGorouheKala) VALUES ({0}, {1})", 6, "لوازم");
                db.ExecuteCommand("INSERT INTO dbo.GorouheKala (idGorouheKala, NameGorouheKala) VALUES ({0}, {1})", 7, "ابزار");
                db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN (4500, 450012)");
                // A group of accounts, code 4500.
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 4500m, "بدهکاران");
                // An account, code 450012.
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 450012m, "علی رضایی");
                // the operation invoices: of the picked kind 12, the account and the period only the first
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                // The only row of kind 12, of the account, inside the period.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, kts = 1, N_P = 12, Date_Factor = "1403/02/01", Hs_C = 450012, C_Total_B = 20, price_factor_weight = 4 });
                // Kind 11: left out.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 2, kts = 1, N_P = 11, Date_Factor = "1403/02/01", Hs_C = 450012, C_Total_B = 1, price_factor_weight = 1 });
                // Dated after the period asked.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, kts = 1, N_P = 12, Date_Factor = "1403/08/01", Hs_C = 450012, C_Total_B = 1, price_factor_weight = 1 });
                // Another account.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 4, kts = 1, N_P = 12, Date_Factor = "1403/02/01", Hs_C = 450013, C_Total_B = 5, price_factor_weight = 1 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            // A failure in the tick is kept here and thrown again after the menu click returns.
            Exception failure = null;
            // The menu shows the conditions as a dialog; OK opens the operation invoices that meet them.
            var dialog = new Timer { Interval = 50 };
            // Handles the report dialog from inside its modal loop.
            dialog.Tick += (sender, args) =>
            {
                var screen = Application.OpenForms.OfType<Menu__BuySale.ReportBuySell.frmGetBuySaleReport>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                // Stopped at once so the checks run once.
                dialog.Stop();
                try
                {
                // The title picker is built directly.
                var picker = new Menu__BuySale.ReportBuySell.frmSelectCreateFactorType(null, 1, EnSetrr.Browse, Program.User);
                // slct_DoIt succeeds.
                Assert.True(picker.slct_DoIt());
                // The picker's title grid is bound to a table.
                var titles = (System.Data.DataTable)((DataGridView)picker.Controls.Find("grdTitles", true).Single()).DataSource;
                // The second title, code 12, is ticked.
                titles.Rows[1][0] = true;
                screen.DtSelected = picker.CreateFactorSelectList;
                // The dialog keeps the code of the ticked title.
                Assert.Equal(new[] { 12 }, screen.listTitleCode.ToArray());

                // Warehouse 72 is typed.
                Field<Amin8TextBox>(screen, "txtCodeAnbar").ValueInt = 72;
                // The box's Leave handler is run to look its name up.
                Call(screen, "txtCodeAnbar_Leave", screen, EventArgs.Empty);
                Assert.Equal("انبار شعبه", screen.NameAnbar);
                // A list of two warehouses.
                Field<Amin8TextBox>(screen, "txtListCodeAnbar").Text = "71 72";
                Call(screen, "txtListCodeAnbar_Leave", screen, EventArgs.Empty);
                // Both names shown in the label's brackets.
                Assert.Equal("[ انبار شعبه - انبار مرکزی ]", screen.labListTitleAnbar.Text);

                // A goods group code is confirmed in the group picker, which gives back the group's code and name; -1 is none.
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").ValueDecimal = 7m;
                // The group picker is modal; a timer clicks its OK.
                var picker2 = new Timer { Interval = 50 };
                picker2.Tick += (s, e) =>
                {
                    var groups = Application.OpenForms.OfType<Menu__BuySale.ReportBuySell.frmGroupKala>().FirstOrDefault(f => f.Visible);
                    if (groups != null) ((Button)groups.Controls.Find("btnOK", true).Single()).PerformClick();
                };
                picker2.Start();
                try { Call(screen, "txtCodeGorouhKala_Leave", screen, EventArgs.Empty); }
                finally { picker2.Dispose(); }
                // The code the picker confirmed.
                Assert.Equal(7m, screen.CodeGorouhKala);
                // And its name.
                Assert.Equal("ابزار", screen.NameGorouhKala);
                // -1 stands for no group.
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").ValueDecimal = -1m;
                Call(screen, "txtCodeGorouhKala_Leave", screen, EventArgs.Empty);
                // No group shows "...".
                Assert.Equal("...", screen.NameGorouhKala);

                // Codes under 100000 are groups of accounts, longer ones accounts; an unknown code shows "...".
                Field<Amin8TextBox>(screen, "txtCodeHesab").ValueDecimal = 4500m;
                // Code 4500 is a group of accounts.
                Call(screen, "txtCodeHesab_Leave", screen, EventArgs.Empty);
                Assert.Equal("بدهکاران", screen.NameHesab);
                Field<Amin8TextBox>(screen, "txtCodeHesab").ValueDecimal = 999999m;
                // An unknown code.
                Call(screen, "txtCodeHesab_Leave", screen, EventArgs.Empty);
                // Shows "...".
                Assert.Equal("...", screen.NameHesab);
                Field<Amin8TextBox>(screen, "txtCodeHesab").ValueDecimal = 450012m;
                // A full account code.
                Call(screen, "txtCodeHesab_Leave", screen, EventArgs.Empty);
                // The account's name.
                Assert.Equal("علی رضایی", screen.NameHesab);

                Field<Amin8TextBox>(screen, "txtAzTarikh").Text = "1403/01/01";
                Field<Amin8TextBox>(screen, "txtTaTarikh").Text = "1403/06/31";
                // OK's handler reads the dates.
                Call(screen, "btnOK_Click", screen, EventArgs.Empty);
                Assert.Equal("1403/01/01", screen.AzTarikh);
                Assert.Equal("1403/06/31", screen.TaTarikh);
                // The picker is disposed after use.
                picker.Dispose();
                }
                catch (Exception ex) { failure = ex; screen.Close(); }
            };
            // The dialog's timer is started before the click.
            try
            {
                dialog.Start();
                main.Show();
                // The menu click blocks until the dialog is closed.
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش گیری خرید و فروش").PerformClick();
                // A failure in the tick is thrown here.
                if (failure != null)
                    throw failure;
                // The newest report window.
                var report = main.MdiChildren.OfType<Browse_SelectedFactor>().Last();
                // Only invoice 1 meets every condition.
                Assert.Equal(new[] { 1 }, report.LstSelected.Select(f => f.R_F).ToArray());
                // the count and weight are those of the rows listed
                Assert.Equal(new[] { "20", "4" }, new[] { Label(report, "labSumTedad"), Label(report, "LabSumWeight") });
            }
            finally
            {
                // Disposed in finally.
                dialog.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// Sales by service type list the year's invoices with a service and sum their net.
        /// </summary>
        [Fact]
        public void SalesByServiceTypeListTheYearsInvoicesWithAServiceAndSumTheirNet()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                // Service 2 at the year's end, 1200.4.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, sh_F = "10", Date_Factor = end, Hs_C = 5001, NameHesab = "رضا", Price_Factor = 1200.4m, TypeService = 2 });
                // Service 1 at the start, 800.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 2, sh_F = "11", Date_Factor = start, Hs_C = 5002, NameHesab = "علی", Price_Factor = 800, TypeService = 1 });
                // Service 0: left out.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, sh_F = "12", Date_Factor = start, Hs_C = 5003, Price_Factor = 500, TypeService = 0 });
                // Before the year: left out.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 4, sh_F = "13", Date_Factor = "1300/01/01", Hs_C = 5004, Price_Factor = 700, TypeService = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_ForoushWithTypeService>(main, main.mnuBuySale, "گزارش فروش بر حسب نوع سرویس");
                // Lets the grid bind.
                Application.DoEvents();
                var grid = Grid(screen, "dgvForoushWithTypeService");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // In date order.
                Assert.Equal(new[] { "11", "10" }, rows.Select(r => r.Cells["Factor"].Value).ToArray());
                // The service names of types 1 and 2.
                Assert.Equal(new[] { "سالن", "بیرون بر" }, rows.Select(r => r.Cells["ServiceType"].Value).ToArray());
                // The net summed, 2000.4, shown rounded to 2000.
                Assert.Equal(2000L.ToString("n0"), screen.Controls.Find("lab1", true).Single().Text);
                // Two rows.
                Assert.Equal("2", screen.Controls.Find("lab_search", true).Single().Text);
            }
            finally
            {
                // Any window with the report's title is disposed in finally.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "گزارش فروش بر حسب نوع سرویس").ToList())
                    f.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// The service type report shows its columns in order and its net total follows its rows.
        /// </summary>
        [Fact]
        public void SalesByServiceTypeShowTheirColumnsAndTheNetTotalFollowsTheRows()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                // A row of the test's own, service type 3.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 86201, sh_F = "86201", Date_Factor = Program.User.StartDate, Name_P_N = "فروش", Hs_C = 86201, NameHesab = "تست", Price_Factor = 4000, TypeService = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_ForoushWithTypeService>(main, main.mnuBuySale, "گزارش فروش بر حسب نوع سرویس");
                Application.DoEvents();
                var grid = (DataGridView)screen.Controls.Find("dgvForoushWithTypeService", true).Single();
                // The columns by display order.
                Assert.Equal(new[] { "Radif", "Date", "NameOperation", "Factor", "CodeHesab", "OnvanHesab", "Khales", "ServiceType" }, grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name));
                Assert.Equal("نوع سرویس", grid.Columns["ServiceType"].HeaderText);
                // The row with invoice number 86201.
                var mine = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Factor"].Value == "86201");
                // The name of service type 3.
                Assert.Equal("حضوری", mine.Cells["ServiceType"].Value);
                // Its net formatted with group separators.
                Assert.Equal(4000L.ToString("n0"), mine.Cells["Khales"].FormattedValue);
                // the totals follow the grid's rows: one taken out, the net and the count drop with it
                var lab1 = screen.Controls.Find("lab1", true).Single();
                // The total before the row is taken out.
                long before = long.Parse(lab1.Text.Replace(",", ""));
                // The private binding list behind the grid.
                var list = Field<Amin8BindingList<clsViewForoushWithTypeService>>(screen, "lstbndForoushWithTypeService");
                // The row is removed from the list.
                list.Remove(list.Single(r => r.Factor == "86201"));
                ((NewAmin8DataGridView)grid).RefreshListChanged();
                // The net drops by 4000.
                Assert.Equal((before - 4000).ToString("n0"), lab1.Text);
                // The count follows the list.
                Assert.Equal(list.Count.ToString(), screen.Controls.Find("lab_search", true).Single().Text);
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "گزارش فروش بر حسب نوع سرویس").ToList())
                    f.Dispose();
                main.Dispose();
                // The test's own row is deleted in finally.
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[ViewFactorAmaliat] WHERE [R_F] = 86201");
            }
        }

        /// <summary>
        /// Purchase contracts are listed with their supplier, invoice and total.
        /// </summary>
        [Fact]
        public void PurchaseContractsListWithTheirSupplierInvoiceAndTotal()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<ViewFactorHeaderBon>().DeleteAllOnSubmit(db.GetTable<ViewFactorHeaderBon>());
                // Contract 7 of supplier 3, invoice 40.
                db.GetTable<ViewFactorHeaderBon>().InsertOnSubmit(new ViewFactorHeaderBon { Code_kf = 7, Code_kfName = "گندم", kh_for = 3, kh_forName = "تعاونی", Factor = 40, Flag_for = 1, mablaghkol = 900000 });
                // Contract 2 of supplier 5, invoice 41.
                db.GetTable<ViewFactorHeaderBon>().InsertOnSubmit(new ViewFactorHeaderBon { Code_kf = 2, Code_kfName = "جو", kh_for = 5, kh_forName = "کشت", Factor = 41, Flag_for = 2, mablaghkol = 250000 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseFactorHeaderBon>(main, main.mnuBuySale, "قراردادهای خرید");
                Application.DoEvents();
                var grid = Grid(screen, "grdBon");
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                // Ordered by contract code.
                Assert.Equal(new object[] { 2, 7 }, rows.Select(r => r.Cells["Code_kf"].Value).ToArray());
                Assert.Equal("کشت", rows[0].Cells["kh_forName"].Value);
                Assert.Equal(900000m, rows[1].Cells["mablaghkol"].Value);
                // The second row's number column shows 2.
                Assert.Equal("2", rows[1].Cells["Radif"].FormattedValue);
            }
            finally
            {
                main.Dispose();
            }
            // Select by supplier and invoice finds contract 7.
            Assert.Equal(7, Assert.Single(ViewFactorHeaderBon.Select(3, 40)).Code_kf);
            // Supplier 3 with invoice 41 finds none.
            Assert.Empty(ViewFactorHeaderBon.Select(3, 41));
        }

        /// <summary>
        /// The sales target report lists the year's target lines and compares their sales with the
        /// target.
        /// </summary>
        [Fact]
        public void SalesTargetReportListsTheYearsTargetLinesAndComparesTheirSalesWithTheTarget()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<viewHadafFrosh>().DeleteAllOnSubmit(db.GetTable<viewHadafFrosh>());
                // Goods 101, target 10 at a price of 5.
                db.GetTable<viewHadafFrosh>().InsertOnSubmit(new viewHadafFrosh { Date = Program.User.StartDate, code_hesab = 72061, code_anbar = 4, code_cala = 101, kod_cala = "101", tedad = 10, gheymat = 5, vahed = "کیلو", type_fac = "فروش" });
                // Goods 102, target 3 at 2.4, description 55.
                db.GetTable<viewHadafFrosh>().InsertOnSubmit(new viewHadafFrosh { Date = Program.User.EndDate, code_hesab = 72061, code_anbar = 4, code_cala = 102, kod_cala = "102", tedad = 3, gheymat = 2.4m, sharh = "55", vahed = "عدد", type_fac = "فروش", TypeFaktor = "فاکتور" });
                // A line before the year: left out.
                db.GetTable<viewHadafFrosh>().InsertOnSubmit(new viewHadafFrosh { Date = "1300/01/01", kod_cala = "103", tedad = 1, gheymat = 100 });
                // sold: 4 of goods 101 to the target's account and store; not a sale to another account or store, a purchase, or one out of the period
                var sale = new[] { new { kind = 1, hesab = 72061m, anbar = 4, kala = 101m, date = Program.User.StartDate }, new { kind = 1, hesab = 72062m, anbar = 4, kala = 101m, date = Program.User.StartDate },
                    new { kind = 1, hesab = 72061m, anbar = 5, kala = 102m, date = Program.User.StartDate }, new { kind = 2, hesab = 72061m, anbar = 4, kala = 102m, date = Program.User.StartDate },
                    new { kind = 1, hesab = 72061m, anbar = 4, kala = 102m, date = "1300/01/01" } };
                // Five sale lines of 4 each; only the first matches the target's account,
                // warehouse, kind and period.
                for (int i = 0; i < sale.Length; i++)
                    db.GetTable<KolVorodkhoroj>().InsertOnSubmit(new KolVorodkhoroj { Kh_code = 720601 + i, Kh_for = sale[i].kind, Tarikh = sale[i].date, CodeHesab = sale[i].hesab, CodeAnbar = sale[i].anbar, CodeKala = sale[i].kala, Meghdar = 4 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_hadaf_frosh>(main, main.mnuBuySale, "گزارش هدف فروش");
                Application.DoEvents();
                // Cast to read its column totals.
                var grid = (Amin8DataGridView)Grid(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // The year's two target lines.
                Assert.Equal(new object[] { "101", "102" }, rows.Select(r => r.Cells["code_cala"].Value).ToArray());
                // the target quantity, not the quantity plus the price
                Assert.Equal(new object[] { 10, 3 }, rows.Select(r => r.Cells["tedad"].Value).ToArray());
                // The price total 5 + 2.4 = 7.4.
                Assert.Equal(7.4m, grid.CalcTotals["gheymat"]);
                // The count column's title.
                Assert.Equal("تعداد کل", grid.Columns["tedad"].HeaderText);
                // sold 4 of a target of 13
                Assert.Equal(new[] { "4", "13", "30.77", "69.23" }, new[] { screen.labTed_For, screen.labTed_Hadaf, screen.labDar_For, screen.labDar_Hadaf }.Select(l => l.Text).ToArray());

                // Set if printing with no row ticked shows a box.
                bool refused = false;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    screen.DoPrint(true);
                Assert.True(refused);
                // The second line is ticked.
                rows[1].Cells["clmSelect"].Value = true;
                screen.DoPrint(true);
                // The report window shares the screen's title but is not the screen.
                var report = Application.OpenForms.Cast<Form>().Last(f => !(f is Browse_hadaf_frosh) && f.Text == "گزارش هدف فروش");
                // Its table holds one line.
                var line = Assert.Single(All(report).OfType<DataGridView>().Select(g => g.DataSource).OfType<DataTable>().Single(t => t.TableName == "گزارش هدف فروش").Rows.Cast<DataRow>());
                // The line of goods 102.
                Assert.Equal("102", line["kod_cala"]);
                Assert.Equal("55", line["sharh"]);
                // With its target quantity 3.
                Assert.Equal(3m, line["tedad"]);
                report.Dispose();
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.ViewKolVorodkhorojKala WHERE Kh_code BETWEEN 720601 AND 720605");
            }
        }

        /// <summary>
        /// The sales target entry lists the target lines of the account and warehouse asked, keeps
        /// a changed count, and stores a new line with them.
        /// </summary>
        [Fact]
        public void SalesTargetEntryListsTheTargetLinesOfTheAccountAndWarehouseAskedAndKeepsAChangedCount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<viewHadafFrosh>().DeleteAllOnSubmit(db.GetTable<viewHadafFrosh>());
                // Two lines of account 71951 in warehouse 3, and one of another account.
                db.GetTable<viewHadafFrosh>().InsertAllOnSubmit(new[]
                {
                    new viewHadafFrosh { Date = "1405/01/10", code_hesab = 71951, code_anbar = 3, code_cala = 71941, kod_cala = "71941", tedad = 25, vahed = "کیلو" },
                    new viewHadafFrosh { Date = "1405/02/01", code_hesab = 71951, code_anbar = 3, code_cala = 71942, kod_cala = "71942", tedad = 7.5m },
                    new viewHadafFrosh { Date = "1405/02/01", code_hesab = 71952, code_anbar = 3, code_cala = 71944, kod_cala = "71944", tedad = 9 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                // The account and warehouse are asked first; an empty warehouse keeps the dialog
                // open.
                var ask = new Timer { Interval = 50 };   // the account and warehouse asked first; an empty warehouse keeps the dialog open
                bool keptOpen = false;
                ask.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmGetChart>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    // Stopped so the dialog is handled once.
                    ask.Stop();
                    Field<Control>(f, "txtCodeHesab").Text = "71951";
                    Field<Control>(f, "txtCodeAnbar").Text = "";
                    Field<Button>(f, "BtnOK").PerformClick();
                    // Still visible after OK with no warehouse.
                    keptOpen = f.Visible;
                    Field<Control>(f, "txtCodeAnbar").Text = "3";
                    // With warehouse 3 it is accepted.
                    Field<Button>(f, "BtnOK").PerformClick();
                };
                ask.Start();
                var screen = OpenFromMenu<Browse_save_hadaf_frosh>(main, main.mnuBuySale, "ثبت هدف فروش");
                // The timer is no longer needed.
                ask.Dispose();
                // The empty warehouse was refused.
                Assert.True(keptOpen);
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Three columns with these titles.
                Assert.Equal(new[] { "#", "کد کالا", "تعداد" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                // The two lines of the account and warehouse.
                Assert.Equal(new object[] { "71941", "71942" }, rows.Select(r => r.Cells["code_cala"].Value).ToArray());
                Assert.Equal(7.5m, rows[1].Cells["tedad"].Value);

                // Setting the count writes it at once.
                rows[1].Cells["tedad"].Value = 40m;
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(40m, db.GetTable<viewHadafFrosh>().Single(v => v.kod_cala == "71942").tedad);

                // A new line is begun in the placeholder row.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["code_cala"];
                grid.CurrentCell.Value = "71943";
                using (var db = new LinqDataBaseDataContext())
                {
                    // The new line is stored.
                    var added = db.GetTable<viewHadafFrosh>().Single(v => v.kod_cala == "71943");
                    // Its goods code is taken from the text typed.
                    Assert.Equal(71943, added.code_cala);
                    // With the account asked.
                    Assert.Equal(71951m, added.code_hesab);
                    // And the warehouse.
                    Assert.Equal(3, added.code_anbar);
                    // Dated today.
                    Assert.Equal(Utilities.PersianDate.TodayString, added.Date);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The purchase and sale summary totals each goods' moves of the year.
        /// </summary>
        [Fact]
        public void PurchaseAndSaleSummaryTotalsEachGoodsMovementsOfTheYear()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis);
                db.Kalas.DeleteAllOnSubmit(db.Kalas);
                db.Kalas.InsertOnSubmit(new Kala { idKala = 21, NameKala = "برنج" });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 7, NameKala = "روغن" });
                // Goods 21: 100 in at the year's start.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 21, Tarikh = start, Input = 100 });
                // And 30.5 out at its end: 69.5 left.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 2, Code_Kala = 21, Tarikh = end, Output = 30.5m });
                // Goods 7: 12 in and 2 out: 10 left.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 7, Tarikh = end, Input = 12, Output = 2 });
                // Goods 7 before the year: left out.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 7, Tarikh = "1300/01/01", Input = 500 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_KhalaseKharidForoush>(main, main.mnuBuySale, "خلاصه خرید و فروش کالا");
                var grid = Grid(screen, "dgvKhalaseKharidForoush");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Ordered by code: 7, then 21.
                Assert.Equal(new[] { "7", "21" }, rows.Select(r => r.Cells["CodeKala"].Value).ToArray());
                Assert.Equal("برنج", rows[1].Cells["NameKala"].Value);
                // 100 − 30.5 = 69.5, as a float.
                Assert.Equal(69.5f, rows[1].Cells["TedadMandeh"].Value);
                // In summed: 100 + 12 = 112.
                Assert.Equal(112m.ToString("N3"), screen.Controls.Find("lab1", true).Single().Text);
                // Left summed: 69.5 + 10 = 79.5.
                Assert.Equal(79.5m.ToString("N3"), screen.Controls.Find("lab3", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
            // Warehouse 1 alone: goods 7 has 10 left and goods 21 has 100, as its out was in
            // warehouse 2.
            var warehouse1 = new clsViewKhalaseKharidForoush().GetValues(false, start, end, 1);
            Assert.Equal(new[] { 10f, 100f }, warehouse1.Select(v => v.TedadMandeh).ToArray());
            // The list cannot be edited.
            Assert.False(warehouse1.AllowEdit);
        }

        /// <summary>
        /// The purchase and sale cost summary sums the lines of each goods in the date range.
        /// </summary>
        [Fact]
        public void PurchaseSaleSummarySumsTheLinesOfEachGoodsItemInTheDateRange()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewKholaseKharidForosh");
                // Two lines of goods A1 and one of goods B7.
                db.ViewKholaseKharidForoshs.InsertAllOnSubmit(new[]
                {
                    new ViewKholaseKharidForosh { CodeGorouhKala = 1, SharhGorouhKala = "لوازم", CodeShenasaiKala = "A1", NameKala = "پیچ", SumRemain = 3, Fi = 100, sumKhalesForoush = 270, sumGheymatKol = 300, SumKharidVstFarsh = 200 },
                    new ViewKholaseKharidForosh { CodeGorouhKala = 1, SharhGorouhKala = "لوازم", CodeShenasaiKala = "A1", NameKala = "پیچ", SumRemain = 2, Fi = 120, sumKhalesForoush = 240, sumGheymatKol = 240, SumKharidVstFarsh = 150 },
                    new ViewKholaseKharidForosh { CodeGorouhKala = 2, SharhGorouhKala = "ابزار", CodeShenasaiKala = "B7", NameKala = "آچار", SumRemain = 1, Fi = 900, sumKhalesForoush = 900, sumGheymatKol = 900 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // the lines fall inside the user's fiscal year, except B7 which is dated after it
                    db.ExecuteCommand("UPDATE dbo.ViewKholaseKharidForosh SET Date = {0} WHERE CodeShenasaiKala = 'A1'", Program.User.StartDate);
                    // B7 is dated after the year.
                    db.ExecuteCommand("UPDATE dbo.ViewKholaseKharidForosh SET Date = {0} WHERE CodeShenasaiKala = 'B7'", "9999/12/29");
                }
                var screen = OpenFromMenu<IxlaFen.Menu1__Kharid_Foroush._1_Root.Browse_KholaseKharidForoush>(main, main.mnuBuySale, "خلاصه گزارش هزینه خرید فروش");
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Only A1.
                Assert.Single(rows);
                Assert.Equal("A1", rows[0].Cells["CodeShenasaiKala"].Value);
                // 3 + 2 = 5 left.
                Assert.Equal(5m, rows[0].Cells["SumRemain"].Value);
                Assert.Equal(120m, rows[0].Cells["Fi"].Value);
                // 270 + 240 = 510.
                Assert.Equal(510m, rows[0].Cells["sumKhalesForoush"].Value);
                // The search label shows that no filter is set.
                Assert.Contains("هیچکدام", Label(screen, "lblSearch"));
                // net sales, cost and profit of the listed lines
                Assert.Equal(new[] { "510", "350", "160" }, new[] { "laKhalesForoush", "laGheymatTamamShode", "laSoud" }.Select(n => Label(screen, n)).ToArray());

                // Without the date condition every date counts; a goods group keeps its own goods.
                var ofGroup2 = clsViewKholaseKharidForosh.SelectGetKholaseKharidForosh(2, Program.User.StartDate, Program.User.EndDate, 0, 0, 0, 0, 0, 0, new System.Collections.Generic.List<int> { -1, -1, -1 });
                // Group 2 without the date condition finds B7.
                Assert.Equal(new[] { "B7" }, ofGroup2.Select(r => r.CodeShenasaiKala).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The cost summary opens its filter box on F3.
        /// </summary>
        [Fact]
        public void PurchaseSaleSummaryOpensItsFilterBoxOnF3()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<IxlaFen.Menu1__Kharid_Foroush._1_Root.Browse_KholaseKharidForoush>(main, main.mnuBuySale, "خلاصه گزارش هزینه خرید فروش");
                var grid = screen.Controls.Find("dataGridView1", true).OfType<NewAmin8DataGridView>().Single();
                // Closed at first.
                Assert.False(grid.ActiveFilterBox);
                // RunHotkey reports F3 as handled.
                Assert.True(screen.RunHotkey(Keys.F3));
                // Now open.
                Assert.True(grid.ActiveFilterBox);
            }
            finally
            {
                main.Dispose();
            }
        }

        static void Line(LinqDataBaseDataContext db, string kind, string date, long hesab, int kala, decimal tedad, decimal asli)
        {
            // The definite count is always twice the count, so its total can be checked.
            db.ExecuteCommand("INSERT INTO dbo.ViewSumTedadGroupByKala (ForushOrKharid, Tarikh, CodeHesab, NameHesab, Code, Name, Tedad, Ghatee, Asli) " +
                "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})", kind, date, hesab, "حساب " + hesab, kala, "کالا " + kala, tedad, tedad * 2, asli);
        }

        /// <summary>
        /// The sales summary per goods sums the lines of each account and goods of the period.
        /// </summary>
        [Fact]
        public void SalesSummaryPerGoodsSumsTheLinesOfEachAccountAndGoodsOfThePeriod()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                string from = Program.User.StartDate, to = Program.User.EndDate;
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.ViewSumTedadGroupByKala");
                    // Account 101: 3 on the first day.
                    Line(db, "Forush", from, 101, 7, 3, 300);
                    // And 5 on the last.
                    Line(db, "Forush", to, 101, 7, 5, 500);
                    // Account 102: 1.
                    Line(db, "Forush", from, 102, 7, 1, 100);
                    Line(db, "Kharid", from, 101, 7, 40, 4000);   // a purchase: not in the sales summary
                    Line(db, "Forush", "1300/01/01", 101, 7, 9, 900); // before the period
                }
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "خلاصه تعداد فروش به تفکیک کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseSumTedadGroupByKala>().Last();
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                // Each row as account and summed count.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => Convert.ToInt64(r.Cells["CodeHesab"].Value) + ":" + Convert.ToDecimal(r.Cells["SumOfTedadGroupByKala"].Value).ToString("0.###")).ToArray();
                // Account 101 has 3 + 5 = 8; account 102 has 1.
                Assert.Equal(new[] { "101:8", "102:1" }, rows);
                // 8 + 1 = 9.
                Assert.Equal("9", screen.Controls.Find("labSumTedad", true).Single().Text);
                // The definite counts, twice each: 18.
                Assert.Equal("18", screen.Controls.Find("labSumGatee", true).Single().Text);

                // the detail of the current row's account: its two sale lines of the period
                grid.CurrentCell = grid.Rows[0].Cells["Name"];
                int[] detail = null;
                // The detail window is looked for every 100 ms.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<BrowseSumGroupByKalaAndItsDetails>().FirstOrDefault();
                    if (f == null)
                        return;
                    // Stopped once found.
                    timer.Stop();
                    // The count of each of its lines.
                    detail = ((DataGridView)f.Controls.Find("dataGridView1", true).Single()).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Tedad"].Value)).ToArray();
                    // Closing it lets the call return.
                    f.Close();
                };
                timer.Start();
                // SetGridSize is private and opens the detail of the current row.
                screen.GetType().GetMethod("SetGridSize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                // The two sale lines of account 101.
                Assert.Equal(new[] { 3, 5 }, detail);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Sales by subsidiary account show from the menu with their net and factor totals.
        /// </summary>
        [Fact]
        public void SalesBySubsidiaryAccountShowFromTheMenuWithTheirNetAndFactorTotals()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<clsViewForoushBTafkikMoien>();
                lines.DeleteAllOnSubmit(lines);
                // At the year's end, account 10, net 4700.
                lines.InsertOnSubmit(new clsViewForoushBTafkikMoien { Radif = 2, Tarikh = end, CodeHesab = 10, NameKala = "برنج", MablagTotal = 5000, SumPriceAvamel = 300, MablaghKhaleesFakharbTotal = 4700 });
                // At its start, account 11, net 1900.
                lines.InsertOnSubmit(new clsViewForoushBTafkikMoien { Radif = 1, Tarikh = start, CodeHesab = 11, NameKala = "روغن", MablagTotal = 2000, SumPriceAvamel = 100, MablaghKhaleesFakharbTotal = 1900 });
                // Before the year: left out.
                lines.InsertOnSubmit(new clsViewForoushBTafkikMoien { Radif = 3, Tarikh = "1300/01/01", CodeHesab = 10, NameKala = "قند", MablagTotal = 9, MablaghKhaleesFakharbTotal = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فروش به تفکیک معین").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_ForoushBTafkikMoien>().Last();
                // In date order.
                Assert.Equal(new object[] { "روغن", "برنج" }, Column(Grid(screen, "dgv"), "NameKala"));
                // 300 + 100 = 400.
                Assert.Equal("400", Field<Label>(screen, "labSumPriceAvamel").Text);
                // 4700 + 1900 = 6600.
                Assert.Equal("6,600", Field<Label>(screen, "labSumMablagKhales").Text);
            }
            finally
            {
                main.Dispose();
            }

            // Account 10 within the year has only its one line.
            var byAccount = clsReports.GetInstance.fnViewForoushBTafkikMoien(10, new System.Collections.Generic.List<decimal>(), 0, start, end);
            Assert.Equal("برنج", Assert.Single(byAccount).NameKala);
        }

        /// <summary>
        /// Gross profit on sales shows per goods with a totals row.
        /// </summary>
        [Fact]
        public void GrossProfitOnSalesShowsFromTheMenuPerGoodsWithItsTotalsRow()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<ViewSodNakhalesForoush>();
                lines.DeleteAllOnSubmit(lines);
                // Goods 7: sold 1000, bought 800.
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Code_Kala = 7, NameKala = "برنج", Tedad = 10, MablaghForoush = 1000, MablaghKharid = 800 });
                // Goods 7 again: sold 1000, bought 700.
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = end, Code_Kala = 7, NameKala = "برنج", Tedad = 5, MablaghForoush = 1000, MablaghKharid = 700 });
                // Goods 3: sold 400, bought 500.
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Code_Kala = 3, NameKala = "روغن", Tedad = 2, MablaghForoush = 400, MablaghKharid = 500 });
                // Before the year: left out.
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = "1300/01/01", Code_Kala = 3, NameKala = "روغن", Tedad = 9, MablaghForoush = 900, MablaghKharid = 100 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود ناخالص فروش").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_SoudNaKhalesForoush>().Last();
                // The rows of the screen's data view.
                var rows = screen.dv.Cast<System.Data.DataRowView>().ToList();
                // Goods 3, goods 7, then the totals row with no code.
                Assert.Equal(new object[] { 3, 7, DBNull.Value }, rows.Select(r => r["CodeKala"]).ToArray());
                // Goods 3: 400 − 500 = −100; goods 7: 2000 − 1500 = 500; total 400.
                Assert.Equal(new object[] { -100m, 500m, 400m }, rows.Select(r => r["Sud"]).ToArray());
                // 500 of 2000 is 25%.
                Assert.Equal(25m, rows[1]["DarsadSud"]);
                // Counts 10 + 5 + 2 = 17.
                Assert.Equal(17m, rows[2]["Tedad"]);
                // 400 of 2400 sold is 16.67%.
                Assert.Equal(16.67m, rows[2]["DarsadSud"]);
                // The labels repeat the totals row.
                Assert.Equal(new[] { "17", "16.67", "400" }, new[] { "labSumkhales", "labSumDars", "labSumSud" }.Select(n => screen.Controls.Find(n, true).Single().Text));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// In gross profit, Enter opens the goods' sales lines with their profit.
        /// </summary>
        [Fact]
        public void GrossProfitEnterOpensTheGoodsSalesLinesWithTheirProfit()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<ViewSodNakhalesForoush>();
                // Goods 9417 at the year's end: 900 − 600.
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = end, Factor = 9418, Code_Kala = 9417, NameKala = "زعفران", Tedad = 2, MablaghForoush = 900, MablaghKharid = 600 });
                // Goods 9417 at its start: 500 − 550.
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Factor = 9419, Code_Kala = 9417, NameKala = "زعفران", Tedad = 1, MablaghForoush = 500, MablaghKharid = 550 });
                // Another goods.
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Factor = 9420, Code_Kala = 9416, NameKala = "هل", Tedad = 1, MablaghForoush = 70, MablaghKharid = 10 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود ناخالص فروش").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_SoudNaKhalesForoush>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // The row of goods 9417 made current.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem is System.Data.DataRowView && Equals(((System.Data.DataRowView)r.DataBoundItem)["CodeKala"], 9417)).Cells[0];
                // Enter is handled.
                Assert.True(screen.RunHotkey(Keys.Enter));
                Application.DoEvents();
                // The one detail window.
                var detail = main.MdiChildren.OfType<Browse_SoudNKFBRiz>().Single();
                var rows = detail.dv.Cast<System.Data.DataRowView>().ToList();
                // By date: invoice 9419, then 9418.
                Assert.Equal(new object[] { 9419, 9418 }, rows.Select(r => r["Factor"]).ToArray());
                // 500 − 550 = −50 and 900 − 600 = 300.
                Assert.Equal(new object[] { -50m, 300m }, rows.Select(r => r["Sud"]).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The net sheet shows the year's lines with their totals and the outgoings of the loads
        /// listed.
        /// </summary>
        [Fact]
        public void NetSheetShowsFromTheMenuTheLinesOfTheYearWithTheirTotals()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<viewBargeSafi>();
                lines.DeleteAllOnSubmit(lines);
                // Goods 5, load 1: sold 10, transfer 2, net weight 25.5.
                lines.InsertOnSubmit(new viewBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 1, Tarikh = start, sell = 10, transfer = 2, Get_sell_VazneKhales = 25.5m });
                // Goods 6, load 2: 1 and 0.5, net weight 4.
                lines.InsertOnSubmit(new viewBargeSafi { Matead = 6, NameKala = "بوقلمون", Barg = 2, Tarikh = end, dam = 1, gashte = 0.5m, Get_sell_VazneKhales = 4 });
                // Before the year: left out.
                lines.InsertOnSubmit(new viewBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 3, Tarikh = "1300/01/01", sell = 99 });
                // the outgoings: of a listed goods' load, and of the load left out
                var outgoings = db.GetTable<viewMakharejeBargeSafi>();
                // The outgoings table is emptied first.
                outgoings.DeleteAllOnSubmit(outgoings);
                // Outgoings of load 1, which is listed.
                outgoings.InsertOnSubmit(new viewMakharejeBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 1, TotalTedad = 4, vazn = 9.5m, SumPrice = 120000 });
                // Outgoings of load 3, which is not.
                outgoings.InsertOnSubmit(new viewMakharejeBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 3, TotalTedad = 7 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "برگه صافی").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_BargeSafi>().Last();
                // Goods 5 and 6.
                Assert.Equal(new object[] { 5L, 6L }, Column(Grid(screen, "dataGridView1"), "Matead"));
                // Two lines.
                Assert.Equal("2", Field<Label>(screen, "lblTtlCount").Text);
                // 10 + 2 + 1 + 0.5 = 13.5.
                Assert.Equal("13.5", Field<Label>(screen, "lblTtlSumMakharej").Text);
                // 25.5 + 4 = 29.5.
                Assert.Equal("29.5", Field<Label>(screen, "lblTtlSumSumPrice").Text);
                // Only load 1's outgoings.
                Assert.Equal(new object[] { 1 }, Column(Grid(screen, "dataGridView2"), "Barg"));
                // Their count, 4.
                Assert.Equal("4", Field<Label>(screen, "lblDtlSumTedad").Text);
                // Select marks the current line, and again unmarks it
                var sheet = Grid(screen, "dataGridView1");
                // The second line is made current.
                sheet.CurrentCell = sheet.Rows[1].Cells["NameKala"];
                Call(screen, "DoSelect");
                // Only that line is marked.
                Assert.Equal(new[] { false, true }, sheet.Rows.Cast<DataGridViewRow>().Select(r => ((viewBargeSafi)r.DataBoundItem).Check).ToArray());
                Call(screen, "DoSelect");
                // A second Select unmarks it.
                Assert.False(((viewBargeSafi)sheet.Rows[1].DataBoundItem).Check);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The sheet lays out its goods grid once its lines are bound.
        /// </summary>
        [Fact]
        public void SafiSheetLaysOutItsGoodsGridOnceItsLinesAreBound()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // A line of the test's own at the year's start.
                    db.GetTable<viewBargeSafi>().InsertOnSubmit(new viewBargeSafi { Matead = 8861, NameKala = "ماهی", Barg = 1, Tarikh = Program.User.StartDate, sell = 4 });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = OpenFromMenu<Browse_BargeSafi>(main, main.mnuBuySale, "برگه صافی");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // It is listed.
                Assert.Contains("8861", Column(grid, "Matead").Select(Convert.ToString));
                // Read-only.
                Assert.True(grid.ReadOnly);
                // Whole rows are selected.
                Assert.Equal(DataGridViewSelectionMode.FullRowSelect, grid.SelectionMode);
                // The count label matches the rows.
                Assert.Equal(Column(grid, "Matead").Length.ToString(), Field<Label>(screen, "lblTtlCount").Text);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[viewBargeSafi] WHERE [Matead] = 8861");
            }
        }

        /// <summary>
        /// The goods in and out report lists the moves up to the date limit with their totals.
        /// </summary>
        [Fact]
        public void GoodsInOutReportListsTheMovementsUpToTheDateLimitWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var t = db.GetTable<KolVorodkhoroj>();
                // Only the test's codes are cleared.
                t.DeleteAllOnSubmit(t.Where(v => v.Kh_code >= 73201 && v.Kh_code <= 73203));
                db.SubmitChanges();
                t.InsertAllOnSubmit(new[]
                {
                    new KolVorodkhoroj { Kh_code = 73201, Factor = 7320, Tarikh = "1000/01/01", Zaman = "10:00", CodeKala = 7321, NameKala = "کالای الف", Meghdar = 3, PriceKol = 3000 },
                    new KolVorodkhoroj { Kh_code = 73202, Factor = 7320, Tarikh = "1000/01/02", Zaman = "11:00", CodeKala = 7322, NameKala = "کالای ب", Meghdar = 2, PriceKol = 5000 },
                    new KolVorodkhoroj { Kh_code = 73203, Factor = 7321, Tarikh = "9999/12/29", Zaman = "12:00", CodeKala = 7321, NameKala = "کالای الف", Meghdar = 7, PriceKol = 70000 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Menu__BuySale.ReportBuySell.Browse_KolVorodkhorojKala>(main, main.mnuBuySale, "ورود و خروج کالا");
                // The private list behind the grid.
                var rows = Field<Fennotro8BindingList<KolVorodkhoroj>>(screen, "AList");
                // the movement after the fiscal year's end is left out
                Assert.Equal(new[] { 73201, 73202 }, rows.Select(r => r.Kh_code));
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // Eleven columns.
                Assert.Equal(11, grid.ColumnCount);
                // each column shows its field under its caption
                Assert.Equal("کالای ب", grid.Rows[1].Cells["NameKala"].Value);
                Assert.Equal("شماره فاکتور", grid.Columns["Factor"].HeaderText);
                // Two rows.
                Assert.Equal("2", Field<UserControls.UCLabel>(screen, "labCount").Text);
                // 3 + 2 = 5.
                Assert.Equal(string.Format("{0:n0}", 5m), Field<UserControls.UCLabel>(screen, "labSumTedad").Text);
                // 3000 + 5000 = 8000.
                Assert.Equal(string.Format("{0:n0}", 8000m), Field<UserControls.UCLabel>(screen, "labSumPriceKol").Text);
                // selecting the second row totals it apart, under its caption
                grid.Rows[1].Selected = true;
                // The selected row's total, 5000.
                Assert.Equal(string.Format("{0:n0}", 5000m), Field<UserControls.UCLabel>(screen, "labSumPriceKolSelected").Text);
                // The label's caption.
                Assert.Equal("تعداد:", Field<UserControls.UCLabel>(screen, "label10").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The goods ledger lists the account's purchases of the period with their totals.
        /// </summary>
        [Fact]
        public void GoodsLedgerListsThePurchaseMovementsOfTheAccountInThePeriodWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var t = db.GetTable<KolVorodkhoroj>();
                // Only the test's codes are cleared.
                t.DeleteAllOnSubmit(t.Where(v => v.Kh_code >= 694701 && v.Kh_code <= 694705));
                db.SubmitChanges();
                t.InsertAllOnSubmit(new[]
                {
                    new KolVorodkhoroj { Kh_code = 694701, Kh_for = 2, Factor = 69471, Tarikh = "1406/01/05", CodeHesab = 69471, CodeKala = 69481, NameKala = "کوپ الف", Meghdar = 12.5m, PriceKol = 250000 },
                    new KolVorodkhoroj { Kh_code = 694702, Kh_for = 2, Factor = 69472, Tarikh = "1406/01/07", CodeHesab = 69471, CodeKala = 69482, NameKala = "کوپ ب", Meghdar = 7.5m, PriceKol = 150000 },
                    // a sale, another account's purchase and a purchase after the period stay out
                    new KolVorodkhoroj { Kh_code = 694703, Kh_for = 1, Factor = 69473, Tarikh = "1406/01/06", CodeHesab = 69471, CodeKala = 69481, Meghdar = 3, PriceKol = 90000 },
                    new KolVorodkhoroj { Kh_code = 694704, Kh_for = 2, Factor = 69474, Tarikh = "1406/01/08", CodeHesab = 69472, CodeKala = 69481, Meghdar = 4, PriceKol = 80000 },
                    new KolVorodkhoroj { Kh_code = 694705, Kh_for = 2, Factor = 69475, Tarikh = "1406/02/01", CodeHesab = 69471, CodeKala = 69481, Meghdar = 5, PriceKol = 70000 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmDaftarKup>(main, main.mnuBuySale, "دفتر کوپ");
                // The period asked.
                dialog.Controls.Find("txtAzTarikh", true).Single().Text = "1406/01/01";
                dialog.Controls.Find("txtTaTarikh", true).Single().Text = "1406/01/31";
                // The account asked.
                dialog.Controls.Find("txtCodeHesab", true).Single().Text = "69471";
                ((Button)dialog.Controls.Find("btnKharidKup", true).Single()).PerformClick();
                // The purchase button opens the ledger.
                Application.DoEvents();
                var ledger = main.MdiChildren.OfType<BrowseDaftarKup>().Last();
                var rows = ((DataGridView)ledger.Controls.Find("dataGridView1", true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                // The two purchases of the account in the period.
                Assert.Equal(new long[] { 694701, 694702 }, rows.Select(r => Convert.ToInt64(r.Cells["id"].Value)));
                // Two rows.
                Assert.Equal(2, Convert.ToInt32(Field<UserControls.UCLabel>(ledger, "labCount").Value));
                // 12.5 + 7.5 = 20.
                Assert.Equal(20m, Convert.ToDecimal(Field<UserControls.UCLabel>(ledger, "labSumTedad").Value));
                // 250000 + 150000 = 400000.
                Assert.Equal(400000m, Convert.ToDecimal(Field<UserControls.UCLabel>(ledger, "labSumMablag").Value));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The sales ledger of a goods group keeps only that group's goods.
        /// </summary>
        [Fact]
        public void SalesLedgerOfAGoodsGroupKeepsOnlyThatGroupsGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The test's rows are cleared first.
                db.ExecuteCommand("DELETE FROM dbo.ViewKolVorodkhorojKala WHERE Kh_code IN (694711, 694712)");
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala IN (69491, 69492)");
                // A goods of group 6949.
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala, CodeGorouh) VALUES ({0}, N'کوپ گروه یک', {1})", 69491, 6949);
                // A goods of group 6950.
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala, CodeGorouh) VALUES ({0}, N'کوپ گروه دو', {1})", 69492, 6950);
                db.ExecuteCommand("INSERT INTO dbo.ViewKolVorodkhorojKala (Kh_code, Kh_for, Factor, Tarikh, CodeKala, Meghdar, PriceKol) VALUES ({0}, 1, 69476, '1406/03/02', {1}, 2, 40000)", 694711, 69491);
                db.ExecuteCommand("INSERT INTO dbo.ViewKolVorodkhorojKala (Kh_code, Kh_for, Factor, Tarikh, CodeKala, Meghdar, PriceKol) VALUES ({0}, 1, 69477, '1406/03/03', {1}, 9, 90000)", 694712, 69492);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmDaftarKup>(main, main.mnuBuySale, "دفتر کوپ");
                dialog.Controls.Find("txtAzTarikh", true).Single().Text = "1406/03/01";
                dialog.Controls.Find("txtTaTarikh", true).Single().Text = "1406/03/31";
                // Group 6949 is asked.
                dialog.Controls.Find("txtCodeGrohKala", true).Single().Text = "6949";
                ((Button)dialog.Controls.Find("BtnForushKup", true).Single()).PerformClick();
                Application.DoEvents();
                var ledger = main.MdiChildren.OfType<BrowseDaftarKup>().Last();
                var rows = ((DataGridView)ledger.Controls.Find("dataGridView1", true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                // Only the sale of group 6949's goods.
                Assert.Equal(new long[] { 694711 }, rows.Select(r => Convert.ToInt64(r.Cells["id"].Value)));
                // Its amount, 40000.
                Assert.Equal(40000m, Convert.ToDecimal(Field<UserControls.UCLabel>(ledger, "labSumMablag").Value));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The ledger dialog opens the purchase ledger for its period.
        /// </summary>
        [Fact]
        public void GoodsLedgerDialogOpensThePurchaseLedgerForItsPeriod()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmDaftarKup>(main, main.mnuBuySale, "دفتر کوپ");
                ((Button)dialog.Controls.Find("btnKharidKup", true).Single()).PerformClick();
                Application.DoEvents();
                var ledger = main.MdiChildren.OfType<BrowseDaftarKup>().Single();
                // No purchase in the default period.
                Assert.Empty(Rows(ledger, "dataGridView1"));
                // The dialog keeps the purchase choice.
                Assert.Equal("Kharid", dialog.ForushOrKharid);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Unreported goods moves are listed by date with their count.
        /// </summary>
        [Fact]
        public void UnreportedGoodsMovementsListEveryMovementByDateWithTheirCount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewVorodKhorojNotAnbar");
                // Invoice 501, dated later.
                db.ExecuteCommand("INSERT INTO dbo.ViewVorodKhorojNotAnbar (Radif, Kh_for, Factor, Date, Code_cala, Tedad, Anbar, MablagForoush) VALUES (1, 2, 501, '1405/03/01', 9101, 4, 1, 8000)");
                // Invoice 502, dated earlier.
                db.ExecuteCommand("INSERT INTO dbo.ViewVorodKhorojNotAnbar (Radif, Kh_for, Factor, Date, Code_cala, Tedad, Anbar, MablagForoush) VALUES (2, 1, 502, '1405/01/15', 9102, 2, 1, 0)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_VorodKhorojNotAnbar>(main, main.mnuBuySale, "ورود و خروج انبار گزارش نشده");
                var rows = Rows(screen, "dgvVorodKhorojNotAnbar");
                // 502 first.
                Assert.Equal(new[] { 502, 501 }, rows.Select(r => Convert.ToInt32(r.Cells["Factor"].Value)).ToArray());
                // The invoice column's title.
                Assert.Equal("فاکتور", ((DataGridView)screen.Controls.Find("dgvVorodKhorojNotAnbar", true).Single()).Columns["Factor"].HeaderText);
                // The count label starts with 2.
                Assert.StartsWith("2 ", screen.Controls.Find("lab_search", true).Single().Text.Trim());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Charts open from the menu with a bar for each account's balance and each month's sales
        /// and gross profit.
        /// </summary>
        [Fact]
        public void ChartsOpenFromTheMenuWithABarForEachAccountsBalanceAndEachMonthsSalesAndGrossProfit()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // An account of the test's own.
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES (9802, N'بانک نمودار')");
                db.ExecuteCommand("INSERT INTO dbo.roozheader (DorehId, san_no, Date) VALUES (1, 9902, '1405/03/01')");
                // The header just inserted is the highest code.
                long header = db.ExecuteQuery<long>("SELECT MAX(CodeRooz) FROM dbo.roozheader").Single();
                // 900 debit.
                db.ExecuteCommand("INSERT INTO dbo.rooz (CodeRooz, radif, code, bedeh, bestan) VALUES ({0}, 1, 9802, 900, 0)", header);
                // 150 credit: balance 750.
                db.ExecuteCommand("INSERT INTO dbo.rooz (CodeRooz, radif, code, bedeh, bestan) VALUES ({0}, 2, 9802, 0, 150)", header);
                // Month 6: sold 900 and 100; month 7: sold 400, bought 500.
                db.ExecuteCommand("INSERT INTO dbo.ViewSodNakhalesForoush (Tarikh, MablaghForoush, MablaghKharid) VALUES ('1405/06/05', 900, 600), ('1405/06/20', 100, 0), ('1405/07/03', 400, 500)");
                // rows of the year before the user's (1405) are left out
                db.ExecuteCommand("INSERT INTO dbo.roozheader (DorehId, san_no, Date) VALUES (1, 9903, '1404/12/20')");
                // Last year's debit, left out.
                db.ExecuteCommand("INSERT INTO dbo.rooz (CodeRooz, radif, code, bedeh, bestan) SELECT MAX(CodeRooz), 1, 9802, 5000, 0 FROM dbo.roozheader");
                // Last year's sale, left out.
                db.ExecuteCommand("INSERT INTO dbo.ViewSodNakhalesForoush (Tarikh, MablaghForoush, MablaghKharid) VALUES ('1404/06/05', 700, 0)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                // each series' value at the label, in the chart that the item opens
                Func<ToolStripMenuItem, string, string, double[]> values = (area, caption, label) => OpenFromMenu<frmChart>(main, area, caption).newChart.Series
                    .Select(s => s.Points.Single(p => p.AxisLabel == label).YValues[0]).ToArray();
                // 900 − 150 = 750.
                Assert.Equal(new[] { 750.0 }, values(main.mnuHesabdari, "نمودار مانده حساب ها", "بانک نمودار"));
                // 900 + 100 = 1000.
                Assert.Equal(new[] { 1000.0 }, values(main.mnuBuySale, "نمودار فروش ماهانه", "1405/06"));
                // No point for last year's month.
                Assert.DoesNotContain(OpenFromMenu<frmChart>(main, main.mnuBuySale, "نمودار فروش ماهانه").newChart.Series[0].Points, p => p.AxisLabel == "1404/06");
                // 400 − 500 = −100.
                Assert.Equal(new[] { -100.0 }, values(main.mnuBuySale, "نمودار سود ناخالص ماهانه", "1405/07"));
                // Sales 400 and profit −100.
                Assert.Equal(new[] { 400.0, -100 }, values(main.mnuBuySale, "نمودار فروش و سود ناخالص ماهانه", "1405/07"));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The load loss report shows the year's lines of the warehouse and refuses a wrong date.
        /// </summary>
        [Fact]
        public void LoadLossReportShowsTheYearsLinesOfTheWarehouseAndRefusesAWrongDate()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            // The year's code.
            int year = Program.User.year_id;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<infoAnbarOft>();
                lines.DeleteAllOnSubmit(lines);
                // Warehouse 1 of the year.
                lines.InsertOnSubmit(new infoAnbarOft { Year = year, Code_Anbar = 1, DateAddvand = start, Code_Kala = 21, Tedad = 100, Oft = 4.5m });
                // Warehouse 2.
                lines.InsertOnSubmit(new infoAnbarOft { Year = year, Code_Anbar = 2, DateAddvand = start, Code_Kala = 21, Tedad = 50, Oft = 1 });
                // The year before.
                lines.InsertOnSubmit(new infoAnbarOft { Year = year - 1, Code_Anbar = 1, DateAddvand = start, Code_Kala = 7, Tedad = 9, Oft = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                DialogResult first = DialogResult.None;
                string toDate = null;
                // The dialog is handled when it shows.
                using (WhenShown(f => f is frmGet_OftBar, f =>
                {
                    // Its to-date default.
                    toDate = Field<TextBox>(f, "txtTaTarikh").Text;
                    Field<TextBox>(f, "txtAzTarikh").Text = start;
                    // Month 13.
                    Field<TextBox>(f, "txtTaTarikh").Text = "1405/13/40";
                    Field<TextBox>(f, "txtCodeAnbar").Text = "1";
                    using (WhenShown(m => m.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    // The result after the refusal.
                    first = f.DialogResult;
                    Field<TextBox>(f, "txtTaTarikh").Text = end;
                    // With the year's end it is accepted.
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش افت بار").PerformClick();
                Application.DoEvents();
                Assert.True(refused);
                // The default to-date is today's.
                Assert.Equal(Utilities.PersianDate.TodayString, toDate);
                // The refusal left no result.
                Assert.Equal(DialogResult.None, first);
                var report = Application.OpenForms.Cast<Form>().Last(f => f.Text == "گزارش افت بار");
                // The report's table of lines.
                var lines = All(report).OfType<DataGridView>().Select(g => g.DataSource).OfType<DataTable>().Single(t => t.TableName == "infoAnbarOft");
                // The line of warehouse 1 of the year.
                Assert.Equal(4.5m, Assert.Single(lines.Rows.Cast<DataRow>())["Oft"]);
                // an emptied end date reads as today's
                using (WhenShown(f => f is frmGet_OftBar, f =>
                {
                    // An emptied end date.
                    Field<TextBox>(f, "txtTaTarikh").Text = "";
                    Field<TextBox>(f, "txtCodeAnbar").Text = "1";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش افت بار").PerformClick();
                report = Application.OpenForms.Cast<Form>().Last(f => f.Text == "گزارش افت بار");
                lines = All(report).OfType<DataGridView>().Select(g => g.DataSource).OfType<DataTable>().Single(t => t.TableName == "infoAnbarOft");
                // The same line.
                Assert.Equal(4.5m, Assert.Single(lines.Rows.Cast<DataRow>())["Oft"]);
            }
            finally
            {
                // Report windows are disposed in finally.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "گزارش افت بار").ToList())
                    f.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// The distribution loss nets in against out per warehouse and goods, and refuses a missing
        /// date.
        /// </summary>
        [Fact]
        public void DistributionLossNetsThePeriodsInAgainstOutPerWarehouseAndGoodsAndRefusesAMissingDate()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                // A warehouse of the test's own.
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار توزیع");
                // Its ID, the highest of that name.
                anbar = db.Anbars.Where(a => a.NameAnbar == "انبار توزیع").Max(a => a.idAnbar);
                db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis);
                db.Kalas.DeleteAllOnSubmit(db.Kalas);
                db.Kalas.InsertOnSubmit(new Kala { idKala = 21, NameKala = "مرغ" });
                // 200 in.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar, Code_Kala = 21, Tarikh = start, Input = 200 });
                // 190 out.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar, Code_Kala = 21, Tarikh = end, Output = 190 });
                // Another warehouse.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar + 1, Code_Kala = 21, Tarikh = start, Input = 50 });
                // Before the year.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar, Code_Kala = 21, Tarikh = "1300/01/01", Input = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                using (WhenShown(f => f is frmGet_OftTozie, f =>
                {
                    // Only the warehouse is given.
                    Field<TextBox>(f, "txtCodeAnbar").Text = anbar.ToString();
                    using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    Field<TextBox>(f, "txtAzTarikh").Text = start;
                    Field<TextBox>(f, "txtTaTarikh").Text = end;
                    // With the dates it is accepted.
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش افت توزیع به انبار").PerformClick();
                Application.DoEvents();
                Assert.True(refused);
                var screen = main.MdiChildren.OfType<Browse_OftTozieAnbar>().Last();
                var row = Assert.Single(Grid(screen, "dgvOftTozieAnbar").Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                // the goods' columns are titled; no level is picked, so no level's column shows
                Assert.DoesNotContain(Grid(screen, "dgvOftTozieAnbar").Columns.Cast<DataGridViewColumn>(),
                    c => c.Visible && (c.HeaderText == "" || c.HeaderText == c.DataPropertyName));
                // The row's bound line.
                var line = (clsViewOftTozieAnbar)row.DataBoundItem;
                Assert.Equal("مرغ", line.NameKala);
                // 200 − 190 = 10.
                Assert.Equal(10d, line.OftTozie);
                // 10 of 200 is 5%.
                Assert.Equal(5d, line.DarSad);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.anbar WHERE ID = {0}", anbar);
            }
        }

        /// <summary>
        /// The distribution loss filter refuses an unknown warehouse and a group code that is not a
        /// number.
        /// </summary>
        [Fact]
        public void DistributionLossFilterRefusesAnUnknownWarehouse()
        {
            Program.Start("admin", "admin").Dispose();
            // Built directly.
            using (var filter = new frmGet_OftTozie(Utilities.EnSetrr.Browse, Program.User))
            {
                filter.Show();
                Field<TextBox>(filter, "txtAzTarikh").Text = Program.User.StartDate;
                // An unknown warehouse.
                Field<TextBox>(filter, "txtCodeAnbar").Text = "987654";
                bool refused = false;
                using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                    Field<Button>(filter, "btnOK").PerformClick();
                Assert.True(refused);
                // No result.
                Assert.Equal(DialogResult.None, filter.DialogResult);
                // No date kept.
                Assert.Null(filter.AzTarikh);

                // a group code that is no number is refused as unknown, on leaving its box and on OK
                Field<TextBox>(filter, "txtCodeAnbar").Text = "";
                // Reset for the next check.
                refused = false;
                using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                    Enter(filter, "txtCodeGorouhKala", "abc");
                // Leaving the group box with letters is refused.
                Assert.True(refused);
                refused = false;
                using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                    Field<Button>(filter, "btnOK").PerformClick();
                // OK is refused too.
                Assert.True(refused);
                // Still no date kept.
                Assert.Null(filter.AzTarikh);
            }
        }

        /// <summary>
        /// The loss report shows the year's purchases with their discounts and each warehouse's
        /// slaughter loss.
        /// </summary>
        [Fact]
        public void LossReportShowsTheYearsPurchasesWithTheirDiscountsAndEachWarehousesSlaughterLoss()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewOftAndKoshtar");
                db.ExecuteCommand("INSERT INTO dbo.store (Code, Name, Type) VALUES ({0}, {1}, 0)", 9471, "سردخانه");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 9471001m, "مرغداری الف");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 9471002m, "تخفیف وزنی");
                // Account type 4: a discount account.
                db.ExecuteCommand("INSERT INTO dbo.cnfhesab (CodeHesab, HesabType) VALUES ({0}, 4)", 9471002m);
                // Account type 2.
                db.ExecuteCommand("INSERT INTO dbo.cnfhesab (CodeHesab, HesabType) VALUES ({0}, 2)", 9471001m);
                string line = "INSERT INTO dbo.ViewOftAndKoshtar (Kind, Date, Factor, Code_kf, CodeAnbar, Tedad, Wazn, Price, WaznTozie, WaznKasri) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})";
                // A purchase of 100 pieces weighing 250 at 1000.
                db.ExecuteCommand(line, 1, start, 5, 9471001m, 0, 100d, 250d, 1000d, 0d, 0d);
                // A discount line of 10 at 1000.
                db.ExecuteCommand(line, 1, start, 5, 9471002m, 0, 0d, 10d, 1000d, 0d, 0d);
                // Before the year.
                db.ExecuteCommand(line, 1, "1300/01/01", 4, 9471001m, 0, 10d, 30d, 1000d, 0d, 0d);
                // Of an account in none of the lists.
                db.ExecuteCommand(line, 2, start, 8, 9471003m, 0, 20d, 40d, 1000d, 0d, 0d);
                // Warehouse 9471: delivered 200, distributed 180, short 4, at 1500.
                db.ExecuteCommand(line, 4, start, 6, 0m, 9471, 0d, 200d, 1500d, 180d, 4d);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش افت و کشتار").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_OftAndKoshtarBRiz>().Last();

                // the year's purchase line in the purchase columns, its discount line in the discount ones
                var buyer = Find<NewAmin8DataGridView>(screen, "dgvOftAndKoshtarBRiz1");
                // The purchase tab's rows.
                var rows = buyer.Rows.Cast<DataGridViewRow>().Select(r => (clsViewOftAndKoshtarBRiz)r.DataBoundItem).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("مرغداری الف", rows[0].Code_kf_onvan1);
                // 250 × 1000.
                Assert.Equal(250000d, rows[0].PriceKol1);
                // 250 / 100.
                Assert.Equal(2.5d, rows[0].Moadel1);
                Assert.Equal("کشتار", rows[0].AC_hesabgroup_MkzKharid);
                Assert.Equal("تخفیف وزنی", rows[1].Code_kf_onvan2);
                // 10 × 1000.
                Assert.Equal(10000d, rows[1].PriceKol2);
                // The form's total.
                Assert.Equal(250000m, buyer.FormSummary["PriceKol1"]);
                // The discount group's total.
                Assert.Equal(10000m, buyer.GroupSummary["تخفیف"]["PriceKol2"]);
                // a line of an account in none of the lists stands under its table's caption
                var seller = (clsViewOftAndKoshtarBRiz)Assert.Single(Grid(screen, "dgvOftAndKoshtarBRiz2").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                // Under its table's caption.
                Assert.Equal("خرید - فروشنده", seller.AC_hesabgroup_MkzKharid);

                // the search's filter (as DoSearch sets it on the tab's binding source) keeps the rows that match, until cleared
                var source = (BindingSource)buyer.DataSource;
                // The filter keeps the row weighing 250.
                source.Filter = "Wazn1 = '250'";
                Assert.Equal(250000d, ((clsViewOftAndKoshtarBRiz)Assert.Single(buyer.Rows.Cast<DataGridViewRow>()).DataBoundItem).PriceKol1);
                source.Filter = null;
                // Both rows again.
                Assert.Equal(2, buyer.Rows.Count);

                // delivered 200, distributed 180, short 4: a loss of 16, 8 percent
                var loss = (clsViewOftAndKoshtarBRiz2)Assert.Single(Grid(screen, "dgvOftAndKoshtarBRiz3").Rows.Cast<DataGridViewRow>()).DataBoundItem;
                // The warehouse.
                Assert.Equal("سردخانه", loss.NameAnbar);
                // 200 − 180 − 4 = 16.
                Assert.Equal(16d, loss.Oft);
                // 16 of 200 is 8%.
                Assert.Equal(8d, loss.DarSad);
                // 180 × 1500 = 270000.
                Assert.Equal(270000d, loss.PriceForoush);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The test's rows are deleted in finally.
                    db.ExecuteCommand("DELETE FROM dbo.ViewOftAndKoshtar");
                    db.ExecuteCommand("DELETE FROM dbo.cnfhesab WHERE CodeHesab IN ({0}, {1})", 9471001m, 9471002m);
                    db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN ({0}, {1})", 9471001m, 9471002m);
                    db.ExecuteCommand("DELETE FROM dbo.store WHERE Code = {0}", 9471);
                }
            }
        }

        /// <summary>
        /// The loss report summarises the purchases and the slaughter under its named tabs.
        /// </summary>
        [Fact]
        public void LossReportSummarisesThePurchasesAndTheSlaughterUnderItsNamedTabs()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewOftAndKoshtar");
                db.ExecuteCommand("INSERT INTO dbo.store (Code, Name, Type) VALUES ({0}, {1}, 0)", 4747, "انبار افت");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 4747001m, "دامداری ب");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 4747002m, "تخفیف افت");
                db.ExecuteCommand("INSERT INTO dbo.cnfhesab (CodeHesab, HesabType) VALUES ({0}, 4)", 4747002m);
                string line = "INSERT INTO dbo.ViewOftAndKoshtar (Kind, Date, Factor, Code_kf, CodeAnbar, Tedad, Wazn, Price, WaznTozie, WaznKasri) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})";
                // Bought 400 at 2000.
                db.ExecuteCommand(line, 1, start, 7, 4747001m, 0, 50d, 400d, 2000d, 0d, 0d);
                // Discount 20 at 2000.
                db.ExecuteCommand(line, 1, start, 7, 4747002m, 0, 0d, 20d, 2000d, 0d, 0d);
                // The seller's 390.
                db.ExecuteCommand(line, 2, start, 9, 4747001m, 0, 50d, 390d, 2000d, 0d, 0d);
                // Sold 360.
                db.ExecuteCommand(line, 3, start, 11, 4747001m, 0, 0d, 360d, 3000d, 0d, 0d);
                // Delivered 300, distributed 270, short 6.
                db.ExecuteCommand(line, 4, start, 12, 0m, 4747, 0d, 300d, 2500d, 270d, 6d);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_OftAndKoshtarBRiz>(main, main.mnuBuySale, "گزارش افت و کشتار");
                // Private fields read by reflection.
                Func<string, string> text = name => ((Control)typeof(Browse_OftAndKoshtarBRiz)
                    .GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen)).Text;
                Assert.Equal(new[] { "خرید - خریدار", "خرید - فروشنده", "کشتار - افت انبارها" },
                    new[] { "tabPage1", "tabPage2", "tabPage3" }.Select(text).ToArray());
                // bought 400 kg for 800,000 with a discount of 40,000; the seller weighed 390, 360 were sold;
                // 300 delivered to slaughter, 270 distributed, 6 short: a loss of 24, 8 percent
                Assert.Equal(new[] { "400", "800,000", "40,000", "760,000", "10", "360", "40", "24", "8" },
                    new[] { "lab2", "lab3", "lab45", "lab5", "lab8", "lab9", "lab92", "lab121", "lab13" }.Select(text).ToArray());
                // The net purchase caption.
                Assert.Equal("خالص خرید :", text("la5"));
                // The year's end.
                Assert.Equal(Program.User.EndDate, text("lab20"));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.ViewOftAndKoshtar");
                    db.ExecuteCommand("DELETE FROM dbo.cnfhesab WHERE CodeHesab = {0}", 4747002m);
                    db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN ({0}, {1})", 4747001m, 4747002m);
                    db.ExecuteCommand("DELETE FROM dbo.store WHERE Code = {0}", 4747);
                }
            }
        }

        /// <summary>
        /// Order entry names the warehouse and account and refuses an unknown account.
        /// </summary>
        [Fact]
        public void OrderEntryNamesTheWarehouseAndAccountAndRefusesAnUnknownAccount()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                // A warehouse of the test's own.
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار مرکزی");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار مرکزی").idAnbar;
                // Account 7001.
                db.hesabs.InsertOnSubmit(new hesab { code = 7001, title = "خرید کالا" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var order = OpenFromMenu<frmSefaresh_>(main, main.mnuBuySale, "ورود و اصلاح سفارش");
                // The from-date defaults to the year's start.
                Assert.Equal(Program.User.StartDate, order.AzTarikh);
                Enter(order, "txtCodeAnbar", "الف");
                Assert.Equal("t", order.Controls.Find("txtCodeAnbar", true).Single().Text);
                Enter(order, "txtCodeAnbar", anbar.ToString());
                Enter(order, "txtCodeHesab", "7001");
                // The warehouse's name.
                Assert.Equal("انبار مرکزی", order.NameAnbar);
                // The account's name.
                Assert.Equal("خرید کالا", order.NameHesab);

                // An unknown account.
                Enter(order, "txtCodeHesab", "7002");
                // No code kept.
                Assert.Equal(0L, order.CodeHesab);
                bool refused = false;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                // Show is refused.
                Assert.True(refused);
                Assert.Equal("t", order.Controls.Find("txtCodeHesab", true).Single().Text);
                // The dialog stays.
                Assert.False(order.IsDisposed);

                Enter(order, "txtCodeHesab", "7001");
                // Kept before the click disposes the dialog.
                var mojodi = order.mojodi;
                ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                // Closed.
                Assert.True(order.IsDisposed);
                // The warehouse chosen.
                Assert.Equal(anbar, mojodi.CodeAnbar);
                // The account chosen.
                Assert.Equal(7001L, mojodi.CodeHesab);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Order entry lists the warehouse's goods with their stock and saves the ordered quantity.
        /// </summary>
        [Fact]
        public void OrderEntryListsTheWarehousesGoodsWithTheirStockAndSavesTheOrderedQuantity()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                // A warehouse of the test's own.
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار سفارش");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار سفارش").idAnbar;
            }
            var main = Program.Start("admin", "admin");
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Previous orders are cleared.
                    db.ExecuteCommand("DELETE FROM dbo.GirisheSefaresh");
                    db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (91917, N'برنج')");
                    // 10 in, 4 out: stock 6.
                    db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 91917, '1405/02/01', 10, 4)", anbar);
                    // The account is added once only.
                    if (!db.hesabs.Any(h => h.code == 7101))
                    {
                        db.hesabs.InsertOnSubmit(new hesab { code = 7101, title = "خرید برنج" });
                        db.SubmitChanges();
                    }
                }
                var order = OpenFromMenu<frmSefaresh_>(main, main.mnuBuySale, "ورود و اصلاح سفارش");
                Enter(order, "txtCodeAnbar", anbar.ToString());
                Enter(order, "txtCodeHesab", "7101");
                ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                Application.DoEvents();
                var goods = main.MdiChildren.OfType<BrowseVorodVaEslahSefaresh>().Single();
                var row = Rows(goods, "dataGridView1").Single();
                // The goods.
                Assert.Equal(91917, Convert.ToInt32(row.Cells["CodeKala"].Value));
                // Its stock.
                Assert.Equal(6m, Convert.ToDecimal(row.Cells["Mojodi"].Value));

                var grid = (DataGridView)goods.Controls.Find("dataGridView1", true).Single();
                grid.CurrentCell = row.Cells["QtySefaresh"];
                // 5 ordered.
                row.Cells["QtySefaresh"].Value = 5m;
                row.Selected = true;
                // The point button saves and closes.
                ClickBar(goods, "btnPoint");
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(5m, db.GirisheSefareshes.Single(o => o.CodeKala == 91917).Qty);
                // Closed.
                Assert.True(goods.IsDisposed);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.anbar WHERE ID = {0}", anbar);
            }
        }

        /// <summary>
        /// The stock enquiry titles the goods columns, takes only the ordered quantity, and sorts
        /// on the current column.
        /// </summary>
        [Fact]
        public void StockEnquiryTitlesTheGoodsColumnsTakesOnlyTheOrderedQuantityAndSortsOnTheCurrentColumn()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار ح۸");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار ح۸").idAnbar;
                // the number may be one a deleted warehouse had: the stock left under it is cleared
                db.ExecuteCommand("DELETE FROM dbo.Mojoudi WHERE Anbar_Code = {0}", anbar);
                // Two goods.
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (48801, N'عدس')");
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (48802, N'نخود')");
                // 40 in, 5 out: 35.
                db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 48801, '1405/02/01', 40, 5)", anbar);
                // 30 in: 30.
                db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 48802, '1405/02/01', 30, 0)", anbar);
                // the goods' orders so far: 3 and 4 of the first
                db.ExecuteCommand("INSERT INTO dbo.GirisheSefaresh (CodeKala, Qty) VALUES (48801, 3)");
                // Ordered 3 + 4 = 7.
                db.ExecuteCommand("INSERT INTO dbo.GirisheSefaresh (CodeKala, Qty) VALUES (48801, 4)");
                db.hesabs.InsertOnSubmit(new hesab { code = 48810, title = "خرید حبوبات" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ورود و اصلاح سفارش").PerformClick();
                Application.DoEvents();
                var order = main.MdiChildren.OfType<frmSefaresh_>().Last();
                Enter(order, "txtCodeAnbar", anbar.ToString());
                Enter(order, "txtCodeHesab", "48810");
                ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                Application.DoEvents();
                var goods = main.MdiChildren.OfType<BrowseVorodVaEslahSefaresh>().Single();
                var grid = (DataGridView)goods.Controls.Find("dataGridView1", true).Single();
                // The stock column's title.
                Assert.Equal("موجودی", grid.Columns["Mojodi"].HeaderText);
                // Only the order column can be edited.
                Assert.Equal(new[] { "QtySefaresh" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => !c.ReadOnly).Select(c => c.Name).ToArray());
                // 7 ordered of the first, none of the second.
                Assert.Equal(new[] { 7m, 0m }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["Sefaresh"].Value)).ToArray());
                Func<decimal[]> stock = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["Mojodi"].Value)).ToArray();
                // Sort works on the current column.
                grid.CurrentCell = grid.Rows[0].Cells["Mojodi"];
                ClickBar(goods, "btnSort");
                // Ascending.
                Assert.Equal(new[] { 30m, 35m }, stock());
                ClickBar(goods, "btnSort");
                // Then descending.
                Assert.Equal(new[] { 35m, 30m }, stock());
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The warehouse and orders are deleted in finally.
                    db.ExecuteCommand("DELETE FROM dbo.anbar WHERE ID = {0}", anbar);
                    db.ExecuteCommand("DELETE FROM dbo.GirisheSefaresh WHERE CodeKala = 48801");
                }
            }
        }

        /// <summary>An order of the account: a discounted row (100,000 less 10,000) and a plain one (60,000), payable 150,000.</summary>
        static long AddOrder()
        {
            // A random code keeps runs of the test from clashing.
            long code = 900000 + new Random().Next(99999);
            using (var db = new LinqDataBaseDataContext())
            {
                // Payable 150000.
                db.FactorRequests.InsertOnSubmit(new FactorRequest { CodeHesab = code, kol_price = 150000 });
                // The discounted row.
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, NameKala = "الف", KOL_PRICE = 90000, KOL_PRICE_TAK = 90000,
                    KOL_PRICE_TAK_SINGLE = 100000, KOL_PRICE_NOT_TAK_SINGLE = 100000, TAKHFIF_SINGLE = 10000 });
                // The plain row.
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, NameKala = "ب", KOL_PRICE = 60000, KOL_PRICE_NOT_TAK_SINGLE = 60000 });
                db.SubmitChanges();
            }
            // The code used.
            return code;
        }

        static void Click(Form screen, string button)
        {
            ((Button)screen.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// The order picked from the menu is settled by its payment screen.
        /// </summary>
        [Fact]
        public void TheOrderPickedFromTheMenuIsSettledByItsPaymentScreen()
        {
            long code = AddOrder();
            string discounted = null, total = null;
            bool refused = false;
            var main = Program.Start("admin", "admin");
            // the picker and the payment screen are dialogs: a timer inside their loops picks the order, then saves its payment
            var timer = new Timer { Interval = 50 };
            // Counts ticks; after 40 the form is closed so the test cannot hang.
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // The newest modal form.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                if (++ticks > 40)
                    form.Close();
                else if (form.Name == "frmPickOrder")
                {
                    // The picker's order grid.
                    var grid = (DataGridView)form.Controls.Find("grdOrders", true).Single();
                    // The order's row.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == code).Cells[0];
                    // Picked.
                    Click(form, "btnOK");
                }
                else if (form is frmSaveOrderHesabFactor)
                {
                    // once the screen has loaded the order
                    discounted = form.Controls.Find("txtTakhfifRadifi", true).Single().Text;
                    // Empty while loading.
                    if (discounted == "")
                        Click(form, "btnSabt"); // while it loads, a save does nothing
                    else
                    {
                        // The order's total.
                        total = form.Controls.Find("laMablaghKolFactor", true).Single().Text;
                        // without a cash desk the save is refused; the desk's account typed in its box is taken as the box is left
                        Click(form, "btnSabt");
                        // Still open after the first save.
                        refused = form.Visible;
                        // The cash desk box.
                        var desk = form.Controls.Find("txtSandoghCode", true).Single();
                        desk.Focus();
                        // Desk 1101.
                        desk.Text = "1101";
                        form.Controls.Find("txtNaghd", true).Single().Focus();
                        // Saved.
                        Click(form, "btnSabt");
                    }
                }
                else
                    form.Close();
            };
            try
            {
                main.Show();
                timer.Start();
                // Blocks until every dialog is closed.
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پرداخت سفارش (نقد، چک، کارت)").PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Close();
                main.Dispose();
            }
            // As read from the box.
            Assert.Equal("100,000", discounted);
            // 90000 + 60000.
            Assert.Equal("150,000", total);
            // The first save was refused.
            Assert.True(refused);
            using (var db = new LinqDataBaseDataContext())
            {
                var order = db.FactorRequests.Single(f => f.CodeHesab == code);
                // Settled.
                Assert.True(order.Tasvieh);
                // Paid in cash.
                Assert.Equal(150000, order.Naghd);
                Assert.Equal(0, order.BedBes);
                // The desk.
                Assert.Equal(1101, order.CodeNaghd);
                Assert.Equal(110000, order.TakhfifRadifi);
            }
        }

        /// <summary>
        /// An order is settled once, and an order without rows not.
        /// </summary>
        [Fact]
        public void AnOrderIsSettledOnceAndAnOrderWithoutRowsNot()
        {
            long code = AddOrder();
            var factors = new clsDBFactor(LinqDataBaseDataContext.ConnectionString, null);
            // First settle succeeds.
            Assert.Equal(clsDBFactor.EnDBErrFactor.Succsess, factors.DoUpdateNaghd(code, 0, 0, 150000, 0, 0, 0, 0, 0, 0));
            // Second is refused.
            Assert.Equal(clsDBFactor.EnDBErrFactor.FactorClosed, factors.DoUpdateNaghd(code, 0, 0, 150000, 0, 0, 0, 0, 0, 0));
            // No order under that code.
            Assert.Equal(clsDBFactor.EnDBErrFactor.FactorRowsDeleted, factors.DoUpdateNaghd(code + 1000000, 0, 0, 150000, 0, 0, 0, 0, 0, 0));
        }

        /// <summary>
        /// An order without discounts opens with none.
        /// </summary>
        [Fact]
        public void AnOrderWithoutDiscountsOpensWithNoDiscount()
        {
            // Random code.
            long code = 800000 + new Random().Next(99999);
            user admin;
            using (var db = new LinqDataBaseDataContext())
            {
                db.FactorRequests.InsertOnSubmit(new FactorRequest { CodeHesab = code, kol_price = 60000 });
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, KOL_PRICE = 60000, KOL_PRICE_NOT_TAK_SINGLE = 60000 });
                db.SubmitChanges();
                admin = db.Login("admin", "admin");
            }
            // The order read back.
            var order = new clsDBFactor(LinqDataBaseDataContext.ConnectionString, admin).GetOrder(code);
            var screen = new frmSaveOrderHesabFactor(Utilities.EnSetrr.New, admin, order, code);
            try
            {
                screen.Show();
                Application.DoEvents();
                // No discount.
                Assert.Equal("0", screen.Controls.Find("txtTakhfifRadifi", true).Single().Text);
                // The private field is 0.
                Assert.Equal(0, Field<long>(screen, "takh2"));
            }
            finally
            {
                screen.Close();
                screen.Dispose();
            }
        }

        /// <summary>
        /// The card terminal pays the amount sent only when it answers paid.
        /// </summary>
        [Fact]
        public void TheCardTerminalPaysTheAmountSentOnlyWhenItAnswersPaid()
        {
            long code = AddOrder();
            using (var db = new LinqDataBaseDataContext())
            {
                // the screen pays through the first terminal: other tests' terminals go
                db.GetTable<possetting>().DeleteAllOnSubmit(db.GetTable<possetting>());
                // The only terminal.
                db.GetTable<possetting>().InsertOnSubmit(new possetting { ProName = "کارتخوان ۱", System_IP = "127.0.0.1", POS_Code = 1 });
                db.SubmitChanges();
            }
            user admin;
            using (var db = new LinqDataBaseDataContext())
                admin = db.Login("admin", "admin");
            var order = new clsDBFactor(LinqDataBaseDataContext.ConnectionString, admin).GetOrder(code);
            var screen = new frmSaveOrderHesabFactor(Utilities.EnSetrr.New, admin, order, code);
            try
            {
                screen.Show();
                Application.DoEvents();
                screen.txtNaghd.Text = "50,000";
                // Sent while the terminal does not pay.
                Click(screen, "btnSendToPOS");
                // Nothing paid.
                Assert.Equal(0, Field<long>(screen, "mablagPos"));
                // The cash amount.
                long cash = StrLib.DoCnvTextToDouble(screen.txtNaghd.Text);
                // The terminal now pays.
                Stubs.Devices.PaymentTerminalTestSwitch.Pays = true;
                Click(screen, "btnSendToPOS");
                // The amount paid.
                Assert.Equal(cash, Field<long>(screen, "mablagPos"));
                // The cash box is emptied.
                Assert.Equal("0", screen.txtNaghd.Text);
                // The terminal's name.
                Assert.Equal("کارتخوان ۱", screen.Controls.Find("labNameHesabPos", true).Single().Text);
            }
            finally
            {
                // Reset in finally.
                Stubs.Devices.PaymentTerminalTestSwitch.Pays = false;
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[possetting] WHERE [ProName] = {0}", "کارتخوان ۱");
                screen.Close();
                screen.Dispose();
            }
        }

        /// <summary>
        /// An order's cheques are kept, counted and listed in its payment screen.
        /// </summary>
        [Fact]
        public void AnOrdersChequesAreKeptCountedAndListedInItsPaymentScreen()
        {
            // A random code.
            long code = 48820 + new Random().Next(50);
            using (var db = new LinqDataBaseDataContext())
            {
                db.FactorRequests.InsertOnSubmit(new FactorRequest { CodeHesab = code, kol_price = 70000 });
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, NameKala = "عدس", KOL_PRICE = 70000, KOL_PRICE_NOT_TAK_SINGLE = 70000 });
                db.SubmitChanges();
            }
            int stage = 0, ticks = 0;
            string counted = null;
            string[] listed = null;
            var main = Program.Start("admin", "admin");
            // the picker, the payment screen and its cheque dialogs are modal: a timer inside their loops does what the user does,
            // a click that opens another dialog being posted so that the timer goes on inside that dialog's loop
            var timer = new Timer { Interval = 50 };
            // Does what the user does in each modal form, by stage.
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                // A control anywhere on the form.
                Func<string, Control> find = name => form.Controls.Find(name, true).Single();
                // Posted so it runs after this tick.
                Action<string> post = name => form.BeginInvoke(() => ((Button)find(name)).PerformClick());
                // After 200 ticks the form is closed.
                if (++ticks > 200)
                    form.Close();
                else if (form.Name == "frmPickOrder")
                {
                    var grid = (DataGridView)find("grdOrders");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == code).Cells[0];
                    ((Button)find("btnOK")).PerformClick();
                }
                else if (form is frmSaveOrderHesabFactor && stage == 0 && find("txtTakhfifRadifi").Text != "")
                {
                    // the cheque panel is hidden for a user whose personnel and customer codes are one (admin's); shown here as for another
                    find("pnlCheck").Visible = true;
                    // Stage 1.
                    stage = 1;
                    post("btnChek");
                }
                else if (form.Name == "frmSinglCheck" && stage == 1)
                {
                    // The cheque's fields.
                    find("txtNumber").Text = "488201";
                    find("txtTarikh").Text = "1405/06/01";
                    find("txtBank").Text = "ملی";
                    find("txtAmount").Text = "40,000";
                    // Stage 2.
                    stage = 2;
                    ((Button)find("btnOK")).PerformClick();
                }
                else if (form.Name == "frmSinglCheck" && stage == 2)
                {
                    // The dialog's next showing is cancelled.
                    stage = 3;
                    ((Button)find("btnCancel")).PerformClick();
                }
                else if (form is frmSaveOrderHesabFactor && stage == 3)
                {
                    // The cheque button's text with its count.
                    counted = find("btnChek").Text;
                    stage = 4;
                    post("btnMoshahedehChek");
                }
                else if (form.Name == "frmListCheks" && stage == 4)
                {
                    // Each cheque as number and amount.
                    listed = ((DataGridView)find("grdChek")).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells["Number"].Value + ":" + r.Cells["Amount"].Value).ToArray();
                    stage = 5;
                    ((Button)find("btnCancel")).PerformClick();
                }
                else if (form is frmSaveOrderHesabFactor && stage == 5)
                {
                    // Stage 6.
                    stage = 6;
                    find("txtSandoghCode").Focus();
                    // Desk 1101.
                    find("txtSandoghCode").Text = "1101";
                    find("txtNaghd").Focus();
                    ((Button)find("btnSabt")).PerformClick();
                }
            };
            try
            {
                main.Show();
                timer.Start();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پرداخت سفارش (نقد، چک، کارت)").PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Close();
                main.Dispose();
            }
            // Every stage was reached.
            Assert.Equal(6, stage);
            // One cheque.
            Assert.Contains("[ 1 ]", counted);
            // The cheque entered.
            Assert.Equal(new[] { "488201:40000" }, listed);
            using (var db = new LinqDataBaseDataContext())
            {
                // Its bank stored.
                Assert.Equal("ملی", db.OrderCheks.Single(c => c.CodeCharge == code.ToString()).NameBank);
                // Settled.
                Assert.True(db.FactorRequests.Single(f => f.CodeHesab == code).Tasvieh);
            }
        }

        /// <summary>
        /// An order's cheque of a number it holds, or of no amount, is refused; another order's
        /// number is taken.
        /// </summary>
        [Fact]
        public void AnOrdersChequeOfANumberItHoldsOrOfNoAmountIsRefusedAndAnotherOrdersNumberIsTaken()
        {
            var cheks = new clsChek(LinqDataBaseDataContext.ConnectionString, null);
            // Stored.
            Assert.Equal(clsChek.EnDBErrChek.Succsess, cheks.DoInsert(new OrderChek { CodeCharge = "48871", Number = "4887", Amount = 5000 }));
            // The same number for the same order.
            Assert.Equal(clsChek.EnDBErrChek.ExistChekInCodeCharge, cheks.DoInsert(new OrderChek { CodeCharge = "48871", Number = "4887", Amount = 9000 }));
            // No amount.
            Assert.Equal(clsChek.EnDBErrChek.TotalAmountMinorFounds, cheks.DoInsert(new OrderChek { CodeCharge = "48871", Number = "4888", Amount = 0 }));
            // The same number for another order.
            Assert.Equal(clsChek.EnDBErrChek.Succsess, cheks.DoInsert(new OrderChek { CodeCharge = "48872", Number = "4887", Amount = 7000 }));
            // One cheque for the first order.
            Assert.Equal(1, cheks.CountChek("48871"));
        }

        static void Invoices(string start, string end, int user)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Both views are emptied first.
                var view = db.GetTable<clsViewMandehForoush>();
                view.DeleteAllOnSubmit(view);
                var pos = db.GetTable<clsViewMandehForoushPos>();
                pos.DeleteAllOnSubmit(pos);
                // Invoice 4102 at the year's end: 5000, cash 2000, card 1000, left 2000.
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4102", Date = end, San_no = 2, CodeHesab = 741001, Kh_for = 741900, CodeUser = user,
                    MablagFactor = 5000, Naghd = 2000, Pos = 1000, MandehFactor = 2000, PosPayk = 300, Maliat = 450 });
                // Invoice 4101 at the start: 3000 by cheque.
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4101", Date = start, San_no = 1, CodeHesab = 741002, Kh_for = 741901, CodeUser = user,
                    MablagFactor = 3000, Chek = 3000, MandehFactor = 0, NaghdPayk = 200, Maliat = 270 });
                // Of another user.
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4103", Date = end, San_no = 3, CodeHesab = 741001, Kh_for = 741900, CodeUser = user + 1,
                    MablagFactor = 7000, MandehFactor = 7000 });
                // Before the year.
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4104", Date = "1300/01/01", San_no = 4, CodeHesab = 741001, Kh_for = 741900, CodeUser = user,
                    MablagFactor = 9000, MandehFactor = 9000 });
                // The user's card line.
                pos.InsertOnSubmit(new clsViewMandehForoushPos { Date = end, San_no = 2, CodeHesab = 741500, OnvanHesab = "پوز ملت", Mablag = 1000, CodeUser = user });
                // Another user's.
                pos.InsertOnSubmit(new clsViewMandehForoushPos { Date = end, San_no = 3, CodeHesab = 741500, OnvanHesab = "پوز ملت", Mablag = 400, CodeUser = user + 1 });
                db.SubmitChanges();
            }
        }

        static string[] ColumnTexts(Form screen, string grid, string column)
        {
            // The column's text of each data row.
            return ((DataGridView)screen.Controls.Find(grid, true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => System.Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>
        /// The sales balance lists the user's invoices of the year with their payments and totals.
        /// </summary>
        [Fact]
        public void SalesBalanceFromTheSalesMenuListsTheUsersInvoicesOfTheYearWithTheirPaymentsAndTotals()
        {
            Program.Start("admin", "admin").Dispose();
            // Seeded with the user's code.
            Invoices(Program.User.StartDate, Program.User.EndDate, Program.User.ID);
            var main = Program.Start("admin", "admin");
            Browse_MandehForoush screen = null;
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مانده فروش").PerformClick();
                Application.DoEvents();
                screen = main.MdiChildren.OfType<Browse_MandehForoush>().Single();
                Application.DoEvents();
                // The user's two invoices of the year.
                Assert.Equal(new[] { "4101", "4102" }, ColumnTexts(screen, "dgvMandehForoush", "ShFactor"));
                Assert.Equal(new[] { "1", "2" }, ColumnTexts(screen, "dgvMandehForoush", "Radif"));
                // Two.
                Assert.Equal("2", Label(screen, "lab1"));
                // 5000 + 3000.
                Assert.Equal(8000m.ToString("n0"), Label(screen, "lab2"));
                // 2000 + 0.
                Assert.Equal(2000m.ToString("n0"), Label(screen, "lab11"));
                Assert.Equal(300m.ToString("n0"), Label(screen, "LabPosPayk"));
                Assert.Equal(200m.ToString("n0"), Label(screen, "LabNaghdPayk"));
                // 450 + 270.
                Assert.Equal(720m.ToString("n0"), Label(screen, "LabMaliat"));
                // The user's card line.
                Assert.Equal(new[] { "741500" }, ColumnTexts(screen, "dgvPos", "CodeHesab"));
            }
            finally
            {
                if (screen != null)
                    screen.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// The sales balance of one account keeps only its invoices of the selected sales accounts.
        /// </summary>
        [Fact]
        public void SalesBalanceOfOneAccountKeepsOnlyItsInvoicesOfTheSelectedSalesAccounts()
        {
            Program.Start("admin", "admin").Dispose();
            Invoices(Program.User.StartDate, Program.User.EndDate, Program.User.ID);
            var selected = new DataTable();
            selected.Columns.Add("Kh_for");
            selected.Rows.Add("741900");
            // Built directly for account 741001 with no user filter.
            var screen = new Browse_MandehForoush(Utilities.EnSetrr.Browse, Program.User, Program.User.StartDate, Program.User.EndDate, 741001, "",
                selected, new List<user>(), default(Utilities.EnFactorStatus), "", new List<long>(), new List<long>(), new List<long>());
            try
            {
                screen.Show();
                Application.DoEvents();
                // The account's two invoices of the year.
                Assert.Equal(new[] { "4102", "4103" }, ColumnTexts(screen, "dgvMandehForoush", "ShFactor"));
                // 2000 + 7000.
                Assert.Equal(9000m.ToString("n0"), Label(screen, "lab11"));
            }
            finally
            {
                screen.Dispose();
            }
        }

        [Fact]
        public void SalesBalanceOpensFromTheBuySaleMenu()
        {
            // The sales balance opens from the menu.
            Opens<Browse_MandehForoush>(m => m.mnuBuySale, "مانده فروش");
        }

    }
}
