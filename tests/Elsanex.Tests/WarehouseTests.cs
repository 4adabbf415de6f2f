/*
 * Drives the warehouse screens of the desktop application from start to finish against a shared
 * test database. Each test seeds rows through LinqDataBaseDataContext, logs in as admin, opens a
 * screen from the main window's warehouse menu by its caption, works its grids, text boxes and
 * buttons, and checks both what the screen shows and what reached the tables. Private handlers and
 * fields are reached through reflection. Modal message boxes and dialogs are answered by Windows
 * Forms timers or by the WhenShown and AnswerMessages helpers; these work because the timers tick
 * on the UI thread while the modal loop pumps messages. All tests sit in the Database collection,
 * so they share one database and run one after another. Seed codes are picked per test, and rows
 * that would disturb a later test are deleted at the start or in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using DataBaseControlers.Class.F_GoodsAttribute;
using Elsanex.Menu__Warehouse.F_ReportWarehouse;
using Elsanex.MiriTro.Import;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>
    /// Warehouse: the goods groups, units, colours and attributes, the stores, the barcodes and the imports from Excel,
    /// the goods images export, the manufacturing formulas, the stock lists and reports, the stock value and the goods
    /// without turnover, each opened from the main window's menu on a fresh database.
    /// </summary>
    [Collection("Database")]
    public class WarehouseTests
    {
        /// <summary>
        /// The shared fixture of the Database collection. Only its Folder is used, as the place
        /// where the import tests write their Excel workbooks.
        /// </summary>
        readonly DatabaseFixture database;

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test.
        /// The guard below makes the goods 501 and 502 and formulas 1 to 3 go in only on the first
        /// run. The formula list tests expect exactly these three rows with these wages and
        /// overheads.
        /// </summary>
        public WarehouseTests(DatabaseFixture database)
        {
            // Kept so the import tests can place their workbooks under the fixture's folder.
            this.database = database;
            using (var db = new LinqDataBaseDataContext())
            {
                // The check looks at formulas, not goods. So once any formula row exists, the
                // whole seeding is skipped, goods included.
                if (db.AdvancedManufactoringFormulas.Any())
                    return;
                // Goods 501 gets two formulas and goods 502 gets one. The goods-filtered formula
                // screen relies on this split to show two rows for 501.
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 501, NameKala = "میز" },
                    new Kala { idKala = 502, NameKala = "صندلی" }
                });
                // Formula 1 is the default one for 501. Formula 2 is the one the select test opens
                // on, so its Mozd 90000 and Sarbar 10000 are the values Select hands back. Formula
                // 3 belongs to goods 502.
                db.AdvancedManufactoringFormulas.InsertAllOnSubmit(new[]
                {
                    new AdvancedManufactoringFormula { CodeFormul = 1, NameFormul = "میز چوبی", Code_cala = 501, DefaultFormul = true, Mozd = 150000, Sarbar = 20000 },
                    new AdvancedManufactoringFormula { CodeFormul = 2, NameFormul = "میز فلزی", Code_cala = 501, Mozd = 90000, Sarbar = 10000 },
                    new AdvancedManufactoringFormula { CodeFormul = 3, NameFormul = "صندلی ساده", Code_cala = 502, Mozd = 40000, Sarbar = 5000 }
                });
                // A single SubmitChanges writes the goods and the formulas in one batch.
                db.SubmitChanges();
            }
        }

        /// <summary>Two stone goods and their movements in warehouse 92, once.</summary>
        static void AddStoneGoods()
        {
            // The movements are meant to be traced by the report tests. Goods 9201 gets 10 in,
            // then 4 out, then 100 more in during 1401. A report whose year ends at 1400/12/29
            // therefore sees 10, then 6 on hand, and never the 100. Goods 9202 gets 3 in, at an
            // opening price of 2000.
            using (var db = new LinqDataBaseDataContext())
            {
                // Several tests call this helper. Checking for goods 9201 lets the second and
                // later calls insert nothing, so the goods keys are never duplicated.
                if (db.Kalas.Any(k => k.idKala == 9201))
                    return;
                // FiAvalieye 1000 and 2000 are the per-unit values that the detailed stock test
                // multiplies by the quantities: 4 out of 9201 gives 4000, and 3 of 9202 gives
                // 6000.
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 9201, NameKala = "سنگ مرمر", Barcod = "9201", FiAvalieye = 1000, PriceForush = 1500 },
                    new Kala { idKala = 9202, NameKala = "سنگ گرانیت", Barcod = "9202", FiAvalieye = 2000, PriceForush = 2600 }
                });
                // All four rows are in warehouse 92. The 1401/01/01 input lies after every 1400
                // closing date that the tests set, so it only shows where no end date limits the
                // report.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9201, Tarikh = "1400/01/05", Input = 10 },
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9201, Tarikh = "1400/02/01", Output = 4 },
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9202, Tarikh = "1400/01/10", Input = 3 },
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9201, Tarikh = "1401/01/01", Input = 100 }
                });
                // Goods and movements go in with one SubmitChanges.
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Clicks a button on the screen's bubble bar, found by name on the bar's first tab. Single
        /// throws if the screen holds other than one bar, or if no button or several buttons carry
        /// that name, so a renamed button fails the test at once.
        /// </summary>
        static void Press(Form screen, string button)
        {
            // All walks the screen's controls. OfType narrows them to the one Amin8BubbleBar that
            // every screen using this helper is expected to have.
            var bar = All(screen).OfType<Amin8BubbleBar>().Single();
            // PerformClick raises the same click event a user's click raises, so the bar's own
            // handler runs.
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BaseItem>().Single(b => b.Name == button).PerformClick();
        }

        /// <summary>
        /// Opens the groups list from the menu, checks its order and columns, then adds, edits and
        /// deletes a group through the F3, F2 and F4 hotkeys, checking the grid and the table after
        /// each step.
        /// </summary>
        [Fact]
        public void GroupsOpenFromTheWarehouseMenuInCodeOrderAndANewGroupJoinsThem()
        {
            // Group 702 is inserted before 701. A grid that still shows 701 first proves it is
            // sorted by code, not by insertion order.
            using (var db = new LinqDataBaseDataContext())
            {
                db.clsGroup.InsertAllOnSubmit(new[]
                {
                    new clsGroup { codeGroup = 702, NameGroup = "لوازم اداری" },
                    new clsGroup { codeGroup = 701, NameGroup = "مواد اولیه" }
                });
                db.SubmitChanges();
            }
            // Program.Start logs in with the admin user and returns the main window. That window
            // is disposed in finally, even when an assertion fails.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The menu item is found by its caption. Single fails if the caption changes or
                // appears twice in the warehouse menu.
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گروه ها").PerformClick();
                // DoEvents lets the screen opened by the click finish loading before its MDI child
                // and grid are looked up.
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_Group>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                // The rows are read through their bound clsViewGroup objects. Only codes above 700
                // are kept, so groups left by other tests do not change the lists compared here.
                // The function is called again after each change to re-read the grid.
                System.Func<List<clsViewGroup>> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewGroup)r.DataBoundItem).Where(g => g.codeGroup > 700).ToList();
                Assert.Equal(new[] { "مواد اولیه", "لوازم اداری" }, rows().Select(g => g.NameGroup));
                // All cells of the first row are compared, so the grid must have exactly two
                // columns: the code, then the name.
                Assert.Equal(new object[] { 701, "مواد اولیه" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                // F3 opens the entry of a new group, offered the next code; saved, it joins the list and the table.
                Assert.True(screen.RunHotkey(Keys.F3));
                // The entry form opened by F3 is found among the screen's own controls, not among
                // the open forms.
                var add = All(screen).OfType<Add_Group>().Single();
                All(add).OfType<Amin8TextBox>().Single(b => b.Name == "txtName").Text = "ابزار";
                // The code offered is 703, one past 702, the greatest code among these groups.
                Assert.Equal("703", All(add).OfType<Amin8TextBox>().Single(b => b.Name == "txtCode").Text);
                // Save returns true on success. The list is then expected to hold the new group
                // without being reopened.
                Assert.True(add.Save());
                Assert.Equal(new[] { "مواد اولیه", "لوازم اداری", "ابزار" }, rows().Select(g => g.NameGroup));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("ابزار", db.clsGroup.Single(g => g.codeGroup == 703).NameGroup);

                // F2 edits and F4 deletes the row the grid is on.
                System.Action<int> select = code => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((clsViewGroup)r.DataBoundItem).codeGroup == code).Cells[0];
                select(702);
                // F2 opens the edit form for group 702, found below the same way as the add form.
                Assert.True(screen.RunHotkey(Keys.F2));
                var edit = All(screen).OfType<Edit_Group>().Single();
                All(edit).OfType<Amin8TextBox>().Single(b => b.Name == "txtName").Text = "لوازم";
                Assert.True(edit.Save());
                select(703);
                // F4 asks before deleting. AnswerMessages answers that box within the using block,
                // and the list handed to it is not checked here.
                using (AnswerMessages(new List<string>()))
                    Assert.True(screen.RunHotkey(Keys.F4));
                // Group 702 now carries the new name and group 703 is gone. Both the grid and the
                // table are checked, in code order.
                Assert.Equal(new[] { "مواد اولیه", "لوازم" }, rows().Select(g => g.NameGroup));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "مواد اولیه", "لوازم" }, db.clsGroup.Where(g => g.codeGroup > 700).OrderBy(g => g.codeGroup).Select(g => g.NameGroup));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Opens the goods units list from the menu. Checks that it leaves out the unit that is its
        /// own main unit and shows only its four captioned columns, then checks that the refresh
        /// button picks up a unit inserted while the list was open.
        /// </summary>
        [Fact]
        public void GoodsUnitsOpenFromTheWarehouseMenuWithoutTheMainUnitAndRefreshShowsANewOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Unit 1 has main unit 1, so it is its own main unit. Units 2 and 3 depend on
                // other units. Unit 3 is inserted before unit 2 to test the order.
                db.GoodsUnits.InsertAllOnSubmit(new[]
                {
                    new GoodsUnit { CodeGoodsUnit = 1, CodeGoodsUnitMain = 1, NameGoodsUnit = "عدد", EnNameGoodsUnit = "Piece" },
                    new GoodsUnit { CodeGoodsUnit = 3, CodeGoodsUnitMain = 2, NameGoodsUnit = "کارتن", EnNameGoodsUnit = "Carton" },
                    new GoodsUnit { CodeGoodsUnit = 2, CodeGoodsUnitMain = 1, NameGoodsUnit = "بسته", EnNameGoodsUnit = "Pack" }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "واحد اصلی کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_GoodsUnit.Browse_GoodsUnit>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                // Reads the first four cell values of each row. The values arrive as long, which
                // is why the expected rows use 2L and 1L.
                System.Func<List<object[]>> cells = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value).ToArray()).ToList();
                // Unit 1 is not listed. Units 2 then 3 are listed in code order, even though 3 was
                // inserted first.
                Assert.Equal(new[] { new object[] { 2L, 1L, "بسته", "Pack" }, new object[] { 3L, 2L, "کارتن", "Carton" } }, cells());
                // only its four captioned columns, none of the view's other fields
                Assert.Equal(new[] { "کد واحد اصلی کالا", "کد وابسته به ", "نام واحد کالا ", "نام لاتین واحد کالا" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

                // This unit is written after the screen has loaded. It therefore appears only once
                // the list is read again.
                using (var db = new LinqDataBaseDataContext())
                {
                    // Unit 4 depends on unit 1 and has no Latin name.
                    db.GoodsUnits.InsertOnSubmit(new GoodsUnit { CodeGoodsUnit = 4, CodeGoodsUnitMain = 1, NameGoodsUnit = "جین" });
                    db.SubmitChanges();
                }
                // The refresh is found on the bar by its Key F3Refresh, not by its name, and
                // clicked as a user would.
                All(screen).OfType<Amin8BubbleBar>().Single().Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Key == "F3Refresh").PerformClick();
                // Only the first cell of each row is compared. Unit 4 now follows 2 and 3.
                Assert.Equal(new object[] { 2L, 3L, 4L }, cells().Select(c => c[0]));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Works the goods unit relation form. It offers the next relation number, refuses a main
        /// unit code that is not a number, saves the ratio between two units, refuses an edit of a
        /// missing row, and deletes a saved relation.
        /// </summary>
        [Fact]
        public void GoodsUnitRelationTakesTheNextCodeAndSavesTheRatioOfTwoUnits()
        {
            // These hold the identity IDs the database gives the two units. The form takes these
            // IDs, not the unit codes.
            int box, piece;
            using (var db = new LinqDataBaseDataContext())
            {
                // Unit 92 depends on unit 91. After SubmitChanges their ID properties carry the
                // generated keys, read into piece and box below.
                var units = new[] { new GoodsUnit { CodeGoodsUnit = 91, CodeGoodsUnitMain = 91, NameGoodsUnit = "عدد" }, new GoodsUnit { CodeGoodsUnit = 92, CodeGoodsUnitMain = 91, NameGoodsUnit = "کارتن" } };
                db.GoodsUnits.InsertAllOnSubmit(units);
                // A relation numbered 4 already exists, so the form is expected to offer 5.
                db.GoodsUnitRelations.InsertOnSubmit(new GoodsUnitRelation { RelationID = 4, UnitMainID = 1, UnitSecondaryID = 1, UnitRelation = 1 });
                db.SubmitChanges();
                piece = units[0].ID;
                box = units[1].ID;
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // OpenFromMenu clicks the warehouse menu item with this caption and returns the
                // screen of the given type.
                var screen = OpenFromMenu<Menu__Warehouse.F_GoodsUnit.frmAddEditGoodsUnitRelation>(main, main.mnuWarehouse, "ارتباط واحدهای کالا");
                // 5 is one past the 4 saved above.
                Assert.Equal("5", Field<Amin8TextBox>(screen, "TxtRelationID").Text);
                // a main-unit code that is no number is refused, with no error box on leaving it, and nothing is saved
                Field<Amin8TextBox>(screen, "TxtUnitMainID").Text = "ab";
                var shown = new List<string>();
                using (AnswerMessages(shown))
                {
                    // Call invokes the private leave handler by name, as focus leaving the box
                    // would. The refusal must come from the save, not from the leave.
                    Call(screen, "TxtUnitMainID_Leave", screen, EventArgs.Empty);
                    Field<Button>(screen, "btnSave").PerformClick();
                }
                // Exactly one message is seen over both steps: none from the leave and one from
                // the save.
                Assert.Equal(new[] { "کد واحد اصلی معتبر نیست" }, shown);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsUnitRelations.Any(r => r.UnitMainID == 0));
                Field<Amin8TextBox>(screen, "TxtUnitMainID").Text = box.ToString();
                // The same leave handler is invoked through reflection with a null sender and null
                // arguments. It must fill the unit name from the code alone.
                screen.GetType().GetMethod("TxtUnitMainID_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, null });
                // The main unit's name is looked up from the ID of the box unit typed in.
                Assert.Equal("کارتن", screen.UnitMainName);
                Field<Amin8TextBox>(screen, "TxtUnitSecondaryID").Text = piece.ToString();
                Field<Amin8TextBox>(screen, "txtUnitRelation").Text = "12";
                // With both units and a ratio of 12 the save goes through. The relation is read
                // back by its main unit.
                Field<Button>(screen, "btnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GoodsUnitRelations.Single(r => r.UnitMainID == box);
                    Assert.Equal(5, saved.RelationID);
                    Assert.Equal(piece, saved.UnitSecondaryID);
                    // The ratio is stored as a double.
                    Assert.Equal(12d, saved.UnitRelation);
                }

                // Switching the form to edit mode and pointing it at ID 999, which no saved
                // relation has, makes the save show a message box instead of writing.
                screen.FView_Task = Amin8Form.clsEnumTask.enEdit;
                screen.ID = 999;
                bool refused = false;
                // The handler marks the refusal and closes the box so the save call can return.
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    Field<Button>(screen, "btnSave").PerformClick();
                Assert.True(refused);

                int savedID;
                using (var db = new LinqDataBaseDataContext())
                    savedID = db.GoodsUnitRelations.Single(r => r.UnitMainID == box).ID;
                // The delete form is built directly and loaded with the saved row's ID, its number
                // and its main unit. It is then opened as a child of the main window so its delete
                // button works as it does from the menu.
                var delete = new Menu__Warehouse.F_GoodsUnit.frmAddEditGoodsUnitRelation(Utilities.EnSetrr.Delete, Program.User)
                {
                    FView_Task = Amin8Form.clsEnumTask.enDelete, ID = savedID, RelationID = 5, UnitMainID = box,
                    ViewGoodsUnitRelation = new DataBaseControlers.Class.F_GoodsUnit.clsViewGoodsUnitRelation()
                };
                main.OpenScreen(delete);
                // The delete is checked in the table by the row's ID.
                Field<Button>(delete, "BtnDelete").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsUnitRelations.Any(r => r.ID == savedID));
            }
            finally
            {
                main.Dispose();
                // Units 91 and up and all relations are removed, so a later run again starts with
                // only the relation it inserts.
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GoodsUnits.DeleteAllOnSubmit(db.GoodsUnits.Where(u => u.CodeGoodsUnit >= 91));
                    db.GoodsUnitRelations.DeleteAllOnSubmit(db.GoodsUnitRelations);
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Opens the goods colours list from the menu. Checks its visible columns, its code order,
        /// the goods names shown for a link row, and the colour search's text comparison.
        /// </summary>
        [Fact]
        public void GoodsColoursOpenFromTheWarehouseMenuInCodeOrderShowingTheirNamesAndLinkedGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Goods 3241 and 3242 are the pair joined by colour row 3.
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 3241, NameKala = "پیراهن" }, new Kala { idKala = 3242, NameKala = "پیراهن آبی" } });
                // Rows 2 and 1 are named colours with colour values. Row 3 has no name and links
                // two goods.
                db.AnbarRangs.InsertAllOnSubmit(new[]
                {
                    new AnbarRang { Code = 2, Name = "آبی", Amin8Color = -16776961 },
                    new AnbarRang { Code = 1, Name = "قرمز", Amin8Color = -65536 },
                    new AnbarRang { Code = 3, CodeKala = 3241, CodeKala2 = 3242 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "رنگ های کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_AnbarRang.Browse_AnbarRang>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                // Only these five columns are visible. The grid's other columns are hidden.
                Assert.Equal(new[] { "Name", "CodeKala", "NameKala", "CodeKala2", "NameKala2" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
                // Rows come in code order 1, 2, 3, and the link row's name shows as an empty
                // string.
                Assert.Equal(new object[] { "قرمز", "آبی", "" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                // a link shows the two goods items it joins
                Assert.Equal(new object[] { "پیراهن", "پیراهن آبی" }, new[] { grid.Rows[2].Cells["NameKala"].Value, grid.Rows[2].Cells["NameKala2"].Value });
                // The screen's ViewAnbarRang property carries the second goods code 3242 of the
                // link.
                Assert.Equal(3242, screen.ViewAnbarRang.CodeKala2);
                // The search text loses its vowel signs before it is compared.
                var isRed = screen.filterMethod("Name", "قِرمز", FilterOperand.Is).Compile();
                Assert.True(isRed(new DataBaseControlers.Class.F_AnbarRang.clsViewAnbarRang { Name = "قرمز" }));
                Assert.False(isRed(new DataBaseControlers.Class.F_AnbarRang.clsViewAnbarRang { Name = "آبی" }));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Checks that a new colour link takes the number after the greatest saved one, is refused
        /// without its second goods, and saves once both are given. Links loaded by number are then
        /// edited or deleted, including one only left by Tab.
        /// </summary>
        [Fact]
        public void GoodsColourLinkTakesTheNumberAfterTheGreatestSaved()
        {
            // Sets the logged-in user without Program.Start, because this test builds its own main
            // window below.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied and IDs 7 and 41 are written directly, so the greatest ID
                // is known. The gap between them must not be reused.
                db.ExecuteCommand("DELETE FROM [dbo].[AnbarRang]");
                db.ExecuteCommand("INSERT INTO [dbo].[AnbarRang] ([ID], [Code], [CodeKala], [CodeKala2]) VALUES (7, 1, 101, 102), (41, 2, 103, 104)");
            }
            // The main window is built here and put in Global.gMainForm. The using block disposes
            // it after all the screens below are done.
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Warehouse.F_AnbarRang.frmAddEditAnbarRang>(main, main.mnuWarehouse, "ارتباط رنگ کالاها");
                try
                {
                    // 42 is one past 41, the greatest saved ID.
                    Assert.Equal("42", Field<Amin8TextBox>(screen, "TxtID").Text);
                    // The private save handler is fetched once and then invoked directly, like a
                    // click on the save button.
                    var save = screen.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "105";
                    // without the second goods item the save is refused with its message
                    var shown = new System.Collections.Generic.List<string>();
                    // The timer runs on the UI thread. It ticks while the refused save's message
                    // box runs its modal loop, so it can read and close the box.
                    using (var answer = new Timer { Interval = 50 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            // The list is copied with ToList before the loop, so closing a box
                            // does not change the open-forms list being enumerated.
                            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                // The box's text is read from its private msgbox_text field when
                                // the box type has one, and from its caption when it does not.
                                var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                                shown.Add(text == null ? box.Text : Convert.ToString(text.GetValue(box)));
                                box.Close();
                            }
                        };
                        answer.Start();
                        // The invoke does not return until the timer has closed the message box.
                        save.Invoke(screen, new object[] { null, EventArgs.Empty });
                    }
                    Assert.Equal(new[] { "شماره كالای دوم را وارد کنید" }, shown);
                    // DialogResult None means the refused save left the form open.
                    Assert.Equal(DialogResult.None, screen.DialogResult);
                    Field<Amin8TextBox>(screen, "TxtCodeKala2").Text = "106";
                    save.Invoke(screen, new object[] { null, EventArgs.Empty });
                    // With both goods codes the save sets DialogResult OK, which closes the form.
                    Assert.Equal(DialogResult.OK, screen.DialogResult);
                }
                finally
                {
                    // Closing in finally stops a failed assertion from leaving the form open under
                    // the main window.
                    screen.Close();
                }
                // a link typed by its number (Enter, then Enter again) is shown; it is edited, then the other is deleted
                foreach (var id in new[] { "7", "41" })
                {
                    screen = OpenFromMenu<Menu__Warehouse.F_AnbarRang.frmAddEditAnbarRang>(main, main.mnuWarehouse, "ارتباط رنگ کالاها");
                    Field<Amin8TextBox>(screen, "TxtID").Text = id;
                    // The first Enter takes the typed number. The second one loads the link and
                    // enables the edit and delete buttons checked next.
                    Call(screen, "TxtID_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    Call(screen, "TxtID_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    // Both buttons enabled means the link with that ID was found and loaded.
                    Assert.True(Field<UserControls.UCButton>(screen, "btnEslah").PropBtnEnabled && Field<UserControls.UCButton>(screen, "BtnDelete").PropBtnEnabled);
                    // Any confirmation box is answered Yes and closed. Link 41 is deleted, and
                    // link 7 has its second goods changed to 109 and is saved.
                    using (WhenShown(IsMessageBox, m => { m.DialogResult = DialogResult.Yes; m.Close(); }))
                    {
                        if (id == "41")
                            Call(screen, "BtnDelete_Click", null, EventArgs.Empty);
                        else
                        {
                            Call(screen, "btnEslah_Click", null, EventArgs.Empty);
                            Field<Amin8TextBox>(screen, "TxtCodeKala2").Text = "109";
                            Call(screen, "btnSave_Click", null, EventArgs.Empty);
                        }
                    }
                    // Each of the two runs ends with the form accepted.
                    Assert.Equal(DialogResult.OK, screen.DialogResult);
                }
                // a link whose number is typed and left with Tab, not loaded with Enter, is deleted as well
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("INSERT INTO [dbo].[AnbarRang] ([ID], [Code], [CodeKala], [CodeKala2]) VALUES (60, 3, 111, 112)");
                screen = OpenFromMenu<Menu__Warehouse.F_AnbarRang.frmAddEditAnbarRang>(main, main.mnuWarehouse, "ارتباط رنگ کالاها");
                Field<Amin8TextBox>(screen, "TxtID").Text = "60";
                // Only the leave handler runs here, not the Enter key handler. The delete must
                // still find link 60.
                Call(screen, "TxtID_Leave", null, EventArgs.Empty);
                using (WhenShown(IsMessageBox, m => { m.DialogResult = DialogResult.Yes; m.Close(); }))
                    Call(screen, "BtnDelete_Click", null, EventArgs.Empty);
                // The delete is accepted, and the table check below shows link 60 gone.
                Assert.Equal(DialogResult.OK, screen.DialogResult);
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // The link saved in the first form exists once, under ID 42.
                Assert.Equal(new[] { 42 }, db.AnbarRangs.Where(r => r.CodeKala == 105 && r.CodeKala2 == 106).Select(r => r.ID).ToList());
                // Only link 7, with its second goods changed to 109, and link 42 are left. Links
                // 41 and 60 are gone.
                Assert.Equal(new[] { "7:101-109", "42:105-106" }, db.AnbarRangs.OrderBy(r => r.ID).ToList().Select(r => r.ID + ":" + r.CodeKala + "-" + r.CodeKala2));
            }
        }

        /// <summary>
        /// Saves the same pair of goods twice through fresh colour link forms. The first save must
        /// go through and the second must be refused with a message.
        /// </summary>
        [Fact]
        public void GoodsColourLinkIsSavedOnceAndTheSameTwoGoodsAreRefusedAgain()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Goods 8301 and 8302 exist, so the only reason to refuse the second save is that
                // the pair is already linked.
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 8301, NameKala = "پیراهن" }, new Kala { idKala = 8302, NameKala = "پیراهن آبی" } });
                db.SubmitChanges();
            }
            // the screen is not shown; its save is called as its button calls it
            for (int time = 0; time < 2; time++)
                using (var screen = new Menu__Warehouse.F_AnbarRang.frmAddEditAnbarRang(Utilities.EnSetrr.Add, Program.User))
                {
                    // Each pass fills both goods codes of a new, unshown form the same way.
                    Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "8301";
                    Field<Amin8TextBox>(screen, "TxtCodeKala2").Text = "8302";
                    bool refused = false;
                    // A box is matched by its type name or by its caption. It is closed once the
                    // refusal is marked.
                    using (WhenShown(m => m.GetType().Name.Contains("MessageBox") || m.Text == "پيغام", m => { refused = true; m.Close(); }))
                        Call(screen, "btnSave_Click", null, System.EventArgs.Empty);
                    // On pass 0 nothing is refused. On pass 1 the refusal must happen.
                    Assert.Equal(time == 1, refused);
                }
            using (var db = new LinqDataBaseDataContext())
            {
                // The links are removed before the assertion, so the table is left clean even when
                // the count is wrong.
                var links = db.AnbarRangs.Where(r => r.CodeKala == 8301).ToList();
                db.AnbarRangs.DeleteAllOnSubmit(links);
                db.SubmitChanges();
                // Exactly one link joins 8301 to 8302.
                Assert.Equal(1, links.Count(r => r.CodeKala2 == 8302));
            }
        }

        /// <summary>
        /// Opens the goods attribute types list from the menu. Checks code order, cash prices as
        /// decimals and the read-only area price, then checks that closing with a row selected
        /// hands back that row.
        /// </summary>
        [Fact]
        public void GoodsAttributeTypesOpenFromTheWarehouseMenuWithTheirPricesAndHandBackTheRowChosen()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Type 2 is inserted before type 1 to test the order.
                db.GoodsAttributeTypes.InsertAllOnSubmit(new[]
                {
                    new GoodsAttributeType { Cod = 2, PriceArea = 5000, PriceCustomerCash = 120000 },
                    new GoodsAttributeType { Cod = 1, PriceArea = 3000, PriceCustomerCash = 90000 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انواع خصوصیت های کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_GoodsAttribute.Browse_GoodsAttributeType>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.True(grid.Visible); // the panel holding the grid and the bar shows
                // Rows follow Cod, not insertion order.
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cod"].Value));
                // Cash prices are bound as decimal values.
                Assert.Equal(new object[] { 90000m, 120000m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PriceCustomerCash"].Value));
                Assert.True(grid.Columns["PriceArea"].ReadOnly);

                // Only row 1, holding Cod 2, is left selected before the screen closes.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                screen.Close();
                // After Close the screen's ViewAnbarRang still holds the selected row, type 2.
                Assert.Equal(2, screen.ViewAnbarRang.Cod);
            }
            finally
            {
                main.Dispose();
            }
        }

        static void Choose(Form screen, FUT_GoodsAttribute.EnGoodsAttribType type)
        {
            // Find locates the type combo box on the screen by name.
            var combo = Find<ComboBox>(screen, "cmBoxType");
            // The combo is cleared first, so setting the value counts as a change even when the
            // same type is already chosen twice in a row.
            combo.SelectedIndex = -1;
            // The combo's values are the enum's int values.
            combo.SelectedValue = (int)type;
        }

        static void ClearGoodsAttributes()
        {
            // Values are deleted before attributes, so no value row is left pointing at an
            // attribute already gone.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.goodsattribdetail");
                db.ExecuteCommand("DELETE FROM dbo.GoodsAttribute");
            }
        }

        /// <summary>
        /// Defines a goods attribute through its form. A typed attribute without a value is
        /// refused. Two value ranges are added and saved with the attribute. The next attribute
        /// starts empty, and a delete removes the attribute with its values.
        /// </summary>
        [Fact]
        public void GoodsAttributeIsSavedWithItsRangeOfValuesOnlyOnceItHasAValue()
        {
            // Both tables are emptied first, so the form offers ID 1 and the later checks see only
            // this test's rows.
            ClearGoodsAttributes();
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Menu__Warehouse.F_GoodsAttribute.frmAddEditDeleteGoodsAttribute>(main, main.mnuWarehouse, "تعریف ویژگی کالا");
                // With no attributes saved, the first ID offered is 1.
                Assert.Equal("1", Find<Amin8TextBox>(screen, "TxtOldID").Text);

                Find<Amin8TextBox>(screen, "txtName").Text = "وزن";
                // A name and the Int type without any value are not enough to save.
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Int);
                // ClickClosingMessages clicks the button and returns the texts of the message
                // boxes it closed. Here that is exactly the resource message about filling in the
                // value type.
                Assert.Equal(new[] { Resource1.FillDataValeTyp }, ClickClosingMessages(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsAttributes.Any());

                // Double is chosen before each value, because adding a value may reset the type
                // chosen.
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                Find<Amin8TextBox>(screen, "txtValue1").Text = "2.5";
                Find<Amin8TextBox>(screen, "txtValue2").Text = "3";
                // Adding a range raises no message box.
                Assert.Empty(ClickClosingMessages(screen, "btnAddDetail"));
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                Find<Amin8TextBox>(screen, "txtValue1").Text = "4";
                Find<Amin8TextBox>(screen, "txtValue2").Text = "5";
                Assert.Empty(ClickClosingMessages(screen, "btnAddDetail"));
                var grid = Find<DataGridView>(screen, "grdDetail");
                // Two ranges are now in the grid, waiting to be saved with the attribute.
                Assert.Equal(2, grid.Rows.Count);

                // Name and type are set again before the save.
                Find<Amin8TextBox>(screen, "txtName").Text = "وزن";
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                // The save reports success with the SavedParticular resource text.
                Assert.Equal(new[] { Resource1.SavedParticular }, ClickClosingMessages(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                {
                    // Single holds because the tables were emptied at the start.
                    var attribute = db.GoodsAttributes.Single();
                    Assert.Equal(1, attribute.ID);
                    Assert.Equal("وزن", attribute.Title);
                    Assert.Equal((int)FUT_GoodsAttribute.EnGoodsAttribType.Double, attribute.Type);
                    // both values were offered the same next code as they were added; each is saved under its own
                    var values = db.GetTable<goodsattributedetail>().OrderBy(d => d.Value1).ToList();
                    // Both values were offered the same next ID while they were being added, but
                    // they end up under IDs 1 and 2.
                    Assert.Equal(new[] { 1, 2 }, values.Select(v => v.ID).OrderBy(i => i));
                    Assert.All(values, v => Assert.Equal(1, v.ID_AttributGood));
                    // The description of the range 2.5 to 3 is stored as 2500-3000, and the range
                    // 4 to 5 as 4000-5000.
                    Assert.Equal(new[] { "2500-3000", "4000-5000" }, values.Select(v => v.DescriptionAttribut));
                }
                // After the save, the form offers ID 2 for the next attribute.
                Assert.Equal("2", Find<Amin8TextBox>(screen, "TxtOldID").Text);
                // the next attribute starts without the saved one's values, and a value added keeps them out
                Assert.Equal(0, grid.Rows.Count);
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                Find<Amin8TextBox>(screen, "txtValue1").Text = "7";
                // One value added to the new attribute leaves one row. The saved attribute's two
                // values do not come back.
                Assert.Empty(ClickClosingMessages(screen, "btnAddDetail"));
                Assert.Equal(1, grid.Rows.Count);

                // opened to delete it, the attribute is deleted with its values
                var deleting = new Menu__Warehouse.F_GoodsAttribute.frmAddEditDeleteGoodsAttribute(Utilities.EnSetrr.DeleteParticular, Program.User) { OldID = 1, OldName = "وزن", MdiParent = main };
                deleting.Show();
                Application.DoEvents();
                // The delete button is enabled only because the form opened in delete mode on an
                // existing attribute.
                Assert.True(Find<Button>(deleting, "BtnDelete").Enabled);
                // The confirmation box is answered OK.
                using (WhenShown(IsMessageBox, m => { m.DialogResult = DialogResult.OK; m.Close(); }))
                    Find<Button>(deleting, "BtnDelete").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The attribute and both of its values are gone.
                    Assert.False(db.GoodsAttributes.Any());
                    Assert.False(db.GetTable<goodsattributedetail>().Any());
                }
            }
            finally
            {
                main.Dispose();
                // Cleaning up again in finally leaves the tables empty for the next test.
                ClearGoodsAttributes();
            }
        }

        /// <summary>
        /// Loads an item's attribute values into a checked list, then checks that both the save and
        /// the edit buttons replace the stored values with the ticked ones.
        /// </summary>
        [Fact]
        public void GoodsAttributeValuesReplaceTheItemsStoredValuesWithTheTickedOnes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 8101, NameKala = "کاشی" });
                // Attribute 81 has two values, 811 and 812. Item 8101 starts with 811 stored as
                // its value.
                db.GoodsAttributes.InsertOnSubmit(new goodsattribute { ID = 81, RecordID = System.Guid.NewGuid(), NameGoodsAttrib = "رنگ" });
                db.GetTable<goodsattributedetail>().InsertAllOnSubmit(new[] {
                    new goodsattributedetail { ID = 811, ID_AttributGood = 81, RecordID = System.Guid.NewGuid(), Title = "سفید" },
                    new goodsattributedetail { ID = 812, ID_AttributGood = 81, RecordID = System.Guid.NewGuid(), Title = "آبی" } });
                // CodeValue holds the detail row's ID as text.
                db.GetTable<goodsattributevalue>().InsertOnSubmit(new goodsattributevalue { CodeKala = 8101, CodeAtr = 81, CodeValue = "811" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Menu__Warehouse.F_GoodsAttribute.frmSaveGoodsAttributeValue>(main, main.mnuWarehouse, "ویژگی های کالا");
                Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "8101";
                // The leave handler loads the item's name and the attribute's values, and ticks
                // the ones already stored.
                Call(screen, "TxtCodeKala_Leave", null, System.EventArgs.Empty);
                Assert.Equal("کاشی", Field<Control>(screen, "LabNameKala").Text);
                // The checked list is the first child of the first control inside the panel.
                var values = (CheckedListBox)Field<Control>(screen, "ucTableLayoutPanel2").Controls[0].Controls[0];
                // Only index 0, value 811, is ticked, from the stored row.
                Assert.Equal(new[] { 0 }, values.CheckedIndices.Cast<int>());
                values.SetItemChecked(0, false);
                // Value 811 is now unticked and 812 ticked.
                values.SetItemChecked(1, true);
                Field<Button>(screen, "btnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "812" }, db.GetTable<goodsattributevalue>().Where(v => v.CodeKala == 8101).Select(v => v.CodeValue).ToArray());
                // the edit button, too, saves the ticked values in place of the stored ones and closes
                screen = OpenFromMenu<Menu__Warehouse.F_GoodsAttribute.frmSaveGoodsAttributeValue>(main, main.mnuWarehouse, "ویژگی های کالا");
                Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "8101";
                Call(screen, "TxtCodeKala_Leave", null, System.EventArgs.Empty);
                ((CheckedListBox)Field<Control>(screen, "ucTableLayoutPanel2").Controls[0].Controls[0]).SetItemChecked(0, true);
                Field<Button>(screen, "btnEslah").PerformClick();
                // The edit button saves and also closes the screen, which disposes it.
                Assert.True(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "811", "812" }, db.GetTable<goodsattributevalue>().Where(v => v.CodeKala == 8101).Select(v => v.CodeValue).OrderBy(v => v).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Lists the saved goods attributes, then uses delete-all. The first box is answered yes
        /// and each later box is closed. The list and the table must end up empty.
        /// </summary>
        [Fact]
        public void GoodsAttributesListShowsTheAttributesAndDeletesThemAllOnceAsked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Two attributes. The list shows NameGoodsAttrib in its NameAna column.
                db.GoodsAttributes.InsertAllOnSubmit(new[]
                {
                    new goodsattribute { ID = 1, RecordID = System.Guid.NewGuid(), NameGoodsAttrib = "رنگ", Title = "رنگ بدنه" },
                    new goodsattribute { ID = 2, RecordID = System.Guid.NewGuid(), NameGoodsAttrib = "اندازه", Title = "ابعاد" }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Menu__Warehouse.F_GoodsAttribute.Browse_GoodsAttribute>(main, main.mnuWarehouse, "کالاهای دارای ویژگی");
                Application.DoEvents();
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(new object[] { "رنگ", "اندازه" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NameAna"].Value));

                var answered = new List<Form>();
                // Every 50 ms the timer looks for visible message boxes not yet handled. The
                // answered list makes sure each box is handled only once.
                using (var answer = new Timer { Interval = 50 })
                {
                    answer.Tick += (s, e) =>
                    {
                        foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox") && !answered.Contains(m)).ToList())
                        {
                            answered.Add(m);
                            // The first box found gets Yes, which confirms the delete. Any later
                            // box is only closed.
                            if (answered.Count == 1)
                                m.DialogResult = DialogResult.Yes;
                            else
                                m.Close();
                        }
                    };
                    answer.Start();
                    // Press returns only after the last box has been closed.
                    Press(screen, "mbtnDeleteAll");
                }
                // Three boxes in all: the question, the report that the delete is done, and the
                // one saying the list is empty.
                Assert.Equal(3, answered.Count); // the question, done, and the list is empty
                // The grid is emptied without being reopened.
                Assert.Equal(0, grid.Rows.Count);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsAttributes.Any());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Searches the restricted goods list. A row for an unknown goods code is refused and one
        /// for a known code is taken. The selected row is deleted, and a search by typed text is
        /// checked.
        /// </summary>
        [Fact]
        public void RestrictedGoodsListShowsTheSavedRowsAndTakesANewOneForAKnownGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // the list shows every restricted goods row: those of other tests go first
                db.ViewCalaFilter.DeleteAllOnSubmit(db.ViewCalaFilter);
                db.SubmitChanges();
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 7101, NameKala = "دفتر" }, new Kala { idKala = 7102, NameKala = "مداد" } });
                // One restriction, for goods 7101. Goods 7102 exists but is not restricted yet.
                db.ViewCalaFilter.InsertOnSubmit(new ViewCalaFilter { code_cala = 7101, code_hesab = 1101, code_yektaShobe = 2 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<BrowseCalaFilter>(main, main.mnuWarehouse, "کالاهای محدود شده");
                var grid = All(screen).OfType<DataGridView>().Single();
                // The list fills only once searched in this flow.
                Press(screen, "btnSearch");
                Assert.Equal(new object[] { 7101 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code_cala"].Value));

                bool refused = false;
                // The add button opens a frmCalaFilter dialog. Inside it, code 7999 (no such
                // goods) is refused with a message box, and 7102 is then accepted.
                using (WhenShown(f => f is frmCalaFilter, f =>
                {
                    Field<Amin8TextBox>(f, "txtCodeCala").Text = "7999";
                    Field<Amin8TextBox>(f, "txtCodeHesab").Text = "1101";
                    using (WhenShown(m => m.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    Field<Amin8TextBox>(f, "txtCodeCala").Text = "7102";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    Press(screen, "btnAdd");
                Assert.True(refused);
                Assert.Equal(new object[] { 7101, 7102 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code_cala"].Value));
                // The count label follows the rows: two after the add.
                Assert.Equal("2 مورد", Label(screen, "labCountRows"));

                // the selected last row is deleted, and the list shows the row left
                grid.ClearSelection();
                // The second row is both selected and made current, so the delete acts on 7102.
                grid.Rows[1].Selected = true;
                grid.CurrentCell = grid.Rows[1].Cells["code_cala"];
                // The delete's confirmation box is answered inside the using block.
                using (AnswerMessages(new List<string>()))
                    Press(screen, "btnDelete");
                Assert.Equal(new object[] { 7101 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code_cala"].Value));
                Assert.Equal("1 مورد", Label(screen, "labCountRows"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 7101 }, db.ViewCalaFilter.Select(r => r.code_cala));

                // The screen's private txt field holds the search text. Setting it to 7101 stands
                // for the typed search.
                screen.GetType().GetField("txt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, "7101");
                Press(screen, "btnSearch");
                Assert.Equal(new object[] { 7101 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code_cala"].Value));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Checks that the restricted goods list shows its rows when it opens, without a search,
        /// and hides its Select tick column.
        /// </summary>
        [Fact]
        public void RestrictedGoodsListShowsItsRowsOnOpeningWithTheTickColumnHidden()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 8851, NameKala = "قلم" });
                // This row is added without clearing the table. The check below only needs 8851 to
                // be among the rows.
                db.ViewCalaFilter.InsertOnSubmit(new ViewCalaFilter { code_cala = 8851, code_hesab = 1101, code_yektaShobe = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<BrowseCalaFilter>(main, main.mnuWarehouse, "کالاهای محدود شده");
                var grid = Field<DataGridView>(screen, "grdBayGani");
                // The code column's values are compared as text, so 8851 is found whatever numeric
                // type the column holds.
                Assert.Contains("8851", Column(grid, "code_cala").Select(System.Convert.ToString));
                Assert.False(grid.Columns["Select"].Visible);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// With the table empty, two searches in a row leave an empty grid and a zero count, not an
        /// error.
        /// </summary>
        [Fact]
        public void RestrictedGoodsListSearchedWithNoRowsShowsAnEmptyList()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Every restricted goods row is removed, including those of other tests.
                db.ViewCalaFilter.DeleteAllOnSubmit(db.ViewCalaFilter);
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<BrowseCalaFilter>(main, main.mnuWarehouse, "کالاهای محدود شده");
                var grid = Field<DataGridView>(screen, "grdBayGani");
                Press(screen, "btnSearch");
                Press(screen, "btnSearch");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal("0 مورد", Label(screen, "labCountRows"));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Opens the store picker from the menu. Enter on a row must hand back that store's code
        /// and name and hide the picker. Opened for showrooms only, the picker lists store 32
        /// alone.
        /// </summary>
        [Fact]
        public void StorePickerOpensFromTheWarehouseMenuAndHandsBackTheStoreChosen()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Store 31 has Type 0 and store 32 has Type 1. The showroom picker at the end
                // keeps only Type 1.
                db.GetTable<store>().InsertAllOnSubmit(new[]
                {
                    new store { Code = 31, Name = "انبار مرکزی", Type = 0 },
                    new store { Code = 32, Name = "نمایشگاه شهر", Type = 1 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب انبار").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_SelectAnbar>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                // The grid's columns are named by their captions. Only stores 31 and 32 are kept,
                // because other tests add stores too.
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => new[] { 31, 32 }.Contains((int)r.Cells["کد انبار"].Value)).ToList();
                Assert.Equal(new[] { "انبار مرکزی", "نمایشگاه شهر" }, rows.Select(r => (string)r.Cells["نام انبار"].Value));
                // Exactly three columns, in this order.
                Assert.Equal(new[] { "کد انبار", "نام انبار", "نوع" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

                grid.CurrentCell = rows[1].Cells["نام انبار"];
                // Enter on the current row, 32, picks it. RunHotkey returns true when the key was
                // handled.
                Assert.True(screen.RunHotkey(Keys.Enter));
                Assert.Equal(32, screen.codeAnbar);
                Assert.Equal("نمایشگاه شهر", screen.nameAnbar);
                // The picker hides rather than closes, so codeAnbar and nameAnbar can still be
                // read.
                Assert.False(screen.Visible);
            }
            finally
            {
                main.Dispose();
            }

            // Opened for showrooms, the picker lists only them.
            using (var picker = new Browse_SelectAnbar(Program.User, EnSetrr.Browse, EnStoreType.نمایشگاه))
            {
                // Built directly with the EnStoreType value for showrooms. Its code column has a
                // different name from the general picker's.
                picker.Show();
                Application.DoEvents();
                var grid = All(picker).OfType<DataGridView>().Single();
                Assert.Equal(new[] { 32 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["کد نمایشگاه"].Value));
            }
        }

        /// <summary>
        /// Renames the store used by sales. The edit asks for a barcode in a dialog until one is
        /// accepted: the first code given is refused with one message, and the second is accepted
        /// and saved along with the user who changed the store.
        /// </summary>
        [Fact]
        public void EditingTheSellingStoreAsksForTheBarcodeUntilItIsRight()
        {
            AddStoneGoods();
            using (var db = new LinqDataBaseDataContext())
            {
                // Any earlier store 2 is replaced by one with a known name.
                db.GetTable<store>().DeleteAllOnSubmit(db.GetTable<store>().Where(s => s.Code == 2));
                db.GetTable<store>().InsertOnSubmit(new store { Code = 2, Name = "انبار فروش", Type = 0 });
                // This sale row points at store 2, which is what makes the edit ask for a barcode.
                db.GetTable<FactFoSaleh>().InsertOnSubmit(new FactFoSaleh { StoreCode = 2 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<clsStore>(main, main.mnuWarehouse, "انبارها");
                var grid = All(screen).OfType<DataGridView>().Single();
                // Store 2 is made the current row, so the edit acts on it.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["Code"].Value == 2).Cells[0];
                All(screen).OfType<Amin8TextBox>().Single(t => t.Name == "txtName").Text = "انبار مرکزی";
                // The dialog is fed the codes in this order: the first is expected to be refused
                // and the second accepted.
                var codes = new Queue<string>(new[] { "11111", "19699" });
                var messages = new List<string>();
                // The timer ticks on the UI thread while the barcode dialog and message boxes are
                // modal, so it can answer both.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                    if (box != null)
                    {
                        // From a visible message box the timer records the first control text that
                        // contains the searched phrase, and the box's caption if there is none.
                        // Then it closes the box and waits for the next tick before answering the
                        // dialog again.
                        messages.Add(All(box).Select(c => c.Text).FirstOrDefault(t => t.Contains("بار کد")) ?? box.Text);
                        box.Close();
                        return;
                    }
                    var dialog = Application.OpenForms.OfType<frmGetBarCode>().FirstOrDefault(f => f.Visible);
                    // Nothing is done while no barcode dialog is visible, or once both codes have
                    // been used.
                    if (dialog == null || codes.Count == 0)
                        return;
                    // The next code is typed into the dialog's barcc box and made the active
                    // control, then the private DoEnter runs as the Enter key would.
                    dialog.barcc.Text = codes.Dequeue();
                    dialog.ActiveControl = dialog.barcc;
                    typeof(frmGetBarCode).GetMethod("DoEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, null);
                };
                timer.Start();
                // The click returns only once the dialog has accepted a code.
                All(screen).OfType<Button>().Single(b => b.Name == "btnEdit").PerformClick();
                timer.Dispose();
                // Both codes were used, so the first one was not accepted.
                Assert.Empty(codes);
                // Only the first code raised a message.
                Assert.Single(messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<store>().Single(s => s.Code == 2);
                    Assert.Equal("انبار مرکزی", saved.Name);
                    // ChangedBy is read with a raw SQL query and must hold the logged-in user's
                    // ID.
                    Assert.Equal(Program.User.ID, db.ExecuteQuery<int>("SELECT ChangedBy FROM store WHERE Code = 2").Single());
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Checks that the barcode dialog accepts only a ten-character code, stays open after a
        /// shorter one, and that Escape closes it with the first barcode unchanged.
        /// </summary>
        [Fact]
        public void BarcodeDialogTakesOnlyATenCharacterBarcodeAndEscapeCancels()
        {
            using (var dialog = new frmBarcodes(Program.User, "1111111111"))
            {
                dialog.Show();
                Application.DoEvents();
                var box = All(dialog).OfType<Amin8TextBox>().Single();
                var register = All(dialog).OfType<Button>().Single(b => b.Name == "btnRegister");
                // Edit has to be clicked before the box's text is taken.
                All(dialog).OfType<Button>().Single(b => b.Name == "btnEdit").PerformClick();
                box.Text = "12345";
                // A five-character code is refused: the barcode stays as given and the dialog
                // stays visible.
                register.PerformClick();
                Assert.Equal("1111111111", dialog.barcode);
                Assert.True(dialog.Visible);
                box.Text = "6260000000";
                // A ten-character code is taken and the dialog hides.
                register.PerformClick();
                Assert.Equal("6260000000", dialog.barcode);
                Assert.False(dialog.Visible);
            }
            using (var dialog = new frmBarcodes(Program.User, "1111111111"))
            {
                dialog.Show();
                Application.DoEvents();
                // Escape is handled and hides the dialog, and the barcode passed in is kept.
                Assert.True(dialog.RunHotkey(Keys.Escape));
                Assert.False(dialog.Visible);
                Assert.Equal("1111111111", dialog.barcode);
            }
        }

        /// <summary>
        /// Opens barcode printing from the menu. It fills the goods code from the saved pattern
        /// item, the group name and the sale price, and builds the barcode, but the print button
        /// throws InvalidOperationException.
        /// </summary>
        [Fact]
        public void BarcodePrintOpensFromTheWarehouseMenuWithItsPatternsGoodsAndTheLockRefusesThePrint()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Group 1 and goods 1 are added only if absent, since other tests may have created
                // them.
                if (!db.GorouheKalas.Any(g => g.idGorouheKala == 1))
                    db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 1, NameGorouheKala = "لوازم", Barcod = "62" });
                if (!db.Kalas.Any(k => k.idKala == 1))
                    db.Kalas.InsertOnSubmit(new Kala { idKala = 1, NameKala = "مداد", PriceForush = 2500 });
                // The pattern item for the Kala field is ticked with value 15, and that is what
                // the screen fills in.
                db.barcodepatternitems.InsertOnSubmit(new barcodepatternitem { Recognition = 1, Field = "Kala", Checked = true, Value = "15" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "چاپ بارکد").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmBarcodePatternPrint>().Single();
                Assert.Equal("15", screen.txtKala.Text);
                Assert.Equal("لوازم", screen.labKala.Text);
                // Only the integer part of the price is compared, so any decimal format does not
                // matter.
                Assert.Equal("2500", screen.txtPrice.Text.Split('.')[0]);
                // The barcode built from the ticked pattern item is just 15.
                Assert.Equal("15", screen.GetBarcode);

                var print = All(screen).OfType<Button>().Single(b => b.Name == "btnOK");
                // The print raises the exception straight out of the click.
                Assert.Throws<System.InvalidOperationException>(() => print.PerformClick());
            }
            finally
            {
                main.Dispose();
            }
        }

        static void SetField(object screen, string name, object value)
        {
            // Looks for a private instance field first. If there is none, it sets a private
            // instance property of that name. With neither, GetProperty returns null and the call
            // throws, which fails the test.
            var field = screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
                field.SetValue(screen, value);
            else
                screen.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, value, null);
        }

        /// <summary>Closes the message boxes the screen shows while the test runs.</summary>
        static Timer CloseMessageBoxes()
        {
            // Each tick closes every visible message box and frmShowMessage. The caller must
            // dispose the returned timer to stop it, or it keeps closing boxes in later code.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied with ToList so closing forms does not change the collection
                // being enumerated.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.GetType().Name.Contains("MessageBox") || f is Elsanex.Miscellaneous.frmShowMessage)).ToList())
                    f.Close();
            };
            timer.Start();
            return timer;
        }

        /// <summary>Pairs the table column with the sheet column as the pairing dialog's round button does.</summary>
        static void Pair(object screen, string column, string sheetColumn)
        {
            // The import screen's private column fields are set to the table column and the sheet
            // column.
            SetField(screen, "ColPro__A_ColumnName", new ClsColumnProperties(column));
            SetField(screen, "ColPro__A_ExcelColumnName", new ClsColumnProperties(sheetColumn));
            // Appointment is called with a new button named BtnRound as sender, so the handler
            // takes the branch of the pairing dialog's round button.
            Call(screen, "Appointment", new Button { Name = "BtnRound" }, System.EventArgs.Empty);
        }

        /// <summary>
        /// Imports barcodes from a workbook whose codes match two new goods. A third row's code
        /// matches no goods. After the check and the register, both existing goods carry their
        /// barcodes.
        /// </summary>
        [Fact]
        public void BarcodeImportGivesEachGoodsItemOfAValidRowItsBarcode()
        {
            int pen, ink;
            using (var db = new LinqDataBaseDataContext())
            {
                // The two goods take the codes just above the greatest existing one, so they
                // cannot clash with goods from other tests. With a greatest code of 68104, pen is
                // 68105 and ink 68106.
                pen = (db.Kalas.Max(k => (int?)k.idKala) ?? 0) + 1;
                ink = pen + 1;
                db.Kalas.InsertOnSubmit(new Kala { idKala = pen, NameKala = "Pen" });
                db.Kalas.InsertOnSubmit(new Kala { idKala = ink, NameKala = "Ink" });
                db.SubmitChanges();
            }
            string folder = Path.Combine(database.Folder, "barcodes");
            Directory.CreateDirectory(folder);
            // The third row's code, ink + 50, matches no goods. Its barcode must not stop the two
            // valid rows.
            string file = Workbook(folder, new[] { new[] { "Code", "Barcode" }, new[] { pen.ToString(), "626001" }, new[] { ink.ToString(), "626002" }, new[] { (ink + 50).ToString(), "626003" } });
            var main = Program.Start("admin", "admin");
            // The import's message boxes are closed as they appear throughout the run.
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = OpenFromMenu<frmImportBarcode>(main, main.mnuWarehouse, "ورود بارکد کالاها از اکسل");
                Application.DoEvents();
                // what the file button does with the workbook it picked (its dialog can't be answered here)
                screen.FileName = file;
                // ReadData reads the workbook into the table that the file button would fill.
                SetField(screen, "dtExcelData", new ClsUTExcel().ReadData(file));
                // FetcExcelColumn lists the sheet's columns for pairing.
                Call(screen, "FetcExcelColumn", Field<DataTable>(screen, "dtExcelData"));
                // The goods code column is paired with Code and the barcode column with Barcode.
                Pair(screen, "idKala", "Code");
                Pair(screen, "Barcod", "Barcode");
                // checked first, then registered: the rows are not repeats of the check's own rows
                Field<Button>(screen, "BtnSurvey").PerformClick();
                Field<Button>(screen, "btnRegister").PerformClick();
            }
            finally
            {
                // The timer is disposed before the main window, so it stops closing boxes.
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // Both valid rows were applied to their goods.
                Assert.Equal("626001", db.Kalas.Single(k => k.idKala == pen).Barcod);
                Assert.Equal("626002", db.Kalas.Single(k => k.idKala == ink).Barcod);
            }
        }

        /// <summary>
        /// Calls the barcode row's Validation directly. A known goods with a barcode used once
        /// passes. An unknown goods code is flagged on the goods code field, and a barcode repeated
        /// in the sheet is flagged on the barcode field.
        /// </summary>
        [Fact]
        public void BarcodeRowIsRefusedForAnUnknownGoodsItemOrABarcodeRepeatedInTheSheet()
        {
            int code;
            using (var db = new LinqDataBaseDataContext())
            {
                // The goods takes the code just above the greatest, so code + 99 matches no goods.
                code = (db.Kalas.Max(k => (int?)k.idKala) ?? 0) + 1;
                db.Kalas.InsertOnSubmit(new Kala { idKala = code, NameKala = "Cap" });
                db.SubmitChanges();
            }
            var good = new barcode { idKala = code.ToString(), Barcod = "777001" };
            var unknown = new barcode { idKala = (code + 99).ToString(), Barcod = "777002" };
            // Twin repeats the same goods and barcode as good, standing for a second sheet row.
            var twin = new barcode { idKala = code.ToString(), Barcod = "777001" };
            using (var db = new Facets.clsFaDB())
            {
                // Each row is checked against the rows of its own sheet, passed as the second
                // argument, and against the database.
                good.Validation(null, new[] { good, unknown }, db, null);
                unknown.Validation(null, new[] { good, unknown }, db, null);
                twin.Validation(null, new[] { good, twin }, db, null);
            }
            Assert.Empty(good.ValidationMessage);
            // One message, titled with the goods code field.
            Assert.Equal("کد کالا", unknown.ValidationMessage.Single().Title);
            // One message, titled with the barcode field. The goods code is valid, so the repeated
            // barcode is the only fault found.
            Assert.Equal("بارکد", twin.ValidationMessage.Single().Title);
        }

        /// <summary>
        /// Selects a table column and a sheet column on the barcode import screen and clicks the
        /// pairing button. The pairing dialog opens, its round button pairs the two, and the
        /// pairing grid then lists Barcod with the sheet column.
        /// </summary>
        [Fact]
        public void BarcodeImportPairingDialogPairsTheChosenColumnsWithItsRoundButton()
        {
            // The user is set directly, because the main window here is built without
            // Program.Start.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            // A unique folder keeps this workbook apart from those of other tests.
            string folder = Path.Combine(database.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The column names are unusual so they can only match this sheet.
            string file = Workbook(folder, new[] { new[] { "Kod93141", "Bar93141" }, new[] { "1", "93141001" } });
            bool paired = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Once the pairing dialog is visible, the timer stops itself so it acts only once,
                // clicks BtnRound to pair, then clicks btnExit to close the dialog.
                var dialog = Application.OpenForms.OfType<MiriTro.Import.frmColumnsAppointment>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<Button>(dialog, "BtnRound").PerformClick();
                paired = true;
                Field<Button>(dialog, "btnExit").PerformClick();
            };
            var main = new frmMainDefualt();
            try
            {
                // IsType fails unless the menu item opens the barcode import screen.
                var screen = Assert.IsType<MiriTro.Import.frmImportBarcode>(OpenFromMenu<Form>(main, main.mnuWarehouse, "ورود بارکد کالاها از اکسل"));
                // what the file button does with the workbook it picked (its dialog can't be answered here)
                screen.FileName = file;
                // The screen's private dtExcelData is filled from the workbook, as the file button
                // would do.
                typeof(MiriTro.Import.frmImportBarcode).GetField("dtExcelData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, new ClsUTExcel().ReadData(file));
                Call(screen, "FetcExcelColumn", Field<DataTable>(screen, "dtExcelData"));
                var dbColumns = Field<DataGridView>(screen, "dGVDBColumns");
                var excelColumns = Field<DataGridView>(screen, "dGVExcelColumns");
                dbColumns.ClearSelection();
                // The rows are matched through their bound items. Only the Barcod row and the
                // Bar93141 row are left selected.
                dbColumns.Rows.Cast<DataGridViewRow>().Single(r => ((TableColumnSetting)r.DataBoundItem).Name == "Barcod").Selected = true;
                excelColumns.ClearSelection();
                excelColumns.Rows.Cast<DataGridViewRow>().Single(r => ((clsViewImportExcel)r.DataBoundItem).ColName == "Bar93141").Selected = true;
                timer.Start();
                // The click returns only after the timer has closed the dialog.
                Field<Button>(screen, "BtnAppointment").PerformClick();
                Assert.True(paired);
                var pairs = Field<DataGridView>(screen, "DGVAppointment").Rows.Cast<DataGridViewRow>().Select(r => (ImportColumnSetting)r.DataBoundItem);
                // The pairing grid's row for Barcod now names the sheet column.
                Assert.Equal("Bar93141", pairs.Single(p => p.DB_ColumnName == "Barcod").ExcelColumnName);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// Imports goods groups from a workbook twice. First the sheet's headers already match the
        /// table's columns. Then the headers differ and each column is paired through the assign
        /// button. Each sheet row must become one group row.
        /// </summary>
        [Fact]
        public void GoodsGroupImportSavesOneGroupPerSheetRow()
        {
            string folder = Path.Combine(database.Folder, "groups");
            Directory.CreateDirectory(folder);
            // Headers code, codetype and name are the table's own column names, so no pairing is
            // needed.
            string file = Workbook(folder, new[] { new[] { "code", "codetype", "name" }, new[] { "71", "3", "Nuts" }, new[] { "72", "3", "Bolts" } });
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<frmImportGroupKala>(main, main.mnuWarehouse, "ورود گروه های کالا از اکسل");
                // the columns the groups' table offers for mapping
                Assert.Contains("name", ((BindingSource)screen.Controls.Find("dGVDBColumns", true).OfType<DataGridView>().Single().DataSource)
                    .List.Cast<TableColumnSetting>().Select(c => c.ColumnName));
                // what the file button reads from the picked workbook (its dialog can't be answered here)
                DataTable sheet = new ClsUTExcel().Fun_OpenObject(file).Tables["Sheet1"];
                // The sheet and the rows made from it are put in the screen's private fields, as
                // the file button would. The register then saves them.
                SetField(screen, "dtExcelData", sheet);
                SetField(screen, "dtDataForImport", new Amin8BindingList<type>(new ClsUTExcel().ConvertDataTableToListNative<type>(sheet)));
                screen.Controls.Find("btnRegister", true).OfType<Button>().Single().PerformClick();

                // a sheet titled otherwise: its columns paired with the table's by the assign button
                Directory.CreateDirectory(Path.Combine(folder, "titled"));
                // The second workbook goes in its own subfolder, so its file does not replace the
                // first.
                sheet = new ClsUTExcel().Fun_OpenObject(Workbook(Path.Combine(folder, "titled"), new[] { new[] { "کد", "نوع", "نام" }, new[] { "73", "3", "Washers" } })).Tables["Sheet1"];
                SetField(screen, "dtExcelData", sheet);
                // The second sheet's columns are listed for pairing.
                Call(screen, "FetcExcelColumn", sheet);
                SetField(screen, "dtDataForImport", new Amin8BindingList<type>(new ClsUTExcel().ConvertDataTableToListNative<type>(sheet)));
                Application.DoEvents();
                var dbColumns = Field<DataGridView>(screen, "dGVDBColumns");
                var excelColumns = Field<DataGridView>(screen, "dGVExcelColumns");
                // Each pair holds a table column and the sheet column to join with it. Selecting
                // one row in each grid and clicking the assign button pairs them.
                foreach (var pair in new[] { new[] { "code", "کد" }, new[] { "codetype", "نوع" }, new[] { "name", "نام" } })
                {
                    dbColumns.ClearSelection();
                    dbColumns.Rows.Cast<DataGridViewRow>().Single(r => ((TableColumnSetting)r.DataBoundItem).ColumnName == pair[0]).Selected = true;
                    excelColumns.ClearSelection();
                    excelColumns.Rows.Cast<DataGridViewRow>().Single(r => ((clsViewImportExcel)r.DataBoundItem).ExcelColumnName == pair[1]).Selected = true;
                    Field<Button>(screen, "BtnAppointment").PerformClick();
                }
                // The register saves group 73 from the paired columns.
                screen.Controls.Find("btnRegister", true).OfType<Button>().Single().PerformClick();
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // Groups 71 and 72 of type 3 exist, compared in name order.
                Assert.Equal(new[] { "Bolts", "Nuts" }, db.GetTable<type>().Where(t => t.codetype == 3 && (t.code == 71 || t.code == 72)).Select(t => t.name).OrderBy(n => n).ToArray());
                Assert.Equal(new[] { "Washers" }, db.GetTable<type>().Where(t => t.codetype == 3 && t.code == 73).Select(t => t.name).ToArray());
            }
        }

        static void Tick(DataGridView grid, string column, int row = 0)
        {
            // Ticks the row's check box cell and makes it the only selected row, as a click on the
            // box would.
            grid.Rows[row].Cells[column].Value = true;
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        /// <summary>
        /// Imports serials from a workbook. The check first asks for a file. Once the file is set,
        /// it lists the table and sheet columns. Pairing the serial and goods columns then saves
        /// one row per sheet row.
        /// </summary>
        [Fact]
        public void SerialImportSendsOneRowPerSheetRowOnceAColumnIsMapped()
        {
            Directory.CreateDirectory(database.Folder);
            // Two sheet rows, each with a serial and a goods code.
            string file = Workbook(database.Folder, new[] { new[] { "Serial", "Code" }, new[] { "A-100", "3401" }, new[] { "A-101", "3402" } });
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM [dbo].[tozih]");
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ورود سریال ها از اکسل").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmImportSerial>().Single();
                // Survey before a file is picked asks for the file
                var said = new List<string>();
                // Clicking check before a file is set raises exactly one message, which asks for
                // the Excel file to be opened.
                using (AnswerMessages(said))
                    Find<Button>(screen, "BtnSurvey").PerformClick();
                Assert.Equal(new[] { "ابتدا فایل اکسل را بازکنید" }, said);
                // FileName is set directly, since the file dialog cannot be answered.
                screen.FileName = file;
                var dbColumns = Find<DataGridView>(screen, "dGVDBColumns");
                var excelColumns = Find<DataGridView>(screen, "dGVExcelColumns");

                // This time the check reads the file and fills both column grids.
                Find<Button>(screen, "BtnSurvey").PerformClick();
                // ID heads the table column list.
                Assert.Equal("ID", ((TableColumnSetting)dbColumns.Rows[0].DataBoundItem).ColumnName);
                Assert.Equal(new[] { "Serial", "Code" }, excelColumns.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((clsViewImportExcel)r.DataBoundItem).FieldNameExcel));
                // The table column names are read once, so the seri and code_kala rows can be
                // ticked by their index.
                var names = dbColumns.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((TableColumnSetting)r.DataBoundItem).ColumnName).ToList();

                // The serial and goods columns of the table are paired with the sheet's; the rows follow the sheet.
                Tick(dbColumns, "Column_DBColumns_Column1", names.IndexOf("seri"));
                // Sheet column 0, Serial, is paired with seri. Sheet column 1, Code, is paired
                // with code_kala below.
                Tick(excelColumns, "Column_ExcelColumns_Column1", 0);
                Find<Button>(screen, "BtnAppointment").PerformClick();
                Tick(dbColumns, "Column_DBColumns_Column1", names.IndexOf("code_kala"));
                Tick(excelColumns, "Column_ExcelColumns_Column1", 1);
                Find<Button>(screen, "BtnAppointment").PerformClick();
                // A second check after pairing builds the rows that the register saves.
                Find<Button>(screen, "BtnSurvey").PerformClick();
                Find<Button>(screen, "btnRegister").PerformClick();
            }
            finally
            {
                main.Dispose();
            }
            // Rows come in ID order, matching the sheet's row order: goods then serial.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "3401 A-100", "3402 A-101" }, db.GetTable<tozih>().OrderBy(t => t.ID).ToList().Select(t => t.code_kala + " " + t.seri));
        }

        /// <summary>
        /// Opens the goods image export dialog. Typing a group code shows the group's name. OK is
        /// refused while no folder is set, and accepted once a path is set, handing back the group
        /// code.
        /// </summary>
        [Fact]
        public void ExportImagesDialogNamesTheGroupAndWantsAFolder()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The code is far above other tests' groups. The group is deleted in finally.
                db.clsGroup.InsertOnSubmit(new clsGroup { codeGroup = 10000001, NameGroup = "لوازم التحریر" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmExportImages>(main, main.mnuWarehouse, "خروجی تصاویر کالا");
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").Text = "10000001";
                // The name appears from the typed code alone, with no leave or Enter.
                Assert.Equal("لوازم التحریر", screen.nameGrohKala);
                bool refused = false;
                // Without a folder the OK shows a message box, which the handler marks and closes.
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    Field<Button>(screen, "btnOK").PerformClick();
                Assert.True(refused);
                // With a path set, OK closes the dialog and hands back the code as a number.
                screen.path = "/tmp";
                Field<Button>(screen, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal(10000001, screen.CodeGrohKala);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.clsGroup.DeleteOnSubmit(db.clsGroup.Single(g => g.codeGroup == 10000001));
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>Opens the dialog from the menu, types the group code and folder and presses OK; a message box is closed
        /// and its text handed back (null: none).</summary>
        static string ExportThroughMenu(string codeGorouh, string folder)
        {
            // Stays null unless a message box shows. It is then the box's text, or an empty string
            // when the box type has no msgbox_text field, so "a box showed" differs from "none
            // showed".
            string refused = null;
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible box is taken, the one shown most recently.
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box != null) { refused = System.Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)) ?? ""; box.Close(); }
            };
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "خروجی تصاویر کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmExportImages>().Single();
                // The code is typed and the folder set before the timer starts, so only the OK
                // click can raise a box.
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").Text = codeGorouh;
                screen.path = folder;
                timer.Start();
                Field<Button>(screen, "btnOK").PerformClick();
                // DoEvents gives a pending tick one chance to run before the result is returned.
                Application.DoEvents();
                return refused;
            }
            finally
            {
                // The timer is disposed before the window, so it stops looking for boxes.
                timer.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// Exports the pictures of group 68100001 into an empty temporary folder. The group's own
        /// goods and those of its subgroup are written, each as its code plus .jpg with its picture
        /// bytes unchanged. Goods of another group, and goods without a picture, are not written.
        /// </summary>
        [Fact]
        public void ExportWritesThePicturesOfTheGroupsGoodsAndOfItsSubGroups()
        {
            // A unique folder under the temp path, deleted with its files in finally.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "x68." + System.Guid.NewGuid().ToString("N"))).FullName;
            using (var db = new LinqDataBaseDataContext())
            {
                // 68100002 is a subgroup of 68100001. 68100003 stands apart.
                db.GorouheKalas.InsertAllOnSubmit(new[] { new GorouheKala { idGorouheKala = 68100001, NameGorouheKala = "نوشت افزار" },
                    new GorouheKala { idGorouheKala = 68100002, NameGorouheKala = "مداد", ParentId = 68100001 },
                    new GorouheKala { idGorouheKala = 68100003, NameGorouheKala = "کاغذ" } });
                // 68101 is in the group and 68102 in its subgroup, both with pictures. 68103 is in
                // the other group. 68104 is in the group but has no picture.
                db.Kalas.InsertAllOnSubmit(new[] {
                    new Kala { idKala = 68101, NameKala = "دفتر", CodeGorouh = 68100001, Pic = new byte[] { 1, 2, 3 } },
                    new Kala { idKala = 68102, NameKala = "مداد سیاه", CodeGorouh = 68100002, Pic = new byte[] { 4, 5 } },
                    new Kala { idKala = 68103, NameKala = "کاغذ آ4", CodeGorouh = 68100003, Pic = new byte[] { 6 } },
                    new Kala { idKala = 68104, NameKala = "پاک کن", CodeGorouh = 68100001 } });
                db.SubmitChanges();
            }
            try
            {
                // Null means no message box was shown.
                Assert.Null(ExportThroughMenu("68100001", folder));
                // Only two files: 68103 belongs to another group and 68104 has nothing to write.
                Assert.Equal(new[] { "68101.jpg", "68102.jpg" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                // The file bytes are the stored picture bytes.
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(folder, "68101.jpg")));
                Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(folder, "68102.jpg")));
            }
            finally
            {
                Directory.Delete(folder, true);
                using (var db = new LinqDataBaseDataContext())
                {
                    // The seeded goods and groups are removed by code range.
                    db.Kalas.DeleteAllOnSubmit(db.Kalas.Where(k => k.idKala >= 68101 && k.idKala <= 68104));
                    db.GorouheKalas.DeleteAllOnSubmit(db.GorouheKalas.Where(g => g.idGorouheKala >= 68100001 && g.idGorouheKala <= 68100003));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void AnEmptyGroupCodeIsRefusedAndNothingIsWritten()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "x68." + System.Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                // An empty group code is refused with a message, which must contain the request to
                // enter the group code.
                Assert.Contains("کد گروه کالا را وارد کنید", ExportThroughMenu("", folder));
                // The refusal comes before anything is written.
                Assert.Empty(Directory.GetFiles(folder));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        static List<clsViewAdvancedManufactoringFormula> Rows(Form screen)
        {
            // The formula screens each hold one grid. Its bound rows are cast to the formula view
            // type.
            var grid = All(screen).OfType<DataGridView>().Single();
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewAdvancedManufactoringFormula)r.DataBoundItem).ToList();
        }

        /// <summary>
        /// Opens the production formulas from the menu and checks that the three seeded formulas
        /// appear in code order, with their goods names, default flag and wage.
        /// </summary>
        [Fact]
        public void ManufacturingFormulasOpenFromTheWarehouseMenuWithTheirGoods()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var item = main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فرمول های تولید");
                item.PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_AdvancedManufactoringFormula>().Single();
                var rows = Rows(screen);
                // Formula codes come as long values, 1 to 3.
                Assert.Equal(new long[] { 1, 2, 3 }, rows.Select(r => r.CodeFormul));
                // Formulas 1 and 2 belong to goods 501 and formula 3 to goods 502, and each shows
                // its goods name.
                Assert.Equal(new[] { "میز", "میز", "صندلی" }, rows.Select(r => r.NameKala));
                Assert.True(rows[0].DefaultFormul);
                // Formula 2's wage, 90000, as seeded.
                Assert.Equal(90000, rows[1].Mozd);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void FormulasOfOneGoodsItemAndTheFormulaChosenWithSelect()
        {
            // Built for goods 501 with formula 2 as the current one. Only 501's formulas are
            // listed.
            using (var screen = new Browse_AdvancedManufactoringFormula(EnSetrr.Browse, Program.User, 501, 2))
            {
                screen.Show();
                Application.DoEvents();
                var rows = Rows(screen);
                // Formulas 1 and 2, the two of goods 501. Formula 3 of goods 502 is left out.
                Assert.Equal(new[] { "میز چوبی", "میز فلزی" }, rows.Select(r => r.NameFormul));

                // The formula the screen was opened on is the current row; Select hands it back.
                Press(screen, "btnSelect");
                // Select accepts the current row, formula 2, and sets DialogResult OK.
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal(2, screen.SelectCodeFormul);
                // The chosen formula's wage and overhead are handed back with its code.
                Assert.Equal(90000, screen.Mozd);
                Assert.Equal(10000, screen.Sarbar);
            }
        }

        [Fact]
        public void AGoodsItemWithoutFormulasListsNoneAndSelectHandsBackNothing()
        {
            // Goods 999 has no formulas, so the grid is empty.
            using (var screen = new Browse_AdvancedManufactoringFormula(EnSetrr.Browse, Program.User, 999))
            {
                screen.Show();
                Application.DoEvents();
                Assert.Empty(Rows(screen));
                Press(screen, "btnSelect");
                // With no row, Select does not accept the screen and leaves the code at 0.
                Assert.Equal(DialogResult.None, screen.DialogResult);
                Assert.Equal(0, screen.SelectCodeFormul);
            }
        }

        /// <summary>
        /// Registers a formula line twice through the dialog opened from the menu, each time on the
        /// stone goods 9201. Only one line must be saved. A delete answered yes removes it.
        /// </summary>
        [Fact]
        public void FormulaLineDialogSavesTheGoodsPairOnce()
        {
            AddStoneGoods();
            using (var db = new LinqDataBaseDataContext())
            {
                // The dialog takes the latest formula. This one, code 9201 for goods 9201, is
                // inserted last so the dialog opens on it.
                db.AdvancedManufactoringFormulas.InsertOnSubmit(new AdvancedManufactoringFormula { CodeFormul = 9201, NameFormul = "سنگ برش خورده", Code_cala = 9201 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The dialog is opened twice, with the same goods pair registered each time.
                for (int i = 0; i < 2; i++)
                {
                    var dialog = OpenFromMenu<frmGet_SubAdvancedManufactoringFormula>(main, main.mnuWarehouse, "جزء فرمول تولید");
                    // Labels are keyed by name, so both the goods code label and the goods name
                    // label can be read.
                    var labels = All(dialog).OfType<Label>().ToDictionary(l => l.Name, l => l.Text);
                    Assert.Equal("9201", labels["laCodeKala_a"]);
                    Assert.Equal("سنگ مرمر", labels["labCodeKala_a"]);
                    All(dialog).OfType<Button>().Single(b => b.Name == "btnRegister").PerformClick();
                    dialog.Close();
                }
                using (var db = new LinqDataBaseDataContext())
                {
                    // One line only for formula 9201, even after two registrations. ToList runs
                    // the query before Single.
                    var line = db.SubAdvancedManufactoringFormulas.Where(l => l.CodeFormul == 9201).ToList().Single();
                    Assert.Equal(9201, line.CodeCala_a);
                    // The line's second goods is not the first goods itself.
                    Assert.NotEqual(9201, line.CodeCala_b);
                }
                // its delete, once the question is answered, removes the line
                var delete = OpenFromMenu<frmGet_SubAdvancedManufactoringFormula>(main, main.mnuWarehouse, "جزء فرمول تولید");
                // The delete question is answered inside the using block.
                using (AnswerMessages(new List<string>()))
                    All(delete).OfType<Button>().Single(b => b.Name == "btnDelete").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.SubAdvancedManufactoringFormulas.Any(l => l.CodeFormul == 9201));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // The formula and any lines left are removed, so later formula line dialogs do
                    // not open on formula 9201.
                    db.AdvancedManufactoringFormulas.DeleteAllOnSubmit(db.AdvancedManufactoringFormulas.Where(f => f.CodeFormul == 9201));
                    db.SubAdvancedManufactoringFormulas.DeleteAllOnSubmit(db.SubAdvancedManufactoringFormulas.Where(f => f.CodeFormul == 9201));
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Enters goods codes in the parent finder. It lists the goods whose formula uses one of
        /// the codes, and refresh reads the lines again. Reverse selection with no row selected
        /// selects every row.
        /// </summary>
        [Fact]
        public void ParentGoodsFinderShowsTheGoodsWhoseFormulaUsesTheEnteredCodes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<Kala>().InsertAllOnSubmit(new[] { new Kala { idKala = 9601, NameKala = "میز کامل" }, new Kala { idKala = 9602, NameKala = "پایه میز" },
                    new Kala { idKala = 9603, NameKala = "پیچ" }, new Kala { idKala = 9604, NameKala = "صندلی" } });
                // Formula 9600 makes 9601. Its one line joins 9601 to 9602.
                db.GetTable<AdvancedManufactoringFormula>().InsertOnSubmit(new AdvancedManufactoringFormula { CodeFormul = 9600, NameFormul = "میز", Code_cala = 9601, DefaultFormul = true });
                db.GetTable<SubAdvancedManufactoringFormula>().InsertOnSubmit(new SubAdvancedManufactoringFormula { CodeFormul = 9600, CodeCala_a = 9601, CodeCala_b = 9602 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Browse_FindParentKala>(main, main.mnuWarehouse, "یافتن کالای مادر");
                var code = All(screen).OfType<Amin8TextBox>().Single(t => t.Name == "txtCodeKala");
                // Three lines: 9602, a name, and 9603. The name adds no code. 9603 has no parent
                // yet.
                code.Text = "9602\r\nپایه\r\n9603"; // a name is no code, and adds none
                // The private key handler is called with Enter, as a key press in the box would.
                screen.GetType().GetMethod("txtCodeKala_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(screen, new object[] { code, new KeyEventArgs(Keys.Enter) });
                var grid = All(screen).OfType<DataGridView>().Single();
                // Only 9601 is listed: it uses 9602, and nothing uses 9603 yet.
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("9601", grid.Rows[0].Cells[0].Value?.ToString());
                Assert.Equal("میز کامل", grid.Rows[0].Cells[1].Value?.ToString());
                // refresh reads the codes' parents again; reverse selection with no row chosen chooses them all
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("INSERT INTO [dbo].[SubAdvancedManufactoringFormula] ([CodeFormul], [CodeCala_a], [CodeCala_b]) VALUES (9600, 9604, 9603)");
                var bar = All(screen).OfType<Amin8BubbleBar>().Single();
                bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnRefreshData").PerformClick();
                // After refresh both parents are listed, 9601 and 9604.
                Assert.Equal(new[] { "9601", "9604" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value?.ToString()));
                grid.ClearSelection();
                bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnUnSelectAll").PerformClick();
                // With nothing selected, reverse selection selects every cell: two rows times the
                // grid's column count.
                Assert.Equal(2 * grid.ColumnCount, grid.SelectedCells.Count);
            }
            finally
            {
                // Formula 9600 and its lines are deleted after the window is closed.
                main.Dispose();
                // the formula line dialog takes the latest formula: this one goes
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[AdvancedManufactoringFormula] WHERE [CodeFormul] = 9600; DELETE FROM [dbo].[SubAdvancedManufactoringFormula] WHERE [CodeFormul] = 9600");
            }
        }

        /// <summary>
        /// Checks the parent finder's bar buttons in order and its four bound columns. Its search
        /// matches either the goods code or the name, and exit disposes the screen.
        /// </summary>
        [Fact]
        public void ParentGoodsFinderOffersItsStandardButtonsAndSearchesCodeAndName()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Browse_FindParentKala>(main, main.mnuWarehouse, "یافتن کالای مادر");
                var bar = All(screen).OfType<Amin8BubbleBar>().Single();
                // The full button list in order. An added, removed or moved button fails here.
                Assert.Equal(new[] { "btnSearch", "btnSelect", "btnOk", "btnPrintWithShow", "btnPrintWithOutShow", "btnHome", "btnEnd", "btnSort",
                    "btnRefreshData", "btnSelectAll", "btnUnSelectAll", "btnExit" }, bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Select(b => b.Name));
                // Columns are compared by the property they bind, in display order.
                Assert.Equal(new[] { "vNamadKala", "vNameKala", "vNameVahedAsli", "vTedad" },
                    All(screen).OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));

                // Two rows built by hand to test the filter without a database.
                var rows = new[]
                {
                    new clsViewFindParentKala { vNamadKala = "9401", vNameKala = "میز سنگی", vNameVahedAsli = "عدد", vTedad = 2 },
                    new clsViewFindParentKala { vNamadKala = "9402", vNameKala = "پایه فلزی", vNameVahedAsli = "عدد", vTedad = 4 }
                };
                // The filter is built with an empty column name and Contains. Its text matches the
                // name of 9401.
                Assert.Equal(new[] { "9401" }, rows.Where(screen.filterMethod("", "سنگ", FilterOperand.Contains).Compile()).Select(r => r.vNamadKala));
                // Its text 02 matches the code 9402 only, so the code is searched as text.
                Assert.Equal(new[] { "9402" }, rows.Where(screen.filterMethod("", "02", FilterOperand.Contains).Compile()).Select(r => r.vNamadKala));
                bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnExit").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Lists the production rows dated within the user's year, ordered by number with their row
        /// numbers, and totals the quantities and the production amounts in labels.
        /// </summary>
        [Fact]
        public void ProductionScreenListsTheProductionsOfTheUsersYearWithTheirTotals()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                // The user's year bounds, set at login. The test needs both to be filled in.
                string start = Program.User.StartDate, end = Program.User.EndDate;
                Assert.False(string.IsNullOrEmpty(start));
                using (var db = new LinqDataBaseDataContext())
                {
                    // Row 2 falls on the year's end and row 1 on its start, both inside. Row 3,
                    // dated 0001/01/01, is outside and must not count.
                    db.GetTable<clsViewTolidMasraf>().InsertAllOnSubmit(new[]
                    {
                        new clsViewTolidMasraf { Factor_Tolid = 2, Date_Tolid = end, CodeKala_Tolid = 9741, NameKala_Tolid = "کیک", TedadKala_Tolid = 4, PriceKol_Tolid = 900, PriceKol_Masraf = 700 },
                        new clsViewTolidMasraf { Factor_Tolid = 1, Date_Tolid = start, CodeKala_Tolid = 9741, NameKala_Tolid = "کیک", TedadKala_Tolid = 6, PriceKol_Tolid = 1500, PriceKol_Masraf = 1000 },
                        new clsViewTolidMasraf { Factor_Tolid = 3, Date_Tolid = "0001/01/01", CodeKala_Tolid = 9741, NameKala_Tolid = "کیک", TedadKala_Tolid = 50, PriceKol_Tolid = 1, PriceKol_Masraf = 1 }
                    });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تولید مصرف").PerformClick();
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Browse_TolidMasraf>().Single();
                var rows = Field<DataGridView>(screen, "dgvTolidMasraf").Rows.Cast<DataGridViewRow>().ToList();
                // Rows come in factor order 1, 2. Row 3 is left out.
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r.Cells["Factor_Tolid"].Value));
                // Radif numbers the rows from 1.
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r.Cells["Radif"].Value));
                // 10 is the quantities 6 and 4 added.
                Assert.Equal("10", Field<Label>(screen, "lab2").Text);
                // 2,400 is the production amounts 1500 and 900 added, shown with a thousands
                // separator.
                Assert.Equal("2,400", Field<Label>(screen, "lab3").Text);
                Assert.Equal("700", Field<Label>(screen, "lab5").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void StockOnHandSumsEachWarehousesInAndOutMovementsUpToTheDate()
        {
            // Two warehouses. The movements are traced at the dates asked below.
            int central = 11, shop = 12;
            using (var db = new LinqDataBaseDataContext())
            {
                // Central gets 10 in, then 4 out, then 5 out in the third month. Shop gets 2 out
                // of goods 601 and 7 in of goods 602.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = central, Code_Kala = 601, Tarikh = "1405/01/10", Input = 10 },
                    new Mojoudi { Anbar_Code = central, Code_Kala = 601, Tarikh = "1405/02/01", Output = 4 },
                    new Mojoudi { Anbar_Code = central, Code_Kala = 601, Tarikh = "1405/03/01", Output = 5 },
                    new Mojoudi { Anbar_Code = shop, Code_Kala = 601, Tarikh = "1405/01/15", Output = 2 },
                    new Mojoudi { Anbar_Code = shop, Code_Kala = 602, Tarikh = "1405/01/15", Input = 7 }
                });
                db.SubmitChanges();
            }
            // The cut-off date is turned into a Gregorian date, which is what the stock query
            // takes.
            var date = PersianDate.ToMiladi("1405/02/15").Value;

            // Goods 601 in every warehouse (code 0) up to 1405/02/15.
            var stock = clsMojodi.GetMojoudiKalaDarAnbarha(601, false, 0, null, date);
            // Rows come per warehouse, in code order.
            Assert.Equal(new[] { central, shop }, stock.Select(r => r.Anbar_Code));
            // Central has 10 − 4 = 6. The 5 out on 1405/03/01 is later and not counted. Shop has 0
            // − 2 = −2.
            Assert.Equal(new[] { 6m, -2m }, stock.Select(r => r.Tedad));
            // Input sums only the in movements: 10 and 0.
            Assert.Equal(new[] { 10m, 0m }, stock.Select(r => r.Input));

            // Up to 1405/03/01 that day's movement is counted: 10 − 4 − 5 = 1.
            Assert.Equal(1m, clsMojodi.GetMojoudiKalaDarAnbarha(601, false, central, null, PersianDate.ToMiladi("1405/03/01").Value).Single().Tedad);
            // Shop's first movement is on 1405/01/15, so nothing is listed up to the 14th.
            Assert.Empty(clsMojodi.GetMojoudiKalaDarAnbarha(601, false, shop, null, PersianDate.ToMiladi("1405/01/14").Value));

            // Condition 1 asks for negative stock only. Up to the same date only shop's −2
            // qualifies.
            var negative = new clsMojodi { CodeKala = 601, TaTarikh = "1405/02/15", Condition = 1 };
            Assert.Equal(shop, negative.GetMojodi().Single().Anbar_Code);
        }

        /// <summary>
        /// Opens the stock per warehouse list from the menu. Each goods shows its stock per
        /// warehouse, a warehouse whose stock fell back to zero is left out, and the goods button
        /// reloads the list under its captions.
        /// </summary>
        [Fact]
        public void StockInWarehousesOpensFromTheWarehouseMenuWithEachGoodsStockPerWarehouse()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 901, NameKala = "مهره" });
                // Warehouse 41 gets 50 in and 20 out, leaving 30. Warehouse 42 gets 8 in and 8
                // out, leaving 0.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 41, Code_Kala = 901, Tarikh = "1400/01/05", Input = 50 },
                    new Mojoudi { Anbar_Code = 41, Code_Kala = 901, Tarikh = "1400/02/05", Output = 20 },
                    new Mojoudi { Anbar_Code = 42, Code_Kala = 901, Tarikh = "1400/02/06", Input = 8 },
                    new Mojoudi { Anbar_Code = 42, Code_Kala = 901, Tarikh = "1400/03/06", Output = 8 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "موجودی کالا در انبارها").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_MojoudiKalaDarAnbarha>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                // Rows are read as viewMojodi objects and kept for goods 901 only.
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<viewMojodi>().Where(r => r.Code_Kala == 901).ToList();
                // The warehouse whose stock went back to nil is left out.
                var row = Assert.Single(rows);
                Assert.Equal(41, row.Anbar_Code);
                // 30 is 50 in less 20 out.
                Assert.Equal(30m, row.Tedad);
                Assert.Equal("مهره", row.Kala);
                // the columns carry their captions, and the goods button lists the stock again under them
                Assert.Equal("موجودی", grid.Columns["bndTedad"].HeaderText);
                // The goods button sits on the bubble bar tab, found through the screen's private
                // tab field.
                Field<DevComponents.DotNetBar.BubbleBarTab>(screen, "bubbleBarTab1").SubItems["boomKala"].PerformClick();
                // The reloaded grid shows 901's stock of 30 in the bndTedad column.
                Assert.Equal(new object[] { 30m }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (int)r.Cells["bndCode_kala"].Value == 901).Select(r => r.Cells["bndTedad"].Value));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Fills the stock list dialog with a goods code, a warehouse and a date and clicks Show. A
        /// stock list opens with that goods' stock in that warehouse up to that date, and the
        /// dialog closes.
        /// </summary>
        [Fact]
        public void StockListDialogOpensTheStockOfItsGoodsInEachWarehouse()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 5561, NameKala = "لولا" }, new Kala { idKala = 5562, NameKala = "دستگیره" } });
                // Warehouse 556 gets 40 in on 01/05 and 12 out on 02/05. Other rows are in
                // warehouse 557 or belong to goods 5562.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 556, Code_Kala = 5561, Tarikh = "1400/01/05", Input = 40 },
                    new Mojoudi { Anbar_Code = 556, Code_Kala = 5561, Tarikh = "1400/02/05", Output = 12 },
                    new Mojoudi { Anbar_Code = 557, Code_Kala = 5561, Tarikh = "1400/02/06", Input = 9 },
                    new Mojoudi { Anbar_Code = 557, Code_Kala = 5562, Tarikh = "1400/02/06", Input = 5 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "لیست موجودی کالا").PerformClick();
                Application.DoEvents();
                var dialog = main.MdiChildren.OfType<frmListMojoudiCala>().Single();
                Field<TextBox>(dialog, "Txt_code_cala2").Text = "5561";
                // The leave handler looks up the goods name for the code typed.
                Call(dialog, "Txt_code_cala2_Leave", null, System.EventArgs.Empty);
                Assert.Equal("لولا", Field<Label>(dialog, "labNameKala2").Text);
                Field<TextBox>(dialog, "txtCodeAnbar").Text = "556";
                // The date 1400/02/01 falls before the 12 out on 02/05.
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1400/02/01";
                Field<Button>(dialog, "btnShow").PerformClick();
                Application.DoEvents();

                var list = main.MdiChildren.OfType<Browse_MojoudiKalaDarAnbarha>().Single();
                var rows = Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<viewMojodi>().ToList();
                // the goods' stock in the warehouse asked for, up to the date asked for
                var row = Assert.Single(rows);
                Assert.Equal(556, row.Anbar_Code);
                Assert.Equal(5561, row.Code_Kala);
                // 40: the input before the date, without the later output.
                Assert.Equal(40m, row.Tedad);
                // The list's caption names the goods.
                Assert.Contains("لولا", list.Text);
                // The dialog closed once the list opened.
                Assert.Empty(main.MdiChildren.OfType<frmListMojoudiCala>());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Typing a group code in the stock list dialog shows its name, and an unknown code shows
        /// the NotFind text. The from date starts at the user's year start, and Show accepts the
        /// dialog.
        /// </summary>
        [Fact]
        public void StockListDialogNamesTheGroupOfItsCodeAndFlagsAnUnknownOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 9751, NameGorouheKala = "یراق" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "لیست موجودی کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmListMojoudiCala>().Single();
                // The private leave handler is fetched once and invoked after each code is typed.
                var leave = screen.GetType().GetMethod("txtCodeGrohKala_Leave", BindingFlags.Instance | BindingFlags.NonPublic);
                Field<TextBox>(screen, "txtCodeGrohKala").Text = "9751";
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                Assert.Equal("یراق", Field<Label>(screen, "labNameGrohKala").Text);
                Field<TextBox>(screen, "txtCodeGrohKala").Text = "9752";
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                // Group 9752 does not exist, so the label shows the NotFind message.
                Assert.Equal(Messages.NotFind, Field<Label>(screen, "labNameGrohKala").Text);
                Assert.Equal(Program.User.StartDate, Field<TextBox>(screen, "txtAzTarikh").Text);
                Field<Button>(screen, "btnShow").PerformClick();
                // Show with only a group sets DialogResult OK.
                Assert.Equal(DialogResult.OK, screen.DialogResult);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Opens the group stock dialog from the menu with a goods code range. It lists each goods
        /// in the range with its stock up to its date. With operations listed, the price type 5
        /// gives the stock no amount.
        /// </summary>
        [Fact]
        public void GroupStockDialogListsTheStockOfTheGoodsOfItsCodesUpToItsDate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Goods 5571 to 5573. The range asked for covers only 5571 and 5572.
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 5571, NameKala = "سیم", PriceForush = 20 }, new Kala { idKala = 5572, NameKala = "کابل" }, new Kala { idKala = 5573, NameKala = "فیوز" } });
                // 5571 gets 30 in warehouse 558 and a net 4 in warehouse 559. 5572 gets 11 in,
                // then 11 out on 1499/02/05.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5571, Tarikh = "1400/01/05", Input = 30 },
                    new Mojoudi { Anbar_Code = 559, Code_Kala = 5571, Tarikh = "1400/01/06", Input = 6, Output = 2 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5572, Tarikh = "1400/02/05", Input = 11 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5572, Tarikh = "1499/02/05", Output = 11 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5573, Tarikh = "1400/02/05", Input = 4 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // When the dialog shows, the handler fills the range 5571 to 5572 and clicks OK.
                // The menu click returns after that.
                using (WhenShown(f => f is IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmCalaMogh, f =>
                {
                    Field<Amin8TextBox>(f, "txtAzCodeKala").Text = "5571";
                    Field<Amin8TextBox>(f, "txtTaCodeKala").Text = "5572";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مشخصات موجودی کالا گروهی").PerformClick();
                Application.DoEvents();

                var list = main.MdiChildren.OfType<frmBrowseCalaMogh>().Single();
                var rows = Field<DataGridView>(list, "grdCalaMogh").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Only the goods of the range, in code order. 5573 is left out.
                Assert.Equal(new[] { 5571, 5572 }, rows.Select(r => (int)r.Cells["CodeKala"].Value));
                Assert.Equal(new[] { "سیم", "کابل" }, rows.Select(r => (string)r.Cells["NameKala"].Value));
                // 34 = 30 + (6 − 2) across both warehouses. 5572 shows 11 because its output on
                // 1499/02/05 lies after the date.
                Assert.Equal(new[] { 34m, 11m }, rows.Select(r => (decimal)r.Cells["Mojoodi"].Value));
                Assert.Equal("میزان", Field<DataGridView>(list, "grdCalaMogh").Columns["Mojoodi"].HeaderText);

                // with the operations listed the price type picked counts: "no price" gives the stock no amount
                list.Close();
                // The static cla._Operation switch is set so the dialog lists operations. Finally
                // resets it to null so other tests see the value they had before.
                cla._Operation = true;
                using (WhenShown(f => f is IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmCalaMogh, f =>
                {
                    // Price type 5 is picked in the dialog's price combo.
                    Field<ComboBox>(f, "CmBoxTypePrice").SelectedValue = 5;
                    Field<Amin8TextBox>(f, "txtAzCodeKala").Text = "5571";
                    Field<Amin8TextBox>(f, "txtTaCodeKala").Text = "5571";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مشخصات موجودی کالا گروهی").PerformClick();
                Application.DoEvents();
                var unpriced = Field<DataGridView>(main.MdiChildren.OfType<frmBrowseCalaMogh>().Single(), "grdCalaMogh").Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow);
                // The quantity is unchanged at 34.
                Assert.Equal(34m, (decimal)unpriced.Cells["Mojoodi"].Value);
                // The amount is 0 for this price type.
                Assert.Equal(0m, (decimal)unpriced.Cells["Mablagh"].Value);
            }
            finally
            {
                cla._Operation = null;
                main.Dispose();
            }
        }

        /// <summary>
        /// In the group stock dialog, a group code that is not a number raises a message when the
        /// box is left. A known code shows its group's name. The list opened by OK carries that
        /// group's code, its name and the price setting none.
        /// </summary>
        [Fact]
        public void GoodsStockListTakesTheGroupNamedByItsCodeAndRefusesACodeThatIsNoNumber()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 8201, NameGorouheKala = "ابزار" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                using (WhenShown(f => f is IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmCalaMogh, f =>
                {
                    var code = Field<Amin8TextBox>(f, "txtCodeGorouhKala");
                    code.Text = "ab";
                    // The refusal is any form with a caption other than the dialog itself and the
                    // main window. It is marked and closed.
                    using (WhenShown(m => m != f && m.Text.Length > 0 && !(m is frmMainDefualt), m => { refused = true; m.Close(); }))
                        Call(f, "txtCodeGorouhKala_Leave", null, System.EventArgs.Empty);
                    code.Text = "8201";
                    Call(f, "txtCodeGorouhKala_Leave", null, System.EventArgs.Empty);
                    Assert.Equal("ابزار", Field<Control>(f, "labNameGorouhKala").Text);
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مشخصات موجودی کالا گروهی").PerformClick();
                // The list is found under Global.gMainForm, the main window the screens are opened
                // in.
                var list = Global.gMainForm.MdiChildren.OfType<frmBrowseCalaMogh>().Single();
                Assert.True(refused);
                Assert.Equal("ابزار", Field<string>(list, "NameGorouhKala"));
                // The group code is held as a decimal.
                Assert.Equal(8201m, Field<decimal>(list, "CodeGorouhKala"));
                // No price type was picked, so the list's price setting is none.
                Assert.Equal(Utilities.EnSetPriceInListKala.none, Field<Utilities.EnSetPriceInListKala>(list, "ESetPriceInListKala"));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Opens the quantity totals from the menu. The dialog refuses a date that is not a date
        /// with a message. For a date range and goods 701 it hands back, per warehouse, the sum of
        /// the inputs and the stock left within the dates.
        /// </summary>
        [Fact]
        public void QuantityTotalsOpenFromTheWarehouseMenuAndSumEachWarehousesMovementsInTheDates()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Goods 701, with a sale price of 2500.
                db.Kalas.InsertOnSubmit(new Kala { idKala = 701, NameKala = "پیچ", PriceForush = 2500 });
                // Warehouse 21 gets 30 in, then 12 out, then 9 out on 1405/06/01, outside the
                // range. Warehouse 22 gets 4 in. Goods 702's row is not asked for.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 701, Tarikh = "1405/01/05", Input = 30 },
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 701, Tarikh = "1405/02/05", Output = 12 },
                    new Mojoudi { Anbar_Code = 22, Code_Kala = 701, Tarikh = "1405/02/06", Input = 4 },
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 701, Tarikh = "1405/06/01", Output = 9 },
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 702, Tarikh = "1405/02/05", Input = 5 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                DataTable totals = null;
                string title = null;
                bool refused = false;
                // The dialog is modal. The timer fills it from inside its modal loop and stops
                // itself so it fills it only once.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmGet_SarJamTedadiKala>().FirstOrDefault(d => d.Visible);
                    if (f == null)
                        return;
                    timer.Stop();
                    title = f.Text;
                    // a date that is no date is refused with a message
                    var closer = new Timer { Interval = 50 };
                    closer.Tick += (s2, e2) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(b => b.Visible && b.GetType().Name.Contains("MessageBox"));
                        if (box != null) { refused = true; closer.Stop(); box.Close(); }
                    };
                    closer.Start();
                    // Month 13 makes the date invalid, so the register shows a message and does
                    // not take the rows.
                    Field<TextBox>(f, "txtAzTarikh").Text = "1405/13/45";
                    Field<Button>(f, "btnRegister").PerformClick();
                    // The closer is disposed once the refused click has returned.
                    closer.Dispose();
                    Field<TextBox>(f, "txtAzTarikh").Text = "1405/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1405/03/31";
                    // The code box here takes goods 701.
                    Field<TextBox>(f, "txtCodeGorouhKala").Text = "701";
                    Field<Button>(f, "btnRegister").PerformClick();
                    // DtSelected is read after the second register, while the dialog is still
                    // reachable.
                    totals = f.DtSelected;
                };
                timer.Start();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سرجمع تعدادی کالا").PerformClick();
                // The menu click returns once the dialog is done, and the timer is then disposed.
                timer.Dispose();
                Application.DoEvents();

                Assert.Equal("سرجمع تعدادی کالا", title);
                Assert.True(refused);
                // One totals list was opened, after the valid register only.
                Assert.Single(main.MdiChildren.OfType<Browse_SarJamTedadiKala>());
                var rows = totals.Rows.Cast<DataRow>().ToList();
                // One row per warehouse, in code order.
                Assert.Equal(new[] { 21, 22 }, rows.Select(r => (int)r["codeanbar"]));
                Assert.Equal(new[] { 30m, 4m }, rows.Select(r => (decimal)r["edafe"]));
                // Warehouse 21 keeps 30 − 12 = 18. The 9 out on 1405/06/01 is after 1405/03/31.
                // Warehouse 22 keeps 4.
                Assert.Equal(new[] { 18m, 4m }, rows.Select(r => (decimal)r["mojodi"]));
                Assert.All(rows, r => Assert.Equal("پیچ", r["namekala"]));
                // The goods' sale price is carried into the rows.
                Assert.Equal(2500m, rows[0]["priceForosh"]);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Fills the quantity totals dialog for goods 9731. The list that opens numbers one row per
        /// warehouse, with the quantity left and the end date of the range.
        /// </summary>
        [Fact]
        public void QuantityTotalsScreenShowsTheQuantityLeftOfEachWarehouseOfTheChosenGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9731, NameKala = "مهره" });
                // Warehouse 97 gets 50 in and 15 out. Warehouse 98 gets 7 in.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 97, Code_Kala = 9731, Tarikh = "1405/01/10", Input = 50 },
                    new Mojoudi { Anbar_Code = 97, Code_Kala = 9731, Tarikh = "1405/02/10", Output = 15 },
                    new Mojoudi { Anbar_Code = 98, Code_Kala = 9731, Tarikh = "1405/02/11", Input = 7 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 50 };
            try
            {
                main.Show();
                // The timer fills the modal dialog once and registers. It stops itself so it does
                // not touch a later dialog.
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmGet_SarJamTedadiKala>().FirstOrDefault(d => d.Visible);
                    if (f == null)
                        return;
                    timer.Stop();
                    Field<TextBox>(f, "txtAzTarikh").Text = "1405/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1405/03/31";
                    Field<TextBox>(f, "txtCodeGorouhKala").Text = "9731";
                    Field<Button>(f, "btnRegister").PerformClick();
                };
                timer.Start();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سرجمع تعدادی کالا").PerformClick();
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Browse_SarJamTedadiKala>().Single();
                var grid = Field<DataGridView>(screen, "dgv");
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                // Radif numbers the rows from 1.
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r.Cells["Radif"].Value));
                Assert.All(rows, r => Assert.Equal(9731, r.Cells["CodeKala"].Value));
                // 35 = 50 − 15 in warehouse 97, and 7 in warehouse 98.
                Assert.Equal(new[] { 35m, 7m }, rows.Select(r => (decimal)r.Cells["Tedad"].Value));
                // Each row is dated with the range's end date.
                Assert.All(rows, r => Assert.Equal("1405/03/31", r.Cells["Date"].Value));
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// Reads the bound items of the screen's first grid and keeps those of type T. Rows of
        /// another type, and the new-row placeholder whose item is null, are dropped.
        /// </summary>
        static List<T> Rows<T>(Form screen) => All(screen).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().ToList();

        [Fact]
        public void DetailedStockShowsEachMovementWithTheStockAfterIt()
        {
            // The stone goods' movements are traced here.
            AddStoneGoods();
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The year's end is set to 1400/12/29, so the 100 in on 1401/01/01 is not shown.
                Program.User.EndDate = "1400/12/29";
                // Only the stone goods 9201 and 9202 are kept.
                var rows = Rows<clsViewMojoudiAdvanceBRiz>(OpenFromMenu<Browse_MojoudiAdvanceBRiz>(main, main.mnuWarehouse, "موجودی تفصیلی کالا"))
                    .Where(r => r.Code_Cala == 9201 || r.Code_Cala == 9202).ToList();
                // Stock after each movement: 10 after the input, 6 after the 4 out, then 3 for
                // goods 9202.
                Assert.Equal(new[] { 10f, 6f, 3f }, rows.Select(r => r.CurTedad));
                // Vo_kh is 1 for an input and −1 for an output.
                Assert.Equal(new[] { 1f, -1f, 1f }, rows.Select(r => r.Vo_kh));
                // 4000 = 4 out × 1000, the opening price of 9201.
                Assert.Equal(4000f, rows[1].PriceKol);
                // 6000 = 3 × 2000, the opening price of 9202.
                Assert.Equal(6000f, rows[2].MAllPrice);
            }
            finally
            {
                main.Dispose();
            }
        }

        // goods 67001 in group 6701: serial A came in 5 and 2 went out, B came in 1 and went out, C came in 4 in the other
        // warehouse; a movement without a serial is no stone serial
        static void AddMovements()
        {
            // Tul and Arzz are the dimensions that the serial stock's area multiplies. Gotr is set
            // on A but the area check below does not use it.
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 67001, NameKala = "سنگ مرمر" });
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 6701, NameGorouheKala = "سنگ" });
                db.GetTable<store>().InsertAllOnSubmit(new[] { new store { Code = 671, Name = "انبار سنگ" }, new store { Code = 672, Name = "انبار دوم" } });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/01", Input = 5, Serial = "A-100", Rahgiri = "R1", Tul = 2, Gotr = 0.02m, Arzz = 1.5m },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/05", Output = 2, Serial = "A-100" },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/02", Input = 1, Serial = "B-200", Tul = 1, Arzz = 1 },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/03", Output = 1, Serial = "B-200" },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 672, Code_Kala = 67001, Tarikh = "1405/01/04", Input = 4, Serial = "C-300", Rahgiri = "R3", Tul = 3, Arzz = 0.5m },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/04", Input = 7 },
                });
                db.SubmitChanges();
            }
        }

        static void RemoveMovements()
        {
            // The goods, its group, both warehouses and every movement of goods 67001 are removed.
            using (var db = new LinqDataBaseDataContext())
            {
                db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis.Where(m => m.Code_Kala == 67001));
                db.Kalas.DeleteAllOnSubmit(db.Kalas.Where(k => k.idKala == 67001));
                db.GorouheKalas.DeleteAllOnSubmit(db.GorouheKalas.Where(g => g.idGorouheKala == 6701));
                db.GetTable<store>().DeleteAllOnSubmit(db.GetTable<store>().Where(s => s.Code == 671 || s.Code == 672));
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Opens the stone serial stock from the menu. It lists only the serials with stock left,
        /// with their warehouse, goods and group names and their area. Its print preview loads the
        /// same rows into a report window.
        /// </summary>
        [Fact]
        public void SerialStockOpensFromTheWarehouseMenuWithTheSerialsLeftAndTheirArea()
        {
            AddMovements();
            Form report = null;
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "موجودی سریال سنگ").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_MojoudiSeriallSang>().Single();
                // The grid and the bar are private fields, read through reflection.
                var grid = (DataGridView)typeof(Browse_MojoudiSeriallSang).GetField("dgvMojoudiSeriallSang", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewMojoudiSeriallSang)r.DataBoundItem).Where(r => r.code_cala == 67001).ToList();
                // A has 5 − 2 = 3 left and C has 4. B came in and went out, and the row without a
                // serial is not a serial, so neither is listed.
                Assert.Equal(new[] { "A-100", "C-300" }, rows.Select(r => r.Seri));
                Assert.Equal(new[] { "انبار سنگ", "انبار دوم" }, rows.Select(r => r.NameAnbar));
                // A's area is 3 left × Tul 2 × Arzz 1.5 = 9.
                Assert.Equal(3 * 2 * 1.5m, rows[0].Masahat);
                Assert.Equal("سنگ مرمر", rows[0].name_kala);
                // The group code column shows the group's name as its formatted value.
                Assert.Equal("سنگ", grid.Rows[0].Cells["GroupID"].FormattedValue);

                // the printout: a copy of the list loads the same rows and shows them in a report window
                var bar = (Amin8BubbleBar)typeof(Browse_MojoudiSeriallSang).GetField("amin8BubbleBar1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                bar.btnPrintPreviewControl.PerformClick();
                // The report window is the one open form that holds a PlainReportView.
                report = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                var table = report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single();
                // Areas 9 for A and 6 for C: 4 left × 3 × 0.5.
                Assert.Equal(new[] { 9m, 6m }, table.Rows.Cast<System.Data.DataRow>().Where(r => (string)r["نام کالا"] == "سنگ مرمر").Select(r => System.Convert.ToDecimal(r["مساحت"])));
            }
            finally
            {
                // The report window is disposed before the main window, and the movements are
                // removed last.
                report?.Dispose();
                main.Dispose();
                RemoveMovements();
            }
        }

        [Fact]
        public void SerialStockNarrowsByWarehouseSerialAndTrackingCode()
        {
            AddMovements();
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // Warehouse 672 holds only serial C.
                    Assert.Equal(new[] { "C-300" }, db.MojoudiSeriallSang(6701, "", "", "", 672).Select(r => r.Seri));
                    // The goods name contains the text and the serial starts with A-, so only A is
                    // returned.
                    Assert.Equal(new[] { "A-100" }, db.MojoudiSeriallSang(6701, "مرمر", "A-", "", 0).Select(r => r.Seri));
                    // The tracking code R3 belongs to serial C only.
                    Assert.Equal(new[] { "C-300" }, db.MojoudiSeriallSang(6701, "", "", "R3", 0).Select(r => r.Seri));
                    // Serial B has nothing left, so even a search for it returns nothing.
                    Assert.Empty(db.MojoudiSeriallSang(6701, "", "B-200", "", 0));
                }
            }
            finally
            {
                RemoveMovements();
            }
        }

        /// <summary>
        /// Checks the stock price list's name search. The spaces around the typed text are not
        /// matched, and rows of another store are left out even when their name matches.
        /// </summary>
        [Fact]
        public void StockPriceListSearchKeepsTheNamesOfItsStoreAndGroup()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Browse_MojodiKalaPrice>(main, main.mnuWarehouse, "موجودی کالا با قیمت");
                var keep = screen.filterMethod("CalaName", " مرمر ", FilterOperand.Contains).Compile();
                // The name contains the text between the spaces, and store and group are both 0,
                // so the row is kept.
                Assert.True(keep(new ViewMojodiKalaPrice { AnbarCode = 0, GroupSelectedDocCode = 0, CalaName = "سنگ مرمر سفید" }));
                // The name matches, but the row is from store 5, so it is dropped.
                Assert.False(keep(new ViewMojodiKalaPrice { AnbarCode = 5, GroupSelectedDocCode = 0, CalaName = "سنگ مرمر" }));
                // The name does not contain the text.
                Assert.False(keep(new ViewMojodiKalaPrice { AnbarCode = 0, GroupSelectedDocCode = 0, CalaName = "گرانیت" }));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Opens the goods group tree from the menu. A prompt for a goods code is answered with
        /// 9302 and that item becomes the current row. The group's subgroup sits under it in the
        /// tree, and picking the group lists its goods.
        /// </summary>
        [Fact]
        public void GoodsTreeListsTheGoodsOfTheGroupPickedAndFindsAnItemByCode()
        {
            int stone;
            using (var db = new LinqDataBaseDataContext())
            {
                // The group is saved first so its generated idtype can be read and used as the
                // parent and the goods' group.
                var group = new type { code = 9301, codetype = 9301, name = "نوع سنگ" };
                db.types.InsertOnSubmit(group);
                db.SubmitChanges();
                // idtype is filled in by the insert.
                stone = group.idtype;
                // 9302 is a subgroup under the group just saved.
                db.types.InsertOnSubmit(new type { code = 9302, codetype = 9302, name = "مرمر", parentId = stone });
                // the goods' group is named from the goods groups
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = stone, NameGorouheKala = "سنگ های تزئینی" });
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 9301, NameKala = "مرمر تزئینی", Barcod = "9301", CodeGorouh = stone },
                    new Kala { idKala = 9302, NameKala = "گرانیت تزئینی", Barcod = "9302", CodeGorouh = stone },
                    new Kala { idKala = 9303, NameKala = "چسب کاشی", Barcod = "9303", CodeGorouh = -1 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            // The timer answers the goods code prompt, the visible form captioned with the goods
            // code text, by typing 9302 and clicking its one button.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "کد کالا" && f.Visible);
                if (ask == null)
                    return;
                ask.Controls.OfType<TextBox>().Single().Text = "9302";
                ask.Controls.OfType<Button>().Single().PerformClick();
            };
            try
            {
                main.Show();
                timer.Start();
                // The prompt shows while the screen opens. The timer is stopped after OpenFromMenu
                // returns.
                var screen = OpenFromMenu<Menu__Warehouse.F_ReportWarehouse.BrowseTreeGoodsReport>(main, main.mnuWarehouse, "درخت گروه های کالا");
                timer.Stop();
                var grid = All(screen).OfType<DataGridView>().First();
                // The item the prompt asked for is the current row.
                Assert.Equal(9302, ((clsViewTreeGoodsReport)grid.CurrentRow.DataBoundItem).PropCodeCala);
                // The group name comes from the goods groups table, matched on the same code.
                Assert.Equal("سنگ های تزئینی", grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewTreeGoodsReport)r.DataBoundItem).Single(r => r.PropCodeCala == 9301).PropNameType);

                var tree = All(screen).OfType<TreeView>().First();
                // the group's sub-group stands under it, not among the first-level groups
                Assert.Equal(new[] { "9302-مرمر" }, tree.Nodes.Cast<TreeNode>().Single(n => ((type)n.Tag).idtype == stone).Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The subgroup is not among the first-level nodes.
                Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Text == "9302-مرمر");
                // Selecting the group's node lists its goods in the grid.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => ((type)n.Tag).idtype == stone);
                Application.DoEvents();
                // Both goods of the group, compared in code order. 9303 is not among them.
                Assert.Equal(new[] { 9301, 9302 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((clsViewTreeGoodsReport)r.DataBoundItem).PropCodeCala).OrderBy(c => c));
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// Lists the out-of-limit goods rows of the user's fiscal year in date order and totals
        /// their chosen amount. A row from the year before is left out.
        /// </summary>
        [Fact]
        public void OutOfLimitGoodsListShowsTheRowsOfTheFiscalYearWithTheirTotalDifference()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                // year is the first four characters of the user's start date. before is the year
                // before it.
                string year = Program.User.StartDate.Substring(0, 4), before = (int.Parse(year) - 1).ToString();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Two rows in the year, on 02/04 and 02/03. One row in the year before.
                    db.GetTable<clsViewKalaKHDM>().InsertAllOnSubmit(new[]
                    {
                        new clsViewKalaKHDM { KalaCode = 86052, NameKala = "گازوئیل", Date = year + "/02/04", Saat = "09:10:00", Vorodi = 800, Khorooji = 820, DiffKhorooji = 20, MablagEntekhsbi = 125000.5 },
                        new clsViewKalaKHDM { KalaCode = 86051, NameKala = "بنزین", Date = year + "/02/03", Saat = "08:30:00", Vorodi = 1200, Khorooji = 1150, DiffVorodi = 10, MablagEntekhsbi = 250000 },
                        new clsViewKalaKHDM { KalaCode = 86053, NameKala = "نفت", Date = before + "/11/01", Saat = "10:00:00", Vorodi = 5, Khorooji = 5, MablagEntekhsbi = 999 }
                    });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای خارج از حد").PerformClick();
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<BrowseKalaKHDM>().Single();
                var rows = Field<DataGridView>(screen, "dgv").Rows.Cast<DataGridViewRow>().Select(r => (clsViewKalaKHDM)r.DataBoundItem).ToList();
                // 86051 on 02/03 comes before 86052 on 02/04, so rows follow the date.
                Assert.Equal(new[] { 86051, 86052 }, rows.Select(r => r.KalaCode));
                Assert.Equal(new[] { "08:30:00", "09:10:00" }, rows.Select(r => r.Saat));
                // 250000 + 125000.5 = 375000.5. The row from the year before adds nothing.
                Assert.Equal(375000.5, screen.JamMablagEntekhsbi);
                // The label shows the total as double.ToString gives it.
                Assert.Equal(375000.5.ToString(), Field<Label>(screen, "labJamMablagEntekhsbi").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The period closing shows the accounts it found with a negative balance (after its licence check, which the
        /// lock here always refuses, so the list is opened as the closing opens it): it lists them with their count,
        /// accepting answers Retry, which lets the transfer go on, and cancelling answers Cancel.
        /// </summary>
        [Fact]
        public void NegativeBalancesOfThePeriodTransferAreListedAndOnlyAcceptingLetsTheTransferGoOn()
        {
            // The user is set without a main window. The list is built and shown directly.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            var rows = new List<viewMojodi>
            {
                new viewMojodi { StrHesabCode = "86071", StrHesabNameConcat = "دارایی - صندوق", dcMandeh = -1500, ingShenaseKol = 86, ingShenaseMoein = 860, ingShenaseMadi = 860 },
                new viewMojodi { StrHesabCode = "86072", StrHesabNameConcat = "دارایی - بانک", dcMandeh = -250, ingShenaseKol = 86, ingShenaseMoein = 860, ingShenaseMadi = 860 }
            };
            var answers = new List<DialogResult>();
            // Two runs, one accepting and one cancelling. Each checks the same list before
            // pressing its button.
            foreach (string button in new[] { "btnGhabol", "btnCancel" })
            {
                List<string> codes = null;
                List<decimal> balances = null;
                string count = null;
                // The list is handed the two accounts directly, as the period closing would hand
                // them.
                var list = new BrowseMojodiNegEntegalBDoreh(Utilities.EnSetrr.Browse, Program.User, rows);
                var timer = new Timer { Interval = 50 };
                try
                {
                    // Once the modal list is visible, the timer stops itself, reads the codes, the
                    // balance cells and the count label, then presses the button.
                    timer.Tick += (s, e) =>
                    {
                        if (!list.Visible)
                            return;
                        timer.Stop();
                        var grid = Field<DataGridView>(list, "dataGridView1");
                        codes = grid.Rows.Cast<DataGridViewRow>().Select(r => ((viewMojodi)r.DataBoundItem).StrHesabCode).ToList();
                        balances = grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells["Col_Mandeh"].Value).ToList();
                        count = Field<Label>(list, "labCount").Text;
                        Field<Button>(list, button).PerformClick();
                    };
                    timer.Start();
                    // ShowDialog returns the answer set by the button pressed.
                    answers.Add(list.ShowDialog());
                }
                finally
                {
                    timer.Dispose();
                    list.Dispose();
                }
                Assert.Equal(new[] { "86071", "86072" }, codes);
                // Balances stay negative in the Col_Mandeh column.
                Assert.Equal(new[] { -1500m, -250m }, balances);
                Assert.Equal("2", count);
            }
            // Accepting gives Retry and cancelling gives Cancel.
            Assert.Equal(new[] { DialogResult.Retry, DialogResult.Cancel }, answers.ToArray());
        }

        static decimal StockValueShown(Form screen)
        {
            // The total is read from the UCLabel's Value, not its text, so the number's format
            // does not matter.
            return System.Convert.ToDecimal(Field<UserControls.UCLabel>(screen, "labSumPriceKol").Value);
        }

        /// <summary>
        /// Reads the stock value total, adds two goods with movements, reopens the list, and
        /// expects the total to rise by each goods' stock at its sale price.
        /// </summary>
        [Fact]
        public void MonetaryStockValueIsTheStockOnHandAtTheGoodsPrice()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The total before is read first, so movements of other tests cancel out in the
                // difference.
                decimal before = StockValueShown(OpenFromMenu<Browse_mojoudiRiyaliKala>(main, main.mnuWarehouse, "موجودی ریالی کالا"));
                using (var db = new LinqDataBaseDataContext())
                {
                    db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 7201, NameKala = "سیمان", PriceForush = 1000 }, new Kala { idKala = 7202, NameKala = "گچ", PriceForush = 200 } });
                    db.Mojoudis.InsertAllOnSubmit(new[]
                    {
                        new Mojoudi { Code_Kala = 7201, Anbar_Code = 1, Tarikh = "1405/01/10", Input = 10 },
                        new Mojoudi { Code_Kala = 7201, Anbar_Code = 1, Tarikh = "1405/01/12", Output = 3 },
                        new Mojoudi { Code_Kala = 7202, Anbar_Code = 1, Tarikh = "1405/01/12", Input = 5 },
                        new Mojoudi { Code_Kala = 7202, Anbar_Code = 1, Tarikh = "1499/01/01", Input = 40 }   // after the date: not counted
                    });
                    db.SubmitChanges();
                }
                // Every child screen is closed, so the list is opened afresh and reloads.
                foreach (var old in main.MdiChildren)
                    old.Close();
                decimal after = StockValueShown(OpenFromMenu<Browse_mojoudiRiyaliKala>(main, main.mnuWarehouse, "موجودی ریالی کالا"));
                // 7 left × 1000 + 5 left × 200 = 8000. The input dated 1499 is not counted.
                Assert.Equal(7 * 1000 + 5 * 200, after - before);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Checks that each goods' amount is its stock times its price, that the row count and the
        /// total match the grid, and that the total label lies inside the screen's layout.
        /// </summary>
        [Fact]
        public void MonetaryStockListShowsEachGoodsStockAtItsPrice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 8751, NameKala = "پیچ", PriceForush = 500 }, new Kala { idKala = 8752, NameKala = "مهره", PriceForush = 100 } });
                // 8751 keeps 6 − 2 = 4. 8752 keeps 3.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Code_Kala = 8751, Anbar_Code = 1, Tarikh = "1400/01/10", Input = 6 },
                    new Mojoudi { Code_Kala = 8751, Anbar_Code = 1, Tarikh = "1400/01/12", Output = 2 },
                    new Mojoudi { Code_Kala = 8752, Anbar_Code = 1, Tarikh = "1400/01/12", Input = 3 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Browse_mojoudiRiyaliKala>(main, main.mnuWarehouse, "موجودی ریالی کالا");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // The amount cell is keyed by the goods code.
                var value = rows.ToDictionary(r => System.Convert.ToInt32(r.Cells["id_Kala"].Value), r => System.Convert.ToDecimal(r.Cells["Mablagh"].Value));
                // 4 × 500 = 2000.
                Assert.Equal(4 * 500, value[8751]);
                // 3 × 100 = 300.
                Assert.Equal(3 * 100, value[8752]);
                Assert.Equal(rows.Count, System.Convert.ToInt32(Field<UserControls.UCLabel>(screen, "labRowCount").Value));
                // The total equals the sum of every row's amount, including rows of other tests.
                Assert.Equal(value.Values.Sum(), System.Convert.ToDecimal(Field<UserControls.UCLabel>(screen, "labSumPriceKol").Value));
                // the total stands inside the screen, not below its bottom edge
                Assert.True(Field<UserControls.UCLabel>(screen, "labSumPriceKol").Bottom <= Field<Control>(screen, "tableLayoutPanel1").ClientSize.Height);
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// The item value card lists each goods with its in and out counts, its balance up to today
        /// and its price. A goods whose movements cancel out is dropped. The labels give the total
        /// out and the value left.
        /// </summary>
        [Fact]
        public void ItemValueCardShowsEachGoodsBalanceUpToTodayAndDropsEmptyOnes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // the card totals every goods' movements: only this test's are left
                db.ExecuteCommand("DELETE FROM [dbo].[Mojoudi]");
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 9581, NameKala = "پیچ", PriceForush = 100 }, new Kala { idKala = 9582, NameKala = "مهره", PriceForush = 7 } });
                // One row holds both 10 in and 4 out.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9581, Tarikh = "1300/01/01", Input = 10, Output = 4 });
                // This input is dated after today, so the card leaves it out.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9581, Tarikh = "1499/12/29", Input = 50 });
                // 5 in and 5 out leave 9582 empty.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9582, Tarikh = "1300/01/01", Input = 5, Output = 5 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارت ریالی کالا").PerformClick();
                Application.DoEvents();
                var screen = Global.gMainForm.MdiChildren.OfType<Menu__Warehouse.F_ReportWarehouse.Browse_KartRyaliKala>().Single();
                var grid = screen.Controls.Find("newAmin8DataGridView1", true).OfType<DataGridView>().Single();
                var mine = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewKartRyaliKala)r.DataBoundItem)
                    .Where(r => r.code_cala == "9581" || r.code_cala == "9582").ToList();
                // Only 9581 is listed. 9582 has nothing left.
                Assert.Equal(new[] { "9581" }, mine.Select(r => r.code_cala));
                Assert.Equal(new int?[] { 10, 4 }, new[] { mine[0].InpCount, mine[0].OutCount });
                // Total 6 = 10 − 4. The later 50 is not counted.
                Assert.Equal(6, mine[0].Total);
                Assert.Equal(100m, mine[0].NewForoshAmount);
                // the issues' total, and the value left: 10 in and 4 out at 100
                Assert.Equal("4", screen.Controls.Find("lblSumTedadOut", true).Single().Text);
                // 600 = 6 left × 100.
                Assert.Equal("600", screen.Controls.Find("lblMandehPrice", true).Single().Text);
            }
            finally
            {
                main.Dispose();
                // the monetary stock total takes a later movement too: these go
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[Mojoudi] WHERE [Code_Kala] IN (9581, 9582)");
            }
        }

        /// <summary>
        /// Lists each goods with its stock value and its visible columns, then totals the selected
        /// rows in the selected balance label.
        /// </summary>
        [Fact]
        public void DetailedStockValueShowsEachGoodsAmountAndTotalsTheTickedRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 9591, NameKala = "سیم", PriceForush = 20 }, new Kala { idKala = 9592, NameKala = "کابل", PriceForush = 3 } });
                // 9591 keeps 10 − 4 = 6 at price 20.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9591, Tarikh = "1300/01/01", Input = 10, Output = 4 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9592, Tarikh = "1300/01/01", Input = 5 });
                // This input, dated 1499/12/29, is not counted, so 9592 keeps 5.
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9592, Tarikh = "1499/12/29", Input = 50 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "موجودی ریالی ریز کالا").PerformClick();
                Application.DoEvents();
                var screen = Global.gMainForm.MdiChildren.OfType<Browse_mojoudiRiyaliKala23>().Single();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                var mine = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (int)r.Cells["id_Kala"].Value >= 9591 && (int)r.Cells["id_Kala"].Value <= 9592)
                    .ToDictionary(r => (int)r.Cells["id_Kala"].Value, r => (decimal)r.Cells["Mablagh"].Value);
                // 6 × 20 = 120.
                Assert.Equal(120m, mine[9591]);
                // 5 × 3 = 15. The later 50 is left out.
                Assert.Equal(15m, mine[9592]);
                // the columns it fills, under their captions
                Assert.Equal(new[] { "کد", "کد کالا", "گروه کالا", "نام کالا", "موجودی", "فی", "مبلغ", "انتخاب" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (int)r.Cells["id_Kala"].Value == 9591);
                grid.ClearSelection();
                row.Selected = true;
                // The private DoSelectRow recomputes the total of the selected rows.
                screen.GetType().GetMethod("DoSelectRow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                // Only 9591's 120 is selected.
                Assert.Equal("120", screen.labSumMandehSelected.Text.Trim());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsWithoutTurnoverAndSalesDialogOpensFromTheWarehouseMenu()
        {
            // Opens the named item of the warehouse menu and expects it to open a
            // frmKalaNotGardeshAndForoushZero.
            Opens<frmKalaNotGardeshAndForoushZero>(m => m.mnuWarehouse, "کالاهای بدون گردش و فروش صفر");
        }

        [Fact]
        public void NonMovingGoodsDialogOpensOnTheUsersYearAndEscapeClosesIt()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای بدون گردش و فروش صفر").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>().Single();
                // The dialog's dates start at the user's year bounds.
                Assert.Equal(Program.User.StartDate, Field<TextBox>(screen, "txtAzTarikh").Text);
                Assert.Equal(Program.User.EndDate, Field<TextBox>(screen, "txtTaTarikh").Text);
                // Escape is handled and closes the dialog, so no such child remains.
                Assert.True(screen.RunHotkey(Keys.Escape));
                Application.DoEvents();
                Assert.Empty(main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>
        /// Shows, for 1401, the goods not sold in that year. Goods with only inputs, or with
        /// movements outside the year, are listed, and the dialog closes once the list opens.
        /// </summary>
        [Fact]
        public void NonMovingGoodsDialogListsTheGoodsNotSoldBetweenItsDates()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 5581, NameKala = "پیچ" }, new Kala { idKala = 5582, NameKala = "واشر" }, new Kala { idKala = 5583, NameKala = "مهره" } });
                // 5581 has an output in the year. 5582 has only an input. 5583's output falls in
                // 1400.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5581, Tarikh = "1401/03/05", Input = 30 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5581, Tarikh = "1401/04/05", Output = 3 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5582, Tarikh = "1401/04/05", Input = 8 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5583, Tarikh = "1400/12/01", Output = 2 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای بدون گردش و فروش صفر").PerformClick();
                Application.DoEvents();
                var dialog = main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>().Single();
                Field<TextBox>(dialog, "txtAzTarikh").Text = "1401/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1401/12/29";
                Field<Button>(dialog, "btnShow").PerformClick();
                Application.DoEvents();

                var list = main.MdiChildren.OfType<BrowseKala2NotGardesh>().Single();
                var rows = Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (clsViewKala2NotGardesh)r.DataBoundItem)
                    .Where(r => r.CodeCala / 10 == 558).ToList();
                // 5581 is left out because it had an output in the year.
                Assert.Equal(new[] { 5582, 5583 }, rows.Select(r => r.CodeCala));
                Assert.Equal(new[] { "واشر", "مهره" }, rows.Select(r => r.NameCala));
                // The dialog closed when the list opened.
                Assert.Empty(main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>());
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Opens the dialog from the warehouse menu, writes the date and store 6060 and clicks Show.</summary>
        static void Show(frmMainDefualt main, string date)
        {
            // Opens the dormant goods dialog from the warehouse menu by its caption.
            main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای راکد").PerformClick();
            Application.DoEvents();
            var dialog = main.MdiChildren.OfType<frmGoodsSleepReport>().Single();
            Field<Amin8TextBox>(dialog, "txtTaTarikh").Text = date;
            Field<Amin8TextBox>(dialog, "txtCodeAnbar").Text = "6060";
            // The warehouse filter must be ticked for store 6060 to count.
            Field<CheckBox>(dialog, "ChBoxWithAnbar").Checked = true;
            Field<Button>(dialog, "btnShow").PerformClick();
            // The report, or a refusal, opens before the caller checks the children.
            Application.DoEvents();
        }

        /// <summary>
        /// Lists goods of store 6060 that have stock and have not moved since the date. One that
        /// moved later and one with nothing left are left out.
        /// </summary>
        [Fact]
        public void DormantGoodsAreThoseInStockThatHaveNotMovedSinceTheDate()
        {
            var main = Program.Start("admin", "admin");
            // The first five characters of the start date are the year and its slash, so year +
            // "01/05" forms a full date.
            string year = Program.User.StartDate.Substring(0, 5);
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 60601, NameKala = "سیمان" }, new Kala { idKala = 60602, NameKala = "گچ" }, new Kala { idKala = 60603, NameKala = "آهک" }
                });
                db.GetTable<store>().InsertOnSubmit(new store { Code = 6060, Name = "انبار شش" });
                // 60601 gets 10 in and 3 out by 01/20. 60602 moves again on 03/01. 60603 gets 4 in
                // and 4 out.
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60601, Tarikh = year + "01/05", Input = 10 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60601, Tarikh = year + "01/20", Output = 3 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60602, Tarikh = year + "01/10", Input = 5 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60602, Tarikh = year + "03/01", Output = 1 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60603, Tarikh = year + "01/10", Input = 4 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60603, Tarikh = year + "01/15", Output = 4 }
                });
                db.SubmitChanges();
            }
            try
            {
                main.Show();
                // The date is the second month's first day.
                Show(main, year + "02/01");
                // The dialog closed once the report opened.
                Assert.Empty(main.MdiChildren.OfType<frmGoodsSleepReport>());
                var report = main.MdiChildren.OfType<BrowseGoodsSleepReport>().Single();
                var rows = Field<DataGridView>(report, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (clsViewGoodsSleepReport)r.DataBoundItem).ToList();
                // 60602 moved after the date, 60603 has no stock left
                Assert.Equal(new[] { 60601 }, rows.Select(r => r.codeCala));
                // 60601's last movement was on 01/20 and it keeps 10 − 3 = 7.
                Assert.Equal(new object[] { "سیمان", "انبار شش", year + "01/20", 7m }, new object[] { rows[0].nameCala, rows[0].NameAnbar, rows[0].LastDate, rows[0].Mojodi });
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis.Where(m => m.Anbar_Code == 6060));
                    db.Kalas.DeleteAllOnSubmit(db.Kalas.Where(k => k.idKala >= 60601 && k.idKala <= 60603));
                    db.GetTable<store>().DeleteAllOnSubmit(db.GetTable<store>().Where(s => s.Code == 6060));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void ADateThatIsNoDateIsRefusedAndNoReportOpens()
        {
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 50 };
            string message = null;
            try
            {
                main.Show();
                // Stops after the first visible box and reads its private msgbox_text, so only one
                // message is caught.
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    timer.Stop();
                    message = System.Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                };
                timer.Start();
                // Month 13 is not a date.
                Show(main, "1405/13/40");
                // The box's text must contain the date-invalid phrase.
                Assert.Contains("تاریخ معتبر نیست", message);
                Assert.Empty(main.MdiChildren.OfType<BrowseGoodsSleepReport>());
                // No report opened, and the dialog stays open.
                Assert.Single(main.MdiChildren.OfType<frmGoodsSleepReport>());
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        /// <summary>
        /// Lists the invoice lines of the latest day for the one goods and store. Shows their
        /// count, their quantity total, the goods name on the left panel and the store and date
        /// range on top.
        /// </summary>
        [Fact]
        public void DailyInvoicesOfTheLatestGoodsListSalesAndPurchasesAndCountThem()
        {
            // The user is set without Program.Start. The main window below is built directly.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                // The table is emptied, then filled with five rows. {0} to {3} are passed as query
                // parameters, so the Persian texts go in as values.
                db.ExecuteCommand("DELETE FROM [dbo].[ViewTedadAmaliatFactor]");
                // Factors 101 to 103 are in store 1 on 1405/02/10. Factor 104 is in store 2 on
                // that day. Factor 99 is on the day before.
                db.ExecuteCommand("INSERT INTO [dbo].[ViewTedadAmaliatFactor] ([FactorKharidID], [FactorKharidTypeName], [jtCalaName], [StoreName], [StoreID], [Code_cala], [FactorKharidDate], [ShomareFactor], [AsnadQuantity]) VALUES " +
                    "(15, {0}, {2}, {3}, 2, 5, '1405/02/10', 104, 1), (11, {0}, {2}, {3}, 1, 5, '1405/02/10', 101, 4), (12, {1}, {2}, {3}, 1, 5, '1405/02/10', 102, 7), " +
                    "(13, {0}, {2}, {3}, 1, 5, '1405/02/10', 103, 2.5), (14, {0}, {2}, {3}, 1, 5, '1405/02/09', 99, 9)",
                    "فروش", "خرید", "پیچ", "انبار مرکزی");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_JameMehgdarFactorYekRooz>(main, main.mnuWarehouse, "جمع مقدار فاکتورهای یک روز");
                // The rows are read from the screen's binding source, not the grid.
                var rows = Field<BindingSource>(screen, "bindingSource1").List.Cast<clsViewTedadAmaliatFactor>().ToList();
                // Only 101, 102 and 103. 104 from store 2 and 99 from the day before are left out.
                Assert.Equal(new[] { 101, 102, 103 }, rows.Select(r => r.ShomareFactor));
                Assert.Equal("3", Field<Control>(screen, "lblRowCount").Text);
                // 13.5 = 4 + 7 + 2.5.
                Assert.Equal("13.5", Field<Control>(screen, "lblSumQuantity").Text);
                Assert.Equal("پیچ", screen.LeftPanelText);
                // The top box names the store and the range, from that day to the same day.
                Assert.StartsWith("انبار مرکزی : از تاریخ 1405/02/10 تا تاریخ 1405/02/10", screen.TopBoxText);
            }
        }
    }
}
