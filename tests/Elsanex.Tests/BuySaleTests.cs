using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales, purchase and pricing: each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class BuySaleTests
    {
        readonly DatabaseFixture database;

        public BuySaleTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            var item = main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption);
            item.PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Runs the action on the first shown form that matches once the message loop that shows it runs.</summary>
        static Timer WhenShown(System.Func<Form, bool> match, System.Action<Form> action)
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

        static System.Collections.Generic.IEnumerable<DataGridView> AllGrids(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView)
                    yield return (DataGridView)c;
                foreach (var g in AllGrids(c))
                    yield return g;
            }
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
        }

        /// <summary>Types the text into the box and leaves it, as the user does.</summary>
        static void Enter(Form form, string box, string text)
        {
            form.Controls.Find(box, true).Single().Text = text;
            form.GetType().GetMethod(box + "_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, System.EventArgs.Empty });
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void EveryScreenOfTheAreaOpensFromTheMenu()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                foreach (ToolStripItem item in main.mnuBuySale.DropDownItems)
                {
                    int before = main.MdiChildren.Length;
                    bool dialog = false;
                    using (WhenShown(f => f.Modal, f => { dialog = true; f.Close(); }))
                        item.PerformClick();
                    Application.DoEvents();
                    Assert.True(main.MdiChildren.Length == before + 1 || dialog, item.Text);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PricePatternsOpenFromTheMenuWithTheKeptPatternsWhichAreAddedRenamedSearchedAndDeleted()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[PricingPattern]");
                db.ExecuteCommand("INSERT INTO [dbo].[PricingPattern] ([PricingPattern_GUID], [Caption], [Description], [PricingPatternType]) VALUES (1, N'عمده', N'فروش عمده', N'فروش'), (2, N'خرده', N'فروش خرده', N'فروش')");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowsePricePattern>(main, "الگوی قیمت");
                var grid = Grid(screen, "grdPricePattern");
                System.Func<object[]> captions = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).Select(r => r.Cells[2].Value).ToArray();
                Assert.Equal(5, grid.ColumnCount);
                Assert.Equal(new object[] { "عمده", "خرده" }, captions());
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.Equal(false, r.Cells[1].Value));

                // add and rename take the title asked, search the text asked
                System.Action<string, string> answer = (method, text) =>
                {
                    using (WhenShown(f => f.Modal, f => { f.Controls.OfType<TextBox>().Single().Text = text; f.AcceptButton.PerformClick(); }))
                        screen.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                };
                answer("DoAdd", "ویژه");
                grid.CurrentCell = grid.Rows[1].Cells[2];
                answer("DoEdit", "خرده فروشی");
                Assert.Equal(new object[] { "عمده", "خرده فروشی", "ویژه" }, captions());
                answer("DoSearch", "فروش");
                Assert.Equal(new object[] { "عمده", "خرده فروشی" }, captions());

                grid.CurrentCell = grid.Rows[0].Cells[2];
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { m.DialogResult = DialogResult.Yes; m.Close(); }))
                    screen.GetType().GetMethod("DoDelete", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "خرده فروشی", "ویژه" }, db.GetTable<PricingPattern>().OrderBy(p => p.PricingPattern_GUID).Select(p => p.Caption).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CarriersOpenFromTheMenuSortedByNameAndSearchTheirFields()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.barbaris.DeleteAllOnSubmit(db.barbaris);
                db.barbaris.InsertOnSubmit(new barbari { BarbariName = "کاوه", Tel = "021-1", City = "تهران" });
                db.barbaris.InsertOnSubmit(new barbari { BarbariName = "البرز", Mobile = "0912", City = "کرج" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_Barbari>(main, "باربری ها");
                var grid = Grid(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { "البرز", "کاوه" }, rows.Select(r => r.Cells["BarbariName"].Value).ToArray());
                Assert.Equal("کرج", rows[0].Cells["City"].Value);
                Assert.Equal("نام باربری", grid.Columns["BarbariName"].HeaderText);
                Assert.Equal(200, grid.Columns["City"].Width);
                Assert.False(grid.Columns["BarbariRadif"].Visible);
                screen.lblSearch.Text = "کر";   // the city of one
                screen.GetType().GetMethod("DoSearch", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                Assert.Equal(new object[] { "البرز" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["BarbariName"].Value).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void SalesByServiceTypeListTheYearsInvoicesWithAServiceAndSumTheirNet()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, sh_F = "10", Date_Factor = end, Hs_C = 5001, NameHesab = "رضا", Price_Factor = 1200.4m, TypeService = 2 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 2, sh_F = "11", Date_Factor = start, Hs_C = 5002, NameHesab = "علی", Price_Factor = 800, TypeService = 1 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, sh_F = "12", Date_Factor = start, Hs_C = 5003, Price_Factor = 500, TypeService = 0 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 4, sh_F = "13", Date_Factor = "1300/01/01", Hs_C = 5004, Price_Factor = 700, TypeService = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_ForoushWithTypeService>(main, "گزارش فروش بر حسب نوع سرویس");
                Application.DoEvents();
                var grid = Grid(screen, "dgvForoushWithTypeService");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { "11", "10" }, rows.Select(r => r.Cells["Factor"].Value).ToArray());
                Assert.Equal(new[] { "سالن", "بیرون بر" }, rows.Select(r => r.Cells["ServiceType"].Value).ToArray());
                Assert.Equal(2000L.ToString("n0"), screen.Controls.Find("lab1", true).Single().Text);
                Assert.Equal("2", screen.Controls.Find("lab_search", true).Single().Text);
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "گزارش فروش بر حسب نوع سرویس").ToList())
                    f.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void PurchaseContractsListWithTheirSupplierInvoiceAndTotal()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<ViewFactorHeaderBon>().DeleteAllOnSubmit(db.GetTable<ViewFactorHeaderBon>());
                db.GetTable<ViewFactorHeaderBon>().InsertOnSubmit(new ViewFactorHeaderBon { Code_kf = 7, Code_kfName = "گندم", kh_for = 3, kh_forName = "تعاونی", Factor = 40, Flag_for = 1, mablaghkol = 900000 });
                db.GetTable<ViewFactorHeaderBon>().InsertOnSubmit(new ViewFactorHeaderBon { Code_kf = 2, Code_kfName = "جو", kh_for = 5, kh_forName = "کشت", Factor = 41, Flag_for = 2, mablaghkol = 250000 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseFactorHeaderBon>(main, "قراردادهای خرید");
                Application.DoEvents();
                var grid = Grid(screen, "grdBon");
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new object[] { 2, 7 }, rows.Select(r => r.Cells["Code_kf"].Value).ToArray());
                Assert.Equal("کشت", rows[0].Cells["kh_forName"].Value);
                Assert.Equal(900000m, rows[1].Cells["mablaghkol"].Value);
                Assert.Equal("2", rows[1].Cells["Radif"].FormattedValue);
            }
            finally
            {
                main.Dispose();
            }
            Assert.Equal(7, Assert.Single(ViewFactorHeaderBon.Select(3, 40)).Code_kf);
            Assert.Empty(ViewFactorHeaderBon.Select(3, 41));
        }

        [Fact]
        public void OrderEntryNamesTheWarehouseAndAccountAndRefusesAnUnknownAccount()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار مرکزی");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار مرکزی").idAnbar;
                db.hesabs.InsertOnSubmit(new hesab { code = 7001, title = "خرید کالا" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var order = OpenFromMenu<frmSefaresh_>(main, "ورود و اصلاح سفارش");
                Assert.Equal(Program.User.StartDate, order.AzTarikh);
                Enter(order, "txtCodeAnbar", anbar.ToString());
                Enter(order, "txtCodeHesab", "7001");
                Assert.Equal("انبار مرکزی", order.NameAnbar);
                Assert.Equal("خرید کالا", order.NameHesab);

                Enter(order, "txtCodeHesab", "7002");
                Assert.Equal(0L, order.CodeHesab);
                bool refused = false;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                Assert.True(refused);
                Assert.Equal("t", order.Controls.Find("txtCodeHesab", true).Single().Text);
                Assert.False(order.IsDisposed);

                Enter(order, "txtCodeHesab", "7001");
                var mojodi = order.mojodi;
                ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                Assert.True(order.IsDisposed);
                Assert.Equal(anbar, mojodi.CodeAnbar);
                Assert.Equal(7001L, mojodi.CodeHesab);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void OperationInvoicesListTheRangesInvoicesButTransfersAndTotalTheirQuantityAndWeight()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, kts = 1, N_P = 5, Date_Factor = start, DATE_SYS = new System.DateTime(2026, 3, 21), Hs_C = 10, NameHesab = "رضا", C_Total_B = 120, price_factor_weight = 10.5m, Price_Factor = 1000 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 2, kts = 4, N_P = 5, Date_Factor = start, DATE_SYS = new System.DateTime(2026, 3, 22), C_Total_B = 7, price_factor_weight = 1 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, kts = 0, N_P = 6, Date_Factor = end, DATE_SYS = new System.DateTime(2026, 4, 1), Hs_C = 11, NameHesab = "علی", C_Total_B = 45, price_factor_weight = 2, Price_Factor = 300 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 4, kts = 1, N_P = 5, Date_Factor = "1300/01/01", DATE_SYS = new System.DateTime(2020, 1, 1), C_Total_B = 9, price_factor_weight = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            bool message = false;
            try
            {
                Browse_SelectedFactor screen;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { message = true; m.Close(); }))
                    screen = OpenFromMenu<Browse_SelectedFactor>(main, "گزارش فاکتورهای عملیات");
                Assert.False(message);
                var grid = Grid(screen, "dgvSelectedFactor");
                Assert.Equal(new[] { 3, 1 }, screen.LstSelected.Select(f => f.R_F).ToArray());
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("تاریخ", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Date_Factor").HeaderText);
                Assert.False(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Name_P_N").Visible);
                Assert.Equal("165", screen.Controls.Find("labSumTedad", true).Single().Text);
                Assert.Equal("12.5", screen.Controls.Find("LabSumWeight", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void SettlementModeNetsSalesAgainstReturnsAndLeavesOutOtherKinds()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, kts = 1, N_P = 5, Date_Factor = start, C_Total_B = 120, price_factor_weight = 10.5m });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, kts = 6, N_P = 6, Date_Factor = end, C_Total_B = 45, price_factor_weight = 12 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 5, kts = 5, N_P = 5, Date_Factor = end, C_Total_B = 8, price_factor_weight = 1 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 6, kts = 1, N_P = 7, Date_Factor = end, C_Total_B = 3, price_factor_weight = 1 });
                db.SubmitChanges();
            }
            using (var db = new LinqDataBaseDataContext())
            using (var screen = new Browse_SelectedFactor(Utilities.EnSetrr.Browse_SelectedFactorForSolvHesab, Program.User, Utilities.FormState.Browse, -3, -3, start, end,
                -1, -1, new System.Collections.Generic.List<int> { 5, 6 }, -1, "", "", "", new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), db))
            {
                Assert.Equal(new[] { 1, 3 }, screen.LstSelected.Select(f => f.R_F).OrderBy(r => r).ToArray());
                Assert.Equal("78", screen.Controls.Find("labSumTedad", true).Single().Text);
                Assert.Equal("-0.5", screen.Controls.Find("LabSumWeight", true).Single().Text);
                Assert.Equal(System.Drawing.Color.Red, screen.Controls.Find("LabSumWeight", true).Single().ForeColor);
                Assert.True(Grid(screen, "dgvSelectedFactor").Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Name_P_N").Visible);
            }
            // A range without invoices totals nothing.
            using (var db = new LinqDataBaseDataContext())
            using (var screen = new Browse_SelectedFactor(Utilities.EnSetrr.Browse_SelectedFactor, Program.User, Utilities.FormState.Browse, -3, -3, "1300/02/01", "1300/12/29",
                -1, -1, new System.Collections.Generic.List<int> { 5 }, -1, "", "", "", new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), db))
            {
                Assert.Empty(screen.LstSelected);
                Assert.Equal("0", screen.Controls.Find("labSumTedad", true).Single().Text);
            }
        }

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
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 21, Tarikh = start, Input = 100 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 2, Code_Kala = 21, Tarikh = end, Output = 30.5m });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 7, Tarikh = end, Input = 12, Output = 2 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 7, Tarikh = "1300/01/01", Input = 500 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_KhalaseKharidForoush>(main, "خلاصه خرید و فروش کالا");
                var grid = Grid(screen, "dgvKhalaseKharidForoush");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { "7", "21" }, rows.Select(r => r.Cells["CodeKala"].Value).ToArray());
                Assert.Equal("برنج", rows[1].Cells["NameKala"].Value);
                Assert.Equal(69.5f, rows[1].Cells["TedadMandeh"].Value);
                Assert.Equal(112m.ToString("N3"), screen.Controls.Find("lab1", true).Single().Text);
                Assert.Equal(79.5m.ToString("N3"), screen.Controls.Find("lab3", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
            var warehouse1 = new clsViewKhalaseKharidForoush().GetValues(false, start, end, 1);
            Assert.Equal(new[] { 10f, 100f }, warehouse1.Select(v => v.TedadMandeh).ToArray());
            Assert.False(warehouse1.AllowEdit);
        }

        [Fact]
        public void LoadLossReportShowsTheYearsLinesOfTheWarehouseAndRefusesAWrongDate()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            int year = Program.User.year_id;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<infoAnbarOft>();
                lines.DeleteAllOnSubmit(lines);
                lines.InsertOnSubmit(new infoAnbarOft { Year = year, Code_Anbar = 1, DateAddvand = start, Code_Kala = 21, Tedad = 100, Oft = 4.5m });
                lines.InsertOnSubmit(new infoAnbarOft { Year = year, Code_Anbar = 2, DateAddvand = start, Code_Kala = 21, Tedad = 50, Oft = 1 });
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
                using (WhenShown(f => f is frmGet_OftBar, f =>
                {
                    toDate = Field<TextBox>(f, "txtTaTarikh").Text;
                    Field<TextBox>(f, "txtAzTarikh").Text = start;
                    Field<TextBox>(f, "txtTaTarikh").Text = "1405/13/40";
                    Field<TextBox>(f, "txtCodeAnbar").Text = "1";
                    using (WhenShown(m => m.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    first = f.DialogResult;
                    Field<TextBox>(f, "txtTaTarikh").Text = end;
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش افت بار").PerformClick();
                Application.DoEvents();
                Assert.True(refused);
                Assert.Equal(Utilities.PersianDate.TodayString, toDate);
                Assert.Equal(DialogResult.None, first);
                var report = Application.OpenForms.Cast<Form>().Last(f => f.Text == "گزارش افت بار");
                var lines = AllGrids(report).Select(g => g.DataSource).OfType<DataTable>().Single(t => t.TableName == "infoAnbarOft");
                Assert.Equal(4.5m, Assert.Single(lines.Rows.Cast<DataRow>())["Oft"]);
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "گزارش افت بار").ToList())
                    f.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void InvoiceListOpensFromTheMenuAndInvoiceStatisticsShowTheRowsOfTheAccountWarehouseAndLevel()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                Assert.True(OpenFromMenu<Browse_ListFactor1234>(main, "لیست فاکتورها").Visible);
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                db.viewReportAmarFactor.DeleteAllOnSubmit(db.viewReportAmarFactor);
                db.viewReportAmarFactor.InsertOnSubmit(new viewReportAmarFactor { CodeAnbar = 1, CodeHesab = 5001, levelAfliat = "10", kHesab = 5001, CaptionHesabT = "رضا", No_Cheq = 7, Price = 1500, TedadFactor = 2 });
                db.viewReportAmarFactor.InsertOnSubmit(new viewReportAmarFactor { CodeAnbar = 2, CodeHesab = 5001, levelAfliat = "10", No_Cheq = 8, Price = 900, TedadFactor = 1 });
                db.viewReportAmarFactor.InsertOnSubmit(new viewReportAmarFactor { CodeAnbar = 1, CodeHesab = 5001, levelAfliat = "20", No_Cheq = 9, Price = 400, TedadFactor = 1 });
                db.SubmitChanges();
            }
            using (var screen = new BrowseReportAmarFactor(Program.User, Utilities.EnSetrr.Browse, 5001, "رضا", 1, "مرکزی", Program.User.StartDate, Program.User.EndDate, "10", "", null))
            {
                screen.Show();
                Application.DoEvents();
                var grid = Grid(screen, "dataGridView1");
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                Assert.Equal(8, grid.ColumnCount);
                Assert.Equal(7, row.Cells["No_Cheq"].Value);
                Assert.Equal(1500m, row.Cells["Price"].Value);
                Assert.Equal("تعداد فاکتور", grid.Columns["TedadFactor"].HeaderText);
            }
        }

        [Fact]
        public void RowsWithoutParentListTheLinesWhoseRowNoInvoiceHolds()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<factor>().DeleteAllOnSubmit(db.GetTable<factor>());
                db.GetTable<clsViewNotParentRadif>().DeleteAllOnSubmit(db.GetTable<clsViewNotParentRadif>());
                db.GetTable<factor>().InsertOnSubmit(new factor { factor1 = 10, kh_for = 1, Radif = 1 });
                db.GetTable<factor>().InsertOnSubmit(new factor { factor1 = 11, kh_for = 1, Radif = 2 });
                db.GetTable<clsViewNotParentRadif>().InsertOnSubmit(new clsViewNotParentRadif { Radif1 = 2, Factor1 = "11", Date1 = "1405/01/05", Selfcode1 = 7, Namekala1 = "برنج" });
                db.GetTable<clsViewNotParentRadif>().InsertOnSubmit(new clsViewNotParentRadif { Radif1 = 3, Factor1 = "12", Namekala1 = "روغن" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseNotParentRadif>(main, "ردیف های بدون والد");
                var grid = Grid(screen, "dgv");
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                Assert.Equal(new[] { "Radif1", "Factor1", "Date1", "Selfcode1", "Namekala1" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                Assert.Equal("روغن", row.Cells[4].Value);
                Assert.Equal("شماره فاکتور", grid.Columns[1].HeaderText);
                Assert.False(screen.Controls.Find("paPayam", true).Single().Visible);
            }
            finally
            {
                main.Dispose();
            }
            using (var screen = new BrowseNotParentRadif(new System.Collections.Generic.List<factor> { new factor { Radif = 9 } }))
            {
                screen.Show();
                Application.DoEvents();
                Assert.True(screen.Controls.Find("paPayam", true).Single().Visible);
            }
        }

        [Fact]
        public void SalesTargetReportListsTheYearsTargetLinesAndComparesTheirSalesWithTheTarget()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<viewHadafFrosh>().DeleteAllOnSubmit(db.GetTable<viewHadafFrosh>());
                db.GetTable<viewHadafFrosh>().InsertOnSubmit(new viewHadafFrosh { Date = Program.User.StartDate, kod_cala = "101", tedad = 10, gheymat = 5, vahed = "کیلو", type_fac = "فروش" });
                db.GetTable<viewHadafFrosh>().InsertOnSubmit(new viewHadafFrosh { Date = Program.User.EndDate, kod_cala = "102", tedad = 3, gheymat = 2.4m, sharh = "55", vahed = "عدد", type_fac = "فروش", TypeFaktor = "فاکتور" });
                db.GetTable<viewHadafFrosh>().InsertOnSubmit(new viewHadafFrosh { Date = "1300/01/01", kod_cala = "103", tedad = 1, gheymat = 100 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_hadaf_frosh>(main, "گزارش هدف فروش");
                Application.DoEvents();
                var grid = (Amin8DataGridView)Grid(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { "101", "102" }, rows.Select(r => r.Cells["code_cala"].Value).ToArray());
                Assert.Equal(new object[] { 15, 5 }, rows.Select(r => r.Cells["tedad"].Value).ToArray());
                Assert.Equal(7.4m, grid.CalcTotals["gheymat"]);
                Assert.Equal("تعداد کل", grid.Columns["tedad"].HeaderText);
                // sold 7.4 of a target of 13
                Assert.Equal(new[] { "7.4", "13", "56.92", "43.08" }, new[] { screen.labTed_For, screen.labTed_Hadaf, screen.labDar_For, screen.labDar_Hadaf }.Select(l => l.Text).ToArray());

                bool refused = false;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    screen.DoPrint(true);
                Assert.True(refused);
                rows[1].Cells["clmSelect"].Value = true;
                screen.DoPrint(true);
                var report = Application.OpenForms.Cast<Form>().Last(f => !(f is Browse_hadaf_frosh) && f.Text == "گزارش هدف فروش");
                var line = Assert.Single(AllGrids(report).Select(g => g.DataSource).OfType<DataTable>().Single(t => t.TableName == "گزارش هدف فروش").Rows.Cast<DataRow>());
                Assert.Equal("102", line["kod_cala"]);
                Assert.Equal("55", line["sharh"]);
                report.Dispose();
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void InvoiceListPrintsTheTickedInvoicesOfTheLevelsOrAllWithNoTick()
        {
            using (var list = new Browse_ListFactor1234("", Utilities.EN_Factor.MahiRizi, Utilities.bargg.All, new string[0], null, Utilities.EnSetrr.Browse,
                0, 0, 0, "", "", new System.Collections.Generic.List<string>(), false, "", null, null, null, true))
            {
                var rows = new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh[]
                {
                    new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh { OnvanLevel1 = "شعبه ۱", Select_ = true },
                    new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh { OnvanLevel1 = "شعبه ۲", Select_ = true },
                    new DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh { OnvanLevel1 = "شعبه ۱" },
                };
                for (int i = 0; i < rows.Length; i++)
                    rows[i].F_Factor_Free_Property.CodeFaktor = 100 + i;
                typeof(Browse_ListFactor1234).GetField("ABList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(list, new Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh>(rows.ToList()));
                typeof(Browse_ListFactor1234).GetField("OnvanLevel1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(list, "شعبه ۱");
                var getPrint = typeof(Browse_ListFactor1234).GetMethod("GetDTPrint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                var args = new object[2];
                getPrint.Invoke(list, args);
                Assert.Equal(new object[] { 100L }, ((DataTable)args[0]).Rows.Cast<DataRow>().Select(r => r["CodeFaktor"]).ToArray());
                Assert.Equal(1L, args[1]);

                rows[0].Select_ = rows[1].Select_ = false;
                getPrint.Invoke(list, args);
                Assert.Equal(new object[] { 100L, 102L }, ((DataTable)args[0]).Rows.Cast<DataRow>().Select(r => r["CodeFaktor"]).ToArray());
                Assert.Equal(3L, args[1]);
            }
        }

        [Fact]
        public void SearchFilterMatchesAnyFieldAndShowsAllWithoutText()
        {
            Assert.Equal("", Utilities.DataProvider.CreateFilter(new[] { "BarbariName" }, ""));
            Assert.Equal("", Utilities.DataProvider.CreateFilter(null, "x"));
            var table = new DataTable();
            table.Columns.Add("BarbariName");
            table.Columns.Add("City");
            table.Rows.Add("کاوه", "تهران");
            table.Rows.Add("البرز", "کرج");
            table.Rows.Add("O'Neil [1]", "قم");
            var view = new DataView(table) { RowFilter = Utilities.DataProvider.CreateFilter(new[] { "BarbariName", "City" }, "کر") };
            Assert.Equal("البرز", Assert.Single(view.Cast<DataRowView>())["BarbariName"]);
            view.RowFilter = Utilities.DataProvider.CreateFilter(new[] { "BarbariName" }, "O'Neil [1");
            Assert.Single(view.Cast<DataRowView>());
        }
    }
}
