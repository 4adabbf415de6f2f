using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__Cost;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The cost accounting jobs, opened from the main window's cost menu on a fresh database.</summary>
    [Collection("Database")]
    public class CostTests
    {
        public CostTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        /// <summary>Opens the screen of the cost menu item with this caption inside the main window.</summary>
        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Runs the action, handing the modal window it opens to the fill and then accepting it (its OK, or Yes on a question).</summary>
        static void Accepting(System.Action<Form> fill, System.Action action)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                fill(box);
                (box.AcceptButton as Button ?? box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes")).PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Clicks the cell of the grid's first row and takes the account of that code in the picker it opens.</summary>
        static void PickAccount(Form screen, DataGridView grid, int column, string code)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var picker = Application.OpenForms.OfType<Browse_HesabCompiledEntry>().FirstOrDefault(f => f.Visible);
                if (picker == null)
                    return;
                timer.Stop();
                var accounts = Field<DataGridView>(picker, "cnfHesab");
                accounts.CurrentCell = accounts.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == code).Cells[0];
                picker.Pick();
            };
            timer.Start();
            grid.CurrentCell = grid.Rows[0].Cells[column];
            screen.GetType().GetMethod("dgvCostRelationHesab_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { grid, new DataGridViewCellEventArgs(column, 0) });
            timer.Dispose();
        }

        [Fact]
        public void CostHeadingsShowTheirControlRealAndOffsetAccountsWithTitlesAndTakeThePickedAccountOfTheClickedColumn()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostRelationHesab]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (1101, 5101, 6101)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1101, {0}), (5101, {1}), (6101, {2})", "موجودی مواد", "هزینه مواد", "تسهیم مواد");
                db.ExecuteCommand("INSERT INTO [dbo].[CostRelationHesab] ([TypeHazineh], [CodeHesabControl], [CodeHesabReal], [CodeHesabOffset]) VALUES (1, 1101, 5101, 6101), (2, 1101, NULL, NULL)");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostRelationHesab>(main, "سرفصل های هزینه و حساب های کنترل، واقعی و آفست");
                var grid = Field<DataGridView>(screen, "dgvCostRelationHesab");
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("1101", grid.Rows[0].Cells["CodeHesabControl"].Value);
                Assert.Equal("موجودی مواد", grid.Rows[0].Cells["OnvanHesabControl"].Value);
                Assert.Equal("هزینه مواد", grid.Rows[0].Cells["OnvanHesabReal"].Value);
                Assert.Equal("تسهیم مواد", grid.Rows[0].Cells["OnvanHesabOffset"].Value);
                Assert.Equal("", grid.Rows[1].Cells["OnvanHesabReal"].Value);
                Assert.True(grid.Columns["CodeHesabControl"].ReadOnly);
                Assert.False(grid.Columns["CodeHesabOffset"].ReadOnly);
                PickAccount(screen, grid, grid.Columns["CodeHesabOffset"].Index, "5101");
                PickAccount(screen, grid, grid.Columns["CodeHesabControl"].Index, "6101");
                Assert.Equal("تسهیم مواد", grid.Rows[0].Cells["OnvanHesabControl"].Value);
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new decimal?[] { 6101, 5101, 5101 }, db.CostRelationHesabs.Where(r => r.TypeHazineh == 1).Select(r => new[] { r.CodeHesabControl, r.CodeHesabReal, r.CodeHesabOffset }).Single());
        }

        [Fact]
        public void MachineStoppagesListInTheirOrderWithTheShiftColumnsAndAreRecordedEditedAndDeleted()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostMachineryInteruption]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostMachineryInteruption] ([CostDomainID], [KalaMasrafi], [OnvanMachine], [StartDateShift], [FinalDateShift], [DurationShift], [DurationIde]) VALUES (1, {0}, {1}, '1405/01/05', '1405/01/05', 8, 1.5), (2, {2}, {3}, '1405/01/06', '1405/01/07', 16, 4)",
                    "تسمه", "برش 1", "روغن", "پرس 2");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostMachineryInteruption>(main, "توقفات ماشین آلات");
                var grid = Field<DataGridView>(screen, "dgvCostMachineryInteruption");
                var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n);
                Assert.Equal(new[] { "DurationIde", "DurationShift", "FinalDateShift", "KalaMasrafi", "OnvanMachine", "StartDateShift" }, shown);
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("برش 1", rows[0].Cells["OnvanMachine"].Value);
                Assert.Equal(4m, rows[1].Cells["DurationIde"].Value);
                Assert.Same(rows[0].DataBoundItem, screen.SelectedCostMachineryInteruption);
                var bar = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1");
                System.Action<string> click = tag => bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => (string)b.Tag == tag).PerformClick();
                Accepting(d => { d.Controls["txt0"].Text = "برش 3"; d.Controls["txt5"].Text = "2.5"; }, () => click(BubbleBar.btnInsert));
                Assert.Equal(2.5m, grid.Rows[2].Cells["DurationIde"].Value);
                grid.CurrentCell = grid.Rows[0].Cells["OnvanMachine"];
                Accepting(d => d.Controls["txt0"].Text = "برش 4", () => click(BubbleBar.btnEdit));
                grid.CurrentCell = grid.Rows[1].Cells["OnvanMachine"];
                Accepting(d => { }, () => click(BubbleBar.btnDelete));
                Assert.Equal(new object[] { "برش 4", "برش 3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OnvanMachine"].Value));
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "برش 4", "برش 3" }, db.CostMachineryInteruptions.OrderBy(r => r.ID).Select(r => r.OnvanMachine));
        }

        [Fact]
        public void ControlRealAndOffsetClosingOpensForTheUserWithItsTotalMessage()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostCloseRealControlOffset>(main, "کنترل، واقعی و آفست");
                Assert.Same(Program.User, screen.CurrentUser);
                Assert.Equal(Utilities.EnSetrr.Browse, screen.pESetrr);
                Assert.Contains(MessageList.messages.Keys, k => k.StartsWith("Browse_CostCloseRealControlOffset.E001"));
            }
        }

        [Fact]
        public void ProfitAndLossDialogStartsAtTodayAndNamesTheAccountsAndStoresEntered()
        {
            int store;
            using (var db = new LinqDataBaseDataContext())
            {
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
                    Field<Amin8TextBox>(screen, "txtCodeHesabSarbarTolid").Text = "9999";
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
        public void AnalysisByFloatingLevelsNumbersThisYearsColumnsAndScalesTheEstimatedPrice()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[AmoodEstimatedKalaMasrafetc]");
                db.ExecuteCommand("INSERT INTO [dbo].[AmoodEstimatedKalaMasrafetc] ([CostDomainID], [Tarikh], [KalaGroupID], [NameKalaGroup], [PersianName], [FFormula], [PredictionUnitPrice], [MasrafMostaghimKol], [MasrafGheyreMostaghimKol]) VALUES " +
                    "(1, {0}, 7, {1}, {2}, NULL, 0.35, 1000, 250), (2, {3}, 8, {4}, {2}, {5}, 0.5, 0, 0), (1, {6}, 9, {7}, {2}, NULL, 1, 0, 0)",
                    year + "/01/02", "رنگ", "مواد مصرفی", year + "/01/01", "چسب", "10×2", (int.Parse(year) - 1) + "/12/29", "پارسال");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_SortedTolidByLevelFloat>(main, "تحلیل برآوردی و واقعی بر اساس سطوح شناور");
                var rows = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_Cost.clsViewAnalyzeEstimatedKalaMasrafi)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "چسب", "رنگ" }, rows.Select(r => r.NameKalaGroup));
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.Radif));
                Assert.Equal(35m, rows[1].PredictionUnitPrice);
                Assert.Equal("250×100÷1000", rows[1].FFormula);
                Assert.Equal("10×2", rows[0].FFormula);
                Assert.Contains("مواد مصرفی", screen.lblSearch.Text);
            }
        }

        [Fact]
        public void StoneCostSumsTheCostsOfEveryCostDomain()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostDomain]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([Name], [HazinehMostaghim], [HazinehHayati], [TedadNafarateNahaee_shabane_Domain]) VALUES ({0}, 1000000, 300, 4), ({1}, 500000, 200, 8)",
                    "برش", "ساب");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostStonInDomain>(main, "بهای تمام شده سنگ در دامنه هزینه");
                Assert.Equal("برش", Field<Control>(screen, "lbl_Col2_1").Text);
                Assert.Equal(string.Format("{0:n0}", 1500000m), Field<Control>(screen, "lbl_Col3_12").Text);
                Assert.Equal("500", Field<Control>(screen, "lbl_Col3_18").Text);
                Assert.Equal("-", Field<Control>(screen, "lbl_Col3_21").Text);
                Assert.False(Field<Control>(screen, "lbl_Col1_14").Enabled);
            }
        }

        [Fact]
        public void ConsumablesOfTheCostDomainsShowTheirWholeCostInNameOrder()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            long domain;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostKalaMasrafi]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([Name]) VALUES ({0})", "پرداخت");
                domain = db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().Max(d => d.ID);
                db.ExecuteCommand("INSERT INTO [dbo].[CostKalaMasrafi] ([CostDomainID], [Tarikh], [KalaMasrafiName], [MavadeMasrafi], [TedadMasrofShodeh], [BahayeVahed]) VALUES " +
                    "({0}, {1}, {2}, {3}, 4, 2500), ({0}, {1}, {4}, {5}, 10, 300), ({6}, {1}, {7}, {7}, 1, 1)",
                    domain, year + "/01/05", "ب", "سمباده", "الف", "دیسک", domain + 1000, "دامنه دیگر");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostKalaMasrafi>(main, "مواد مصرفی در دامنه های هزینه");
                var grid = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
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
                db.ExecuteCommand("INSERT INTO [dbo].[CostEstimateKalaMasrafi] ([CostWorkStation_ID], [CostProduct_ID], [Code_Kala], [Count_useBar], [BuyPrice]) VALUES (3, 9, 501, 1000, 2), (3, 8, 501, 7, 7)");
            }
            using (var screen = new Browse_CostEstimateKalaMasrafi(Utilities.EnSetrr.Browse, Program.User, 3, "برش", 9, 77, "میز", 250, 8m, 2000, 0, 500))
            {
                var rows = Field<System.Collections.Generic.List<DataBaseControlers.Class.F_Cost.clsViewCostEstimateKalaMasrafi>>(screen, "ListCostEstimateKalaMasrafi");
                var row = Assert.Single(rows);
                Assert.Equal("ورق فولادی", row.Name_cala);
                Assert.Equal(4m, row.DailyConsume);
                Assert.Equal(0.5m, row.TimeConsume);
                Assert.Equal(2000m, row.TotalYearConsumePrice);
                Assert.Equal(2m, row.use_cala2_forVahed_in_cala1);
                screen.GetType().GetMethod("DoExit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal(2000m + 8m + 1m, row.SumAllPriceEstimate);
            }
        }

        [Fact]
        public void MaterialAndSalaryStatementSetsWhatTheRealAccountSpentAgainstTheOffsetAccountsEstimate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostRelationHesab]");
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [code] IN (5101, 6101, 5102)");
                db.ExecuteCommand("INSERT INTO [dbo].[CostRelationHesab] ([TypeHazineh], [CodeHesabControl], [CodeHesabReal], [CodeHesabOffset]) VALUES (1, 1101, 5101, 6101), (2, 1102, 5102, NULL)");
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date]) VALUES (1, 9001, '1405/02/01')");
                long header = db.ExecuteQuery<long>("SELECT MAX([CodeRooz]) FROM [dbo].[roozheader]").Single();
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh], [bestan]) VALUES ({0}, 5101, 700, 0), ({0}, 6101, 0, 500), ({0}, 5102, 300, 100)", header);
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_SouratGardeshMaterialAndSalary>(main, "صورت گردش مواد و دستمزد");
                var grid = Field<DataGridView>(screen, "dgvSouratGardeshHazine");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("1101", rows[0].Cells["CodeHesabControl"].Value);
                Assert.Equal(500m, rows[0].Cells["MablaghePeseeshbini"].Value);
                Assert.Equal(700m, rows[0].Cells["MablaghVagheei"].Value);
                Assert.Equal(200m, rows[0].Cells["Enheraf"].Value);
                Assert.Equal(0m, rows[1].Cells["MablaghePeseeshbini"].Value);
                Assert.Equal(200m, rows[1].Cells["Enheraf"].Value);
                Assert.Equal("400", Field<Control>(screen, "lblSumEnheraf").Text);
            }
        }

        [Fact]
        public void MonthGaugesSetTheWorkstationsOutputAgainstItsCapacityInEachMonthOfTheYear()
        {
            string year = Utilities.PersianDate.YearGet(Utilities.PersianDate.TodayString);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostProductionVolume]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostProductionVolume] ([WorkStationID], [Tarikh], [Capacity], [Reales]) VALUES (7, {0}, 60, 50), (7, {1}, 40, 30), (7, {2}, 50, 55), (9, {0}, 1000, 1000), (7, {3}, 500, 500)",
                    year + "/02/03", year + "/02/28", year + "/03/10", (int.Parse(year) - 1) + "/02/03");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Gauge.Browse_GaugeCapacityAndRealeDataInMonth>(main, "ظرفیت و تولید واقعی در ماه های سال");
                var bar = Field<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1");
                bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "bSearch").PerformClick();
                var february = Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_M2").Single;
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
            var sunday = today.AddDays(-(int)today.ToDateTime().DayOfWeek);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostProductionVolume]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostProductionVolume] ([WorkStationID], [Tarikh], [Capacity], [Reales]) VALUES (4, {0}, 10, 8)", sunday.AddDays(2).ToString());
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_GaugeProdactCapacityAndProdactInWeek>(main, "ظرفیت و تولید واقعی در روزهای هفته");
                Field<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "bSearch").PerformClick();
                Assert.Equal("یکشنبه", Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Sunday").Labels[0].Text);
                Assert.Equal("سه شنبه", Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Tuesday").Labels[0].Text);
                Assert.Equal("شنبه", Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Saturday").Labels[0].Text);
                var tuesday = Field<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>(screen, "CiG_Tuesday").Single;
                Assert.Equal(new[] { 10f, 8f }, new[] { tuesday.MaxValue, tuesday.Value });
            }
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
                db.ExecuteCommand("INSERT INTO [dbo].[CostProductionVolume] ([WorkStationID], [Tarikh], [Capacity], [Reales]) VALUES (3, {0}, 200, 150), (5, {0}, 0, 10), (3, {1}, 100, 40), (6, {1}, 50, 50)",
                    today.ToString(), today.AddDays(-1).ToString());
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Gauge.Browse_GaugeCapacityAndRealeDataInWorkStation>(main, "ظرفیت و تولید واقعی ایستگاه های کاری");
                var gauges = Field<DevExpress.XtraGauges.Win.GaugeControl>(screen, "gaugeControl1").Gauges.Cast<DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge>();
                Assert.Equal(new[] { 75f }, gauges.Select(g => g.Single.Value));
                var buttons = Field<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().ToList();
                buttons.Single(b => b.Text == "العمل -1").PerformClick();
                buttons.Single(b => b.Text == "تازه سازي").PerformClick();
                Assert.Equal(new[] { 40f, 100f }, gauges.Select(g => g.Single.Value));
                Assert.Equal("6", gauges.Last().Labels.Last().Text);
            }
        }

        [Fact]
        public void DormantGoodsListByCodeWithTheirQuantityAndCostTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewCostSleepKala]");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewCostSleepKala] ([CodeCala], [NameCala], [SanadDate], [Vahed], [YekhtelafDt], [CostKolAvasekDt]) VALUES (12, {0}, '1405/02/01', {1}, 40, 1500000), (7, {2}, '1405/01/10', {1}, 10, 250000)",
                    "کاشی 30", "متر", "سرامیک 60");
            }
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_ReportCostSleepKala>(main, "کالاهای راکد در بهای تمام شده");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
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
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_ReportCostSleepKala>(main, "کالاهای راکد در بهای تمام شده");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
                keyUp.Invoke(screen, new object[] { new KeyEventArgs(Keys.Control | Keys.S) });
                Assert.Equal(new object[] { 12L, 9L, 7L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeCala"].Value));
                keyUp.Invoke(screen, new object[] { new KeyEventArgs(Keys.Control | Keys.F) });
                Field<TextBox>(screen, "tbSearch").Text = "کاشی";
                Assert.Equal(new object[] { 12L, 9L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeCala"].Value));
                Assert.Equal("45", Field<Control>(screen, "LblSumWeight").Text);
            }
        }
    }
}
