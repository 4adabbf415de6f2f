using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales (reserved invoices, invoice utilities, order payment, invoice lists, orders, goods movement):
    /// each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class sales1Tests
    {
        readonly DatabaseFixture database;

        public sales1Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static DataGridViewRow[] Rows(Form screen, string grid)
        {
            return ((DataGridView)screen.Controls.Find(grid, true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
        }

        [Fact]
        public void ReservedInvoicesListTheUnsettledSpeedInvoicesOfThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.SpeedFactor");
                db.ExecuteCommand("INSERT INTO dbo.SpeedFactor (ID, Status, FactorDate, IntFactorDate, Bus_Name, JamKol) VALUES (7, 0, '1405/02/01', 14050201, N'میز یک', 1200)");
                db.ExecuteCommand("INSERT INTO dbo.SpeedFactor (ID, Status, FactorDate, IntFactorDate, Bus_Name, JamKol) VALUES (8, 0, '1405/03/05', 14050305, N'میز دو', 800)");
                db.ExecuteCommand("INSERT INTO dbo.SpeedFactor (ID, Status, FactorDate, IntFactorDate, Bus_Name, JamKol) VALUES (9, 0, '1404/12/01', 14041201, N'پارسال', 50)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseReservedFactor>(main, main.mnuBuySale, "فاکتورهای رزرو شده");
                var rows = Rows(screen, "grdFactors");
                Assert.Equal(new[] { "میز دو", "میز یک" }, rows.Select(r => Convert.ToString(r.Cells["Bus_Name"].Value)).ToArray());
                Assert.EndsWith(":2", screen.Controls.Find("lblTasviehNaShode", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        static void Enter(Form form, string box, string text)
        {
            form.Controls.Find(box, true).Single().Text = text;
            form.GetType().GetMethod(box + "_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static void Click(Form screen, string button)
        {
            var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == button).PerformClick();
        }

        [Fact]
        public void OrderEntryListsTheWarehousesGoodsWithTheirStockAndSavesTheOrderedQuantity()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار سفارش");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار سفارش").idAnbar;
            }
            var main = Program.Start("admin", "admin");
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.GirisheSefaresh");
                    db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (91917, N'برنج')");
                    db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 91917, '1405/02/01', 10, 4)", anbar);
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
                Assert.Equal(91917, Convert.ToInt32(row.Cells["CodeKala"].Value));
                Assert.Equal(6m, Convert.ToDecimal(row.Cells["Mojodi"].Value));

                var grid = (DataGridView)goods.Controls.Find("dataGridView1", true).Single();
                grid.CurrentCell = row.Cells["QtySefaresh"];
                row.Cells["QtySefaresh"].Value = 5m;
                row.Selected = true;
                Click(goods, "btnPoint");
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(5m, db.GirisheSefareshes.Single(o => o.CodeKala == 91917).Qty);
                Assert.True(goods.IsDisposed);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.anbar WHERE ID = {0}", anbar);
            }
        }

        [Fact]
        public void UnreportedGoodsMovementsListEveryMovementByDateWithTheirCount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewVorodKhorojNotAnbar");
                db.ExecuteCommand("INSERT INTO dbo.ViewVorodKhorojNotAnbar (Radif, Kh_for, Factor, Date, Code_cala, Tedad, Anbar, MablagForoush) VALUES (1, 2, 501, '1405/03/01', 9101, 4, 1, 8000)");
                db.ExecuteCommand("INSERT INTO dbo.ViewVorodKhorojNotAnbar (Radif, Kh_for, Factor, Date, Code_cala, Tedad, Anbar, MablagForoush) VALUES (2, 1, 502, '1405/01/15', 9102, 2, 1, 0)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_VorodKhorojNotAnbar>(main, main.mnuBuySale, "ورود و خروج انبار گزارش نشده");
                var rows = Rows(screen, "dgvVorodKhorojNotAnbar");
                Assert.Equal(new[] { 502, 501 }, rows.Select(r => Convert.ToInt32(r.Cells["Factor"].Value)).ToArray());
                Assert.Equal("فاکتور", ((DataGridView)screen.Controls.Find("dgvVorodKhorojNotAnbar", true).Single()).Columns["Factor"].HeaderText);
                Assert.StartsWith("2 ", screen.Controls.Find("lab_search", true).Single().Text.Trim());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TermInvoicesListThePeriodsInvoicesByDateAndTotalTheirDocuments()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.sarresidtarkibi");
                db.ExecuteCommand("INSERT INTO dbo.sarresidtarkibi (Mode, CodeHesab, Date, FactorID, factorDescription, SanadCount, DateSarResid) VALUES (0, 7201, '1405/04/01', 31, N'فروش اقساطی', 3, '1405/07/01')");
                db.ExecuteCommand("INSERT INTO dbo.sarresidtarkibi (Mode, CodeHesab, Date, FactorID, factorDescription, SanadCount, DateSarResid) VALUES (0, 7202, '1405/02/10', 30, N'فروش مدت دار', 2, '1405/05/10')");
                db.ExecuteCommand("INSERT INTO dbo.sarresidtarkibi (Mode, CodeHesab, Date, FactorID, factorDescription, SanadCount, DateSarResid) VALUES (0, 7201, '1404/02/10', 29, N'پارسال', 9, '1404/05/10')");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_ListFactorModatDar>(main, main.mnuBuySale, "فاکتورهای مدت دار");
                var rows = Rows(screen, "dataGridView1");
                Assert.Equal(new[] { "30", "31" }, rows.Select(r => Convert.ToString(r.Cells["FactorID"].Value)).ToArray());
                Assert.Equal("5", screen.Controls.Find("laJamTedadFactor", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void InvoiceNumberRangePrintsTheTypesInvoicesBetweenTheNumbersInThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewReferFactor");
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (5, 1, 0, {0}, 700)", new DateTime(2026, 6, 1));
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (6, 2, 0, {0}, 800)", new DateTime(2026, 6, 1));
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (7, 1, 0, {0}, 900)", new DateTime(2020, 6, 1));
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<frmBetweenFactorNum>(main, main.mnuBuySale, "فاکتورهای بین دو شماره");
                System.Data.DataTable printed = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var menu = Application.OpenForms.OfType<StiQuickMenuTool>().FirstOrDefault(f => f.Visible);
                    if (menu == null)
                        return;
                    timer.Stop();
                    printed = menu.ReportInputs.Single().Table;
                    menu.Close();
                };
                timer.Start();
                Click(screen, "btn3");
                Assert.Equal(new[] { "5" }, printed.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["FactNum"])).ToArray());
                Assert.Equal("700", Convert.ToString(printed.Rows[0]["fac_HesabCode"]));
            }
            finally
            {
                main.Dispose();
            }
        }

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
                Assert.Equal(0, Rows(ledger, "dataGridView1").Length);
                Assert.Equal("Kharid", dialog.ForushOrKharid);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void AccountGroupTurnoverSumsEachGeneralAccountsDebitAndCreditInThePeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES (97, N'دارایی آزمون')");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title, Code_Hesab_kol) VALUES (9701, N'صندوق آزمون', 97)");
                db.ExecuteCommand("INSERT INTO dbo.roozheader (DorehId, san_no, Date) VALUES (1, 9901, '1405/02/01')");
                long header = db.ExecuteQuery<long>("SELECT MAX(CodeRooz) FROM dbo.roozheader").Single();
                db.ExecuteCommand("INSERT INTO dbo.rooz (CodeRooz, radif, code, bedeh, bestan) VALUES ({0}, 1, 9701, 500, 0)", header);
                db.ExecuteCommand("INSERT INTO dbo.rooz (CodeRooz, radif, code, bedeh, bestan) VALUES ({0}, 2, 9701, 0, 200)", header);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_GardeshKol>(main, main.mnuHesabdari, "گردش حساب های کل");
                var row = Rows(screen, "dataGridView1").Single(r => Convert.ToString(r.Cells["Name_K"].Value) == "دارایی آزمون");
                Assert.Equal(500m, Convert.ToDecimal(row.Cells["Bedhkr"].Value));
                Assert.Equal(300m, Convert.ToDecimal(row.Cells["MantghiBedhkr"].Value));
                Assert.Equal(0m, Convert.ToDecimal(row.Cells["MantghiBestankar"].Value));
            }
            finally
            {
                main.Dispose();
            }
        }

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
    }
}
