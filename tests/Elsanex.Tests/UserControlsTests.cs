/*
 * Exercises the shared user controls on their own: the custom text box's input rules, the binding
 * list's sort and filter, the grid's search, sums, selection, Excel export and list-change notice,
 * the form base class's hotkeys and MDI opening, and the level picker against the database. The
 * grid tests build a four-row DataTable and run each check on a shown form through OnForm, so the
 * grid has a handle and its bound rows before the test body runs. The form tests press keys
 * through a small Screen subclass that sends each key the way a real press travels: command keys
 * first, then KeyDown.
 */
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

// The screens share one main window (Global.gMainForm), so tests that open windows run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elsanex.Tests
{
    public class UserControlsTextBoxTests
    {
        [Fact]
        public void WholeNumberBoxKeepsDigitsAndTurnsPersianDigitsLatin()
        {
            // With the whole-number type the box keeps digits only. In "۱۲a3.4" the two Persian
            // digits become 1 and 2, and the letter and the dot are dropped. That leaves "1234",
            // which IntV reads as the int 1234.
            using (var box = new Amin8TextBox { TextType = Amin8TextBox.txType.Justint })
            {
                box.Text = "۱۲a3.4";
                Assert.Equal("1234", box.Text);
                Assert.Equal(1234, box.IntV);
            }
        }

        [Fact]
        public void MoneyBoxShowsThousandsAndGivesTheBareNumber()
        {
            using (var box = new Amin8TextBox { TextType = Amin8TextBox.txType.Money })
            {
                // The money type adds separators to the whole part only and keeps both the sign
                // and the fraction. TextOut and DecimalValue give the same number without
                // separators.
                box.Text = "-1234567.5";
                Assert.Equal("-1,234,567.5", box.Text);
                Assert.Equal("-1234567.5", box.TextOut);
                Assert.Equal(-1234567.5M, box.DecimalValue);
                // Emptying the box makes Value null rather than zero, so callers can tell an empty
                // box from a typed 0.
                box.Text = "";
                Assert.Null(box.Value);
            }
        }

        [Fact]
        public void MaskPutsItsOwnCharactersBetweenTheDigits()
        {
            // The mask "00:00:00" has six digit places. The first six of the nine digits typed
            // fill them, with the mask's colons between, and the last three are dropped.
            using (var box = new Amin8TextBox { Mask = "00:00:00" })
            {
                box.Text = "123456789";
                Assert.Equal("12:34:56", box.Text);
            }
        }
    }

    public class UserControlsBindingListTests
    {
        private class Row
        {
            public string Name { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>
        /// Each call builds a new list in the order b (20), a (5), c (0), so a test can sort or
        /// filter it without affecting the next test.
        /// </summary>
        private static Amin8BindingList<Row> Rows()
        {
            return new Amin8BindingList<Row>(new[]
            {
                new Row { Name = "b", Amount = 20 },
                new Row { Name = "a", Amount = 5 },
                new Row { Name = "c", Amount = 0 },
            });
        }

        [Fact]
        public void GridSortByColumnReordersAndResetsTheBinding()
        {
            var list = Rows();
            var changes = new List<ListChangedType>();
            // Every ListChanged event type is kept, so the test can check that a sort raises
            // exactly one Reset and nothing else.
            list.ListChanged += (s, e) => changes.Add(e.ListChangedType);
            // The sort goes through the IBindingList interface, the way a bound grid asks for it
            // when a column header is clicked.
            IBindingList bindingList = list;
            // Descending by Amount gives 20, 5, 0, which is the order the rows already had. What
            // this sort proves is IsSorted and the single Reset, not a moved row.
            bindingList.ApplySort(TypeDescriptor.GetProperties(typeof(Row))["Amount"], ListSortDirection.Descending);
            Assert.Equal(new[] { "b", "a", "c" }, list.Select(r => r.Name));
            Assert.True(bindingList.IsSorted);
            Assert.Equal(new[] { ListChangedType.Reset }, changes.ToArray());
            // The typed Sort takes a key selector. Ordered by Name, the rows become a, b, c.
            list.Sort(r => r.Name, null);
            Assert.Equal(new[] { "a", "b", "c" }, list.Select(r => r.Name));
        }

        [Fact]
        public void FilterHidesRowsUntilRemovedAndKeepsRowsAddedMeanwhile()
        {
            var list = Rows();
            // The filter hides c (Amount 0). The list then enumerates two rows, and their Amounts
            // sum to 20 + 5 = 25.
            list.Filter(r => r.Amount != 0M);
            Assert.Equal(25M, list.Sum(r => r.Amount));
            Assert.Equal(2, list.Count);
            // A row added while the filter is on is kept. After RemoveFilter it follows the first
            // three rows, giving b, a, c, d.
            list.Add(new Row { Name = "d", Amount = 1 });
            list.RemoveFilter();
            Assert.Equal(new[] { "b", "a", "c", "d" }, list.Select(r => r.Name));
        }
    }

    public class UserControlsGridTests
    {
        /// <summary>
        /// The names are chosen so that "ali" begins two of them, and two rows share the price 20.
        /// Kind splits the rows two and two for the default filter.
        /// </summary>
        private static DataTable Goods()
        {
            var table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("Kind", typeof(int));
            table.Rows.Add("Ali Cheese", 20m, 1);
            table.Rows.Add("Bread", 5m, 1);
            table.Rows.Add("Alibaba Rice", 40m, 2);
            table.Rows.Add("Oil", 20m, 2);
            return table;
        }

        /// <summary>
        /// Reads the Name cell of each grid row in display order, leaving out the new-row line.
        /// </summary>
        private static string[] Shown(NewAmin8DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["Name"].Value).ToArray();
        }

        /// <summary>
        /// The form is shown before the test body runs, so the grid is laid out and bound.
        /// lblSearch is set after Show. The form, with its grid, is disposed when the body returns.
        /// </summary>
        private static void OnForm(System.Action<NewAmin8DataGridView> test)
        {
            using (var form = new Form())
            {
                var grid = new NewAmin8DataGridView { AllowUserToAddRows = false, DataSource = Goods() };
                var label = new Label();
                form.Controls.Add(grid);
                form.Controls.Add(label);
                form.Show();
                grid.lblSearch = label;
                test(grid);
            }
        }

        [Fact]
        public void F8SearchKeepsTheRowsMatchingEveryColumnWithinTheDefaultFilter()
        {
            OnForm(grid =>
            {
                // DefaultFilter uses DataView row-filter syntax, and the search below is applied
                // within it.
                grid.DefaultFilter = "Kind = 2";
                // The four arrays run in parallel, one entry per column: search text, column,
                // match mode and value type. Of the two Kind 2 rows, only "Alibaba Rice" matches
                // "ali*ric"; "Ali Cheese" would match but is Kind 1. The empty Price entry sets no
                // condition.
                grid.AddSearchData(new[] { "ali*ric", "" }, new[] { "Name", "Price" }, new[] { "midfrontend", "" }, new[] { "string", "decimal" });
                grid.SearchF8();
                Assert.Equal(new[] { "Alibaba Rice" }, Shown(grid));
                // After SearchF8 the search label names the column that was searched.
                Assert.Contains("Name", grid.lblSearch.Text);

                // With empty texts and the trailing true, the search takes effect at once without
                // SearchF8. Only the default filter is left, which keeps the two Kind 2 rows.
                grid.AddSearchData(new[] { "", "" }, new[] { "Name", "Price" }, new[] { "", "" }, new[] { "string", "decimal" }, null, true);
                Assert.Equal(new[] { "Alibaba Rice", "Oil" }, Shown(grid));
            });
        }

        [Fact]
        public void NumberSearchMatchesTheValueAndAStartSearchOnlyTheBeginning()
        {
            OnForm(grid =>
            {
                // Price 20 keeps "Ali Cheese" and "Oil". The start match on "ali" then keeps only
                // the one whose name begins with it.
                grid.AddSearchData(new[] { "20", "ali" }, new[] { "Price", "Name" }, new[] { "", "frontend" }, new[] { "decimal", "string" }, null, true);
                Assert.Equal(new[] { "Ali Cheese" }, Shown(grid));
                // No name begins with "rice", so the start match empties the grid even though
                // "Alibaba Rice" contains the word.
                grid.AddSearchData(new[] { "rice" }, new[] { "Name" }, new[] { "frontend" }, new[] { "string" }, null, true);
                Assert.Empty(Shown(grid));
            });
        }

        [Fact]
        public void ColumnSumsFollowTheRowsTheSearchLeavesAndTheSettingsThatAskForThem()
        {
            OnForm(grid =>
            {
                // Adding column settings that ask for a Sum puts Price among the summed columns.
                // Over all four rows the sum is 20 + 5 + 40 + 20 = 85.
                grid.ColumnProperties.Add(new Utilities.ClsColumnProperties("Price") { SummaryCall = Utilities.EnSummaryCall.Sum });
                Assert.Equal(new[] { "Price" }, grid.ColumnsToBeSummedCollection.ToArray());
                Assert.Equal(85m, grid.getSummaryValue("Price"));
                // The sum follows the rows the search leaves: the two rows priced 20 give 40.
                grid.AddSearchData(new[] { "20" }, new[] { "Price" }, new[] { "" }, new[] { "decimal" }, null, true);
                Assert.Equal(40m, grid.getSummaryValue("Price"));
                // Clearing the column settings also empties the summed columns.
                grid.ColumnProperties.Clear();
                Assert.Empty(grid.ColumnsToBeSummedCollection);
            });
        }

        [Fact]
        public void SelectAllAndReverseKeepTheSelectionByRow()
        {
            OnForm(grid =>
            {
                // Row 1 is made current before reversing. Per the assertions, the first reverse
                // lists all four row indexes and the second leaves none. dgvIndexSelectMore
                // returns that empty case as null rather than an empty list.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.ReverseSelect();
                Assert.Equal(new List<int> { 0, 1, 2, 3 }, grid.dgvIndexSelectMore());
                grid.ReverseSelect();
                Assert.Null(grid.dgvIndexSelectMore());
                grid.SelectAllRowMethod();
                Assert.Equal(4, grid.dgvCountSelectCurrentRow());
                // ListRowSelected holds the row indexes as strings. GetFirstSelectedRecord hands
                // back the DataRowView bound to row 0.
                Assert.Equal(new[] { "0", "1", "2", "3" }, grid.ListRowSelected.Cast<string>().ToArray());
                Assert.Equal("Ali Cheese", grid.GetFirstSelectedRecord<DataRowView>()["Name"]);
            });
        }

        [Fact]
        public void ExcelExportWritesTheShownColumnsAndRowsAsTheGridShowsThem()
        {
            OnForm(grid =>
            {
                // Hiding Kind keeps it out of the export, so sheet column 3 stays empty.
                grid.Columns["Kind"].Visible = false;
                grid.AddSearchData(new[] { "20" }, new[] { "Price" }, new[] { "" }, new[] { "decimal" }, null, true);
                // A new name on each run keeps the workbook from clashing with one left by an
                // earlier run. The file is then looked for in the temp folder under that name with
                // .xlsx.
                var name = "GridExportTest" + System.Guid.NewGuid().ToString("N");
                Assert.NotEmpty(grid.ExportToExcel(name));
                // The sheet is read back through Excel automation. Row 1 holds the visible
                // headers, rows 2 and 3 the two rows priced 20 in grid order, and row 4 nothing.
                var excel = new Microsoft.Office.Interop.Excel.Application();
                var sheet = excel.Workbooks.Open(System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".xlsx")).Worksheets[1];
                Assert.Equal(grid.Columns["Name"].HeaderText, sheet.Cells[1, 1].Text);
                Assert.Equal(grid.Columns["Price"].HeaderText, sheet.Cells[1, 2].Text);
                Assert.Equal("", sheet.Cells[1, 3].Text);
                Assert.Equal("Ali Cheese", sheet.Cells[2, 1].Text);
                Assert.Equal("Oil", sheet.Cells[3, 1].Text);
                Assert.Equal("", sheet.Cells[4, 1].Text);
                // Quit ends the Excel instance started above.
                excel.Quit();
            });
        }

        [Fact]
        public void ChangedSourceTellsTheScreenToShowItsSumsAnew()
        {
            OnForm(grid =>
            {
                var calls = new List<Utilities.EnGridSummaryCall>();
                // DoListChang names the summary calls the grid raises through OnListChanged when
                // its source changes. The handler records each call it receives.
                grid.DoListChang = new[] { Utilities.EnGridSummaryCall.GRIDVIEW };
                grid.OnListChanged += calls.Add;
                grid.DataSource = Goods();
                Assert.Contains(Utilities.EnGridSummaryCall.GRIDVIEW, calls);
                calls.Clear();
                // A BindingSource over a plain list raises the same call as a DataTable does.
                grid.DataSource = new BindingSource { DataSource = new List<string> { "a" } };
                Assert.Contains(Utilities.EnGridSummaryCall.GRIDVIEW, calls);
            });
        }
    }

    public class UserControlsFormTests
    {
        /// <summary>
        /// A bare Amin8Form subclass whose only hotkey, F2, counts its presses in Printed.
        /// </summary>
        private class Screen : Amin8Form
        {
            public int Printed;

            /// <summary>
            /// DoSetHotkeyParams is the override in which a screen registers its keys through
            /// AddHotkeyParams.
            /// </summary>
            protected override void DoSetHotkeyParams()
            {
                AddHotkeyParams("چاپ", Keys.F2, () => Printed++);
            }

            /// <summary>
            /// Sends a key the way a real press travels: ProcessCmdKey first, then OnKeyDown only
            /// if the command path did not take it. The result tells whether either path took the
            /// key.
            /// </summary>
            public bool Press(Keys key)
            {
                Message msg = new Message();
                if (ProcessCmdKey(ref msg, key))
                    return true;
                var e = new KeyEventArgs(key);
                OnKeyDown(e);
                return e.Handled;
            }
        }

        [Fact]
        public void ScreenOpensInsideTheMainWindowRunsItsKeysAndClosesOnEscape()
        {
            // Setting Global.gMainForm is what makes Show open the screen as its MDI child. The
            // finally disposes it so the next test starts without it.
            var main = Global.gMainForm = new frmMainDefualt();
            try
            {
                var screen = new Screen();
                screen.Show();
                Assert.Same(main, screen.MdiParent);
                Assert.True(screen.Press(Keys.F2));
                Assert.Equal(1, screen.Printed);
                // Escape, which no handler of the screen takes, closes and disposes the screen.
                screen.Press(Keys.Escape);
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void FunctionKeyClicksTheBubbleBarButtonBoundToIt()
        {
            using (var screen = new Screen())
            {
                var bar = new Amin8BubbleBar();
                var tab = new DevComponents.DotNetBar.BubbleBarTab();
                bar.Tabs.Add(tab);
                // Two ways of binding a key are checked: the Tag string "F6" on one button and the
                // Shortcut property Shift+F8 on the other.
                tab.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnSort", Tag = "F6" });
                tab.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnExit", Shortcut = DevComponents.DotNetBar.eShortcut.ShiftF8 });
                screen.Controls.Add(bar);
                var clicked = new List<string>();
                bar.ButtonClick += (s, e) => clicked.Add(e.Button.Name);
                Assert.True(screen.Press(Keys.F6));
                Assert.True(screen.Press(Keys.Shift | Keys.F8));
                // F7 is bound to no button, so nothing is clicked and Press returns false.
                Assert.False(screen.Press(Keys.F7));
                Assert.Equal(new[] { "btnSort", "btnExit" }, clicked.ToArray());
            }
        }

        [Fact]
        public void EscapeIsLeftToTheScreenThatHandlesKeysItself()
        {
            using (var screen = new Screen())
            {
                int escapes = 0;
                // Once the screen has its own KeyDown handler, Escape reaches that handler exactly
                // once and the screen stays open.
                screen.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) escapes++; };
                screen.Press(Keys.Escape);
                Assert.Equal(1, escapes);
                Assert.False(screen.IsDisposed);
            }
        }
    }

    /// <summary>
    /// Joins the database collection, so this test never runs alongside the other database tests.
    /// </summary>
    [Collection("Database")]
    public class UserControlsLevelAfloatTests
    {
        [Fact]
        public void PickingALevelFillsItsCodeAndTitleAndCleaningItMakesTheRequiredLevelFail()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The row is deleted and then inserted again, so every run starts from the same
                // state. The title is passed as a command parameter.
                db.ExecuteCommand("DELETE FROM [dbo].[ViewLevelAfloat] WHERE [IDLevelAfloat] = 9001");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewLevelAfloat] ([code], [IDLevelAfloat], [nameLevelAfloat], [CodeHesab]) VALUES (1, 9001, {0}, 1101)", "پروژه الف");
            }
            using (var form = new Form())
            {
                var levels = new Amin8LevelAfloat { IsOptional1 = true };
                form.Controls.Add(levels);
                form.Show();
                levels.cleanLevel();

                // Id 0 is refused, while id 9001, the row just inserted, is accepted.
                Assert.False(levels.SetViewLevelAfloat(Utilities.EnLevel.One, 0, true));
                Assert.True(levels.SetViewLevelAfloat(Utilities.EnLevel.One, 9001, true));
                // SetControlsValue(1) fills level one's controls from the picked row. Its
                // CodeHesab 1101 becomes the level code, and its name becomes the concatenated
                // title.
                levels.SetControlsValue(1);
                Assert.Equal("1101", levels.LevelCode1);
                Assert.Equal("پروژه الف", levels.OnvanConcatLevel);
                Assert.True(levels.IsValidLevel1().Item1);
                Assert.Equal(new List<long> { 9001 }, levels.ListIDLevel1);
                Assert.Equal("1", levels.TitleExpLevelAfloat);

                // cleanLevel(1) empties level one's code and title. Validating the level then
                // fails with a single message naming it.
                levels.cleanLevel(1);
                Assert.Equal("", levels.LevelCode1);
                Assert.Equal("", levels.TitleExpLevelAfloat);
                var check = levels.IsValidLevel1();
                Assert.False(check.Item1);
                Assert.Equal("سطح اول : در این سطح مقدار معتبر وجود ندارد", check.Item2.Single());
            }
        }
    }
}
