using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Jobs of the marketer, web shop, warehouse and cost menus, opened from the main window on a fresh database.</summary>
    [Collection("Database")]
    public class MkcostTests
    {
        public MkcostTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Runs the action, handing the modal window it opens to the fill and then, unless the fill closed it, accepting it
        /// (its OK, or Yes on a question).</summary>
        static void Answering(System.Action<Form> fill, System.Action action)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                fill(box);
                if (box.DialogResult == DialogResult.None)
                    (box.AcceptButton as Button ?? box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes")).PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void DailyInvoicesOfTheLatestGoodsListSalesAndPurchasesAndCountThem()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewTedadAmaliatFactor]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewTedadAmaliatFactor] ([FactorKharidID], [FactorKharidTypeName], [jtCalaName], [StoreName], [StoreID], [Code_cala], [FactorKharidDate], [ShomareFactor], [AsnadQuantity]) VALUES " +
                    "(15, {0}, {2}, {3}, 2, 5, '1405/02/10', 104, 1), (11, {0}, {2}, {3}, 1, 5, '1405/02/10', 101, 4), (12, {1}, {2}, {3}, 1, 5, '1405/02/10', 102, 7), " +
                    "(13, {0}, {2}, {3}, 1, 5, '1405/02/10', 103, 2.5), (14, {0}, {2}, {3}, 1, 5, '1405/02/09', 99, 9)",
                    "فروش", "خرید", "پیچ", "انبار مرکزی");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Browse_JameMehgdarFactorYekRooz>(main, main.mnuWarehouse, "جمع مقدار فاکتورهای یک روز");
                var rows = Field<BindingSource>(screen, "bindingSource1").List.Cast<clsViewTedadAmaliatFactor>().ToList();
                Assert.Equal(new[] { 101, 102, 103 }, rows.Select(r => r.ShomareFactor));
                Assert.Equal("3", Field<Control>(screen, "lblRowCount").Text);
                Assert.Equal("13.5", Field<Control>(screen, "lblSumQuantity").Text);
                Assert.Equal("پیچ", screen.LeftPanelText);
                Assert.StartsWith("انبار مرکزی : از تاریخ 1405/02/10 تا تاریخ 1405/02/10", screen.TopBoxText);
            }
        }

        [Fact]
        public void ChangePiecesOfTheWorkstationShowPlannedAgainstActualUseAndAreAddedAndEditedFromTheMenu()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostChangePiece]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostChangePiece] ([CostDomainID], [WorkStationID], [WorkStationName], [AzTarikh], [TaTarikh], [DefaultUse], [RealUse], [TedadKalaa], [Description]) VALUES " +
                    "(1, 7, {0}, '1405/01/01', '1405/01/31', 10, 12.5, NULL, 'a'), (1, 7, {0}, '1405/02/01', '1405/02/31', 8, 6, NULL, 'b'), " +
                    "(1, 7, {0}, '1405/03/01', '1405/03/31', 5, 5, 3, 'c'), (1, 9, {1}, '1405/01/01', '1405/01/31', 4, 4, NULL, 'd')", "پرس", "برش");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_ReportCostChangePiece>(main, main.mnuCost, "گزارش هزینه های تغییر قطعه ساخت");
                var grid = Field<DataGridView>(screen, "dgvCostDomain");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostChangePiece)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.Description));
                Assert.Equal(new[] { 2.5m, -2m }, rows.Select(r => r.differ));
                Assert.Equal("پرس", grid.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "WorkStationName").Value);
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "CostDomainValueForHahsableID").Visible);
                var bar = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1");
                Answering(d =>
                {
                    var piece = (Menu__Cost.Frm_Cost_ChangePiece)d;
                    piece.txtAzTarikh.Text = "1405/04/01";
                    piece.txtTaTarikh.Text = "1405/04/31";
                    piece.txtDefaultUse.Text = "3";
                    piece.txtDescription.Text = "e";
                    piece.Save();
                }, () => bar.Buttons["colbtnAdd"].PerformClick());
                grid.Rows[0].Selected = true;
                Answering(d => { ((Menu__Cost.Frm_Cost_ChangePiece)d).txtRealUse.Text = "11"; ((Menu__Cost.Frm_Cost_ChangePiece)d).Save(); }, () => bar.Buttons["colbtnEdit"].PerformClick());
                rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostChangePiece)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "a", "b", "e" }, rows.Select(r => r.Description));
                Assert.Equal(new[] { 1m, -2m, -3m }, rows.Select(r => r.differ));
                Assert.Equal(new[] { "پرس", "پرس", "پرس" }, rows.Select(r => r.WorkStationName));
            }
        }

        [Fact]
        public void ConsumptionPriceDiscrepancyShowsTheWorkstationsGoodsOfThePeriodWithBothPrices()
        {
            string year = string.Format("{0:0000}", Utilities.PersianDate.Today.Year);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewMoghayeratGheymatMasraf]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewMoghayeratGheymatMasraf] ([WorkStationID], [Tarikh], [CodeKooteh], [NameKooteh], [GheymatPishbin], [RealPrice]) VALUES " +
                    "(4, {0}, 'K2', {2}, 1200, 1350), (4, {0}, 'K1', {3}, 500, 480), (4, {1}, 'K3', {3}, 1, 1), (6, {0}, 'K9', {2}, 7, 7)",
                    year + "/01/01", (int.Parse(year) - 1) + "/12/29", "پیچ", "مهره");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_CostMoghayeratGheymatMasraf>(main, main.mnuCost, "گزارش مغایرت گیری قیمت مصرف");
                var grid = Field<DataGridView>(screen, "newAmin8DataGridView1");
                Assert.Equal(new[] { "K1", "K2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CalaCode"].Value));
                Assert.Equal(new object[] { 500m, 1200m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PredictedPrice"].Value));
                Assert.Equal(new[] { 480m, 1350m }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf)r.DataBoundItem).RealPrice));
                Assert.True(grid.ReadOnly);
            }
        }

        [Fact]
        public void CouponEfficiencyReadsTheDomainsWorkstationLinesThroughItsProcedureWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewEfflciencyKup]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewEfflciencyKup] ([CostDomain_ID], [Cost_WorkStation_ID], [FactorCode], [Tarikh], [FullKala], [Count], [Price]) VALUES " +
                    "(2, 5, 12, '1405/01/03', {0}, 3, 1000), (2, 5, 11, '1405/01/02', {0}, 2.5, 400), (2, 8, 13, '1405/01/01', {0}, 1, 1), (3, 5, 14, '1405/01/01', {0}, 1, 1)", "کوپن");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_CostReportEfflciencyKup>(main, main.mnuCost, "گزارش راندمان کوپن");
                var rows = Field<BindingSource>(screen, "BindingSource1").List.Cast<DataBaseControlers.Class.F_Cost.clsViewEfflciencyKup>().ToList();
                Assert.Equal(new[] { 11, 12 }, rows.Select(r => r.FactorCode));
                Assert.Equal(new[] { 1000m, 3000m }, rows.Select(r => r.PriceSum));
                var grid = Field<DataGridView>(screen, "Amin8DataGridView1");
                Assert.Equal("شماره فاکتور", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "FactorCode").HeaderText);
            }
        }

        /// <summary>Runs the action on the first shown form of type T once the message loop that shows it runs.</summary>
        static Timer WhenShown<T>(System.Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void MarketerPerformanceNetsEachMarketersSalesAgainstReturnsAndDiscountsOfThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ForoushBazaryab]");
                db.ExecuteCommand("INSERT INTO [dbo].[ForoushBazaryab] ([Tarikh], [CodeVisitor], [NameVisitor], [NumFactor], [IsBargasht], [Tedad], [Mablagh], [Takhfif]) VALUES " +
                    "('1405/03/01', 8, {0}, '1', 0, 10, 1000000, 50000), ('1405/03/02', 8, {0}, '2', 0, 6, 400000, 0), ('1405/03/03', 8, {0}, '3', 1, 2, 200000, 10000), " +
                    "('1405/03/02', 5, {1}, '4', 0, 4, 300000, 30000), ('1405/04/01', 5, {1}, '5', 0, 99, 999999, 0)", "رضایی", "کریمی");
            }
            using (var main = new frmMainDefualt())
            {
                string refused = null;
                var fill = WhenShown<frmGet_KarkerdKoliBazaryab>(dialog =>
                {
                    Field<Control>(dialog, "txtAzTarikh").Text = "1405/03/01";
                    Field<Control>(dialog, "txtTaTarikh").Text = "1405/13/31";
                    // a date the dialog refuses: it stays open
                    var box = WhenShown<Form>(message => { refused = message.Controls.Count.ToString(); message.Close(); });
                    Field<Button>(dialog, "btnRegister").PerformClick();
                    box.Dispose();
                    Field<Control>(dialog, "txtTaTarikh").Text = "1405/03/31";
                    Field<Button>(dialog, "btnRegister").PerformClick();
                });
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارکرد کلی بازاریاب").PerformClick();
                fill.Dispose();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseKarkerdKoliBazaryab>().Last();
                var rows = (ViewKarkerdKoliBazaryab)Field<DataGridView>(screen, "dataGridView1").DataSource;
                Assert.Equal(new[] { 5, 8 }, rows.Select(r => r.Code_Visitor));
                Assert.Equal(new[] { 270000m, 1160000m }, rows.Select(r => r.KhalesMablagForosh));
                Assert.Equal("1,430,000", Field<Control>(screen, "labKhalesForosh").Text);
                Assert.Equal("3", Field<Control>(screen, "labSumFactor").Text);
                Assert.NotNull(refused);
            }
        }

        [Fact]
        public void MarketerNetPerformanceListsTheGoodsWithTheirNetTotalsOnceShown()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[VewKhalesKarkerdBazryab]");
                db.ExecuteCommand("INSERT INTO [dbo].[VewKhalesKarkerdBazryab] ([code_cala], [name], [KhalesTedadForosh], [KhalesBasteForosh], [SumMablagForosh], [KhalesMablagForosh]) VALUES " +
                    "(21, {0}, 12, 1, 500000, 450000), (22, {1}, 3.5, 0, 90000, 80000)", "چای", "قند");
            }
            using (var main = new frmMainDefualt())
            {
                var fill = WhenShown<frmGet_KarkerdKoliBazaryab>(dialog =>
                {
                    Field<Control>(dialog, "txtAzTarikh").Text = "1405/01/01";
                    Field<Control>(dialog, "txtTaTarikh").Text = "1405/06/31";
                    Field<Button>(dialog, "btnRegister").PerformClick();
                });
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "خلاصه عملکرد بازاریاب").PerformClick();
                fill.Dispose();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseKhalesKarkerdBazaryab>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new object[] { 21, 22 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((Utilities.IGMainTable)r.DataBoundItem).GetValue("code_cala")));
                Assert.Equal("خالص مبلغ فروش", grid.Columns["KhalesMablagForosh"].HeaderText);
                Assert.False(grid.Columns["Select"].Visible);
                Assert.Equal("530,000", Field<Control>(screen, "labKhalesForosh").Text);
                Assert.Equal("15.5", Field<Control>(screen, "labJamTedad").Text);
            }
        }

        [Fact]
        public void CostWorkstationsListWithTheirParentAndTypeAreAddedRenamedAndDeletedAndTheSubworkstationSharesOpen()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostWorkStation]");
                db.ExecuteCommand("DELETE FROM [dbo].[CostWorkStationType]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostWorkStationType] ([ID], [Name]) VALUES (1, {0})", "تولیدی");
                db.ExecuteCommand("INSERT INTO [dbo].[CostWorkStation] ([WorkStationCode], [WorkStationName], [ParentWorkStationCode], [CostWorkStationTypeID]) VALUES " +
                    "(2, {0}, 1, 1), (1, {1}, 0, 1)", "پرس", "خط تولید");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = Open<Menu__Cost.Browse_CostWorkStation>(main, main.mnuCost, "کارگاه های هزینه");
                var rows = Field<DataGridView>(screen, "dgvCostWorkStation").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_Cost.clsViewCostWorkStation)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "خط تولید", "پرس" }, rows.Select(r => r.WorkStationName));
                Assert.Equal(new[] { "", "خط تولید" }, rows.Select(r => r.ParentWorkStationName));
                Assert.Equal("تولیدی", rows[1].WorkStationTypeName);
                Assert.False(Field<DevComponents.DotNetBar.BubbleButton>(screen, "btnDeleteAll").Enabled);
                var grid = Field<DataGridView>(screen, "dgvCostWorkStation");
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Answering(d => d.Controls.OfType<TextBox>().Single().Text = "برش", () => screen.RunHotkey(Keys.F3));
                grid.CurrentCell = grid.Rows[2].Cells[1];
                Answering(d => d.Controls.OfType<TextBox>().Single().Text = "برش دوم", () => screen.RunHotkey(Keys.F2));
                Assert.Equal(new[] { "3", "برش دوم", "1" }, new[] { 0, 1, 2 }.Select(i => grid.Rows[2].Cells[i].FormattedValue.ToString()));
                grid.CurrentCell = grid.Rows[2].Cells[1];
                Answering(d => { }, () => screen.RunHotkey(Keys.F4));
                Assert.Equal(new[] { "خط تولید", "پرس" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue.ToString()));

                var shares = Open<Menu__Cost.Browse_CostSubworkstationSetting>(main, main.mnuCost, "نسبت های زیر کارگاه ها");
                var columns = Field<DataGridView>(shares, "dgvCostSubworkstationSetting").Columns.Cast<DataGridViewColumn>().ToList();
                Assert.Equal(new[] { "MozdRatio", "SarbarRatio", "KalamasrafiRatio" }, columns.Where(c => c.Visible && c.DefaultCellStyle.Format.StartsWith("c")).Select(c => c.DataPropertyName));
                Assert.False(columns.Single(c => c.DataPropertyName == "IDSub").Visible);
            }
        }

        [Fact]
        public void MarketerPerformanceKeepsToThePickedLevelAccountAndGoodsGroupAndAnOpenInvoiceBoundIsTheLargestNumber()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ForoushBazaryab]");
                db.ExecuteCommand("INSERT INTO [dbo].[ForoushBazaryab] ([Tarikh], [IDLevel1], [CodeVisitor], [NameVisitor], [NumFactor], [CodeHesab], [IsBargasht], [Tedad], [Mablagh], [Takhfif]) VALUES " +
                    "('1405/03/01', 701, 8, 'a', '7701', 3301, 0, 1, 1000, 0), ('1405/03/01', 702, 8, 'a', '7702', 3301, 0, 1, 500, 0), ('1405/03/02', 701, 8, 'a', '7701', 3301, 1, 1, 200, 0), " +
                    "('1405/03/03', 701, 8, 'a', '7703', 3302, 0, 1, 70, 0)");
                db.ExecuteCommand("INSERT INTO [dbo].[ForoushBazaryabKala] ([Tarikh], [NumFactor], [IsBargasht], [CodeGorouhKala]) VALUES ('1405/03/01', '7701', 0, 7741)");
            }
            System.Func<long, int, ViewKarkerdKoliBazaryab> select = (hesab, group) => Facade.Method.F_BargashtForosh.F_BargashtForoshReports.SelectFormKarkerdKoli("1405/03/01",
                "1405/03/31", "", hesab, group, new System.Collections.Generic.List<decimal>(), new ViewLevelAfloat { IDLevelAfloat = 701 }, null, null, null);
            var view = select(3301, 0);
            Assert.Equal(800m, view.Single().KhalesMablagForosh);
            Assert.Equal(1, view.SumFaktor);
            Assert.Equal(1000m, select(0, 7741).Single().KhalesMablagForosh);
            Assert.Equal(870m, select(0, 0).Single().KhalesMablagForosh);
            Assert.Equal(int.MaxValue, Utilities.ClsNumber.ToInt("9999999999"));
        }

        [Fact]
        public void WebShopOrdersReportListsTheYearsOrdersWithTheirTotals()
        {
            string year = string.Format("{0:0000}", Utilities.PersianDate.Today.Year);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewTotalOrdersReport]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewTotalOrdersReport] ([Code], [Date_Order], [Code_Hesab], [Name_Hesab], [Name_Person], [Price_Total], [Tax], [Discount], [Dues], [Source]) VALUES " +
                    "(1, {0}, 1101, 'h', {2}, 250000, 9000, 1000, 30000, 1), (2, {0}, 1101, 'h', {3}, 120000, 4000, NULL, 20000, 3), (3, {1}, 1101, 'h', {2}, 999, 1, 1, 1, 1)",
                    year + "/01/01", (int.Parse(year) - 1) + "/12/29", "علی", "رضا");
            }
            using (var main = new frmMainDefualt())
            {
                Global.gMainForm = main;
                var screen = Open<Menu__EShop.F_ReportEshop.BrowseTotalOrdersReport>(main, main.mnuEShop, "گزارش کل فاکتورهای فروش");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new object[] { 1L, 2L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value));
                Assert.EndsWith("2", Field<Control>(screen, "labSumCount").Text);
                Assert.EndsWith("370,000", Field<Control>(screen, "labSumPrice").Text);
                Assert.EndsWith("13,000", Field<Control>(screen, "labSumTax").Text);
                Assert.EndsWith("50,000", Field<Control>(screen, "LabSumDues").Text);
            }
        }
    }
}
