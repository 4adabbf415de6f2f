using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens whose job bodies were filled last: tiered discounts (J52), the load/slaughter loss detail (J47)
    /// and the tax system's invoices (J106), opened as the main window's menu opens them.</summary>
    [Collection("Database")]
    public class eleftTests
    {
        readonly DatabaseFixture database;

        public eleftTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Runs the action on the first shown form that matches once the message loop that shows it runs.</summary>
        static Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        static DevComponents.DotNetBar.BubbleButton Button(Form screen, string name)
        {
            return screen.Controls.OfType<Amin8BubbleBar>().Single().Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == name);
        }

        [Fact]
        public void FinishedTiersAreKeptAsTheGoodsTieredPrices()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[GorouheKala] ([idGorouheKala], [NameGorouheKala]) VALUES (52700, 'کنسرو')");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [PriceForush], [CodeGorouh]) VALUES (52701, 'تن ماهی', 85000, 52700)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_TakhfifatCapillary>(main, main.mnuBuySale, "تخفیف پلکانی");
                foreach (var field in new[] { "Az=5", "Ta=20", "SumTedad=3", "GhymatYek=80000" })
                    Find<TextBox>(screen, field.Split('=')[0]).Text = field.Split('=')[1];
                using (WhenShown(f => f is Browse_CodeBaGheymatCapillary, f =>
                {
                    var prices = ((Browse_CodeBaGheymatCapillary)f).grdGhymat;
                    var picked = prices.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["Code"].Value) == 52701);
                    prices.CurrentCell = picked.Cells["Code"];
                    prices.ClearSelection();
                    picked.Selected = true;
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(f, new object[] { new KeyEventArgs(Keys.Enter) });
                }))
                    Button(screen, "btnAdd").PerformClick();
                // the vacuum-packed count is edited in the grid before the tier is finished
                var table = (System.Data.DataTable)Find<DataGridView>(screen, "grdBayGani").DataSource;
                table.Rows[0]["TedadVaccume"] = 7m;
                Button(screen, "btnExit").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                var kept = db.GheymatCapillaries.Single(g => g.Code == 52701);
                Assert.Equal(new object[] { 85000m, 7m, "از 5 تا 20", Utilities.PersianDate.TodayString },
                    new object[] { kept.GhymatYek, kept.TedadVaccume, kept.Sharh, kept.Tarikh });
            }
        }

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
                db.ExecuteCommand(line, 1, start, 7, 4747001m, 0, 50d, 400d, 2000d, 0d, 0d);
                db.ExecuteCommand(line, 1, start, 7, 4747002m, 0, 0d, 20d, 2000d, 0d, 0d);
                db.ExecuteCommand(line, 2, start, 9, 4747001m, 0, 50d, 390d, 2000d, 0d, 0d);
                db.ExecuteCommand(line, 3, start, 11, 4747001m, 0, 0d, 360d, 3000d, 0d, 0d);
                db.ExecuteCommand(line, 4, start, 12, 0m, 4747, 0d, 300d, 2500d, 270d, 6d);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_OftAndKoshtarBRiz>(main, main.mnuBuySale, "گزارش افت و کشتار");
                Func<string, string> text = name => ((Control)typeof(Browse_OftAndKoshtarBRiz)
                    .GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen)).Text;
                Assert.Equal(new[] { "خرید - خریدار", "خرید - فروشنده", "کشتار - افت انبارها" },
                    new[] { "tabPage1", "tabPage2", "tabPage3" }.Select(text).ToArray());
                // bought 400 kg for 800,000 with a discount of 40,000; the seller weighed 390, 360 were sold;
                // 300 delivered to slaughter, 270 distributed, 6 short: a loss of 24, 8 percent
                Assert.Equal(new[] { "400", "800,000", "40,000", "760,000", "10", "360", "40", "24", "8" },
                    new[] { "lab2", "lab3", "lab45", "lab5", "lab8", "lab9", "lab92", "lab121", "lab13" }.Select(text).ToArray());
                Assert.Equal("خالص خرید :", text("la5"));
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

        [Fact]
        public void TaxSendingGetsThePickedPeriodsInvoices()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 10602, sh_F = "602", Date_Factor = "1402/03/20", Hs_C = 10600, Price_Factor = 500 },
                    new ViewFactorAmaliat { R_F = 10601, sh_F = "601", Date_Factor = "1402/03/02", Hs_C = 10600, Price_Factor = 700 },
                    new ViewFactorAmaliat { R_F = 10603, sh_F = "603", Date_Factor = "1402/04/05", Hs_C = 10600, Price_Factor = 900 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var choice = OpenFromMenu<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>(main, main.mnuModiriyati, "ارسال صورتحساب به سامانه مودیان");
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // the third of Khordad to its end picked in the date picker
                using (WhenShown(f => f is Menu__Modiriyati.F_TaxStuff.frmSelectDate, f =>
                {
                    Find<TextBox>(f, "txtAzTarikh").Text = "1402/03/01";
                    Find<TextBox>(f, "txtTaTarikh").Text = "1402/03/31";
                    Find<Button>(f, "btnOK").PerformClick();
                }))
                    typeof(Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax).GetMethod("btnChooseFactor_Click", flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                Assert.Equal(new[] { 10601, 10602 }, choice.ListViewFactorAmaliat.Select(f => f.R_F).ToArray());
                typeof(Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax).GetMethod("btnOK_Click", flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                var headers = (DataGridView)typeof(Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax).GetField("DGViewHeader", flags).GetValue(screen);
                // the invoices not yet sent (state unknown) are shown
                Func<string, RadioButton> radio = name => (RadioButton)typeof(Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax).GetField(name, flags).GetValue(screen);
                radio("RBtn_Inty_1_inp_1").Checked = false;
                radio("RBtn_Inty_1_inp_7").Checked = true;
                typeof(Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax).GetMethod("fetch", flags).Invoke(screen, new object[] { true });
                Assert.Equal(new[] { "10601", "10602" }, headers.Rows.Cast<DataGridViewRow>().Select(r => ((DataBaseControlers.Class.F_TaxStuff.ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).ID).OrderBy(i => i).ToArray());
                screen.Dispose();
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.ViewFactorAmaliat WHERE R_F IN ({0}, {1}, {2})", 10601, 10602, 10603);
            }
        }

        [Fact]
        public void TaxSystemReportShowsTheYearsSendings()
        {
            Program.Start("admin", "admin").Dispose();
            string year = Program.User.year_id.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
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
                Assert.Equal("ناموفق", grid.Rows[0].Cells["TaxBillStatus"].Value);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.FactorHeaderGovTaxe WHERE Factor IN ({0}, {1}, {2})", 10611, 10612, 10613);
            }
        }
    }
}
