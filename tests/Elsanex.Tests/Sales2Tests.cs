using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales (third part): each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class Sales2Tests
    {
        readonly DatabaseFixture database;

        public Sales2Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static string Label(Form screen, string name)
        {
            return screen.Controls.Find(name, true).Single().Text;
        }

        [Fact]
        public void UnsettledInvoicesShowTheSpeedAndReservedInvoicesWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewReferFactor");
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 1, 1, 0, DateTime.Today, 500m, 3m);
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 2, 4, 0, DateTime.Today, 0m, 2m);
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 3, 2, 0, DateTime.Today, 900m, 1m);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseSelectFactor>(main, "فاکتورهای تسویه نشده");
                var grid = (DataGridView)screen.Controls.Find("grdFactors", true).Single();
                Assert.Equal(new[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToInt32(r.Cells["SH_FAC"].Value)).ToArray());
                Assert.Equal("500", Label(screen, "labJamMablagFactor"));
                Assert.Equal("5", Label(screen, "labTedadFactor"));
                Assert.Equal("2", Label(screen, "laJamTedadFactor"));

                // A from-date after the invoices' date leaves none of them.
                Field<Amin8TextBox>(screen, "txtAzTarikh").Text = "1499/12/29";
                Field<Amin8TextBox>(screen, "txtTaTarikh").Text = "  /  /    ";
                ((Button)screen.Controls.Find("btnSetFilter", true).Single()).PerformClick();
                Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("0", Label(screen, "labJamMablagFactor"));
            }
            finally
            {
                main.Dispose();
            }
        }

        static object Call(object screen, string method, params object[] args)
        {
            return screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(screen, args);
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in Descendants(c))
                    yield return d;
            }
        }

        /// <summary>Runs an action, closing each message box it shows; gives the messages' texts.</summary>
        static System.Collections.Generic.List<string> Messages(Action action)
        {
            var texts = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        [Fact]
        public void CurrencyPriceSetsTheLevelPricesFromTheRateProfitAndExpenseRounded()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala = 9101");
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9101, NameKala = "لوله", PriceForush = 0 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var view = new DataBaseControlers.Class.F_Anbar.ClsViewSetPriceforWithCurrencyPrice
            {
                CodeCala = 9101, NameCala = "لوله", CurrencyUnitsID = 1, EntityMablagh = "دلار", CurrencyPrice = 50000m, Expense = 1234m,
                ProfitPercentage = 10m, ProfitPercentagePr2 = 20m, ProfitPercentagePr3 = 30m, ProfitPercentagePr4 = 40m,
                ProfitPercentagePr5 = 50m, ProfitPercentagePr6 = 60m, ProfitPercentagePr7 = 70m, NumberOfRandPrice = 3
            };
            var screen = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.frmSetCurrencyPrice(view,
                new System.Collections.Generic.List<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice>(), EnSetrr.Edit, Program.User);
            try
            {
                main.Show();
                screen.Show();
                Call(screen, "TxtCurrencyUnitsID_Leave", screen, EventArgs.Empty);
                var levelTwo = Field<UserControls.MyCheckBox>(screen, "chbProfitPr2");
                levelTwo.Checked = false;
                Assert.False(Field<Control>(screen, "txtProfitPercentagePr2").Enabled);

                // A rate of zero is refused and nothing is written.
                Field<Fennotro8TextBox>(screen, "TxtCurrencyPrice").ValueDec = 0m;
                Assert.Contains(Messages(() => Call(screen, "btnSave_Click", screen, EventArgs.Empty)), m => m.Contains("نرخ تسعیر"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Empty(db.CurrencyPriceKalas.Where(p => p.CodeCala == 9101).ToList());

                Field<Fennotro8TextBox>(screen, "TxtCurrencyPrice").ValueDec = 50000m;
                Assert.Contains(Messages(() => Call(screen, "btnSave_Click", screen, EventArgs.Empty)), m => m.Contains("به درستی"));
                Assert.False(Field<Control>(screen, "btnSave").Enabled);
                using (var db = new LinqDataBaseDataContext())
                {
                    // 50000 + 10% + 1234 = 56234, rounded to thousands; level 2 is off and keeps no price, level 3 is 66234 -> 66000.
                    Assert.Equal(56000m, db.Kalas.Single(k => k.idKala == 9101).PriceForush);
                    var prices = db.CurrencyPriceKalas.Where(p => p.CodeCala == 9101).OrderBy(p => p.Level).Select(p => p.Price).ToArray();
                    Assert.Equal(new[] { 56000m, 0m, 66000m, 71000m, 76000m, 81000m, 86000m }, prices);
                }
            }
            finally
            {
                screen.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void PurchaseSaleSummarySumsTheLinesOfEachGoodsItemInTheDateRange()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewKholaseKharidForosh");
                db.ViewKholaseKharidForoshs.InsertAllOnSubmit(new[]
                {
                    new ViewKholaseKharidForosh { CodeGorouhKala = 1, SharhGorouhKala = "لوازم", CodeShenasaiKala = "A1", NameKala = "پیچ", SumRemain = 3, Fi = 100, sumKhalesForoush = 270, sumGheymatKol = 300, SumKharidVstFarsh = 200 },
                    new ViewKholaseKharidForosh { CodeGorouhKala = 1, SharhGorouhKala = "لوازم", CodeShenasaiKala = "A1", NameKala = "پیچ", SumRemain = 2, Fi = 120, sumKhalesForoush = 240, sumGheymatKol = 240, SumKharidVstFarsh = 150 },
                    new ViewKholaseKharidForosh { CodeGorouhKala = 2, SharhGorouhKala = "ابزار", CodeShenasaiKala = "B7", NameKala = "آچار", SumRemain = 1, Fi = 900, sumKhalesForoush = 900, sumGheymatKol = 900 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // the lines fall inside the user's fiscal year, except B7 which is dated after it
                    db.ExecuteCommand("UPDATE dbo.ViewKholaseKharidForosh SET Date = {0} WHERE CodeShenasaiKala = 'A1'", Program.User.StartDate);
                    db.ExecuteCommand("UPDATE dbo.ViewKholaseKharidForosh SET Date = {0} WHERE CodeShenasaiKala = 'B7'", "9999/12/29");
                }
                var screen = OpenFromMenu<IxlaFen.Menu1__Kharid_Foroush._1_Root.Browse_KholaseKharidForoush>(main, "خلاصه گزارش هزینه خرید فروش");
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Single(rows);
                Assert.Equal("A1", rows[0].Cells["CodeShenasaiKala"].Value);
                Assert.Equal(5m, rows[0].Cells["SumRemain"].Value);
                Assert.Equal(120m, rows[0].Cells["Fi"].Value);
                Assert.Equal(510m, rows[0].Cells["sumKhalesForoush"].Value);
                Assert.Contains("هیچکدام", Label(screen, "lblSearch"));
                // net sales, cost and profit of the listed lines
                Assert.Equal(new[] { "510", "350", "160" }, new[] { "laKhalesForoush", "laGheymatTamamShode", "laSoud" }.Select(n => Label(screen, n)).ToArray());

                // Without the date condition every date counts; a goods group keeps its own goods.
                var ofGroup2 = clsViewKholaseKharidForosh.SelectGetKholaseKharidForosh(2, Program.User.StartDate, Program.User.EndDate, 0, 0, 0, 0, 0, 0, new System.Collections.Generic.List<int> { -1, -1, -1 });
                Assert.Equal(new[] { "B7" }, ofGroup2.Select(r => r.CodeShenasaiKala).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CurrencyUnitsShareOfAPriceIsTheTypedPercentageOfIt()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                // With no currency unit the dialog says so and closes.
                Assert.Contains(Messages(() => new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.frmCalculatePricefor(
                    new System.Collections.Generic.List<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice>(), EnSetrr.Edit, Program.User).Dispose()),
                    m => m.Contains("واحد پولی"));

                var dollar = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice { CodeUnit = 1, NameUnit = "دلار", PriceValue = 80000 };
                var euro = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice { CodeUnit = 2, NameUnit = "یورو", PriceValue = 50000, Percent = 10 };
                var units = new System.Collections.Generic.List<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice> { dollar, euro };
                var screen = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.frmCalculatePricefor(units, EnSetrr.Edit, Program.User);
                screen.ListViewCurrencyUnits = units;
                main.Show();
                screen.Show();
                var boxes = Field<System.Collections.Generic.List<Amin8TextBox>>(screen, "ListAmin8TextBox");
                Assert.Equal(2, boxes.Count);
                boxes[0].Text = "25";
                boxes[1].Text = "";
                Call(screen, "btnCalculatePricefor_Click", screen, EventArgs.Empty);
                // 25% of 80000; the blank box keeps the unit's own 10% of 50000.
                Assert.Equal(20000d, dollar.Value);
                Assert.Equal(5000d, euro.Value);
                Assert.Equal("20000", boxes[0].Text);
                screen.Dispose();
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PurchaseSaleReportDialogGathersItsConditions()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.title");
                db.ExecuteCommand("INSERT INTO dbo.title (Code, Name) VALUES ({0}, {1})", 11, "فروش");
                db.ExecuteCommand("INSERT INTO dbo.title (Code, Name) VALUES ({0}, {1})", 12, "خرید");
                db.ExecuteCommand("DELETE FROM dbo.store WHERE Code IN (71, 72)");
                db.ExecuteCommand("INSERT INTO dbo.store (Code, Name, Type, AnbardariAddam) VALUES ({0}, {1}, 0, 0)", 71, "انبار مرکزی");
                db.ExecuteCommand("INSERT INTO dbo.store (Code, Name, Type, AnbardariAddam) VALUES ({0}, {1}, 0, 0)", 72, "انبار شعبه");
                db.ExecuteCommand("DELETE FROM dbo.GorouheKala WHERE idGorouheKala IN (6, 7)");
                db.ExecuteCommand("INSERT INTO dbo.GorouheKala (idGorouheKala, NameGorouheKala) VALUES ({0}, {1})", 6, "لوازم");
                db.ExecuteCommand("INSERT INTO dbo.GorouheKala (idGorouheKala, NameGorouheKala) VALUES ({0}, {1})", 7, "ابزار");
                db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN (4500, 450012)");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 4500m, "بدهکاران");
                db.ExecuteCommand("INSERT INTO dbo.hesab (code, title) VALUES ({0}, {1})", 450012m, "علی رضایی");
                // the operation invoices: of the picked kind 12, the account and the period only the first
                db.ViewFactorAmaliats.DeleteAllOnSubmit(db.ViewFactorAmaliats);
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 1, kts = 1, N_P = 12, Date_Factor = "1403/02/01", Hs_C = 450012 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 2, kts = 1, N_P = 11, Date_Factor = "1403/02/01", Hs_C = 450012 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 3, kts = 1, N_P = 12, Date_Factor = "1403/08/01", Hs_C = 450012 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 4, kts = 1, N_P = 12, Date_Factor = "1403/02/01", Hs_C = 450013 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            Exception failure = null;
            // The menu shows the conditions as a dialog; OK opens the operation invoices that meet them.
            var dialog = new Timer { Interval = 50 };
            dialog.Tick += (sender, args) =>
            {
                var screen = Application.OpenForms.OfType<Menu__BuySale.ReportBuySell.frmGetBuySaleReport>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                dialog.Stop();
                try
                {
                var picker = new Menu__BuySale.ReportBuySell.frmSelectCreateFactorType(null, 1, EnSetrr.Browse, Program.User);
                Assert.True(picker.slct_DoIt());
                var titles = (System.Data.DataTable)((DataGridView)picker.Controls.Find("grdTitles", true).Single()).DataSource;
                titles.Rows[1][0] = true;
                screen.DtSelected = picker.CreateFactorSelectList;
                Assert.Equal(new[] { 12 }, screen.listTitleCode.ToArray());

                Field<Amin8TextBox>(screen, "txtCodeAnbar").ValueInt = 72;
                Call(screen, "txtCodeAnbar_Leave", screen, EventArgs.Empty);
                Assert.Equal("انبار شعبه", screen.NameAnbar);
                Field<Amin8TextBox>(screen, "txtListCodeAnbar").Text = "71 72";
                Call(screen, "txtListCodeAnbar_Leave", screen, EventArgs.Empty);
                Assert.Equal("[ انبار شعبه - انبار مرکزی ]", screen.labListTitleAnbar.Text);

                // A goods group code is confirmed in the group picker, which gives back the group's code and name; -1 is none.
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").ValueDecimal = 7m;
                var picker2 = new Timer { Interval = 50 };
                picker2.Tick += (s, e) =>
                {
                    var groups = Application.OpenForms.OfType<Menu__BuySale.ReportBuySell.frmGroupKala>().FirstOrDefault(f => f.Visible);
                    if (groups != null) ((Button)groups.Controls.Find("btnOK", true).Single()).PerformClick();
                };
                picker2.Start();
                try { Call(screen, "txtCodeGorouhKala_Leave", screen, EventArgs.Empty); }
                finally { picker2.Dispose(); }
                Assert.Equal(7m, screen.CodeGorouhKala);
                Assert.Equal("ابزار", screen.NameGorouhKala);
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").ValueDecimal = -1m;
                Call(screen, "txtCodeGorouhKala_Leave", screen, EventArgs.Empty);
                Assert.Equal("...", screen.NameGorouhKala);

                // Codes under 100000 are groups of accounts, longer ones accounts; an unknown code shows "...".
                Field<Amin8TextBox>(screen, "txtCodeHesab").ValueDecimal = 4500m;
                Call(screen, "txtCodeHesab_Leave", screen, EventArgs.Empty);
                Assert.Equal("بدهکاران", screen.NameHesab);
                Field<Amin8TextBox>(screen, "txtCodeHesab").ValueDecimal = 999999m;
                Call(screen, "txtCodeHesab_Leave", screen, EventArgs.Empty);
                Assert.Equal("...", screen.NameHesab);
                Field<Amin8TextBox>(screen, "txtCodeHesab").ValueDecimal = 450012m;
                Call(screen, "txtCodeHesab_Leave", screen, EventArgs.Empty);
                Assert.Equal("علی رضایی", screen.NameHesab);

                Field<Amin8TextBox>(screen, "txtAzTarikh").Text = "1403/01/01";
                Field<Amin8TextBox>(screen, "txtTaTarikh").Text = "1403/06/31";
                Call(screen, "btnOK_Click", screen, EventArgs.Empty);
                Assert.Equal("1403/01/01", screen.AzTarikh);
                Assert.Equal("1403/06/31", screen.TaTarikh);
                picker.Dispose();
                }
                catch (Exception ex) { failure = ex; screen.Close(); }
            };
            try
            {
                dialog.Start();
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش گیری خرید و فروش").PerformClick();
                if (failure != null)
                    throw failure;
                Assert.Equal(new[] { 1 }, main.MdiChildren.OfType<Browse_SelectedFactor>().Last().LstSelected.Select(f => f.R_F).ToArray());
            }
            finally
            {
                dialog.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void CurrencyPriceListShowsTheGoodsWithTheirStockAndAverageRate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala IN (9201, 9202)");
                db.ExecuteCommand("DELETE FROM dbo.Mojoudi WHERE Code_Kala = 9201");
                db.ExecuteCommand("DELETE FROM dbo.viewHistoryCurrencyPrice WHERE ID = 9201");
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9201, NameKala = "میلگرد", PriceForush = 5000 });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9202, NameKala = "سیمان", PriceForush = 700 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9201, Tarikh = "1403/01/01", Input = 10, Output = 3 });
                db.viewHistoryCurrencyPrices.InsertOnSubmit(new viewHistoryCurrencyPrice { ID = 9201, Date = new DateTime(2024, 5, 1, 9, 0, 0), Value = 100 });
                db.viewHistoryCurrencyPrices.InsertOnSubmit(new viewHistoryCurrencyPrice { ID = 9201, Date = new DateTime(2024, 5, 2, 16, 0, 0), Value = 200 });
                db.viewHistoryCurrencyPrices.InsertOnSubmit(new viewHistoryCurrencyPrice { ID = 9201, Date = new DateTime(2024, 5, 3, 8, 0, 0), Value = null });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "قیمت گذاری کالا با نرخ ارز").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.BrowseSetPriceforWithCurrencyPrice>().Last();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Name"].Value) == "میلگرد");
                grid.CurrentCell = row.Cells["Name"];
                Call(screen, "Evaluate");
                Assert.Equal("7", Field<Control>(screen, "lab_mojode").Text);
                // The rate without a value is left out of the average; the last rate set is of the morning of 1403/02/14.
                Assert.Equal("میانگین 150 تومان", Field<Control>(screen, "lab_Miyangin").Text);
                Assert.Contains("1403-02-14", Field<Control>(screen, "labelX11").Text);
                Assert.Contains("صبح", Field<Control>(screen, "labelX11").Text);

                // Searching by name keeps the matching goods only.
                Field<Amin8TextBox>(screen, "txtCustomerName").Text = "سیم";
                Call(screen, "DoSearch");
                Assert.Equal(new[] { "سیمان" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TaxReportDialogTakesASubjectDatesAndAKnownAccount()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش سامانه مودیان").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                Assert.Equal(EnGovTaxSubject.SendFactor, screen.EGovTaxSubject);
                Assert.Equal(Enum.GetValues(typeof(EnGovTaxSubject)).Length, Field<ComboBox>(screen, "CmBoxMozoo").Items.Count);

                Field<RadioButton>(screen, "RBtnDate").Checked = true;
                Assert.False(Field<Panel>(screen, "paFactor").Enabled);
                Field<RadioButton>(screen, "RBtnFactor").Checked = true;
                Assert.False(Field<Panel>(screen, "paDate").Enabled);
                Assert.True(Field<Panel>(screen, "paFactor").Enabled);

                // An account code with no name is refused (answer No: the dialog stays, not confirmed).
                Field<Control>(screen, "txtCodeHesab").Text = "450012";
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    var no = box == null ? null : Descendants(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.No);
                    if (no != null) no.PerformClick(); else if (box != null) box.Close();
                };
                timer.Start();
                try { Call(screen, "btnOK_Click", screen, EventArgs.Empty); }
                finally { timer.Dispose(); }
                Assert.False(screen.FormOK);
                Assert.False(screen.IsDisposed);

                Field<Control>(screen, "laNameHesab").Text = "علی رضایی";
                Call(screen, "btnOK_Click", screen, EventArgs.Empty);
                Assert.True(screen.FormOK);
                Assert.Equal(450012m, screen.CodeHesabDisplayGoodDelivery);
                Assert.Equal("علی رضایی", screen.NameHesabDisplayGoodDelivery);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void TaxStuffDialogKeepsANewNumberOnceAndShowsItsDateInPersian()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dbo.TaxStuff WHERE ID IN (101, 102, 103)");
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "taxstuff" + Guid.NewGuid().ToString("N") + ".xls");
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                Func<Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff> open = () =>
                {
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت شناسه مالیاتی جدید").PerformClick();
                    Application.DoEvents();
                    return main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff>().Last();
                };
                Action<Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff> fill = screen =>
                {
                    Field<Control>(screen, "txtID").Text = "101";
                    Field<Control>(screen, "TxtDescriptionOfID").Text = "پیچ و مهره";
                    Field<Control>(screen, "TxtDate").Text = "1403/01/15";
                    Field<Control>(screen, "TxtType").Text = "کالا";
                    Field<Control>(screen, "TxtVat").Text = "9";
                };
                var first = open();
                // no code: refused; saved: closed without asking
                Assert.Equal(new[] { "مقدار نباید خالی باشد" }, Messages(() => Call(first, "BtnSave_Click", first, EventArgs.Empty)));
                fill(first);
                Assert.Empty(Messages(() => Call(first, "BtnSave_Click", first, EventArgs.Empty)));
                Assert.Equal(DialogResult.OK, first.DResult);
                Assert.True(first.IsDisposed);

                // The same number again is refused.
                var second = open();
                fill(second);
                Assert.Contains(Messages(() => Call(second, "BtnSave_Click", second, EventArgs.Empty)), m => m.Contains("تکراری"));
                Assert.Equal(DialogResult.Cancel, second.DResult);

                var shown = new Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff(EnSetrr.Show, Program.User, 101);
                Assert.Equal("1403/01/15", Field<Control>(shown, "TxtDate").Text);
                Assert.Equal("پیچ و مهره", Field<Control>(shown, "TxtDescriptionOfID").Text);
                shown.Dispose();

                // the codes' list shows it, each column once; its Excel button adds the codes of the file picked
                var excel = new Microsoft.Office.Interop.Excel.Application();
                var sheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.Workbooks.Add().Worksheets[1];
                var cells = new object[,] { { "کد", "شرح", "تاریخ", "مالیات", "نوع" }, { 102, "تعمیر", "1402/02/01", 10, "خدمت" }, { 103, "مهره", "1402/03/01", 9, "کالا" } };
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 5; c++)
                        sheet.Cells[r + 1, c + 1] = cells[r, c];
                excel.ActiveWorkbook.SaveAs(file);
                Menu__Modiriyati.F_TaxStuff.Browse_ViewTaxStuff list = null;
                Messages(() =>
                {
                    main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالا و خدمات مالیاتی").PerformClick();
                    Application.DoEvents();
                    list = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.Browse_ViewTaxStuff>().Last();
                });
                var grid = Field<DataGridView>(list, "dataGridView1");
                Func<decimal[]> codes = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells[0].Value).Where(c => c > 100 && c < 104).ToArray();
                Assert.Equal(new[] { "ID", "DescriptionOfID", "Date", "Vat", "Type" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
                Assert.Equal(new[] { 101m }, codes());
                // the file dialog (Mono's) is given the file's name and opened; the question and the result are answered
                var pick = new Timer { Interval = 50 };
                pick.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    if (dialog == null)
                        return;
                    pick.Stop();
                    Descendants(dialog).OfType<ComboBox>().First(c => c.Text == "").Text = file;
                    Descendants(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                };
                pick.Start();
                var bar = Field<DevComponents.DotNetBar.BubbleBarTab>(list, "bubbleBarTab1");
                using (pick)
                    Messages(() => bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnOpenFile").PerformClick());
                Assert.Equal(new[] { 101m, 102m, 103m }, codes());
                list.Dispose();
            }
            finally
            {
                main.Dispose();
                System.IO.File.Delete(file);
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.TaxStuff WHERE ID IN (101, 102, 103)");
            }
        }
    }
}
