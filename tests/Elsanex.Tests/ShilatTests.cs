/*
 * Fishery screens are tested here against a database shared through the "Database" collection.
 * Each test seeds its rows with raw SQL or LINQ inserts, starts the program as admin, opens a
 * screen by clicking its caption under mnuShilat, and then drives the screen's controls through
 * the Screens helpers. The assertions compare grid cells and saved rows with the seeded values. A
 * click that opens a modal dialog or message box does not return until that form closes, so a
 * WinForms timer is always started before such a click; the timer's Tick answers or closes the
 * form from inside the modal loop. Most tests remove their seeded rows in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Shilat;
using Elsanex.Menu__Shilat.F_ReportShilat;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>
    /// Fishery: the biometry history, the fishery periods, the food coefficients and the feeding plan, the food and
    /// medicine need, the fish stocking invoice and the fishery reports, each opened from the main window's menu on a
    /// fresh database.
    /// </summary>
    [Collection("Database")]
    public class ShilatTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor runs before each one. It
        /// seeds the biometry history only when the view is still empty, which means the four rows
        /// are inserted once per database and never duplicated.
        /// </summary>
        public ShilatTests(DatabaseFixture database)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // If any row already exists, the seed is skipped entirely. The tests below
                // therefore rely on exactly these four rows and on no others being present.
                if (db.ExecuteQuery<int>("SELECT COUNT(*) FROM ViewReportBiometryHistory").Single() > 0)
                    return;
                // Three samples of pool 5 in period 1, pursuit 2, and one of pool 6.
                foreach (var row in new[] { new { Pool = 5, Mali = 11, Name = "قزل آلا", Count = 30 }, new { Pool = 5, Mali = 12, Name = "کپور", Count = 25 },
                    new { Pool = 5, Mali = 13, Name = "قزل آلا", Count = 40 }, new { Pool = 6, Mali = 14, Name = "کپور", Count = 10 } })
                    db.ExecuteCommand("INSERT INTO ViewReportBiometryHistory (PoolID, PeriodID, PursuitID, MaliCode, MaliName, SampleCount) VALUES ({0}, 1, 2, {1}, {2}, {3})",
                        row.Pool, row.Mali, row.Name, row.Count);
            }
        }

        /// <summary>
        /// Each entry is a row's fish code and name joined by a space, for example "11" and the
        /// name become "11 &lt;name&gt;". Every row is taken with no new-row filter, so an editable
        /// new row would appear here as an extra entry.
        /// </summary>
        static string[] Shown(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MaliCode"].FormattedValue + " " + r.Cells["MaliName"].FormattedValue).ToArray();

        [Fact]
        public void BiometryHistoryShowsTheSamplesAndTheSearchOnACellNarrowsThem()
        {
            // Program.Start logs in and returns the main window; disposing it at the end of the
            // block also takes down the MDI children it opened.
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuShilat.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "جدول تاریخچه نمونه گیری").PerformClick();
                // Last() picks the newest child of that type, so an earlier copy of the screen
                // left open would not be the one tested.
                var screen = main.MdiChildren.OfType<BrowseReportBiometryHistory>().Last();
                // Single() requires the screen to hold exactly one grid at any depth.
                var grid = All(screen).OfType<DataGridView>().Single();
                // The rows appear in insert order: the three samples of pool 5 and then the one of
                // pool 6.
                Assert.Equal(new[] { "11 قزل آلا", "12 کپور", "13 قزل آلا", "14 کپور" }, Shown(grid));
                // The search label ends with the number of rows shown, 4 before any filter is
                // applied.
                Assert.EndsWith(": 4", screen.lab_Search.Text);
                Assert.Equal("کد ماهی,نام ماهی,تعداد نمونه", string.Join(",", new[] { "MaliCode", "MaliName", "SampleCount" }.Select(c => grid.Columns[c].HeaderText)));

                // "Equal" on the name of the first row keeps the rows of that name; removing the search shows all again.
                grid.CurrentCell = grid.Rows[0].Cells["MaliName"];
                // The screen's bar is found by type because the test needs its named buttons.
                var bar = All(screen).OfType<Amin8BubbleBar>().Single();
                // "Equal" filters on the value of the current cell. Codes 11 and 13 share the
                // first row's name, so two rows remain and the count becomes 2.
                bar.Buttons["mbtnWebEqual"].PerformClick();
                Assert.Equal(new[] { "11 قزل آلا", "13 قزل آلا" }, Shown(grid));
                Assert.EndsWith(": 2", screen.lab_Search.Text);
                bar.Buttons["mbtnDeleteAll"].PerformClick();
                // Clearing the search restores all four seeded rows.
                Assert.Equal(4, grid.Rows.Count);
            }
        }

        [Fact]
        public void BiometryHistorySelectsThePoolPeriodAndPursuitGiven()
        {
            // The view class is used without any screen, so its query is tested on its own.
            using (var v = new clsViewReportBiometryHistory())
            {
                // Pool 5, period 1 and pursuit 2 match codes 11, 12 and 13. Code 14 belongs to
                // pool 6, so it is left out.
                Assert.Equal(new long[] { 11, 12, 13 }, v.SelectByPoolIDPeriodIDAndPursuitID(5, 1, 2).Select(r => r.MaliCode).ToArray());
                // No row was seeded with pursuit 3, so the result is empty.
                Assert.Empty(v.SelectByPoolIDPeriodIDAndPursuitID(5, 1, 3));
                // All three arguments at zero return all four rows, which shows zero acts as "no
                // filter" for this query.
                Assert.Equal(4, v.SelectByPoolIDPeriodIDAndPursuitID(0, 0, 0).Count);
            }
        }

        [Fact]
        public void FisheryPeriodScreenAddsThePeriodUnderTheChosenLevel()
        {
            // D-19 and D-20 are the codes this test creates later, by update and by a second add.
            // Deleting all four first lets a rerun start from the same state.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dorehshilat WHERE codedoreh IN ('D-17', 'D-18', 'D-19', 'D-20')");
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // OpenFromMenu shows the main window again, clicks the caption, and pumps messages
                // so the new MDI child exists.
                var screen = OpenFromMenu<FrmAddDorehShilat>(main, main.mnuShilat, "دوره های شیلات");
                var tree = Find<TreeView>(screen, "TreeLevelAfloat");
                // The root node carries tag "-1" and is selected when the screen opens. New
                // periods therefore go under it.
                Assert.Equal("-1", tree.SelectedNode.Tag.ToString());

                // Two periods under the root, each under its own key.
                foreach (var period in new[] { new[] { "D-17", "دوره بهار", "1405/03/31" }, new[] { "D-18", "دوره تابستان", "1405/06/31" } })
                {
                    // The selection stays on the root for both passes of the loop, so both periods
                    // get the root as their parent.
                    Find<TextBox>(screen, "txtCodeAfloat").Text = period[0];
                    Find<TextBox>(screen, "txtName").Text = period[1];
                    Find<TextBox>(screen, "txtFromDate").Text = "1405/01/01";
                    Find<TextBox>(screen, "txtToDate").Text = period[2];
                    // Each add stores the period under the selected node's key.
                    Find<Button>(screen, "btnAdd").PerformClick();
                }
                using (var db = new LinqDataBaseDataContext())
                {
                    var period = db.dorehshilats.Single(d => d.codedoreh == "D-17");
                    // Preamble is the parent's tag, a dot, and the code: "-1" + "." + "D-17" gives
                    // "-1.D-17".
                    Assert.Equal(new[] { "-1.D-17", "دوره بهار", "1405/03/31" }, new[] { period.Preamble, period.name, period.todate });
                    Assert.Equal("-1.D-18", db.dorehshilats.Single(d => d.codedoreh == "D-18").Preamble);
                }

                // A period chosen in the tree is edited (update saves the boxes) and deleted.
                Assert.False(Find<Button>(screen, "btnUpDate").Enabled);
                // Choosing a period node is what enables Update and Delete; before this, the
                // Update button was disabled.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "D-17");
                Assert.True(Find<Button>(screen, "btnUpDate").Enabled && Find<Button>(screen, "btnDelete").Enabled);
                // Changing the code as well as the name makes the update rewrite the Preamble, so
                // it becomes "-1.D-19".
                Find<TextBox>(screen, "txtCodeAfloat").Text = "D-19";
                Find<TextBox>(screen, "txtName").Text = "دوره بهار نو";
                Find<Button>(screen, "btnUpDate").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "-1.D-19", "دوره بهار نو" }, db.dorehshilats.Where(d => d.codedoreh == "D-19").Select(d => new[] { d.Preamble, d.name }).Single());
                // A second update of the same period saves too.
                Find<TextBox>(screen, "txtName").Text = "دوره بهار سوم";
                // The node still refers to the same period after the first update, so a second
                // save updates that period again.
                Find<Button>(screen, "btnUpDate").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("دوره بهار سوم", db.dorehshilats.Single(d => d.codedoreh == "D-19").name);
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "D-18");
                // The delete asks for confirmation in a message box. This timer sets OK as the
                // DialogResult of every visible message-box form, which ends the modal loop and
                // lets the delete go ahead.
                var answer = new Timer { Interval = 50 };
                answer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList()) box.DialogResult = DialogResult.OK; };
                answer.Start();
                Find<Button>(screen, "btnDelete").PerformClick();
                // The timer is disposed only after the click returns, because the click stays
                // blocked until the box is answered.
                answer.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.dorehshilats.Any(d => d.codedoreh == "D-18"));
                // The delete removes the node from the tree as well as the row from the database.
                Assert.DoesNotContain(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "D-18");

                // After the delete the screen takes the next period.
                Find<TextBox>(screen, "txtCodeAfloat").Text = "D-20";
                // Only the code and the to-date are typed. The name and from-date are left as the
                // boxes held them after the earlier steps.
                Find<TextBox>(screen, "txtToDate").Text = "1405/09/30";
                Find<Button>(screen, "btnAdd").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("-1.D-20", db.dorehshilats.Single(d => d.codedoreh == "D-20").Preamble);
                // The screen is closed inside the using block, before the main window is disposed.
                screen.Close();
            }
        }

        [Fact]
        public void FoodCoefficientIsSavedWithItsFishFoodAndWeightGoodsOnlyOnceTheFishIsGiven()
        {
            // Clearing both before and after the test keeps Single() and Any() below independent
            // of other runs.
            ClearFoodCoefficients();
            using (var db = new LinqDataBaseDataContext())
            {
                // One goods row is the fish and the other is the weight goods, saved as GoodsS2ID.
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 9101, NameKala = "قزل آلا" }, new Kala { idKala = 9102, NameKala = "قزل آلا وزنی" } });
                db.Foods.InsertOnSubmit(new Food { ID = 7, Name = "پلت ۲ میل" });
                db.SubmitChanges();
            }
            // A plain try/finally is used instead of using, so that the finally can run
            // ClearFoodCoefficients after the dispose.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Menu__Shilat.frmFoodCoefficient>(main, main.mnuShilat, "ضریب تبدیل غذا");
                // Each entry is "box name:value", split on ':' into the box name and the text to
                // type.
                var values = new[] { "txtCodeFish:9101", "TxtCodeFood:7", "txtCodeKala2:9102", "txtSizeFood:2", "txtFeedingCount:4", "txtWaterHeat:16", "TxtFCR1:1.2" };
                // Skip(1) leaves the fish code empty, so the first save is expected to fail
                // validation.
                foreach (var v in values.Skip(1))
                    Find<Amin8TextBox>(screen, v.Split(':')[0]).Text = v.Split(':')[1];
                // Exactly one message is shown, and nothing is written to the table.
                Assert.Equal(new[] { "کد ماهی و کد غذا را وارد کنید" }, ClickClosingMessages(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.FoodCoefficients.Any());

                Find<Amin8TextBox>(screen, "txtCodeFish").Text = "9101";
                // An empty message list means the save passed validation.
                Assert.Equal(new string[0], ClickClosingMessages(screen, "btnSave"));
                var grid = Find<DataGridView>(screen, "dataGridView1");
                // The grid shows the fish name looked up from goods 9101.
                Assert.Equal("قزل آلا", grid.Rows[0].Cells["NameFish"].Value);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.FoodCoefficients.Single();
                    // Assert.Equal on object arrays compares the boxed values with Equals. The ids
                    // must therefore be int and the size, count and heat must be double for this
                    // to pass.
                    Assert.Equal(new object[] { 9101, 7, 9102, 2.0, 4.0, 16.0 }, new object[] { saved.FishID, saved.FoodID, saved.GoodsS2ID, saved.SizeFood, saved.FeedingCount, saved.WaterHeat });
                    // FCR is compared to five decimal places so that rounding in storage of 1.2
                    // cannot fail the check.
                    Assert.Equal(1.2, saved.FCR, 5);
                }

                // The same fish, food and size again is refused as a repeat.
                screen.Close();
                // A freshly opened screen receives all seven values, fish included, which repeats
                // fish 9101, food 7 and size 2.
                screen = OpenFromMenu<Menu__Shilat.frmFoodCoefficient>(main, main.mnuShilat, "ضریب تبدیل غذا");
                foreach (var v in values)
                    Find<Amin8TextBox>(screen, v.Split(':')[0]).Text = v.Split(':')[1];
                // The repeat is refused with one message, and the table still holds the single row
                // from before.
                Assert.Equal(new[] { "ضریب این ماهی و غذا در این اندازه پیش از این ثبت شده است" }, ClickClosingMessages(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Single(db.FoodCoefficients);
            }
            finally
            {
                main.Dispose();
                ClearFoodCoefficients();
            }
        }

        /// <summary>
        /// This empties FoodCoefficient and Foods completely, not only the test's rows, and then
        /// deletes the two test goods.
        /// </summary>
        static void ClearFoodCoefficients()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.FoodCoefficient");
                db.ExecuteCommand("DELETE FROM dbo.Foods");
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala IN (9101, 9102)");
            }
        }

        [Fact]
        public void FeedingPlanShowsTheFishFoodsAtTheWaterTemperatureEntered()
        {
            // The main window here is built with new rather than Program.Start, so the logged-in
            // user is set directly.
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                // Every coefficient is removed so that only the two rows inserted below reach the
                // plan grid.
                db.ExecuteCommand("DELETE FROM [dbo].[FoodCoefficient]");
                db.ExecuteCommand("DELETE FROM [dbo].[Foods] WHERE [ID] = 7752");
                db.ExecuteCommand("DELETE FROM [dbo].[Kala] WHERE [idKala] = 7751");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala]) VALUES (7751, {0})", "قزل آلا");
                db.ExecuteCommand("INSERT INTO [dbo].[Foods] ([ID], [Name]) VALUES (7752, {0})", "پلت");
                // Two rows for one fish and food are inserted: size 2 at water heat 14, and size 4
                // at water heat 18 with FCR 1.5.
                db.ExecuteCommand("INSERT INTO [dbo].[FoodCoefficient] ([FishID], [FoodID], [SizeFood], [FeedingCount], [WaterHeat], [FCR]) VALUES (7751, 7752, 2, 3, 14, 1.25), (7751, 7752, 4, 2, 18, 1.5)");
            }
            // This window is not shown by the test itself; OpenFromMenu shows it.
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<frmBarnameGhazadehi>(main, main.mnuShilat, "جدول برنامه غذادهی");
                // Field reads the screen's non-public grid field by reflection.
                var grid = Field<DataGridView>(screen, "amin8DataGridView1");
                // Both coefficients are listed before any temperature is entered.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("قزل آلا", grid.Rows[0].Cells["NameFish"].Value);
                Assert.Equal("پلت", grid.Rows[0].Cells["NameFood"].Value);
                // Filtering on 18 leaves only the second row. Its size is 4 and its FCR is 1.5,
                // and the cells hold float values, which is why 4f and 1.5f are used.
                screen.txtWaterHeat.Text = "18";
                Field<Button>(screen, "btnWaterHeat").PerformClick();
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow);
                Assert.Equal(4f, row.Cells["SizeFood"].Value);
                Assert.Equal(1.5f, row.Cells["FCR"].Value);
            }
            finally
            {
                // The MDI children are disposed explicitly before the main window, so no screen
                // outlives this test.
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void FeedingPlanSavesAPeriodAtTheWaterTemperatureShownAndRefusesAReversedOne()
        {
            // One coefficient is seeded at water heat 27.5 with feeding count 5. That heat value
            // also identifies the rows to delete in the finally block.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[FoodCoefficient] ([FishID], [FoodID], [SizeFood], [FeedingCount], [WaterHeat], [FCR]) VALUES (7321, 7322, 3, 5, 27.5, 1.4)");
            // Every modal form the timer sees is added to this list, so its count is the number of
            // messages shown.
            var messages = new List<Form>();
            var main = Program.Start("admin", "admin");
            // Passing null as the answer means no button text matches, so each modal form is
            // simply closed.
            var timer = CloseDialogs(messages.Add, null);
            try
            {
                main.Show();
                var screen = OpenFromMenu<frmBarnameGhazadehi>(main, main.mnuShilat, "جدول برنامه غذادهی");
                screen.txtWaterHeat.Text = "27.5";
                // Filtering on 27.5 leaves the single seeded row, whose feeding count is 5.
                Field<Button>(screen, "btnWaterHeat").PerformClick();
                var plan = Field<DataGridView>(screen, "amin8DataGridView1");
                Assert.Equal(new object[] { 5f }, plan.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FeedingCount"].Value).ToArray());

                var periods = Field<DataGridView>(screen, "grdDateRanges");
                // The row count before the save is kept so the test can show the refused period
                // added no row.
                int before = periods.Rows.Count;
                Field<TextBox>(screen, "txtFromDate").Text = "1403/02/31";
                Field<TextBox>(screen, "txtToDate").Text = "1403/02/01";
                // The from-date is later than the to-date. The save is refused with one message,
                // and the period grid keeps its count.
                Field<Button>(screen, "btnSave").PerformClick();
                // Messages still waiting in the queue are processed before the count is checked.
                Application.DoEvents();
                Assert.Single(messages);
                Assert.Equal(before, periods.Rows.Count);

                // Month and day are typed without leading zeros; the saved period holds them
                // padded to two digits.
                Field<TextBox>(screen, "txtFromDate").Text = "1403/2/1";
                Field<TextBox>(screen, "txtToDate").Text = "1403/02/31";
                Field<Button>(screen, "btnSave").PerformClick();
                Application.DoEvents();
                // Exactly one period at heat 27.5 must be bound to the grid after the valid save.
                var saved = periods.Rows.Cast<DataGridViewRow>().Select(r => (FeedingStructure)r.DataBoundItem).Single(p => p.WaterHeat == 27.5);
                Assert.Equal(new[] { "1403/02/01", "1403/02/31" }, new[] { saved.FromDate, saved.ToDate });
                // The valid save shows no message, so the list still holds the one from the
                // refused save.
                Assert.Single(messages);

                // A later period is saved, then deleted from the last row: the list drops it and stays whole.
                Field<TextBox>(screen, "txtFromDate").Text = "1403/12/01";
                Field<TextBox>(screen, "txtToDate").Text = "1403/12/29";
                Field<Button>(screen, "btnSave").PerformClick();
                // The closing timer is stopped here. Closing the delete confirmation would leave
                // its result as Cancel, so the confirm timer must answer it with OK instead.
                timer.Stop();
                // The last row is the period just saved, and the delete acts on the current row.
                periods.CurrentCell = periods.Rows[periods.Rows.Count - 1].Cells[0];
                Assert.Equal("1403/12/01", ((FeedingStructure)periods.CurrentRow.DataBoundItem).FromDate);
                using (var confirm = new Timer { Interval = 50 })
                {
                    // Setting DialogResult to OK ends the confirmation's modal loop with a
                    // positive answer.
                    confirm.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList()) form.DialogResult = DialogResult.OK; };
                    confirm.Start();
                    Field<Button>(screen, "btnDelete").PerformClick();
                }
                // After the delete, only the earlier period at 27.5 remains in the list.
                Assert.Equal(new[] { "1403/02/01" }, periods.Rows.Cast<DataGridViewRow>().Select(r => (FeedingStructure)r.DataBoundItem).Where(p => p.WaterHeat == 27.5).Select(p => p.FromDate));
            }
            finally
            {
                // The timer is disposed first so it cannot tick on forms that are being torn down.
                timer.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Only this test's coefficient and feeding periods are removed, matched by
                    // fish id and by water heat.
                    db.ExecuteCommand("DELETE FROM [dbo].[FoodCoefficient] WHERE [FishID] = {0}", 7321);
                    db.ExecuteCommand("DELETE FROM [dbo].[FeedingStructure] WHERE [WaterHeat] = {0}", 27.5);
                }
            }
        }

        [Fact]
        public void FoodPickingAddsTheWarehouseItemAndWeightToThePlansFoodsAndRefusesAnUnknownItem()
        {
            // The warehouse id is assigned by the database, so it is read back after the insert.
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[anbar] ([code_cala], [name]) VALUES (0, {0})", "انبار غذای ماهی ۱۳");
                // The row is found again by its name, which only this test uses.
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار غذای ماهی ۱۳").idAnbar;
                db.Kalas.InsertOnSubmit(new Kala { idKala = 91313, NameKala = "غذای پلت ۱۳" });
                db.SubmitChanges();
            }
            // The picking dialog adds its rows to this plan's Foods list, which the assertions
            // read afterwards.
            var plan = new clsDBFeedingStructure.FeedingStructurePropertiesSet();
            var messages = new List<Form>();
            var timer = CloseDialogs(messages.Add, null);
            // The dialog is built directly and shown modelessly, so the test keeps control while
            // it sets properties.
            var dialog = new frmEntekhabeGhaza(Program.User, Utilities.EnSetrr.Add, plan, "Foods", true);
            try
            {
                dialog.Show();
                dialog.CodeAnabar = anbar;
                // Goods 91399 was never inserted, so the add is refused with one message and Foods
                // stays empty.
                dialog.CodeCala = 91399;
                dialog.MF_Weight = 12.5;
                Field<Button>(dialog, "btnAddRow").PerformClick();
                Application.DoEvents();
                Assert.Single(messages);
                Assert.Empty(plan.Foods);

                // The seeded goods is accepted, and one row is added with the warehouse and goods
                // names looked up from their codes.
                dialog.CodeCala = 91313;
                dialog.MF_Weight = 12.5;
                Field<Button>(dialog, "btnAddRow").PerformClick();
                var row = plan.Foods.Single();
                // CodeCala is compared as the decimal 91313m and Weight as a double, because
                // Equals on boxed values needs the exact types.
                Assert.Equal(new object[] { anbar, "انبار غذای ماهی ۱۳", 91313m, "غذای پلت ۱۳", 12.5 },
                    new object[] { row.CodeAnbar, row.NameAnbar, row.CodeCala, row.NameCala, row.Weight });
                Assert.Equal(1, Field<DataGridView>(dialog, "amin8DataGridView1").Rows.Count);
                // Because the dialog was opened for "Foods", nothing goes to Medicines.
                Assert.Empty(plan.Medicines);
                // The valid add shows no message.
                Assert.Single(messages);
            }
            finally
            {
                timer.Dispose();
                dialog.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[Kala] WHERE [idKala] = {0}", 91313);
                    db.ExecuteCommand("DELETE FROM [dbo].[Anbar] WHERE [ID] = {0}", anbar);
                }
            }
        }

        [Fact]
        public void FoodAndMedicineNeedListsTheFoodsAndTheMedicinesWithTheirGoodsColumns()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The view is emptied so that only the two rows inserted below are shown.
                db.ExecuteCommand("DELETE FROM ViewReportMedicinesFoodNeed");
                // IsFood 1 marks the food row and IsFood 0 the medicine row; both are dated today.
                foreach (var row in new[] { new object[] { 1, "101", "پلت ۲", "کیلو", "40" }, new object[] { 0, "201", "اکسی تتراسایکلین", "بسته", "3" } })
                    db.ExecuteCommand("INSERT INTO ViewReportMedicinesFoodNeed (Tarikh, IsFood, CodeKala, NameKala, PurchaseMeasure, Shomarker2) VALUES ({0}, {1}, {2}, {3}, {4}, {5})",
                        Utilities.PersianDate.TodayString, row[0], row[1], row[2], row[3], row[4]);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var screen = OpenFromMenu<Menu__Shilat.F_ReportShilat.BrowseReportMedicinesFoodNeed>(main, main.mnuShilat, "نیاز دارو و غذا");
                var grid = All(screen).OfType<DataGridView>().Single();
                // Each row becomes its goods code, name, unit and count joined by "|". The grid
                // columns CalaCode, CalaName, PerAndazeh and Tedad show CodeKala, NameKala,
                // PurchaseMeasure and Shomarker2.
                System.Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "CalaCode", "CalaName", "PerAndazeh", "Tedad" }.Select(c => r.Cells[c].Value))).ToArray();
                // By default only the food row is shown.
                Assert.Equal(new[] { "101|پلت ۲|کیلو|40" }, shown());
                Assert.Equal(new[] { "کد کالا", "نام کالا", "واحد", "تعداد" }, new[] { "CalaCode", "CalaName", "PerAndazeh", "Tedad" }.Select(c => grid.Columns[c].HeaderText));
                // Checking the box switches the grid to the medicine row.
                Find<CheckBox>(screen, "chkMedicines").Checked = true;
                Assert.Equal(new[] { "201|اکسی تتراسایکلین|بسته|3" }, shown());
                screen.Close();
            }
        }

        [Fact]
        public void FishStockingInvoiceOpensFromTheFisheryMenuWithItsTitlesInvoices()
        {
            // Starting and disposing once fills Program.User, whose StartDate and EndDate are used
            // for the invoice dates below.
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                // A title of code 9451 is given the stocking invoice kind and the fishery title
                // type.
                db.GetTable<title>().InsertOnSubmit(new title { Code = 9451, FactorKind = Utilities.EN_Factor.MahiRizi.ToString(), TitleType = (int)Utilities.EnTitleType.Fishery });
                // Invoices 9452 and 9454 belong to title 9451, at the start and end of the user's
                // range. Invoice 9455 belongs to title 9456 and must not be listed.
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 9452, N_P = 9451, sh_F = "1", Date_Factor = Program.User.StartDate, Hs_C = 9453, NameHesab = "استخر", Price_Factor = 640 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 9454, N_P = 9451, sh_F = "2", Date_Factor = Program.User.EndDate, Hs_C = 9453, NameHesab = "استخر", Price_Factor = 360 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 9455, N_P = 9456, sh_F = "3", Date_Factor = Program.User.EndDate, Hs_C = 9453, NameHesab = "استخر", Price_Factor = 1 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var shown = new System.Collections.Generic.List<object>();
            // The invoice screen opens modally, so this timer copies its grid's R_F values and
            // then closes it, which lets the menu click return.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var factor = Application.OpenForms.OfType<frmFactor>().FirstOrDefault(f => f.Visible);
                if (factor == null)
                    return;
                shown.AddRange(Field<DataGridView>(factor, "grdFactor").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["R_F"].Value));
                factor.Close();
            };
            try
            {
                main.Show();
                timer.Start();
                main.mnuShilat.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فاکتور ماهی ریزی").PerformClick();
                // Only the two invoices of title 9451 are listed, in the order of the grid.
                Assert.Equal(new object[] { 9452, 9454 }, shown.ToArray());
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void PoolArchiveReportOpensFromTheFisheryMenuWithTheConditionsChosen()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                // The report is captured inside the callback, because the click returns only after
                // the forms have closed.
                BrowseReportPoolHistory report = null;
                // Two timers run together. The conditions dialog is filled with pool 5 and period
                // 2 and accepted; the report it opens is then captured and closed.
                using (WhenShown(r => r is BrowseReportPoolHistory, r => { report = (BrowseReportPoolHistory)r; r.Close(); }))
                using (WhenShown(f => f is frmGet_ArshiveShilat, f =>
                {
                    f.Controls.Find("txtPoolID", true).Single().Text = "5";
                    f.Controls.Find("txtPeriodID", true).Single().Text = "2";
                    ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                }))
                    main.mnuShilat.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش آرشیو استخر").PerformClick();
                Assert.NotNull(report);
                // PoolID is a decimal and PeriodID a long; the to-date defaults to today.
                Assert.Equal(5m, report.PoolID);
                Assert.Equal(2L, report.PeriodID);
                Assert.Equal(Utilities.PersianDate.TodayString, report.ToDate);
            }
        }

        [Fact]
        public void LossReportListsTheWarehousesOutgoingLinesWithoutParentOfTheDatesAndLevelsAsked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewReportTalafatSeidKasriAzafi]");
                db.ExecuteCommand("DELETE FROM [dbo].[ViewLevelAfloat] WHERE [IDLevelAfloat] = 1 OR [CodeHesab] = 770001");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewLevelAfloat] ([code], [IDLevelAfloat], [nameLevelAfloat], [CodeHesab]) VALUES (1, 1, {0}, 770001)", "استخر یک");
                // factor, kh of the warehouse line, ano (-1: none), date, warehouse, goods group, level-1 id
                foreach (var r in new object[][] {
                    new object[] { "F1", -2m, -1, "1403/02/01", 1, 3, 1L }, new object[] { "F2", 5m, -1, "1403/02/01", 1, 3, 1L },
                    new object[] { "F3", -1m, 7, "1403/02/01", 1, 3, 1L }, new object[] { "F4", -4m, -1, "1403/05/01", 1, 3, 1L },
                    new object[] { "F5", -3m, -1, "1403/02/09", 2, 3, 1L }, new object[] { "F6", -3m, -1, "1403/02/09", 1, 3, 9L },
                    new object[] { "F7", -6m, -1, "1403/02/10", 1, 4, 1L }, new object[] { "F8", -1.5m, -1, "1403/03/01", 1, 3, 1L } })
                    db.ExecuteCommand("INSERT INTO [dbo].[ViewReportTalafatSeidKasriAzafi] ([Factor], [Kh_for], [NameKh_for], [Date], [CodeKala], [NameKala], [Tedad], [Price], [PriceKol], " +
                        "[amnAnbars_kh], [amnAmaliatBRizes_ano], [amnmAmaliatAnbaris_tarix], [amnmAmaliatAnbaris_kha], [amnkKalas_kh], [amnkKalas_CodeGorouh], [amnSazmaniLevel1s_id], [amnSazmaniLevel2s_id], [amnSazmaniLevel3s_id]) " +
                        "VALUES ({0}, 7, 'x', {1}, '10', 'ماهی', {2}, 100, 200, {2}, NULLIF({3}, -1), {4}, {5}, 10, {6}, {7}, 1, 1)", r[0], DateTime.Today, r[1], r[2], r[3], r[4], r[5], r[6]);
            }
            // Each seeded row differs from the query in at most one condition, so each assertion
            // below shows one filter at work.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // Both values are taken inside the callback, while the dialog is still open.
                bool boxShown = false;
                string picked = null;
                // ClickAnswering starts a timer that fills and accepts the dialog while the menu
                // click is blocked inside its modal loop.
                ClickAnswering<frmGet_ReportTalafatSeidKasriAzafi>(main.mnuShilat, "گزارش تلفات، صید و کسری و اضافی", f =>
                {
                    Field<Amin8TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<Amin8TextBox>(f, "txtTaTarikh").Text = "1403/03/31";
                    Field<Amin8TextBox>(f, "txtCodeAnbar").Text = "1";
                    Field<Amin8TextBox>(f, "txtListCodeGorouhKala").Text = "3";
                    var levels = Field<Amin8LevelAfloat>(f, "ucLevel");
                    var box = Field<Amin8TextBox>(levels, "txtLevel1");
                    // The box must sit on this dialog and end within the height of the level
                    // control, so that none of it is cut off.
                    boxShown = box.FindForm() == f && box.Bottom <= levels.Height;
                    // The box is focused first, so that moving focus away after typing raises its
                    // Leave.
                    box.Focus();
                    box.Text = "770001";
                    Field<Amin8TextBox>(f, "txtCodeAnbar").Focus();   // leaving it picks the level of that code; levels 2 and 3 not picked: any
                    // The name of the level picked by code 770001 is read before OK closes the
                    // dialog.
                    picked = levels.ExpLevelAfloat;
                    ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                });
                // This lets the report screen opened after OK finish showing.
                Application.DoEvents();
                Assert.True(boxShown);   // the level-1 box stands, whole, on the dialog
                Assert.Equal("استخر یک", picked);
                var report = main.MdiChildren.OfType<Browse_ReportTalafatSeidKasriAzafi>().Last();
                // F2 is left out because it is positive, F3 because it has a parent, F4 because
                // its date is outside the range, F5 for warehouse 2, F6 for level 9 and F7 for
                // group 4, which leaves F1 and F8.
                var grid = Field<DataGridView>(report, "dgv");
                // only the outgoing line without a parent of warehouse 1, group 3, level 1 in the dates
                Assert.Equal(new[] { "F1", "F8" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Factor"].Value)).ToArray());
                Assert.Equal("2", report.Controls.Find("labTedadSatr", true).Single().Text);
                // The Tedad column holds the same value as kh, so the sum is -2 + -1.5 = -3.5.
                Assert.Equal("-3.5", report.Controls.Find("labSumTedad", true).Single().Text);
                // the arrow keys move one row the way they point
                grid.CurrentCell = grid.Rows[0].Cells["Factor"];
                // PressKey calls the form's OnKeyDown by reflection, as if the key had reached the
                // report's own key handling.
                PressKey(report, Keys.Down);
                // Down moves the current cell from row 0 to row 1, and Up moves it back.
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                PressKey(report, Keys.Up);
                Assert.Equal(0, grid.CurrentCell.RowIndex);
            }
            finally
            {
                // Disposing the main window also disposes the report screen it opened.
                main.Dispose();
            }
        }
    }
}
