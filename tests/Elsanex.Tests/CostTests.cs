/*
 * Drives the cost menu's screens end to end against the shared test database. Each test seeds or
 * empties the tables a screen reads, with raw SQL or LINQ to SQL inserts, then opens the screen
 * from the main window's cost menu or builds it directly. It reads grids, labels and gauges
 * through the Screens helpers and checks them against totals worked out by hand. Dialogs that
 * block the triggering click are answered either from Windows Forms timers that poll
 * Application.OpenForms or through the Accepting helper. Program.User, which the screens read, is
 * set to the admin in the constructor and restored in finally by the one test that swaps it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Elsanex.Menu__Cost;
using Utilities;
using Xunit;
using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>The cost accounting jobs (headings and closing, coding, workstations, stoppages, consumables, estimates,
    /// profit and loss, stone cost, gauges, dormant goods), opened from the main window's cost menu on a fresh database.</summary>
    [Collection("Database")]
    public class CostTests
    {
        /// <summary>
        /// The fixture argument is not used in the body; xUnit supplies it because the class is in
        /// the Database collection. xUnit builds a fresh instance for every test, so every test
        /// starts with Program.User set to the admin user returned by Login. Some assertions
        /// compare that object by reference.
        /// </summary>
        public CostTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        /// <summary>The planned items of the estimate by levels: two unmarked ones and one marked as returned consumption.</summary>
        static void PlanItems()
        {
            // The schedule detail table is emptied first, so the three rows below are the only
            // plan items any caller of this helper sees.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[F_Schedul_detail]");
                string today = Utilities.PersianDate.TodayString;
                // All three items are dated today. 'سنگ' is in area 1, factor 1, with budget 3,
                // price 1000 and least sell price 900. 'ملات' is in area 2, factor 2, with budget
                // 4, price 3000 and least sell price 500. The third item is in area 1, factor 3,
                // and its last column, 1, marks it as returned consumption. The two unmarked items
                // give the totals the estimate tests expect: quantities 3 + 4 = 7 and prices 1000
                // + 3000 = 4000.
                db.ExecuteCommand("INSERT INTO [dbo].[F_Schedul_detail] ([SchedulDomainID], [KalaName], [Tarikh], [Factor], [TedadBudjeh], [RealPrice], [MinSellPrice], [ZaribMasrafBargashti]) " +
                    "VALUES (1, {0}, {3}, 1, 3, 1000, 900, 0), (2, {1}, {3}, 2, 4, 3000, 500, 0), (1, {2}, {3}, 3, 9, 7000, 100, 1)", "سنگ", "ملات", "برگشتی", today);
            }
        }

        /// <summary>Clicks the cell of the grid's first row and takes the account of that code in the picker it opens.</summary>
        static void PickAccount(Form screen, DataGridView grid, int column, string code)
        {
            // The cell-click handler invoked below does not return while the account picker is
            // open. The picker is therefore found and answered from this timer, whose ticks run on
            // the message loop the picker's dialog keeps pumping. It checks every 20 ms until a
            // visible picker exists.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var picker = Application.OpenForms.OfType<Browse_HesabCompiledEntry>().FirstOrDefault(f => f.Visible);
                if (picker == null)
                    return;
                // The timer is stopped before anything is picked, so only one tick ever acts on a
                // picker during the click.
                timer.Stop();
                var accounts = Field<DataGridView>(picker, "cnfHesab");
                // The account row is found by the text of its first cell. First throws if no row
                // carries the code, so the test fails instead of picking another account.
                accounts.CurrentCell = accounts.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == code).Cells[0];
                picker.Pick();
            };
            timer.Start();
            // The current cell is set first so the handler sees the same row and column a real
            // click would have selected.
            grid.CurrentCell = grid.Rows[0].Cells[column];
            // The private handler is called by reflection with row 0 and the given column index.
            // The column decides whether the control, real or offset account of the first heading
            // receives the pick.
            screen.GetType().GetMethod("dgvCostRelationHesab_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { grid, new DataGridViewCellEventArgs(column, 0) });
            // Disposed once the click has returned, so no polling timer outlives the call.
            timer.Dispose();
        }

        /// <summary>
        /// Reads the bound items of the first DataGridView found under the screen. Rows whose bound
        /// item is not a T, such as a new-row placeholder with no item, are dropped by OfType.
        /// </summary>
        static List<T> Rows<T>(Form screen) => All(screen).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().ToList();

        // Cost headings, their accounts and the closing of control, real and offset accounts
        [Fact]
        public void CostHeadingsShowTheirControlRealAndOffsetAccountsWithTitlesAndTakeThePickedAccountOfTheClickedColumn()
        {
            // Accounts 1101, 5101 and 6101 are deleted before they are inserted, so their titles
            // are exactly the ones given here whatever an earlier test left behind.
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostRelationHesab]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (1101, 5101, 6101)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1101, {0}), (5101, {1}), (6101, {2})", "موجودی مواد", "هزینه مواد", "تسهیم مواد");
                // Type 1 has all three accounts. Type 2 has only a control account, so its real
                // and offset titles come out empty.
                db.ExecuteCommand("INSERT INTO [dbo].[CostRelationHesab] ([TypeHazineh], [CodeHesabControl], [CodeHesabReal], [CodeHesabOffset]) VALUES (1, 1101, 5101, 6101), (2, 1101, NULL, NULL)");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostRelationHesab>(main, main.mnuCost, "سرفصل های هزینه و حساب های کنترل، واقعی و آفست");
                var grid = Field<DataGridView>(screen, "dgvCostRelationHesab");
                // Two heading rows, not counting the grid's new-row placeholder.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(new[] { "کد حساب کنترل", "عنوان حساب آفست" }, new[] { grid.Columns["CodeHesabControl"].HeaderText, grid.Columns["OnvanHesabOffset"].HeaderText });
                Assert.Equal("1101", grid.Rows[0].Cells["CodeHesabControl"].Value);
                Assert.Equal("موجودی مواد", grid.Rows[0].Cells["OnvanHesabControl"].Value);
                Assert.Equal("هزینه مواد", grid.Rows[0].Cells["OnvanHesabReal"].Value);
                Assert.Equal("تسهیم مواد", grid.Rows[0].Cells["OnvanHesabOffset"].Value);
                // A null real account shows as an empty title, not as null.
                Assert.Equal("", grid.Rows[1].Cells["OnvanHesabReal"].Value);
                Assert.True(grid.Columns["CodeHesabControl"].ReadOnly);
                Assert.False(grid.Columns["CodeHesabOffset"].ReadOnly);
                // The offset column is editable and receives 5101. The control column is read-only
                // in the grid, yet it still takes a pick through the click handler. Its title
                // switches to the title of 6101 at once.
                PickAccount(screen, grid, grid.Columns["CodeHesabOffset"].Index, "5101");
                PickAccount(screen, grid, grid.Columns["CodeHesabControl"].Index, "6101");
                Assert.Equal("تسهیم مواد", grid.Rows[0].Cells["OnvanHesabControl"].Value);
            }
            // After the screen is disposed, the saved type-1 heading reads control 6101, real 5101
            // unchanged and offset 5101. This shows that both picks were written to the table.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new decimal?[] { 6101, 5101, 5101 }, db.CostRelationHesabs.Where(r => r.TypeHazineh == 1).Select(r => new[] { r.CodeHesabControl, r.CodeHesabReal, r.CodeHesabOffset }).Single());
        }

        [Fact]
        public void CostHeadingsStayReadOnlyForAUserWithoutTheRightToEditAfterTheInsertButton()
        {
            // The admin set by the constructor is kept so finally can put it back.
            var admin = Program.User;
            // A non-admin user, built in memory and not saved, becomes the current user before the
            // main window and the screen are created.
            Program.User = new user { ID = 9, user_name = "clerk", IsAdmin = false };
            try
            {
                using (var main = new frmMainDefualt())
                {
                    var screen = OpenFromMenu<Browse_CostRelationHesab>(main, main.mnuCost, "سرفصل های هزینه و حساب های کنترل، واقعی و آفست");
                    var grid = Field<DataGridView>(screen, "dgvCostRelationHesab");
                    Assert.True(grid.ReadOnly);
                    // The insert button is simulated by calling the bubble bar's private click
                    // handler with a button tagged as insert. The grid is still read-only
                    // afterwards, so the button does not unlock editing for this user.
                    Call(screen, "amin8BubbleBar1_ButtonClick", null, new DevComponents.DotNetBar.ClickEventArgs(new DevComponents.DotNetBar.BubbleButton { Tag = BubbleBar.btnInsert }));
                    Assert.True(grid.ReadOnly);
                }
            }
            finally
            {
                // This runs even when an assertion fails, so nothing after this test sees the
                // clerk as the current user.
                Program.User = admin;
            }
        }

        [Fact]
        public void ControlRealAndOffsetClosingOpensForTheUserWithItsTotalMessage()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostCloseRealControlOffset>(main, main.mnuCost, "کنترل، واقعی و آفست");
                // The screen holds the very user object from Program.User and opens in browse
                // mode. Once it is open, the message list has an entry whose key starts with the
                // screen's name followed by E001.
                Assert.Same(Program.User, screen.CurrentUser);
                Assert.Equal(Utilities.EnSetrr.Browse, screen.pESetrr);
                Assert.Contains(MessageList.messages.Keys, k => k.StartsWith("Browse_CostCloseRealControlOffset.E001"));
            }
        }

        [Fact]
        public void CostClosingShowsEachAccountsTurnoverOfTheDaysAndTheTotalsOfEachKind()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostRelationHesab]");
                // Three headings: type 1 with control 7731, real 7732 and offset 7733; type 2 with
                // control 7734 and real 7735; and a second type-1 heading with only control 7736.
                db.ExecuteCommand("INSERT INTO [dbo].[CostRelationHesab] ([TypeHazineh], [CodeHesabControl], [CodeHesabReal], [CodeHesabOffset]) VALUES (1, 7731, 7732, 7733), (2, 7734, 7735, NULL), (1, 7736, NULL, NULL)");
                // One voucher header is dated today and one 1300/01/01. The generated CodeRooz of
                // each is read back through its san_no so that lines can be attached to it.
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 77310, {0}, '', 1)", Utilities.PersianDate.TodayString);
                long today = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 77310").First();
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 77311, '1300/01/01', '', 1)");
                long old = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 77311").First();
                // Today's lines give these turnovers: 7731 900 - 200 = 700, 7732 300, 7733 0 - 400
                // = -400, 7734 50 and 7736 11. The 5000 on the old voucher must fall outside the
                // screen's date range, or 7731 would show 5700.
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh], [bestan]) VALUES ({0}, 7731, 900, 0), ({0}, 7731, 0, 200), ({0}, 7732, 300, 0), ({0}, 7733, 0, 400), ({0}, 7734, 50, 0), ({0}, 7736, 11, 0), ({1}, 7731, 5000, 0)", today, old);
            }
            // Not in a using block, so finally can dispose the MDI children before the main window
            // and then remove the vouchers.
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Browse_CostCloseRealControlOffset>(main, main.mnuCost, "کنترل، واقعی و آفست");
                var grid = Field<DataGridView>(screen, "dgvCostRelationHesab");
                Assert.Equal(3, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Turnover is debit less credit, so an account with only credits, like offset
                // 7733, shows a negative amount.
                Assert.Equal(700m, grid.Rows[0].Cells["MablagHesabControl"].Value);
                Assert.Equal(-400m, grid.Rows[0].Cells["MablagHesabOffset"].Value);
                // The type-1 control total is 700 + 11 = 711. The real total has only 7732's 300,
                // and the type-2 control total is 7734's 50.
                Assert.Equal("711", Field<Control>(screen, "labMablagControlKalaMasrafi").Text);
                Assert.Equal("300", Field<Control>(screen, "labMablagRealKalaMasrafi").Text);
                Assert.Equal("50", Field<Control>(screen, "labMablagControlMozd").Text);
                // Unticking the materials kind drops both type-1 headings, leaving the type-2 row
                // alone, and resets the type-1 control total to 0.
                Field<CheckBox>(screen, "cbKalaMasrafi").Checked = false;
                Assert.Equal("7734", grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow).Cells["CodeHesabControl"].Value);
                Assert.Equal("0", Field<Control>(screen, "labMablagControlKalaMasrafi").Text);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    // Voucher lines are removed through their headers' san_no before the headers
                    // themselves, because the lines refer to the headers by CodeRooz.
                    db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] IN (77310, 77311))");
                    db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [san_no] IN (77310, 77311)");
                }
            }
        }

        [Fact]
        public void MaterialAndSalaryStatementSetsWhatTheRealAccountSpentAgainstTheOffsetAccountsEstimate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostRelationHesab]");
                // Earlier lines on these three accounts are removed, so each sum below comes only
                // from the one voucher seeded here.
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [code] IN (5101, 6101, 5102)");
                db.ExecuteCommand("INSERT INTO [dbo].[CostRelationHesab] ([TypeHazineh], [CodeHesabControl], [CodeHesabReal], [CodeHesabOffset]) VALUES (1, 1101, 5101, 6101), (2, 1102, 5102, NULL)");
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date]) VALUES (1, 9001, '1405/02/01')");
                long header = db.ExecuteQuery<long>("SELECT MAX([CodeRooz]) FROM [dbo].[roozheader]").Single();
                // Real 5101 has a debit of 700 and offset 6101 a credit of 500. Real 5102 has 300
                // - 100 = 200, and its heading has no offset account.
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh], [bestan]) VALUES ({0}, 5101, 700, 0), ({0}, 6101, 0, 500), ({0}, 5102, 300, 100)", header);
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_SouratGardeshMaterialAndSalary>(main, main.mnuCost, "صورت گردش مواد و دستمزد");
                var grid = Field<DataGridView>(screen, "dgvSouratGardeshHazine");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("1101", rows[0].Cells["CodeHesabControl"].Value);
                // The estimate is the offset account's credit, 500, and the actual is the real
                // account's 700. The deviation is 700 - 500 = 200.
                Assert.Equal(500m, rows[0].Cells["MablaghePeseeshbini"].Value);
                Assert.Equal(700m, rows[0].Cells["MablaghVagheei"].Value);
                Assert.Equal(200m, rows[0].Cells["Enheraf"].Value);
                // With no offset account the estimate is 0, so the deviation equals the whole
                // actual 200. The footer sums the deviations: 200 + 200 = 400.
                Assert.Equal(0m, rows[1].Cells["MablaghePeseeshbini"].Value);
                Assert.Equal(200m, rows[1].Cells["Enheraf"].Value);
                Assert.Equal("400", Field<Control>(screen, "lblSumEnheraf").Text);
            }
        }

        // Cost coding, time periods and workstations
        [Fact]
        public void ANewWageCostCodeMovesTheVouchersFromTodayOnAndIsKept()
        {
            // Read once, so the seeded voucher and the screen agree on which day is today.
            string today = Utilities.PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostSetting]");
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (9001, 9002)");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [CodeRooz] IN (9001, 9002)");
                // The code of cost kind 3 is stored as a CostSetting row named after that kind,
                // here with value 120. The screen shows this code in its wage box.
                db.ExecuteCommand("INSERT INTO [dbo].[CostSetting] ([Name], [Value]) VALUES ('CostCodeSanadID__CostKindID__3', '120')");
                // Two voucher headers on that code, one dated long ago and one dated today. Only
                // the one dated today is expected to move to the new code.
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([CodeRooz], [DorehId], [san_no], [Date]) VALUES (9001, 1, 1, '1300/01/01'), (9002, 1, 2, {0})", today);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh]) VALUES (9001, 1, 120, 10), (9002, 1, 120, 20)");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.frmCostCoding>(main, main.mnuCost, "کدینگ هزینه");
                var wage = Field<Amin8TextBox>(screen, "txt___ctrlMozd");
                // The wage text box is filled from the stored setting when the screen opens.
                Assert.Equal("120", wage.Text);
                Assert.Equal(new[] { "Code", "Onvan" }, Field<DataGridView>(screen, "dgv1").Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // Two saves in a row. The first moves today's line from 120 to 150. The second
                // must start from the newly stored 150 to move it on to 160; starting from 120
                // again would leave it at 150.
                wage.Text = "150";
                Field<Button>(screen, "btnOK").PerformClick();
                wage.Text = "160";
                Field<Button>(screen, "btnOK").PerformClick();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // The old voucher keeps 120, today's ends on 160, and the setting reads 160, the
                // last value saved.
                Assert.Equal(120m, db.ExecuteQuery<decimal>("SELECT [code] FROM [dbo].[rooz] WHERE [CodeRooz] = 9001").Single());
                Assert.Equal(160m, db.ExecuteQuery<decimal>("SELECT [code] FROM [dbo].[rooz] WHERE [CodeRooz] = 9002").Single());
                Assert.Equal(160m, Menu__Cost.CostParameters.CostCodeSanadID__CostKindID__3);
            }
        }

        [Fact]
        public void TimePeriodsShowTheFirstCostDomainAndAreAddedPreviewedAndDeleted()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostDomain]");
                // Two domains: the first has 200 hours and its flag set, the second has 160 hours
                // and the flag clear. The labels show the first domain's name, hours and a yes for
                // its flag.
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([DomainName], [STRStartTime], [STREndTime], [Kh_forName], [Factor], [DomainDayCount], [DomainTimeCount], [IsFrevardin]) VALUES " +
                    "({0}, '08:00', '16:00', {1}, {2}, 25, 200, 1), ({3}, '16:00', '24:00', {1}, {2}, 20, 160, 0)", "شیفت صبح", "مستقیم", "افزایشی", "شیفت عصر");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.Browse_CostTimeDomain>(main, main.mnuCost, "دوره های زمانی هزینه");
                Assert.Equal("شیفت صبح", Field<Control>(screen, "lbl1").Text);
                Assert.Equal("200", Field<Control>(screen, "lbl7").Text);
                Assert.Equal("بله", Field<Control>(screen, "lbl8").Text);
                // The binding source holds only the first domain, even though the table holds two.
                var rows = Field<BindingSource>(screen, "bndCostDomain").List.Cast<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().ToList();
                Assert.Equal(new[] { "شیفت صبح" }, rows.Select(r => r.DomainName));
                var bar = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1");
                // The add dialog is answered through Accepting with a new name and 30 in its sixth
                // field. The labels then show the new period.
                Accepting(d => { d.Controls["txt0"].Text = "شیفت شب"; d.Controls["txt5"].Text = "30"; }, () => bar.btnAdd.PerformClick());
                Assert.Equal("شیفت شب", Field<Control>(screen, "lbl1").Text);
                Assert.Equal("30", Field<Control>(screen, "lbl6").Text);
                // Preview is triggered through the bar's private click handler. Afterwards the
                // print button carries the caption asserted next.
                screen.GetType().GetMethod("amin8BubbleBar1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { bar, new DevComponents.DotNetBar.ClickEventArgs(bar.btnPreview) });
                Assert.Equal("چاپ همه ردیف ها", bar.btnPrint.Text);
                // Deleting the shown period with the confirmation accepted brings the first domain
                // back into the labels.
                Accepting(d => { }, () => bar.btnDelete.PerformClick());
                Assert.Equal("شیفت صبح", Field<Control>(screen, "lbl1").Text);
            }
            // The table ends with just the two seeded periods in insertion order, so the added
            // period was saved and then removed.
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "شیفت صبح", "شیفت عصر" }, db.ExecuteQuery<string>("SELECT [DomainName] FROM [dbo].[CostDomain] ORDER BY [ID]"));
        }

        [Fact]
        public void CostWorkstationsListWithTheirParentAndTypeAreAddedRenamedAndDeletedAndTheSubworkstationSharesOpen()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostWorkStation]");
                db.ExecuteCommand("DELETE FROM [dbo].[CostWorkStationType]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostWorkStationType] ([ID], [Name]) VALUES (1, {0})", "تولیدی");
                // Child code 2 is inserted before its parent code 1, yet the grid lists the parent
                // first. The parent code 0 of the top station gives an empty parent name.
                db.ExecuteCommand("INSERT INTO [dbo].[CostWorkStation] ([WorkStationCode], [WorkStationName], [ParentWorkStationCode], [CostWorkStationTypeID]) VALUES " +
                    "(2, {0}, 1, 1), (1, {1}, 0, 1)", "پرس", "خط تولید");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.Browse_CostWorkStation>(main, main.mnuCost, "کارگاه های هزینه");
                var rows = Field<DataGridView>(screen, "dgvCostWorkStation").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostWorkStation)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "خط تولید", "پرس" }, rows.Select(r => r.WorkStationName));
                Assert.Equal(new[] { "", "خط تولید" }, rows.Select(r => r.ParentWorkStationName));
                Assert.Equal("تولیدی", rows[1].WorkStationTypeName);
                // The delete-all button is disabled on this screen.
                Assert.False(Field<DevComponents.DotNetBar.BubbleButton>(screen, "btnDeleteAll").Enabled);
                var grid = Field<DataGridView>(screen, "dgvCostWorkStation");
                // The add dialog's only text box is filled while the second row is current. The
                // new station takes row 2 and is then renamed through the F2 hotkey.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                var bar = Field<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().ToList();
                Accepting(d => d.Controls.OfType<TextBox>().Single().Text = "برش", () => bar.Single(b => b.Text == "جدید").PerformClick());
                grid.CurrentCell = grid.Rows[2].Cells[1];
                Accepting(d => d.Controls.OfType<TextBox>().Single().Text = "برش دوم", () => screen.RunHotkey(Keys.F2));
                // The renamed row shows code 3, following the seeded 1 and 2, then the new name,
                // and 1 in its third column.
                Assert.Equal(new[] { "3", "برش دوم", "1" }, new[] { 0, 1, 2 }.Select(i => grid.Rows[2].Cells[i].FormattedValue.ToString()));
                grid.CurrentCell = grid.Rows[2].Cells[1];
                // Deleting row 2 with the confirmation accepted leaves only the two seeded
                // stations.
                Accepting(d => { }, () => bar.Single(b => b.Text == "حذف").PerformClick());
                Assert.Equal(new[] { "خط تولید", "پرس" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue.ToString()));

                var shares = OpenFromMenu<Menu__Cost.Browse_CostSubworkstationSetting>(main, main.mnuCost, "نسبت های زیر کارگاه ها");
                var columns = Field<DataGridView>(shares, "dgvCostSubworkstationSetting").Columns.Cast<DataGridViewColumn>().ToList();
                // Of the visible columns, exactly the three ratio columns use a format starting
                // with c, the currency format, in this order. The IDSub key column is hidden.
                Assert.Equal(new[] { "MozdRatio", "SarbarRatio", "KalamasrafiRatio" }, columns.Where(c => c.Visible && c.DefaultCellStyle.Format.StartsWith("c")).Select(c => c.DataPropertyName));
                Assert.False(columns.Single(c => c.DataPropertyName == "IDSub").Visible);
            }
        }

        [Fact]
        public void SubworkstationSharesListTheParentsWorkstationsWithTheirShareTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Two top-level stations with codes used only by this test. Their ratio rows split
                // wage 60/40, overhead 25/75 and consumables 40/60.
                db.ExecuteCommand("INSERT INTO dbo.CostWorkStation (WorkStationCode, WorkStationName, ParentWorkStationCode, CostWorkStationTypeID) VALUES ({0}, {1}, 0, 0)", 91031L, "کارگاه h10 الف");
                db.ExecuteCommand("INSERT INTO dbo.CostWorkStation (WorkStationCode, WorkStationName, ParentWorkStationCode, CostWorkStationTypeID) VALUES ({0}, {1}, 0, 0)", 91032L, "کارگاه h10 ب");
                db.ExecuteCommand("INSERT INTO dbo.CostSubworkstationSetting (WorkStationCode, MozdRatio, SarbarRatio, KalamasrafiRatio) VALUES ({0}, 60, 25, 40)", 91031L);
                db.ExecuteCommand("INSERT INTO dbo.CostSubworkstationSetting (WorkStationCode, MozdRatio, SarbarRatio, KalamasrafiRatio) VALUES ({0}, 40, 75, 60)", 91032L);
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Menu__Cost.Browse_CostSubworkstationSetting>(main, main.mnuCost, "نسبت های زیر کارگاه ها");
                var rows = Field<NewAmin8DataGridView>(screen, "dgvCostSubworkstationSetting").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostSubworkstationSetting)r.DataBoundItem).ToList();
                // Other stations may be listed too, so only the two seeded rows are picked out,
                // ordered by their code text.
                var mine = rows.Where(r => r.IDSub == "91031" || r.IDSub == "91032").OrderBy(r => r.IDSub).ToList();
                Assert.Equal(new[] { "کارگاه h10 الف", "کارگاه h10 ب" }, mine.Select(r => r.WorkStationName).ToArray());
                Assert.Equal(new[] { 60m, 25m, 40m }, new[] { mine[0].MozdRatio, mine[0].SarbarRatio, mine[0].KalamasrafiRatio });
                // The label shows the overhead ratios of every listed row, summed and formatted
                // with group separators and up to two decimals. The seeded 25 + 75 already make
                // 100, so that total is at least 100.
                Assert.Equal(rows.Sum(r => r.SarbarRatio).ToString("#,0.##"), Field<UserControls.UCLabel>(screen, "lab2").Text);
                Assert.True(rows.Sum(r => r.SarbarRatio) >= 100m);
            }
            finally
            {
                foreach (var child in main.MdiChildren) child.Dispose();
                main.Dispose();
            }
        }

        // Machine stoppages, their reasons and reports
        [Fact]
        public void MachineStoppagesListInTheirOrderWithTheShiftColumnsAndAreRecordedEditedAndDeleted()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostMachineryInteruption]");
                // Two stoppages in ID order: the first on domain 1 with 1.5 idle hours, the second
                // on domain 2 with 4.
                db.ExecuteCommand("INSERT INTO [dbo].[CostMachineryInteruption] ([CostDomainID], [KalaMasrafi], [OnvanMachine], [StartDateShift], [FinalDateShift], [DurationShift], [DurationIde]) VALUES (1, {0}, {1}, '1405/01/05', '1405/01/05', 8, 1.5), (2, {2}, {3}, '1405/01/06', '1405/01/07', 16, 4)",
                    "تسمه", "برش 1", "روغن", "پرس 2");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostMachineryInteruption>(main, main.mnuCost, "توقفات ماشین آلات");
                var grid = Field<DataGridView>(screen, "dgvCostMachineryInteruption");
                // The visible column names are sorted before they are compared, so only which
                // columns are shown is checked, not their display order.
                var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n);
                Assert.Equal(new[] { "DurationIde", "DurationShift", "FinalDateShift", "KalaMasrafi", "OnvanMachine", "StartDateShift" }, shown);
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("برش 1", rows[0].Cells["OnvanMachine"].Value);
                Assert.Equal(4m, rows[1].Cells["DurationIde"].Value);
                // The screen's selected stoppage is the first row's bound object itself, as
                // Assert.Same requires.
                Assert.Same(rows[0].DataBoundItem, screen.SelectedCostMachineryInteruption);
                var bar = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1");
                // Clicks the bar button whose Tag equals the given action name. Single fails if no
                // button, or more than one, carries that tag.
                System.Action<string> click = tag => bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => (string)b.Tag == tag).PerformClick();
                // The insert dialog gets a machine name and 2.5 idle hours, and the new stoppage
                // lands as the third row.
                Accepting(d => { d.Controls["txt0"].Text = "برش 3"; d.Controls["txt5"].Text = "2.5"; }, () => click(BubbleBar.btnInsert));
                Assert.Equal(2.5m, grid.Rows[2].Cells["DurationIde"].Value);
                grid.CurrentCell = grid.Rows[0].Cells["OnvanMachine"];
                // Row 0 is renamed, then row 1 is deleted. This leaves the renamed first stoppage
                // and the inserted one, in that order, both in the grid and in the table by ID.
                Accepting(d => d.Controls["txt0"].Text = "برش 4", () => click(BubbleBar.btnEdit));
                grid.CurrentCell = grid.Rows[1].Cells["OnvanMachine"];
                Accepting(d => { }, () => click(BubbleBar.btnDelete));
                Assert.Equal(new object[] { "برش 4", "برش 3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OnvanMachine"].Value));
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "برش 4", "برش 3" }, db.CostMachineryInteruptions.OrderBy(r => r.ID).Select(r => r.OnvanMachine));
        }

        [Fact]
        public void StoppageReasonsListWithTheirAccountsNamesAndADeletedOneLeavesIt()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.CostMachineryInteruptionReason");
                db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN (8101, 8102)");
                // Both reasons are saved in one SubmitChanges. The second reason has no second
                // account, so the third part of its row text comes out empty.
                db.hesabs.InsertAllOnSubmit(new[] { new hesab { code = 8101, title = "هزینه توقف" }, new hesab { code = 8102, title = "سربار جذب نشده" } });
                db.CostMachineryInteruptionReasons.InsertAllOnSubmit(new[]
                {
                    new CostMachineryInteruptionReason { ToghofName = "خرابی برق", ToghofHesabdari = 8101, ToghofBHesabdari = 8102 },
                    new CostMachineryInteruptionReason { ToghofName = "تعمیرات", ToghofHesabdari = 8102 }
                });
                db.SubmitChanges();
            }
            // Program.Start logs in and builds the main window, which is shown before the menu is
            // used.
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = OpenFromMenu<Menu__Cost.Browse_CostMachineryInteruptionReason>(main, main.mnuCost, "علل توقف ماشین آلات");
                var grid = Find<DataGridView>(screen, "dgvcostmachineryinteruptionreason");
                // Each row is joined as name|first account title|second account title, so a null
                // second account leaves the last part empty.
                Assert.Equal(new[] { "خرابی برق|هزینه توقف|سربار جذب نشده", "تعمیرات|سربار جذب نشده|" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["costmachineryinteruptionreason_toghofname"].Value + "|" + r.Cells["cnfhesabPName"].Value + "|" + r.Cells["cnfhesabBName"].Value));

                // The row to delete is marked by selection, so the selection is cleared first and
                // then only row 0 is selected.
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                var asked = new List<string>();
                // Every 50 ms while the delete click runs, any visible form whose type name
                // contains MessageBox gets its caption recorded and is answered Yes.
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var m in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            asked.Add(m.Text);
                            m.DialogResult = DialogResult.Yes;
                        }
                    };
                    timer.Start();
                    var bar = All(screen).OfType<Amin8BubbleBar>().First();
                    bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BaseItem>().Single(b => b.Name == "ButtonItemDelete").PerformClick();
                }
                // Exactly one box was answered, and row 0 is gone from both the grid and the
                // table.
                Assert.Single(asked);
                Assert.Equal(new object[] { "تعمیرات" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["costmachineryinteruptionreason_toghofname"].Value));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("تعمیرات", db.CostMachineryInteruptionReasons.Single().ToghofName);

                grid.Rows[0].Selected = true;
                // The edit dialog's name box is searched for anywhere in its control tree and gets
                // a word appended. The edited reason keeps its account 8102.
                Accepting(d => d.Controls.Find("txtName", true)[0].Text += " اساسی", () => All(screen).OfType<Amin8BubbleBar>().First().Tabs[0].Buttons
                    .Cast<DevComponents.DotNetBar.BaseItem>().Single(b => b.Name == "ButtonItemEdit").PerformClick());
                Assert.Equal(new object[] { "تعمیرات اساسی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["costmachineryinteruptionreason_toghofname"].Value));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(8102, db.CostMachineryInteruptionReasons.Single().ToghofHesabdari);
            }
            finally
            {
                // The main window is disposed first, then both seeded tables are cleared, even
                // when an assertion failed.
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.CostMachineryInteruptionReason");
                    db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN (8101, 8102)");
                }
            }
        }

        [Fact]
        public void StoppageReportShowsTheStoppagesColumnsWithoutTheKeyAndTick()
        {
            // The first day of the current Persian year, so the seeded stoppage falls inside the
            // year the report covers.
            string day = Utilities.PersianDate.Today.Year.ToString("0000") + "/01/01";
            // Domain 63311 is used only by this test, and its row is deleted in finally. The
            // machine name is later used to find the row.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[CostMachineryInteruption] ([CostDomainID], [KalaMasrafi], [OnvanMachine], [StartDateShift], [FinalDateShift], [DurationShift], [DurationIde]) VALUES (63311, {0}, {1}, {2}, {2}, 8, 2.5)",
                    "ورق", "دستگاه تی سه", day);
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostMachineryInteruption>(main, main.mnuCost, "گزارش توقفات ماشین آلات");
                var grid = Field<DataGridView>(screen, "dgvCostMachineryInteruption");
                // In this report the Factor column carries the machine name, and LineBreakTime
                // carries the idle hours as the double 2.5.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Factor"].Value == "دستگاه تی سه");
                Assert.Equal("ورق", row.Cells["KalaMasrafi"].Value);
                Assert.Equal(2.5, row.Cells["LineBreakTime"].Value);
                // the key and the tick are left out of the grid (Mono's grid keeps its own order of the columns)
                Assert.Equal(new[] { "Factor", "FinalDateShift", "KalaMasrafi", "LineBreakTime", "StartDateShift" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).OrderBy(n => n, StringComparer.Ordinal));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[CostMachineryInteruption] WHERE [CostDomainID] = 63311");
            }
        }

        [Fact]
        public void MachineryStoppageReportListsTheYearsStoppagesAndSumsTheirIdleTime()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostMachineryInteruption]");
                // Two stoppages this year with idle time 1.5 and 4.25, and one dated in the last
                // month of the previous year with 7.
                db.ExecuteCommand("INSERT INTO [dbo].[CostMachineryInteruption] ([CostDomainID], [KalaMasrafi], [OnvanMachine], [StartDateShift], [FinalDateShift], [DurationShift], [DurationIde]) VALUES " +
                    "(1, {0}, {1}, {2}, {2}, 8, 1.5), (2, {0}, {3}, {2}, {2}, 16, 4.25), (1, {0}, {4}, {5}, {5}, 8, 7)",
                    "تسمه", "پرس", year + "/01/01", "برش", "پارسال", (int.Parse(year) - 1) + "/12/01");
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostMachineryInteruption>(main, main.mnuCost, "گزارش توقفات ماشین آلات");
                var grid = (DataGridView)Find<Control>(screen, "dgvCostMachineryInteruption");
                Assert.Equal(new[] { "پرس", "برش" }, grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => ((DataBaseControlers.Class.F_Cost.clsDBCostReportMachinerInteruption)r.DataBoundItem).Factor));
                // 1.5 + 4.25 = 5.75, formatted the way the screen formats it. Counting the 7 as
                // well would give 12.75.
                Assert.Equal(5.75.FormatedRoundedData(), Find<Control>(screen, "lblSumTime").Text); // last year's stoppage left out
                var bar = (Amin8BubbleBar)Find<Control>(screen, "amin8BubbleBar1");
                Assert.Contains(bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>(), b => b.Name == "UCButton_Exit");
                Assert.DoesNotContain(bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>(), b => b.Name == "UCButton_Save"); // no save on a report
            }
        }

        // Consumables, their estimates and use
        [Fact]
        public void ConsumablesOfTheCostDomainsShowTheirWholeCostInNameOrder()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            long domain;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostKalaMasrafi]");
                // A new domain is added and its ID taken as the highest one. The third consumable
                // is filed under that ID plus 1000, which is not the listed domain.
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([Name]) VALUES ({0})", "پرداخت");
                domain = db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().Max(d => d.ID);
                db.ExecuteCommand("INSERT INTO [dbo].[CostKalaMasrafi] ([CostDomainID], [Tarikh], [KalaMasrafiName], [MavadeMasrafi], [TedadMasrofShodeh], [BahayeVahed]) VALUES " +
                    "({0}, {1}, {2}, {3}, 4, 2500), ({0}, {1}, {4}, {5}, 10, 300), ({6}, {1}, {7}, {7}, 1, 1)",
                    domain, year + "/01/05", "ب", "سمباده", "الف", "دیسک", domain + 1000, "دامنه دیگر");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostKalaMasrafi>(main, main.mnuCost, "مواد مصرفی در دامنه های هزینه");
                var grid = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Rows are listed by name, not by insertion order. Whole cost is quantity times
                // unit price: 10 × 300 = 3000 and 4 × 2500 = 10000, with a summary of 13000. The
                // other domain's 1 × 1 is left out.
                Assert.Equal(new object[] { "الف", "ب" }, rows.Select(r => r.Cells["KalaMasrafiName"].Value));
                Assert.Equal(3000m, rows[0].Cells["HazinehKol"].Value);
                Assert.Equal(10000m, rows[1].Cells["HazinehKol"].Value);
                Assert.Equal(13000m, System.Convert.ToDecimal(grid.getSummaryValue("HazinehKol")));
            }
        }

        [Fact]
        public void MaterialEstimateSpreadsTheYearlyUseOverWorkingDaysAndHoursAndTotalsOnLeaving()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostEstimateKalaMasrafi]");
                db.ExecuteCommand("INSERT INTO [dbo].[anbar] ([code_cala], [name]) VALUES (501, {0})", "ورق فولادی");
                // Two estimate lines for good 501 under workstation 3: product 9 uses 1000 a year
                // at price 2, and product 8 uses 7 at price 7.
                db.ExecuteCommand("INSERT INTO [dbo].[CostEstimateKalaMasrafi] ([CostWorkStation_ID], [CostProduct_ID], [Code_Kala], [Count_useBar], [BuyPrice]) VALUES (3, 9, 501, 1000, 2), (3, 8, 501, 7, 7)");
            }
            // Built directly in browse mode for workstation 3 and product 9, with 250, 8 and 2000
            // among its arguments. Only product 9's line is loaded.
            using (var screen = new Browse_CostEstimateKalaMasrafi(Utilities.EnSetrr.Browse, Program.User, 3, "برش", 9, 77, "میز", 250, 8m, 2000, 0, 500))
            {
                var rows = Field<System.Collections.Generic.List<DataBaseControlers.Class.F_Cost.clsViewCostEstimateKalaMasrafi>>(screen, "ListCostEstimateKalaMasrafi");
                var row = Assert.Single(rows);
                Assert.Equal("ورق فولادی", row.Name_cala);
                // Daily use is 1000 ÷ 250 = 4, hourly use 4 ÷ 8 = 0.5, and yearly cost 1000 × 2 =
                // 2000.
                Assert.Equal(4m, row.DailyConsume);
                Assert.Equal(0.5m, row.TimeConsume);
                Assert.Equal(2000m, row.TotalYearConsumePrice);
                Assert.Equal(2m, row.use_cala2_forVahed_in_cala1);
                // DoExit is private and is invoked by reflection. It closes the dialog with OK,
                // and only after it has run does the line's estimate total read 2000 + 8 + 1 =
                // 2009.
                screen.GetType().GetMethod("DoExit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal(2000m + 8m + 1m, row.SumAllPriceEstimate);
            }
        }

        [Fact]
        public void ConsumableEstimateShowsFromTheMenuTheFirstWorkstationsMaterials()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostEstimateKalaMasrafi]");
                // Workstation 9441 with product 9442 has goods 9443 (4 at 25) and 9444 (2 at 10).
                // Product 9445 has 9446, which the screen is expected to skip. Good 9447 exists
                // only in the warehouse table, for the chooser.
                db.ExecuteCommand("INSERT INTO [dbo].[CostEstimateKalaMasrafi] ([CostWorkStation_ID], [CostProduct_ID], [Code_Kala], [Count_useBar], [BuyPrice]) VALUES (9441, 9442, 9443, 4, 25), (9441, 9442, 9444, 2, 10), (9441, 9445, 9446, 1, 1)");
                db.ExecuteCommand("INSERT INTO [dbo].[anbar] ([code_cala], [name]) VALUES (9447, {0})", "چسب");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                // The menu item is clicked directly, and one DoEvents lets the screen open as an
                // MDI child before it is looked up.
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "برآورد مواد مصرفی").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Cost.Browse_CostEstimateKalaMasrafi>().Single();
                var rows = Field<System.Collections.Generic.List<DataBaseControlers.Class.F_Cost.clsViewCostEstimateKalaMasrafi>>(screen, "ListCostEstimateKalaMasrafi");
                Assert.Equal(new long[] { 9443, 9444 }, rows.Select(r => r.Code_cala).ToArray());
                Assert.Equal(new[] { 25m, 10m }, rows.Select(r => r.BuyPrice).ToArray());

                // the goods chooser's first choice (9447) joins the list at once; delete all empties it at once
                Assert.Equal(new[] { "انتخاب کالا", "حذف همه" }, new[] { Field<Control>(screen, "btnChooseKala").Text, Field<Control>(screen, "btnDeleteAll").Text });
                // Counts chooser appearances. Because of &&, shown++ runs only when a chooser is
                // visible. The first visible chooser sees 0, fails the test, bumps the count to 1
                // and is used to choose 9447. Any later visible chooser sees a positive count and
                // is closed.
                int shown = 0;
                using (var chooser = new Timer { Interval = 50 })
                {
                    chooser.Tick += (s, e) =>
                    {
                        var c = Application.OpenForms.OfType<UC_ChooseProduct>().FirstOrDefault(f => f.Visible);
                        if (c != null && shown++ > 0)
                            c.Close();
                        else if (c != null)
                        {
                            var kala = Field<DataGridView>(c, "dgvKala");
                            // The current cell goes to the row whose code cell holds 9447 as a
                            // long, then the chooser's private Choose runs.
                            kala.CurrentCell = kala.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["Code_cala"].Value, 9447L)).Cells["Name_cala"];
                            Call(c, "Choose");
                        }
                    };
                    chooser.Start();
                    Field<Button>(screen, "btnChooseKala").PerformClick();
                }
                var grid = Field<DataGridView>(screen, "dgvCostEstimateKalaMasrafi");
                Assert.Equal(new object[] { 9443L, 9444L, 9447L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code_cala"].Value));
                Field<Button>(screen, "btnDeleteAll").PerformClick();
                // Delete all leaves no rows, not even a placeholder.
                Assert.Equal(0, grid.Rows.Count);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ChangePiecesOfTheWorkstationShowPlannedAgainstActualUseAndAreAddedAndEditedFromTheMenu()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostChangePiece]");
                // Workstation 7 has three pieces, the third with a goods count of 3. Workstation 9
                // has one piece.
                db.ExecuteCommand("INSERT INTO [dbo].[CostChangePiece] ([CostDomainID], [WorkStationID], [WorkStationName], [AzTarikh], [TaTarikh], [DefaultUse], [RealUse], [TedadKalaa], [Description]) VALUES " +
                    "(1, 7, {0}, '1405/01/01', '1405/01/31', 10, 12.5, NULL, 'a'), (1, 7, {0}, '1405/02/01', '1405/02/31', 8, 6, NULL, 'b'), " +
                    "(1, 7, {0}, '1405/03/01', '1405/03/31', 5, 5, 3, 'c'), (1, 9, {1}, '1405/01/01', '1405/01/31', 4, 4, NULL, 'd')", "پرس", "برش");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_ReportCostChangePiece>(main, main.mnuCost, "گزارش هزینه های تغییر قطعه ساخت");
                var grid = Field<DataGridView>(screen, "dgvCostDomain");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostChangePiece)r.DataBoundItem).ToList();
                // Piece c, the one with a goods count, and piece d, on workstation 9, are not
                // listed.
                Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.Description));
                // The difference is actual use less planned use: 12.5 - 10 = 2.5 and 6 - 8 = -2.
                Assert.Equal(new[] { 2.5m, -2m }, rows.Select(r => r.differ));
                Assert.Equal("پرس", grid.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "WorkStationName").Value);
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CostDomainValueForHahsableID").Visible);
                var bar = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1");
                // The add dialog is filled and saved inside the Accepting callback, with planned
                // use 3 and no actual use given.
                Accepting(d =>
                {
                    var piece = (Menu__Cost.Frm_Cost_ChangePiece)d;
                    piece.txtAzTarikh.Text = "1405/04/01";
                    piece.txtTaTarikh.Text = "1405/04/31";
                    piece.txtDefaultUse.Text = "3";
                    piece.txtDescription.Text = "e";
                    piece.Save();
                }, () => bar.Buttons["colbtnAdd"].PerformClick());
                grid.Rows[0].Selected = true;
                // Editing the selected first piece sets its actual use to 11, so its difference
                // becomes 11 - 10 = 1. The added piece, saved with planned use 3, shows -3.
                Accepting(d => { ((Menu__Cost.Frm_Cost_ChangePiece)d).txtRealUse.Text = "11"; ((Menu__Cost.Frm_Cost_ChangePiece)d).Save(); }, () => bar.Buttons["colbtnEdit"].PerformClick());
                rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostChangePiece)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "a", "b", "e" }, rows.Select(r => r.Description));
                Assert.Equal(new[] { 1m, -2m, -3m }, rows.Select(r => r.differ));
                Assert.Equal(new[] { "پرس", "پرس", "پرس" }, rows.Select(r => r.WorkStationName));
                Assert.Equal(new[] { 1, 1, 1 }, rows.Select(r => r.CostDomainID)); // the new one under the domain of the pieces listed
            }
        }

        [Fact]
        public void CouponConsumptionShowsTheLinesOfTheYearAndSavesAnEditedConsumption()
        {
            string today = PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
                // Three lines of good 9301 at domain 93, station 930: one dated 1390/01/01 and two
                // dated today. Each is saved by its own SubmitChanges.
                var table = db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup>();
                table.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup { CodeKala = 9301, CostDomainID = 93, WorkStationID = 930, Tarikh = "1390/01/01", FactorCode = 1, Masahat = 1, Price = 1 });
                db.SubmitChanges();
                table.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup { CodeKala = 9301, CostDomainID = 93, WorkStationID = 930, Tarikh = today, FactorCode = 7, Masahat = 2, Price = 500 });
                db.SubmitChanges();
                table.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup { CodeKala = 9301, CostDomainID = 93, WorkStationID = 930, Tarikh = today, FactorCode = 8, Masahat = 3, Price = 100 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مصرف کوپن ایستگاه کاری").PerformClick();
                Application.DoEvents();
                // Last picks the newest screen of this type among the MDI children.
                var screen = main.MdiChildren.OfType<Menu__Cost.Browse_CostWorkStationMasrafKup>().Last();
                var rows = Rows<DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup>(screen);
                // Only the lines of this year appear, factors 7 and 8. Whole price is area times
                // price: 2 × 500 = 1000 and 3 × 100 = 300.
                Assert.Equal(new[] { 7, 8 }, rows.Select(r => r.FactorCode));
                Assert.Equal(new[] { 1000m, 300m }, rows.Select(r => r.PriceKol));

                // The bound object is changed in place, and the Enter button saves it. The
                // reloaded line shows 4 × 100 = 400, and the table holds area 4.
                rows[1].Masahat = 4;
                All(screen).OfType<Amin8BubbleBar>().Single().Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BaseItem>().Single(b => b.Name == "btnEnter").PerformClick();
                Assert.Equal(400m, Rows<DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup>(screen)[1].PriceKol);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(4m, db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup>().Single(r => r.CodeKala == 9301 && r.FactorCode == 8).Masahat);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsUsedInTheMonthListTheWorkstationsLinesOfTheYear()
        {
            string today = PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostUsedMaterialInMonth>();
                // Station 9501 has one line from 1390 and one of today, and station 9502 has one
                // of today. Only 9501's current line, with 12 pieces, is expected.
                table.InsertAllOnSubmit(new[]
                {
                    new DataBaseControlers.Class.F_Cost.clsViewCostUsedMaterialInMonth { WorkStationId = 9501, Tarikh = "1390/01/01", KalaCode = 1, KalaName = "کهنه" },
                    new DataBaseControlers.Class.F_Cost.clsViewCostUsedMaterialInMonth { WorkStationId = 9502, Tarikh = today, KalaCode = 2, KalaName = "دیگر" },
                    new DataBaseControlers.Class.F_Cost.clsViewCostUsedMaterialInMonth { WorkStationId = 9501, Tarikh = today, KalaCode = 3, KalaName = "سیم", RealUsePieces = 12 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مصرف مواد در ماه").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Cost.Browse_CostUsedMaterialInMonth>().Last();
                var rows = Rows<DataBaseControlers.Class.F_Cost.clsViewCostUsedMaterialInMonth>(screen);
                Assert.Equal(new[] { "سیم" }, rows.Select(r => r.KalaName));
                Assert.Equal(12m, rows[0].RealUsePieces);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ConsumptionPriceDiscrepancyShowsTheWorkstationsGoodsOfThePeriodWithBothPrices()
        {
            string year = string.Format("{0:0000}", Utilities.PersianDate.Today.Year);
            using (var db = new LinqDataBaseDataContext())
            {
                // Workstation 4 has two lines this year and one dated the last day of the previous
                // year. Workstation 6 has one line this year.
                db.ExecuteCommand("DELETE FROM [dbo].[ViewMoghayeratGheymatMasraf]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewMoghayeratGheymatMasraf] ([WorkStationID], [Tarikh], [CodeKooteh], [NameKooteh], [GheymatPishbin], [RealPrice]) VALUES " +
                    "(4, {0}, 'K2', {2}, 1200, 1350), (4, {0}, 'K1', {3}, 500, 480), (4, {1}, 'K3', {3}, 1, 1), (6, {0}, 'K9', {2}, 7, 7)",
                    year + "/01/01", (int.Parse(year) - 1) + "/12/29", "پیچ", "مهره");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostMoghayeratGheymatMasraf>(main, main.mnuCost, "گزارش مغایرت گیری قیمت مصرف");
                var grid = Field<DataGridView>(screen, "newAmin8DataGridView1");
                // Rows are ordered by short code, K1 before K2, with the forecast price in the
                // PredictedPrice column and the real price on the bound item. K3 and K9 are left
                // out.
                Assert.Equal(new[] { "K1", "K2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CalaCode"].Value));
                Assert.Equal(new object[] { 500m, 1200m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PredictedPrice"].Value));
                Assert.Equal(new[] { 480m, 1350m }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf)r.DataBoundItem).RealPrice));
                Assert.Equal(new[] { "قیمت پیش بینی", "قیمت واقعی" }, new[] { grid.Columns["PredictedPrice"].HeaderText, grid.Columns["RealPrice"].HeaderText });
                Assert.True(grid.ReadOnly);
            }
        }

        [Fact]
        public void CouponEfficiencyReadsTheDomainsWorkstationLinesThroughItsProcedureWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewEfflciencyKup]");
                // Domain 2, workstation 5 holds factors 12 and 11. The other two lines sit under
                // workstation 8 or domain 3.
                db.ExecuteCommand("INSERT INTO [dbo].[ViewEfflciencyKup] ([CostDomain_ID], [Cost_WorkStation_ID], [FactorCode], [Tarikh], [FullKala], [Count], [Price]) VALUES " +
                    "(2, 5, 12, '1405/01/03', {0}, 3, 1000), (2, 5, 11, '1405/01/02', {0}, 2.5, 400), (2, 8, 13, '1405/01/01', {0}, 1, 1), (3, 5, 14, '1405/01/01', {0}, 1, 1)", "کوپن");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostReportEfflciencyKup>(main, main.mnuCost, "گزارش راندمان کوپن");
                var rows = Field<BindingSource>(screen, "BindingSource1").List.Cast<DataBaseControlers.Class.F_Cost.clsViewEfflciencyKup>().ToList();
                // Ordered by factor, and each line's sum is count times price: 2.5 × 400 = 1000
                // and 3 × 1000 = 3000.
                Assert.Equal(new[] { 11, 12 }, rows.Select(r => r.FactorCode));
                Assert.Equal(new[] { 1000m, 3000m }, rows.Select(r => r.PriceSum));
                var grid = Field<DataGridView>(screen, "Amin8DataGridView1");
                Assert.Equal("شماره فاکتور", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "FactorCode").HeaderText);
            }
        }

        // Estimates by levels
        [Fact]
        public void AnalysisByFloatingLevelsNumbersThisYearsColumnsAndScalesTheEstimatedPrice()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[AmoodEstimatedKalaMasrafetc]");
                // This year has two rows: 'چسب', dated 01/01 with a stored formula, and 'رنگ',
                // dated 01/02 without one. A third row is dated in the previous year.
                db.ExecuteCommand("INSERT INTO [dbo].[AmoodEstimatedKalaMasrafetc] ([CostDomainID], [Tarikh], [KalaGroupID], [NameKalaGroup], [PersianName], [FFormula], [PredictionUnitPrice], [MasrafMostaghimKol], [MasrafGheyreMostaghimKol]) VALUES " +
                    "(1, {0}, 7, {1}, {2}, NULL, 0.35, 1000, 250), (2, {3}, 8, {4}, {2}, {5}, 0.5, 0, 0), (1, {6}, 9, {7}, {2}, NULL, 1, 0, 0)",
                    year + "/01/02", "رنگ", "مواد مصرفی", year + "/01/01", "چسب", "10×2", (int.Parse(year) - 1) + "/12/29", "پارسال");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_SortedTolidByLevelFloat>(main, main.mnuCost, "تحلیل برآوردی و واقعی بر اساس سطوح شناور");
                var rows = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_Cost.clsViewAnalyzeEstimatedKalaMasrafi)r.DataBoundItem).ToList();
                // The previous year's row is dropped, and the remaining rows are numbered 1 and 2
                // in date order.
                Assert.Equal(new[] { "چسب", "رنگ" }, rows.Select(r => r.NameKalaGroup));
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.Radif));
                // The stored unit price 0.35 shows as 35, a factor of 100. A missing formula is
                // built from the indirect total 250, 100 and the direct total 1000, while a stored
                // formula is kept as it is.
                Assert.Equal(35m, rows[1].PredictionUnitPrice);
                Assert.Equal("250×100÷1000", rows[1].FFormula);
                Assert.Equal("10×2", rows[0].FFormula);
                // The search label carries the rows' PersianName.
                Assert.Contains("مواد مصرفی", screen.lblSearch.Text);
            }
        }

        [Fact]
        public void AnalysisByFloatingLevelsOpensTheMaterialsOfTheClickedRowAfterSorting()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[AmoodEstimatedKalaMasrafetc]");
                db.ExecuteCommand("INSERT INTO [dbo].[AmoodEstimatedKalaMasrafetc] ([CostDomainID], [Tarikh], [KalaGroupID], [NameKalaGroup], [PersianName], [PredictionUnitPrice], [MasrafMostaghimKol], [MasrafGheyreMostaghimKol]) VALUES " +
                    "(1, {0}, 7, {1}, {2}, 1, 0, 0), (2, {3}, 8, {4}, {2}, 1, 0, 0)",
                    year + "/01/02", "رنگ", "مواد مصرفی", year + "/01/01", "چسب");
            }
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_SortedTolidByLevelFloat>(main, main.mnuCost, "تحلیل برآوردی و واقعی بر اساس سطوح شناور");
                var grid = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1");
                // sorted by the row number, descending, as a click on its header does: رنگ (row 2) comes first
                grid.Sort(grid.Columns["Radif"], System.ComponentModel.ListSortDirection.Descending);
                Assert.Equal("رنگ", ((DataBaseControlers.Class.F_Cost.clsViewAnalyzeEstimatedKalaMasrafi)grid.Rows[0].DataBoundItem).NameKalaGroup);
                // The show-materials button of the first row after sorting is clicked through the
                // private handler. The detail screen it opens gets group 7, the 'رنگ' row's group,
                // so the click follows the sorted row rather than the row's first position.
                int button = grid.Columns["ColBtnShowMavad"].Index;
                grid.CurrentCell = grid.Rows[0].Cells[button];
                Call(screen, "newAmin8DataGridView1_CellClick", grid, new DataGridViewCellEventArgs(button, 0));
                var detail = Application.OpenForms.OfType<Menu__Water.Browse_EstimatedKalaMasrafetc>().Last();
                Assert.Equal(7L, Field<long>(detail, "idKalaGroup"));
                detail.Close();
            }
        }

        [Fact]
        public void EstimateByLevelsShowsUnmarkedPlannedItemsByLeastSellingPriceWithTotals()
        {
            PlanItems();
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_SortedKalaByLevelFloat>(main, main.mnuCost, "آنالیز برآورد به تفکیک سطوح");
                var rows = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (clsViewSortedKalaByLevelFloat)r.DataBoundItem).ToList();
                // Only the two unmarked items are shown, ordered by least selling price: 500
                // before 900.
                Assert.Equal(new[] { "ملات", "سنگ" }, rows.Select(r => r.KalaName));
                Assert.Equal(7m, decimal.Parse(Field<Control>(screen, "lblSumTedadValue").Text));
                // The price total is 1000 + 3000 = 4000, and the average over the two items is
                // 4000 ÷ 2 = 2000, both formatted as money.
                Assert.Equal(Utility.FormatMoney("4000"), Field<Control>(screen, "lblSumPriceValue").Text);
                Assert.Equal(Utility.FormatMoney("2000"), Field<Control>(screen, "lblAVGSellPriceValue").Text);
            }
        }

        [Fact]
        public void MarkingAnItemAsReturnedConsumptionSavesItOnTheSchedule()
        {
            PlanItems();
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_SortedKalaByLevelFloat>(main, main.mnuCost, "آنالیز برآورد به تفکیک سطوح");
                var grid = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1");
                var masvat = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Masvat");
                // Setting the marked column's cell on the first row, the item with least price
                // 500, is enough to save it; no other step is needed. The table row then carries
                // 1.
                grid.Rows[0].Cells[masvat.Index].Value = 1;
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(1, db.GetTable<ClsF_Schedul_detail>().Single(d => d.KalaName == "ملات").ZaribMasrafBargashti);
        }

        [Fact]
        public void EstimateByLevelsForAVisitKeepsOnlyTheCostAreaAndFactorRange()
        {
            PlanItems();
            // A fourth item in area 1, with factor 5.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[F_Schedul_detail] ([SchedulDomainID], [KalaName], [Tarikh], [Factor], [TedadBudjeh], [RealPrice], [MinSellPrice]) VALUES (1, {0}, {1}, 5, 1, 10, 50)",
                    "خارج از بازه", Utilities.PersianDate.TodayString);
            // Built in visit mode with the numeric arguments 1, 3 and 1. Only 'سنگ' stays; the
            // area-2 item, the marked item and the factor-5 item are all left out.
            using (var screen = new Browse_SortedKalaByLevelFloat(Program.User, Utilities.EnSetrr.AsBazdid, 1, 3, 1, "", "", ""))
            {
                // Shown and pumped once so the grid is filled before it is read.
                screen.Show();
                Application.DoEvents();
                var rows = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (clsViewSortedKalaByLevelFloat)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "سنگ" }, rows.Select(r => r.KalaName));
            }
        }

        // Profit and loss, products and sales
        [Fact]
        public void ProfitAndLossDialogStartsAtTodayAndNamesTheAccountsAndStoresEntered()
        {
            int store;
            using (var db = new LinqDataBaseDataContext())
            {
                // Wage account 8101 gets a title, and a warehouse row is added. The row's
                // generated idAnbar is then taken as the highest one.
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (8101)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (8101, {0})", "دستمزد تولید");
                db.ExecuteCommand("INSERT INTO [dbo].[anbar] ([code_cala], [name]) VALUES (0, {0})", "انبار مواد");
                store = db.Anbars.Max(a => a.idAnbar);
            }
            using (var main = new frmMainDefualt())
            {
                // the dialog is modal: it is filled while it shows, and OK opens the statement
                Menu__Cost.ReportCost.frmGetReportSoodVaZiyan2 screen = null;
                string shownFrom = null, dastmoz = null, anbar = null, sarbar = null;
                // The dialog opens modally from the menu click, so this timer finds it and reads
                // its start date. It then types three codes and runs the leave handlers and OK by
                // reflection.
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    screen = Application.OpenForms.OfType<Menu__Cost.ReportCost.frmGetReportSoodVaZiyan2>().FirstOrDefault(f => f.Visible);
                    if (screen == null)
                        return;
                    timer.Stop();
                    shownFrom = Field<Amin8TextBox>(screen, "txtAzTarikh").Text;
                    Field<Amin8TextBox>(screen, "txtCodeHesabDastmozTolid").Text = "8101";
                    Field<Amin8TextBox>(screen, "txtCodeAnbarMavad").Text = store.ToString();
                    // 9999 has no account, so the name filled for it stays empty.
                    Field<Amin8TextBox>(screen, "txtCodeHesabSarbarTolid").Text = "9999";
                    // Each leave handler looks its code up and fills the matching name. The names
                    // are captured just before OK runs, so they are the values the dialog held at
                    // that moment.
                    foreach (var handler in new[] { "txtCodeHesabDastmozTolid_Leave", "txtCodeAnbarMavad_Leave", "txtCodeHesabSarbarTolid_Leave", "btnOK_Click" })
                    {
                        if (handler == "btnOK_Click")
                        {
                            dastmoz = screen.NameHesabDastmozTolid;
                            anbar = screen.NameAnbarMavad;
                            sarbar = screen.NameHesabSarbarTolid;
                        }
                        screen.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, System.EventArgs.Empty });
                    }
                };
                main.Show();
                timer.Start();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش سود و زیان بهای تمام شده").PerformClick();
                // By the time the click returns, the dialog has closed with OK, and its end date
                // has also defaulted to today.
                timer.Dispose();
                Assert.Equal(Utilities.PersianDate.TodayString, shownFrom);
                Assert.Equal("دستمزد تولید", dastmoz);
                Assert.Equal("انبار مواد", anbar);
                Assert.Equal("", sarbar);
                Assert.Equal(Utilities.PersianDate.TodayString, screen.TaTarikh);
                Assert.Equal(DialogResult.OK, screen.DialogResult);
            }
        }

        [Fact]
        public void CostProfitAndLossStatementValuesTheMaterialsAndGoodsStockAndSumsThePeriodsVouchers()
        {
            const int store = 93201; // a warehouse code of the test's own, its rows taken away at the end
            using (var db = new LinqDataBaseDataContext())
            {
                // Material 93201 with a first price of 1000 has stock moves in warehouse 93201,
                // the materials store, and warehouse 93202, the goods store.
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [FiAvalieye]) VALUES (93201, {0}, 1000)", "مواد آزمون");
                // In the materials store: 10 before the period, 2 and 5 in during it, 3 out, and
                // 100 after it. In the goods store: 4 before the period and 1 out during it.
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES " +
                    "({0}, 93201, '1389/12/01', 10, 0), ({0}, 93201, '1390/01/01', 2, 0), ({0}, 93201, '1390/02/01', 5, 0), ({0}, 93201, '1390/03/01', 0, 3), ({0}, 93201, '1391/01/01', 100, 0), " +
                    "({1}, 93201, '1389/11/01', 4, 0), ({1}, 93201, '1390/04/01', 0, 1)", store, store + 1);
                // One voucher inside the period has lines on the expense, wage, overhead and other
                // accounts. One voucher in 1391 has 999 on 8932, which must stay outside the
                // period.
                foreach (var voucher in new[] { new { Date = "1390/05/05", Lines = new[] { new { Code = 8932, Bedeh = 700 }, new { Code = 8933, Bedeh = 100 }, new { Code = 8934, Bedeh = 30 }, new { Code = 6293, Bedeh = 300 }, new { Code = 79321, Bedeh = 400 }, new { Code = 7933, Bedeh = 250 } } },
                                                new { Date = "1391/01/02", Lines = new[] { new { Code = 8932, Bedeh = 999 } } } })
                {
                    // Every voucher uses san_no 93201 so the cleanup can find its lines. The
                    // header just inserted is taken to be the one with the highest CodeRooz.
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date]) VALUES (1, 93201, {0})", voucher.Date);
                    long header = db.ExecuteQuery<long>("SELECT MAX([CodeRooz]) FROM [dbo].[roozheader]").Single();
                    foreach (var line in voucher.Lines)
                        db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh]) VALUES ({0}, {1}, {2})", header, line.Code, line.Bedeh);
                }
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    // Fills the modal dialog with the 1390 period, both warehouses and the four
                    // account codes, then clicks OK while the menu click is still running.
                    var timer = new Timer { Interval = 20 };
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<Menu__Cost.ReportCost.frmGetReportSoodVaZiyan2>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        Find<Control>(dialog, "txtAzTarikh").Text = "1390/01/01";
                        Find<Control>(dialog, "txtTaTarikh").Text = "1390/12/29";
                        Find<Control>(dialog, "txtCodeAnbarMavad").Text = store.ToString();
                        Find<Control>(dialog, "txtCodeAnbarMhsol").Text = (store + 1).ToString();
                        Find<Control>(dialog, "txtCodeHesabDastmozTolid").Text = "7932";
                        Find<Control>(dialog, "txtCodeHesabSarbarTolid").Text = "7933";
                        Find<Control>(dialog, "textCodeHazinEdari").Text = "8932";
                        Find<Control>(dialog, "textCodeHazinFor").Text = "8933";
                        ((Button)Find<Control>(dialog, "btnOK")).PerformClick();
                    };
                    main.Show();
                    timer.Start();
                    main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش سود و زیان بهای تمام شده").PerformClick();
                    timer.Dispose();
                    var screen = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_CostReportSoodVaZiyan2>().Single();
                    // A few rounds of DoEvents let the statement finish filling its labels.
                    for (int i = 0; i < 5; i++)
                        Application.DoEvents();
                    // Label text is parsed with number styles that accept group separators.
                    System.Func<string, decimal> shown = name => decimal.Parse(Find<Control>(screen, name).Text, System.Globalization.NumberStyles.Number);
                    // Every quantity is valued at the first price of 1000: opening 10 gives 10000,
                    // purchases 2 + 5 = 7 give 7000, and 17000 is available.
                    Assert.Equal(10000m, shown("LblMojodiyeMavadAvalDore"));   // 10 before the period (its first day is in it)
                    Assert.Equal(7000m, shown("LblSumPricKharidMavad"));       // 2 + 5 bought in it
                    Assert.Equal(17000m, shown("LblSumPricMavadAmadeMasraf")); // available for use
                    // Closing stock is 10 + 2 + 5 - 3 = 14, giving 14000. Counting the 100 from
                    // 1391 would give 114000. Materials used are 17000 - 14000 = 3000.
                    Assert.Equal(14000m, shown("LblMojodiyeMavadPayanDore"));  // 3 used, the later input left out
                    Assert.Equal(3000m, shown("LblGheymatTamamMavadMasrafi")); // available less closing
                    // Goods store: 4 before the period gives 4000, then 4 - 1 = 3 gives 3000.
                    Assert.Equal(4000m, shown("LblMojodiyeAvalDoreKala"));     // the goods' store
                    Assert.Equal(3000m, shown("LblMojodiyePayanDoreKala"));
                    // The 400 sits on 79321, a code under 7932, while 7933 carries its own 250.
                    Assert.Equal(400m, shown("LblSumDastmozTolid"));           // the wage account and those under it
                    Assert.Equal(250m, shown("LblSumSarbarTolid"));
                    // 700 on 8932 plus 100 on 8933. The 999 line from 1391 and the 30 on 8934,
                    // which was not chosen, are not counted.
                    Assert.Equal(800m, shown("LabSumHazinEdariFor"));          // the two expense accounts chosen, of the period only
                    Assert.Equal(300m, shown("LblSumDaramadKhadmat"));         // the sales return
                }
            }
            finally
            {
                // All seeded rows are removed even when an assertion fails: voucher lines by their
                // headers' san_no, then the headers, the stock moves of both warehouses and the
                // material.
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 93201)");
                    db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [san_no] = 93201");
                    db.ExecuteCommand("DELETE FROM [dbo].[Mojoudi] WHERE [Anbar_Code] IN (93201, 93202)");
                    db.ExecuteCommand("DELETE FROM [dbo].[Kala] WHERE [idKala] = 93201");
                }
            }
        }

        [Fact]
        public void ProductsProfitSummaryShowsTheProductsOfTheFirstWorkstationByCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewProductsProfitSummary]");
                db.ExecuteCommand("DELETE FROM [dbo].[CostWorkStation]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostWorkStation] ([WorkStationCode], [WorkStationName]) VALUES (5, 'A'), (6, 'B')");
                // Workstation 5 comes first. Product codes are strings, and 20 is inserted before
                // 10.
                foreach (var r in new object[][] { new object[] { 5, "20", 300m }, new object[] { 6, "30", 10m }, new object[] { 5, "10", 120m } })
                    db.ExecuteCommand("INSERT INTO [dbo].[ViewProductsProfitSummary] ([WorkStation_ID], [code_Product], [name_Product], [groupName], [SellMablagh]) VALUES ({0}, {1}, 'p', 'g', {2})",
                        r[0], r[1], r[2]);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود و زیان محصولات").PerformClick();
                Application.DoEvents();
                var report = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ProductsProfitSummary>().Last();
                // Code and sale amount of each listed product, joined; only workstation 5's
                // products appear, ordered by code, and workstation 6's product is left out.
                var grid = Field<DataGridView>(report, "Fennotro8DataGridView1");
                // the first workstation's products, by code
                Assert.Equal(new[] { "10 120", "20 300" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells["code_Product"].Value + " " + Convert.ToDecimal(r.Cells["SellMablagh"].Value).ToString("0")).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ProductsInCostDomainShowTheirPriceOverTheFinishedCost()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[viewCostMahsolatInCostDomain]");
                // Domain 2's product 102 sells at 1500 against a finished cost of 1200. Domain 1's
                // product 101 sells at 900 with a cost of 0.
                db.ExecuteCommand("INSERT INTO [dbo].[viewCostMahsolatInCostDomain] ([CostDomain_ID], [CosstDomainName], [CodeMahsolat], [NameMahsolat], [CodeGorouh], [nameGorouh], [CodeAnbar], [NameAnbar], [Mojodi], [MinMojodi], [GheymatForosh], [GheymatTamamShodeTolid]) " +
                    "VALUES (2, {0}, '102', {1}, '5', {2}, '1', {3}, 40, 10, 1500, 1200), (1, {4}, '101', {5}, '5', {2}, '1', {3}, 7, 2, 900, 0)",
                    "شرق", "کاشی", "سرامیک", "انبار محصول", "غرب", "سنگ");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostMahsolatInCostDomain>(main, main.mnuCost, "موجودی، قیمت فروش و بهای تمام شده محصولات در دامنه هزینه");
                try
                {
                    var grid = Field<DataGridView>(screen, "dgvKalaForoushBazaryab");
                    var shown = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsviewCostMahsolatInCostDomain)r.DataBoundItem).ToList();
                    // Rows are ordered by product code. The difference is 1500 - 1200 = 300, and
                    // the percent is 300 ÷ 1200 × 100 = 25.
                    Assert.Equal(new[] { "101", "102" }, shown.Select(r => r.CodeMahsolat));
                    Assert.Equal(300m, shown[1].DiffGheymatForosh);
                    Assert.Equal(25m, shown[1].DarsadDiffGheymatForosh);
                    Assert.Equal("شرق", shown[1].CosstDomainName);
                    // A zero finished cost gives a percent of 0.
                    Assert.Equal(0m, shown[0].DarsadDiffGheymatForosh);
                }
                finally
                {
                    screen.Close();
                }
                // a caller's group, warehouse and domain: only that domain's products
                var one = new Menu__Cost.ReportCost.Browse_CostMahsolatInCostDomain(EnSetrr.Browse, Program.User, 5, "", 1, "", 1, "");
                try
                {
                    main.OpenScreen(one);
                    Application.DoEvents();
                    var rows = Field<DataGridView>(one, "dgvKalaForoushBazaryab").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                    Assert.Equal(new[] { "101" }, rows.Select(r => ((clsviewCostMahsolatInCostDomain)r.DataBoundItem).CodeMahsolat));
                }
                finally
                {
                    one.Close();
                }
            }
        }

        [Fact]
        public void SalesByCityListTheYearsSaleLinesWithTheCustomersPhones()
        {
            string today = PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity>();
                // Two lines dated today, codes 9402 and 9401, and one dated 1390 for 9401 that is
                // expected to be left out.
                table.InsertAllOnSubmit(new[]
                {
                    new DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity { Tarikh = today, code_cala = 9402, City = "شیراز", Phon1 = "0711", Tedad = 2 },
                    new DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity { Tarikh = today, code_cala = 9401, City = "تبریز", Phon1 = "0411", MobilePerson2 = "0914", Tedad = 5 },
                    new DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity { Tarikh = "1390/05/05", code_cala = 9401, City = "تبریز", Tedad = 9 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فروش کالا با شهر").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ReportForoshWithCity>().Last();
                var rows = Rows<DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity>(screen);
                // Rows are filtered to the two seeded codes and come out ordered by code. The sum
                // label shows the number of rows, not the quantities.
                Assert.Equal(new[] { 9401, 9402 }, rows.Where(r => r.code_cala >= 9401 && r.code_cala <= 9402).Select(r => r.code_cala));
                Assert.Equal("0914", rows.Single(r => r.code_cala == 9401).MobilePerson2);
                Assert.Equal(rows.Count.ToString(), All(screen).OfType<Label>().Single(l => l.Name == "lblSumTedad").Text);
                // the foot strip shows the phones of the row the user moves to
                var grid = All(screen).OfType<DataGridView>().First();
                // No visible grid column shows the first phone; the phones appear in labels under
                // the grid instead.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.DataPropertyName == "Phon1");
                foreach (int code in new[] { 9401, 9402 })
                {
                    // Moving the current cell to each seeded row refreshes the labels. 9401 has
                    // both phones; 9402 has no mobile, so its joined text ends in a space.
                    grid.CurrentCell = grid.Rows[rows.FindIndex(r => r.code_cala == code)].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Assert.Equal(code == 9401 ? "0411 0914" : "0711 ", Field<Control>(screen, "lblPhon1").Text + " " + Field<Control>(screen, "lblMobile2").Text);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        // Stone cost and waste
        [Fact]
        public void StoneCostSumsTheCostsOfEveryCostDomain()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostDomain]");
                // Two domains, with direct costs of 1,000,000 and 500,000 and vital costs of 300
                // and 200.
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([Name], [HazinehMostaghim], [HazinehHayati], [TedadNafarateNahaee_shabane_Domain]) VALUES ({0}, 1000000, 300, 4), ({1}, 500000, 200, 8)",
                    "برش", "ساب");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostStonInDomain>(main, main.mnuCost, "بهای تمام شده سنگ در دامنه هزینه");
                Assert.Equal("برش", Field<Control>(screen, "lbl_Col2_1").Text);
                // The direct costs are summed to 1,500,000 and shown with group separators. The
                // vital costs sum to 300 + 200 = 500.
                Assert.Equal(string.Format("{0:n0}", 1500000m), Field<Control>(screen, "lbl_Col3_12").Text);
                Assert.Equal("500", Field<Control>(screen, "lbl_Col3_18").Text);
                Assert.Equal("-", Field<Control>(screen, "lbl_Col3_21").Text);
                Assert.False(Field<Control>(screen, "lbl_Col1_14").Enabled);
            }
        }

        [Fact]
        public void RegionStoneCostScreenShowsTheFirstRegionsBreakdownInItsGridUnderItsCaptions()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewCostStoneArea234]");
                // Region 3 has two rows, 7740 and 260, and region 6 has one row of 7750.
                db.ExecuteCommand("INSERT INTO [dbo].[ViewCostStoneArea234] ([RecordID], [CostDomain_ID], [Code], [Color_Name], [Sum_Price_All]) VALUES " +
                    "(7741, {0}, {1}, {2}, 7740), (7742, {3}, {4}, {5}, 7750), (7743, {0}, {6}, {7}, 260)", "3", "7741", "طوسی", "6", "7742", "قرمز", "7743", "زرد");
                // Regions 3 and 6, and comparison rows of them and of region 8, which is no region.
                db.ExecuteCommand("DELETE FROM [dbo].[CostDomain]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([CostDomainID], [DomainName]) VALUES (3, {0}), (6, {1})", "منطقه ۳", "منطقه ۶");
                db.ExecuteCommand("DELETE FROM [dbo].[ViewComparCostBetweenDomain]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewComparCostBetweenDomain] ([RecordID], [CostDomain_ID], [amount], [Code]) VALUES (7751, '3', '', 'C3'), (7752, '6', '', 'C6'), (7753, '8', '', 'C8')");
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_ReportCostStoneArea234>(main, main.mnuCost, "قیمت تمام شده مناطق");
                var grid = Field<DataGridView>(screen, "ADGVCostStoneArea234");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { "طوسی", "زرد" }, rows.Select(r => r.Cells["Color_Name"].Value));
                // Only the first region's rows appear: 7740 + 260 = 8000, with region 6's 7750
                // left out.
                Assert.Equal(8000m, rows.Sum(r => (decimal)r.Cells["Sum_Price_All"].Value));
                Assert.True(grid.Columns["Sum_Price_All"].Visible);
                Assert.False(grid.Columns["RecordID"].Visible);
                Assert.Equal("نام رنگ", grid.Columns["Color_Name"].HeaderText);
                // No visible column may show an empty header or a caption starting with Browse_.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && (c.HeaderText == "" || c.HeaderText.StartsWith("Browse_")));

                // Ctrl+End compares the region with the other regions.
                PressKey(screen, Keys.Control | Keys.End);
                var compared = Field<DataGridView>(screen, "ADGVViewComparCostBetweenDomain");
                // Only comparison rows for regions present in CostDomain remain, so C8 is dropped.
                Assert.Equal(new[] { "C3", "C6" }, ((BindingSource)compared.DataSource).Cast<DataBaseControlers.Class.F_Cost.View.clsViewComparCostBetweenDomain>().Select(r => r.Code));
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void StoneWasteByWorkstationShowsFromTheMenuTheFirstDomainsRows()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewZayatStonInLineWorkStation]");
                var rows = db.GetTable<DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation>();
                // Domain 9431 has two stations, with production 40 and 30, use 50 and 33, and
                // waste 10 and 3. Domain 9432's row is not shown.
                rows.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation { CostDomain_ID = 9431, Name = "برش", TolidMojud = 40, MasrafTolid = 50, Zayat = 10, PercentZayat = 20 });
                rows.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation { CostDomain_ID = 9431, Name = "صیقل", TolidMojud = 30, MasrafTolid = 33, Zayat = 3, PercentZayat = 9.0909m });
                rows.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation { CostDomain_ID = 9432, Name = "بسته بندی", TolidMojud = 1, MasrafTolid = 1 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ضایعات سنگ در خط ایستگاه کاری").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ZayatStonInLineWorkStation>().Single();
                var shown = Field<BindingSource>(screen, "BindingSource1").Cast<DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation>().ToList();
                Assert.Equal(new[] { "برش", "صیقل" }, shown.Select(r => r.Name).ToArray());
                // Totals are 40 + 30 = 70, 50 + 33 = 83 and 10 + 3 = 13. The percent is (20 +
                // 9.0909) ÷ 2 = 14.545…, shown as 14.55.
                Assert.Equal(new[] { 10m, 3m }, shown.Select(r => r.Zayat).ToArray());
                // the totals of those rows, the waste percent their mean to 2 places, each with its caption inside the strip
                Assert.Equal(new[] { "70", "83", "13", "14.55" }, new[] { "labSumTolid", "labSumMasraf", "labSumZayat", "labSumPercent" }.Select(n => Field<Control>(screen, n).Text));
                var strip = Field<Control>(screen, "fennotro8TableLayoutPanel1");
                // Every control in the footer strip must fit inside the strip's client area. The
                // control's text is used as the failure message.
                Assert.All(strip.Controls.Cast<Control>(), c => Assert.True(c.Right <= strip.ClientSize.Width && c.Bottom <= strip.ClientSize.Height, c.Text));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void StoneWasteOfTheLineShowsTheDomainsRowsWithTheirTotals()
        {
            int domain;
            using (var db = new LinqDataBaseDataContext())
            {
                // The lowest domain ID, or 0 when there is none, is the domain whose rows the
                // report is expected to show.
                domain = (int)db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().OrderBy(d => d.ID).Select(d => d.ID).FirstOrDefault();
                db.ExecuteCommand("DELETE FROM [dbo].[ViewZayatStonInLineDomain]");
                // domain, block, production, consumption, waste, waste percent, deleted, name
                foreach (var r in new object[][] { new object[] { domain, "M1", 100, 110m, 10m, 10m, 0, "برش" }, new object[] { domain, "M2", 300, 320m, 20m, 30m, 0, "صیقل" },
                    new object[] { domain, "M3", 50, 60m, 10m, 20m, 1, "برش" }, new object[] { domain + 1, "M4", 70, 90m, 20m, 25m, 0, "صیقل" } })
                    db.ExecuteCommand("INSERT INTO [dbo].[ViewZayatStonInLineDomain] ([CostDomainType_ID], [ShomarehMogazeh], [TolidMojud], [MasrafTolid], [Zayat], [PercentZayat], [IsDeleted], [Name]) " +
                        "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", r);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "زایات اشتون در خط تولید").PerformClick();
                Application.DoEvents();
                var report = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ZayatStonInLineDomain>().Last();
                var grid = Field<DataGridView>(report, "Amin8DataGridView1");
                // M3 is marked deleted and M4 belongs to the next domain, so only M1 and M2 show.
                Assert.Equal(new[] { "M1", "M2" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["ShomarehMogazeh"].Value)).ToArray());
                // the waste summed, the percent the mean of the rows' percents
                Assert.Equal("30", Field<Label>(report, "labSumZayat").Text);
                // The waste sums to 10 + 20 = 30, and the mean of the percents is (10 + 30) ÷ 2 =
                // 20.
                Assert.Equal("20", Field<Label>(report, "labSumPercent").Text);
                // the search keeps the rows whose name holds the text typed
                report.TextFind.Text = "صیقل";
                // DoSearch is private and is invoked directly after the text is set.
                report.GetType().GetMethod("DoSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, null);
                Assert.Equal(new[] { "M2" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["ShomarehMogazeh"].Value)).ToArray());
                // select row (F12) with no row chosen leaves the report as it is
                report.GetType().GetMethod("DoSelectRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, null);
            }
            finally
            {
                main.Dispose();
            }
        }

        // Capacity and output gauges
        [Fact]
        public void MonthGaugesSetTheWorkstationsOutputAgainstItsCapacityInEachMonthOfTheYear()
        {
            string year = Utilities.PersianDate.YearGet(Utilities.PersianDate.TodayString);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostProductionVolume]");
                // Workstation 7 has two entries in month 2 (capacity 60 with output 50, and 40
                // with 30) and one in month 3 (50 with 55). Workstation 9 and last year's entry
                // are left out.
                db.ExecuteCommand("INSERT INTO [dbo].[CostProductionVolume] ([WorkStationID], [Tarikh], [Capacity], [Reales]) VALUES (7, {0}, 60, 50), (7, {1}, 40, 30), (7, {2}, 50, 55), (9, {0}, 1000, 1000), (7, {3}, 500, 500)",
                    year + "/02/03", year + "/02/28", year + "/03/10", (int.Parse(year) - 1) + "/02/03");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Gauge.Browse_GaugeCapacityAndRealeDataInMonth>(main, main.mnuCost, "ظرفیت و تولید واقعی در ماه های سال");
                var bar = Field<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1");
                // The search button is clicked before the gauges are read.
                bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "bSearch").PerformClick();
                var february = Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_M2").Single;
                // Month 2's capacities 60 + 40 = 100 give the scale's maximum, and its outputs 50
                // + 30 = 80 give its value. Month 3's output of 55 is shown as it is, though it
                // exceeds capacity. Month 1 has no entries and reads 0.
                Assert.Equal(100f, february.MaxValue);
                Assert.Equal(80f, february.Value);
                var march = Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_M3");
                Assert.Equal(55f, march.Single.Value);
                Assert.Equal("خرداد", march.Labels[0].Text);
                Assert.Equal(0f, Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_M1").Single.Value);
                Assert.Equal(year, Field<Control>(screen, "newUCGroupPanel1").Text);
            }
        }

        [Fact]
        public void WeekGaugesNameTheDaysOfTheCurrentWeekFromSundayAndSetEachDaysOutputAgainstItsCapacity()
        {
            var today = Utilities.PersianDate.Today;
            // DayOfWeek counts Sunday as 0, so subtracting it from today gives this week's Sunday.
            // Tuesday is then Sunday + 2 and Friday Sunday + 5.
            var sunday = today.AddDays(-(int)today.ToDateTime().DayOfWeek);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostProductionVolume]");
                // Station 4 gets capacity 10 with output 8 on Tuesday, and capacity 25 with output
                // 13 on Friday.
                db.ExecuteCommand("INSERT INTO [dbo].[CostProductionVolume] ([WorkStationID], [Tarikh], [Capacity], [Reales]) VALUES (4, {0}, 10, 8), (4, {1}, 25, 13)", sunday.AddDays(2).ToString(), sunday.AddDays(5).ToString());
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_GaugeProdactCapacityAndProdactInWeek>(main, main.mnuCost, "ظرفیت و تولید واقعی در روزهای هفته");
                Field<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "bSearch").PerformClick();
                Assert.Equal("یکشنبه", Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Sunday").Labels[0].Text);
                Assert.Equal("سه شنبه", Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Tuesday").Labels[0].Text);
                Assert.Equal("شنبه", Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Saturday").Labels[0].Text);
                var tuesday = Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Tuesday").Single;
                Assert.Equal(new[] { 10f, 8f }, new[] { tuesday.MaxValue, tuesday.Value });
                var average = Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_WeekAverage");
                // The average gauge divides the week's totals by seven days: (10 + 25) ÷ 7 = 5 and
                // (8 + 13) ÷ 7 = 3.
                Assert.Equal(new[] { 5f, 3f }, new[] { average.Single.MaxValue, average.Single.Value });
            }
            // The stored procedure is called directly for today and station 4. It returns seven
            // rows starting on Sunday, with Tuesday's values in row 2.
            var week = new LinqDataBaseDataContext().Prodact_Get_Summary_Volume_In_Week(today.ToString(), 4);
            Assert.Equal(7, week.Rows.Count);
            Assert.Equal(sunday.ToString(), week.Rows[0]["Day"]);
            Assert.Equal(10m, week.Rows[2]["Capacity"]);
            Assert.Equal(8m, week.Rows[2]["Reales"]);
        }

        [Fact]
        public void WorkstationGaugesShowEachStationsOutputAsAShareOfItsCapacityOnTheDay()
        {
            var today = Utilities.PersianDate.Today;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostProductionVolume]");
                // Today, station 3 made 150 of 200 and station 5 made 10 with capacity 0.
                // Yesterday, station 3 made 40 of 100 and station 6 made 50 of 50.
                db.ExecuteCommand("INSERT INTO [dbo].[CostProductionVolume] ([WorkStationID], [Tarikh], [Capacity], [Reales]) VALUES (3, {0}, 200, 150), (5, {0}, 0, 10), (3, {1}, 100, 40), (6, {1}, 50, 50)",
                    today.ToString(), today.AddDays(-1).ToString());
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Gauge.Browse_GaugeCapacityAndRealeDataInWorkStation>(main, main.mnuCost, "ظرفیت و تولید واقعی ایستگاه های کاری");
                var gauges = Field<DevExpress.XtraGauges.Win.GaugeControl>(screen, "gaugeControl1").Gauges.Cast<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>();
                // There is only one gauge for today, 150 ÷ 200 = 75%, so station 5, with zero
                // capacity, gets no gauge.
                Assert.Equal(new[] { 75f }, gauges.Select(g => g.Single.Value));
                var buttons = Field<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().ToList();
                // The -1 button followed by refresh shows yesterday: 40 ÷ 100 = 40% and 50 ÷ 50 =
                // 100%, with the last gauge labelled for station 6.
                buttons.Single(b => b.Text == "العمل -1").PerformClick();
                buttons.Single(b => b.Text == "تازه سازي").PerformClick();
                Assert.Equal(new[] { 40f, 100f }, gauges.Select(g => g.Single.Value));
                Assert.Equal("6", gauges.Last().Labels.Last().Text);
            }
        }

        // Dormant goods
        [Fact]
        public void DormantGoodsListByCodeWithTheirQuantityAndCostTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewCostSleepKala]");
                // Codes 12 and 7 are inserted in that order, with quantities 40 and 10 and costs
                // 1,500,000 and 250,000.
                db.ExecuteCommand("INSERT INTO [dbo].[ViewCostSleepKala] ([CodeCala], [NameCala], [SanadDate], [Vahed], [YekhtelafDt], [CostKolAvasekDt]) VALUES (12, {0}, '1405/02/01', {1}, 40, 1500000), (7, {2}, '1405/01/10', {1}, 10, 250000)",
                    "کاشی 30", "متر", "سرامیک 60");
            }
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_ReportCostSleepKala>(main, main.mnuCost, "کالاهای راکد در بهای تمام شده");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                // Rows are listed by ascending code. The totals are 40 + 10 = 50 and 1,500,000 +
                // 250,000 = 1,750,000.
                Assert.Equal(new object[] { 7L, 12L }, rows.Select(r => r.Cells["CodeCala"].Value));
                Assert.False(grid.Columns["CostReportRang"].Visible);
                Assert.Equal("50", Field<Control>(screen, "LblSumWeight").Text);
                Assert.Equal("1,750,000", Field<Control>(screen, "LblSumPrice").Text);
            }
        }

        [Fact]
        public void DormantGoodsTurnToDescendingOnControlSAndNarrowToTheNameSearchedOnControlF()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewCostSleepKala]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewCostSleepKala] ([CodeCala], [NameCala], [YekhtelafDt], [CostKolAvasekDt]) VALUES (12, {0}, 40, 1500000), (7, {1}, 10, 250000), (9, {2}, 5, 1000)",
                    "کاشی 30", "سرامیک 60", "کاشی 20");
            }
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_ReportCostSleepKala>(main, main.mnuCost, "کالاهای راکد در بهای تمام شده");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // The form's protected OnKeyUp is invoked by reflection to deliver the key
                // combinations to the screen.
                var keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
                // Ctrl+S turns the order to descending code: 12, 9, 7.
                keyUp.Invoke(screen, new object[] { new KeyEventArgs(Keys.Control | Keys.S) });
                Assert.Equal(new object[] { 12L, 9L, 7L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeCala"].Value));
                keyUp.Invoke(screen, new object[] { new KeyEventArgs(Keys.Control | Keys.F) });
                // After Ctrl+F, setting the search text narrows the rows to names containing it
                // while keeping the descending order. The quantity total follows: 40 + 5 = 45.
                Field<TextBox>(screen, "tbSearch").Text = "کاشی";
                Assert.Equal(new object[] { 12L, 9L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeCala"].Value));
                Assert.Equal("45", Field<Control>(screen, "LblSumWeight").Text);
            }
        }
    }
}
