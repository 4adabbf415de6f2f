using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The tax-payer and cost report screens that joined last, each opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class taxTests
    {
        readonly DatabaseFixture database;

        public taxTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action on the first message box that shows while the timer lives, then closes it.</summary>
        static Timer OnMessageBox(System.Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return;
                timer.Stop();
                action(box);
                box.Close();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void TaxClientIdChangeRefusesAnEmptyIdAndSavesTheNewOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<crm_PvSet>().DeleteAllOnSubmit(db.GetTable<crm_PvSet>());
                db.SubmitChanges();
                db.GetTable<crm_PvSet>().InsertOnSubmit(new crm_PvSet { BaseUrl = "http://127.0.0.1/moadian", ClientID = "A1B2", Privatekey = "KEY", TaxeSerial = 1, ChargeType1 = 0, EDoNotSendRowsInGovTax = 0 });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = Open<Menu__Modiriyati.F_cnfTax.frmChangeTaxClientID>(main, main.mnuHoghough, "تغییر شماره ملی مشتری");
                Assert.Equal("A1B2", Find(screen, "LabCurrentClientID").Text);

                bool refused = false;
                Find(screen, "TxtNewClientID").Text = "  ";
                using (OnMessageBox(box => refused = true))
                    ((Button)Find(screen, "BtnSave")).PerformClick();
                Assert.True(refused);
                Assert.Null(screen.NewClientID);

                Find(screen, "TxtNewClientID").Text = " C3D4 ";
                ((Button)Find(screen, "BtnSave")).PerformClick();
                Assert.Equal("C3D4", screen.NewClientID);
                Assert.True(screen.IsDisposed);
            }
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
                var result = new DataBaseControlers.Class.F_CnfTax.clsDBCnfTax(db).ChangeClient(new DataBaseControlers.Class.F_CnfTax.cmdChangeClientProductVersion(1, "C3D4"));
                Assert.False(result.IsSuccessful);
                Assert.False(string.IsNullOrEmpty(result.Message));
                Assert.Empty(db.GetTable<crm_PvSet>());
            }
        }

        [Fact]
        public void CostProfitAndLossStatementValuesTheMaterialsAndGoodsStockAndSumsThePeriodsVouchers()
        {
            const int store = 93201; // a warehouse code of the test's own, its rows taken away at the end
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [FiAvalieye]) VALUES (93201, {0}, 1000)", "مواد آزمون");
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES " +
                    "({0}, 93201, '1389/12/01', 10, 0), ({0}, 93201, '1390/01/01', 2, 0), ({0}, 93201, '1390/02/01', 5, 0), ({0}, 93201, '1390/03/01', 0, 3), ({0}, 93201, '1391/01/01', 100, 0), " +
                    "({1}, 93201, '1389/11/01', 4, 0), ({1}, 93201, '1390/04/01', 0, 1)", store, store + 1);
                foreach (var voucher in new[] { new { Date = "1390/05/05", Lines = new[] { new { Code = 8932, Bedeh = 700 }, new { Code = 6293, Bedeh = 300 }, new { Code = 79321, Bedeh = 400 }, new { Code = 7933, Bedeh = 250 } } },
                                                new { Date = "1391/01/02", Lines = new[] { new { Code = 8932, Bedeh = 999 } } } })
                {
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
                    var timer = new Timer { Interval = 20 };
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<Menu__Cost.ReportCost.frmGetReportSoodVaZiyan2>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        Find(dialog, "txtAzTarikh").Text = "1390/01/01";
                        Find(dialog, "txtTaTarikh").Text = "1390/12/29";
                        Find(dialog, "txtCodeAnbarMavad").Text = store.ToString();
                        Find(dialog, "txtCodeAnbarMhsol").Text = (store + 1).ToString();
                        Find(dialog, "txtCodeHesabDastmozTolid").Text = "7932";
                        Find(dialog, "txtCodeHesabSarbarTolid").Text = "7933";
                        ((Button)Find(dialog, "btnOK")).PerformClick();
                    };
                    main.Show();
                    timer.Start();
                    main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش سود و زیان بهای تمام شده").PerformClick();
                    timer.Dispose();
                    var screen = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_CostReportSoodVaZiyan2>().Single();
                    for (int i = 0; i < 5; i++)
                        Application.DoEvents();
                    System.Func<string, decimal> shown = name => decimal.Parse(Find(screen, name).Text, System.Globalization.NumberStyles.Number);
                    Assert.Equal(10000m, shown("LblMojodiyeMavadAvalDore"));   // 10 before the period (its first day is in it)
                    Assert.Equal(7000m, shown("LblSumPricKharidMavad"));       // 2 + 5 bought in it
                    Assert.Equal(17000m, shown("LblSumPricMavadAmadeMasraf")); // available for use
                    Assert.Equal(14000m, shown("LblMojodiyeMavadPayanDore"));  // 3 used, the later input left out
                    Assert.Equal(3000m, shown("LblGheymatTamamMavadMasrafi")); // available less closing
                    Assert.Equal(4000m, shown("LblMojodiyeAvalDoreKala"));     // the goods' store
                    Assert.Equal(3000m, shown("LblMojodiyePayanDoreKala"));
                    Assert.Equal(400m, shown("LblSumDastmozTolid"));           // the wage account and those under it
                    Assert.Equal(250m, shown("LblSumSarbarTolid"));
                    Assert.Equal(700m, shown("LabSumHazinEdariFor"));          // the expense of the period only
                    Assert.Equal(300m, shown("LblSumDaramadKhadmat"));         // the sales return
                }
            }
            finally
            {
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
        public void MachineryStoppageReportListsTheYearsStoppagesAndSumsTheirIdleTime()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostMachineryInteruption]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostMachineryInteruption] ([CostDomainID], [KalaMasrafi], [OnvanMachine], [StartDateShift], [FinalDateShift], [DurationShift], [DurationIde]) VALUES " +
                    "(1, {0}, {1}, {2}, {2}, 8, 1.5), (2, {0}, {3}, {2}, {2}, 16, 4.25), (1, {0}, {4}, {5}, {5}, 8, 7)",
                    "تسمه", "پرس", year + "/01/01", "برش", "پارسال", (int.Parse(year) - 1) + "/12/01");
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_CostMachineryInteruption>(main, main.mnuCost, "گزارش توقفات ماشین آلات");
                var grid = (DataGridView)Find(screen, "dgvCostMachineryInteruption");
                Assert.Equal(new[] { "پرس", "برش" }, grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => ((DataBaseControlers.Class.F_Cost.clsDBCostReportMachinerInteruption)r.DataBoundItem).Factor));
                Assert.Equal(5.75.FormatedRoundedData(), Find(screen, "lblSumTime").Text); // last year's stoppage left out
                var bar = (Amin8BubbleBar)Find(screen, "amin8BubbleBar1");
                Assert.Contains(bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>(), b => b.Name == "UCButton_Exit");
                Assert.DoesNotContain(bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>(), b => b.Name == "UCButton_Save"); // no save on a report
            }
        }
    }
}
