using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class WarehouseTests
    {
        public WarehouseTests(DatabaseFixture database)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.AdvancedManufactoringFormulas.Any())
                    return;
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 501, NameKala = "میز" },
                    new Kala { idKala = 502, NameKala = "صندلی" }
                });
                db.AdvancedManufactoringFormulas.InsertAllOnSubmit(new[]
                {
                    new AdvancedManufactoringFormula { CodeFormul = 1, NameFormul = "میز چوبی", Code_cala = 501, DefaultFormul = true, Mozd = 150000, Sarbar = 20000 },
                    new AdvancedManufactoringFormula { CodeFormul = 2, NameFormul = "میز فلزی", Code_cala = 501, Mozd = 90000, Sarbar = 10000 },
                    new AdvancedManufactoringFormula { CodeFormul = 3, NameFormul = "صندلی ساده", Code_cala = 502, Mozd = 40000, Sarbar = 5000 }
                });
                db.SubmitChanges();
            }
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        static List<clsViewAdvancedManufactoringFormula> Rows(Form screen)
        {
            var grid = All(screen).OfType<DataGridView>().Single();
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewAdvancedManufactoringFormula)r.DataBoundItem).ToList();
        }

        static void Press(Form screen, string button)
        {
            var bar = All(screen).OfType<Amin8BubbleBar>().Single();
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BaseItem>().Single(b => b.Name == button).PerformClick();
        }

        [Fact]
        public void ManufacturingFormulasOpenFromTheWarehouseMenuWithTheirGoods()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var item = main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فرمول های تولید");
                item.PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_AdvancedManufactoringFormula>().Single();
                var rows = Rows(screen);
                Assert.Equal(new long[] { 1, 2, 3 }, rows.Select(r => r.CodeFormul));
                Assert.Equal(new[] { "میز", "میز", "صندلی" }, rows.Select(r => r.NameKala));
                Assert.True(rows[0].DefaultFormul);
                Assert.Equal(90000, rows[1].Mozd);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void FormulasOfOneGoodsItemAndTheFormulaChosenWithSelect()
        {
            using (var screen = new Browse_AdvancedManufactoringFormula(EnSetrr.Browse, Program.User, 501, 2))
            {
                screen.Show();
                Application.DoEvents();
                var rows = Rows(screen);
                Assert.Equal(new[] { "میز چوبی", "میز فلزی" }, rows.Select(r => r.NameFormul));

                // The formula the screen was opened on is the current row; Select hands it back.
                Press(screen, "btnSelect");
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal(2, screen.SelectCodeFormul);
                Assert.Equal(90000, screen.Mozd);
                Assert.Equal(10000, screen.Sarbar);
            }
        }

        [Fact]
        public void AGoodsItemWithoutFormulasListsNoneAndSelectHandsBackNothing()
        {
            using (var screen = new Browse_AdvancedManufactoringFormula(EnSetrr.Browse, Program.User, 999))
            {
                screen.Show();
                Application.DoEvents();
                Assert.Empty(Rows(screen));
                Press(screen, "btnSelect");
                Assert.Equal(DialogResult.None, screen.DialogResult);
                Assert.Equal(0, screen.SelectCodeFormul);
            }
        }

        [Fact]
        public void BarcodeDialogTakesOnlyATenCharacterBarcodeAndEscapeCancels()
        {
            using (var dialog = new frmBarcodes(Program.User, "1111111111"))
            {
                dialog.Show();
                Application.DoEvents();
                var box = All(dialog).OfType<Amin8TextBox>().Single();
                var register = All(dialog).OfType<Button>().Single(b => b.Name == "btnRegister");
                All(dialog).OfType<Button>().Single(b => b.Name == "btnEdit").PerformClick();
                box.Text = "12345";
                register.PerformClick();
                Assert.Equal("1111111111", dialog.barcode);
                Assert.True(dialog.Visible);
                box.Text = "6260000000";
                register.PerformClick();
                Assert.Equal("6260000000", dialog.barcode);
                Assert.False(dialog.Visible);
            }
            using (var dialog = new frmBarcodes(Program.User, "1111111111"))
            {
                dialog.Show();
                Application.DoEvents();
                Assert.True(dialog.RunHotkey(Keys.Escape));
                Assert.False(dialog.Visible);
                Assert.Equal("1111111111", dialog.barcode);
            }
        }

        [Fact]
        public void StockOnHandSumsEachWarehousesInAndOutMovementsUpToTheDate()
        {
            int central = 11, shop = 12;
            using (var db = new LinqDataBaseDataContext())
            {
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = central, Code_Kala = 601, Tarikh = "1405/01/10", Input = 10 },
                    new Mojoudi { Anbar_Code = central, Code_Kala = 601, Tarikh = "1405/02/01", Output = 4 },
                    new Mojoudi { Anbar_Code = central, Code_Kala = 601, Tarikh = "1405/03/01", Output = 5 },
                    new Mojoudi { Anbar_Code = shop, Code_Kala = 601, Tarikh = "1405/01/15", Output = 2 },
                    new Mojoudi { Anbar_Code = shop, Code_Kala = 602, Tarikh = "1405/01/15", Input = 7 }
                });
                db.SubmitChanges();
            }
            var date = PersianDate.ToMiladi("1405/02/15").Value;

            var stock = clsMojodi.GetMojoudiKalaDarAnbarha(601, false, 0, null, date);
            Assert.Equal(new[] { central, shop }, stock.Select(r => r.Anbar_Code));
            Assert.Equal(new[] { 6m, -2m }, stock.Select(r => r.Tedad));
            Assert.Equal(new[] { 10m, 0m }, stock.Select(r => r.Input));

            Assert.Equal(1m, clsMojodi.GetMojoudiKalaDarAnbarha(601, false, central, null, PersianDate.ToMiladi("1405/03/01").Value).Single().Tedad);
            Assert.Empty(clsMojodi.GetMojoudiKalaDarAnbarha(601, false, shop, null, PersianDate.ToMiladi("1405/01/14").Value));

            var negative = new clsMojodi { CodeKala = 601, TaTarikh = "1405/02/15", Condition = 1 };
            Assert.Equal(shop, negative.GetMojodi().Single().Anbar_Code);
        }

        [Fact]
        public void StorePickerOpensFromTheWarehouseMenuAndHandsBackTheStoreChosen()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<store>().InsertAllOnSubmit(new[]
                {
                    new store { Code = 31, Name = "انبار مرکزی", Type = 0 },
                    new store { Code = 32, Name = "نمایشگاه شهر", Type = 1 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب انبار").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_SelectAnbar>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => new[] { 31, 32 }.Contains((int)r.Cells["کد انبار"].Value)).ToList();
                Assert.Equal(new[] { "انبار مرکزی", "نمایشگاه شهر" }, rows.Select(r => (string)r.Cells["نام انبار"].Value));

                grid.CurrentCell = rows[1].Cells["نام انبار"];
                Assert.True(screen.RunHotkey(Keys.Enter));
                Assert.Equal(32, screen.codeAnbar);
                Assert.Equal("نمایشگاه شهر", screen.nameAnbar);
                Assert.False(screen.Visible);
            }
            finally
            {
                main.Dispose();
            }

            // Opened for showrooms, the picker lists only them.
            using (var picker = new Browse_SelectAnbar(Program.User, EnSetrr.Browse, EnStoreType.نمایشگاه))
            {
                picker.Show();
                Application.DoEvents();
                var grid = All(picker).OfType<DataGridView>().Single();
                Assert.Equal(new[] { 32 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["کد نمایشگاه"].Value));
            }
        }

        [Fact]
        public void GroupsOpenFromTheWarehouseMenuInCodeOrderAndANewGroupJoinsThem()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.clsGroup.InsertAllOnSubmit(new[]
                {
                    new clsGroup { codeGroup = 702, NameGroup = "لوازم اداری" },
                    new clsGroup { codeGroup = 701, NameGroup = "مواد اولیه" }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گروه ها").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_Group>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                System.Func<List<clsViewGroup>> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewGroup)r.DataBoundItem).Where(g => g.codeGroup > 700).ToList();
                Assert.Equal(new[] { "مواد اولیه", "لوازم اداری" }, rows().Select(g => g.NameGroup));
                Assert.Equal(new object[] { 701, "مواد اولیه" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                // F3 opens the entry of a new group, offered the next code; saved, it joins the list and the table.
                Assert.True(screen.RunHotkey(Keys.F3));
                var add = All(screen).OfType<Add_Group>().Single();
                All(add).OfType<Amin8TextBox>().Single(b => b.Name == "txtName").Text = "ابزار";
                Assert.Equal("703", All(add).OfType<Amin8TextBox>().Single(b => b.Name == "txtCode").Text);
                Assert.True(add.Save());
                Assert.Equal(new[] { "مواد اولیه", "لوازم اداری", "ابزار" }, rows().Select(g => g.NameGroup));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("ابزار", db.clsGroup.Single(g => g.codeGroup == 703).NameGroup);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsUnitsOpenFromTheWarehouseMenuWithoutTheMainUnitAndRefreshShowsANewOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GoodsUnits.InsertAllOnSubmit(new[]
                {
                    new GoodsUnit { CodeGoodsUnit = 1, CodeGoodsUnitMain = 1, NameGoodsUnit = "عدد", EnNameGoodsUnit = "Piece" },
                    new GoodsUnit { CodeGoodsUnit = 3, CodeGoodsUnitMain = 2, NameGoodsUnit = "کارتن", EnNameGoodsUnit = "Carton" },
                    new GoodsUnit { CodeGoodsUnit = 2, CodeGoodsUnitMain = 1, NameGoodsUnit = "بسته", EnNameGoodsUnit = "Pack" }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "واحد اصلی کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_GoodsUnit.Browse_GoodsUnit>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                System.Func<List<object[]>> cells = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value).ToArray()).ToList();
                Assert.Equal(new[] { new object[] { 2L, 1L, "بسته", "Pack" }, new object[] { 3L, 2L, "کارتن", "Carton" } }, cells());

                using (var db = new LinqDataBaseDataContext())
                {
                    db.GoodsUnits.InsertOnSubmit(new GoodsUnit { CodeGoodsUnit = 4, CodeGoodsUnitMain = 1, NameGoodsUnit = "جین" });
                    db.SubmitChanges();
                }
                All(screen).OfType<Amin8BubbleBar>().Single().Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Key == "F3Refresh").PerformClick();
                Assert.Equal(new object[] { 2L, 3L, 4L }, cells().Select(c => c[0]));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CurrencyUnitsOpenFromTheSalesMenuInCodeOrderAndTheSearchKeepsTheMatches()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.CurrencyUnits.InsertAllOnSubmit(new[] { new CurrencyUnit { ENTITY = "ریال" }, new CurrencyUnit { ENTITY = "دلار" }, new CurrencyUnit { ENTITY = "یورو" } });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "واحد پول").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_CurrencyUnit.Browse_CurrencyUnit>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                System.Func<List<object>> names = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToList();
                Assert.Equal(new object[] { "ریال", "دلار", "یورو" }, names());

                All(screen).OfType<UserControls.UCLabel>().Single().Text = "ی";
                All(screen).OfType<Amin8BubbleBar>().Single().Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Text == "جستجو").PerformClick();
                Assert.Equal(new object[] { "ریال", "یورو" }, names());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsColoursOpenFromTheWarehouseMenuInCodeOrderShowingTheirNamesAndLinkedGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 3241, NameKala = "پیراهن" }, new Kala { idKala = 3242, NameKala = "پیراهن آبی" } });
                db.AnbarRangs.InsertAllOnSubmit(new[]
                {
                    new AnbarRang { Code = 2, Name = "آبی", Amin8Color = -16776961 },
                    new AnbarRang { Code = 1, Name = "قرمز", Amin8Color = -65536 },
                    new AnbarRang { Code = 3, CodeKala = 3241, CodeKala2 = 3242 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "رنگ های کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_AnbarRang.Browse_AnbarRang>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "Name", "CodeKala", "NameKala", "CodeKala2", "NameKala2" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
                Assert.Equal(new object[] { "قرمز", "آبی", "" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
                // a link shows the two goods items it joins
                Assert.Equal(new object[] { "پیراهن", "پیراهن آبی" }, new[] { grid.Rows[2].Cells["NameKala"].Value, grid.Rows[2].Cells["NameKala2"].Value });
                Assert.Equal(3242, screen.ViewAnbarRang.CodeKala2);
                // The search text loses its vowel signs before it is compared.
                var isRed = screen.filterMethod("Name", "قِرمز", FilterOperand.Is).Compile();
                Assert.True(isRed(new DataBaseControlers.Class.F_AnbarRang.clsViewAnbarRang { Name = "قرمز" }));
                Assert.False(isRed(new DataBaseControlers.Class.F_AnbarRang.clsViewAnbarRang { Name = "آبی" }));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsAttributeTypesOpenFromTheWarehouseMenuWithTheirPricesAndHandBackTheRowChosen()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GoodsAttributeTypes.InsertAllOnSubmit(new[]
                {
                    new GoodsAttributeType { Cod = 2, PriceArea = 5000, PriceCustomerCash = 120000 },
                    new GoodsAttributeType { Cod = 1, PriceArea = 3000, PriceCustomerCash = 90000 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انواع خصوصیت های کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Warehouse.F_GoodsAttribute.Browse_GoodsAttributeType>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cod"].Value));
                Assert.Equal(new object[] { 90000m, 120000m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PriceCustomerCash"].Value));
                Assert.True(grid.Columns["PriceArea"].ReadOnly);

                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                screen.Close();
                Assert.Equal(2, screen.ViewAnbarRang.Cod);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void BarcodePrintOpensFromTheWarehouseMenuWithItsPatternsGoodsAndTheLockRefusesThePrint()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (!db.GorouheKalas.Any(g => g.idGorouheKala == 1))
                    db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 1, NameGorouheKala = "لوازم", Barcod = "62" });
                if (!db.Kalas.Any(k => k.idKala == 1))
                    db.Kalas.InsertOnSubmit(new Kala { idKala = 1, NameKala = "مداد", PriceForush = 2500 });
                db.barcodepatternitems.InsertOnSubmit(new barcodepatternitem { Recognition = 1, Field = "Kala", Checked = true, Value = "15" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "چاپ بارکد").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmBarcodePatternPrint>().Single();
                Assert.Equal("15", screen.txtKala.Text);
                Assert.Equal("لوازم", screen.labKala.Text);
                Assert.Equal("2500", screen.txtPrice.Text.Split('.')[0]);
                Assert.Equal("15", screen.GetBarcode);

                var print = All(screen).OfType<Button>().Single(b => b.Name == "btnOK");
                Assert.Throws<System.InvalidOperationException>(() => print.PerformClick());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void QuantityTotalsOpenFromTheWarehouseMenuAndSumEachWarehousesMovementsInTheDates()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 701, NameKala = "پیچ", PriceForush = 2500 });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 701, Tarikh = "1405/01/05", Input = 30 },
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 701, Tarikh = "1405/02/05", Output = 12 },
                    new Mojoudi { Anbar_Code = 22, Code_Kala = 701, Tarikh = "1405/02/06", Input = 4 },
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 701, Tarikh = "1405/06/01", Output = 9 },
                    new Mojoudi { Anbar_Code = 21, Code_Kala = 702, Tarikh = "1405/02/05", Input = 5 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                DataTable totals = null;
                string title = null;
                bool refused = false;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmGet_SarJamTedadiKala>().FirstOrDefault(d => d.Visible);
                    if (f == null)
                        return;
                    timer.Stop();
                    title = f.Text;
                    // a date that is no date is refused with a message
                    var closer = new Timer { Interval = 50 };
                    closer.Tick += (s2, e2) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(b => b.Visible && b.GetType().Name.Contains("MessageBox"));
                        if (box != null) { refused = true; closer.Stop(); box.Close(); }
                    };
                    closer.Start();
                    Field<TextBox>(f, "txtAzTarikh").Text = "1405/13/45";
                    Field<Button>(f, "btnRegister").PerformClick();
                    closer.Dispose();
                    Field<TextBox>(f, "txtAzTarikh").Text = "1405/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1405/03/31";
                    Field<TextBox>(f, "txtCodeGorouhKala").Text = "701";
                    Field<Button>(f, "btnRegister").PerformClick();
                    totals = f.DtSelected;
                };
                timer.Start();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سرجمع تعدادی کالا").PerformClick();
                timer.Dispose();
                Application.DoEvents();

                Assert.Equal("سرجمع تعدادی کالا", title);
                Assert.True(refused);
                Assert.Single(main.MdiChildren.OfType<Browse_SarJamTedadiKala>());
                var rows = totals.Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { 21, 22 }, rows.Select(r => (int)r["codeanbar"]));
                Assert.Equal(new[] { 30m, 4m }, rows.Select(r => (decimal)r["edafe"]));
                Assert.Equal(new[] { 18m, 4m }, rows.Select(r => (decimal)r["mojodi"]));
                Assert.All(rows, r => Assert.Equal("پیچ", r["namekala"]));
                Assert.Equal(2500m, rows[0]["priceForosh"]);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PriceListOpensFromTheSalesMenuWithEachGoodsPriceUnderItsThreeGroupLevels()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GorouheKalas.InsertAllOnSubmit(new[]
                {
                    new GorouheKala { idGorouheKala = 801, NameGorouheKala = "ابزار" },
                    new GorouheKala { idGorouheKala = 802, NameGorouheKala = "ابزار دستی", ParentId = 801 },
                    new GorouheKala { idGorouheKala = 803, NameGorouheKala = "آچار", ParentId = 802 }
                });
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 811, NameKala = "آچار فرانسه", PriceForush = 450000, CodeGorouh = 803 },
                    new Kala { idKala = 812, NameKala = "آچار تخت", PriceForush = 120000, CodeGorouh = 803 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "لیست قیمت جدید کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_PriceKala2>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => (int)r.Cells["CodeKala"].Value > 810 && (int)r.Cells["CodeKala"].Value < 820).ToList();
                Assert.Equal(new[] { "آچار فرانسه", "آچار تخت" }, rows.Select(r => (string)r.Cells["NameKala"].Value));
                Assert.Equal(new[] { 450000m, 120000m }, rows.Select(r => (decimal)r.Cells["Price"].Value));
                Assert.All(rows, r => Assert.Equal(new object[] { "ابزار", "ابزار دستی", "آچار" },
                    new[] { r.Cells["PriceGroup1"].Value, r.Cells["PriceGroup2"].Value, r.Cells["PriceGroup3"].Value }));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void StockInWarehousesOpensFromTheWarehouseMenuWithEachGoodsStockPerWarehouse()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 901, NameKala = "مهره" });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 41, Code_Kala = 901, Tarikh = "1400/01/05", Input = 50 },
                    new Mojoudi { Anbar_Code = 41, Code_Kala = 901, Tarikh = "1400/02/05", Output = 20 },
                    new Mojoudi { Anbar_Code = 42, Code_Kala = 901, Tarikh = "1400/02/06", Input = 8 },
                    new Mojoudi { Anbar_Code = 42, Code_Kala = 901, Tarikh = "1400/03/06", Output = 8 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "موجودی کالا در انبارها").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_MojoudiKalaDarAnbarha>().Single();
                var grid = All(screen).OfType<DataGridView>().Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<viewMojodi>().Where(r => r.Code_Kala == 901).ToList();
                // The warehouse whose stock went back to nil is left out.
                var row = Assert.Single(rows);
                Assert.Equal(41, row.Anbar_Code);
                Assert.Equal(30m, row.Tedad);
                Assert.Equal("مهره", row.Kala);
                // the columns carry their captions, and the goods button lists the stock again under them
                Assert.Equal("موجودی", grid.Columns["bndTedad"].HeaderText);
                ((DevComponents.DotNetBar.BaseItem)Field<DevComponents.DotNetBar.BubbleBarTab>(screen, "bubbleBarTab1").SubItems["boomKala"]).PerformClick();
                Assert.Equal(new object[] { 30m }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (int)r.Cells["bndCode_kala"].Value == 901).Select(r => r.Cells["bndTedad"].Value));
            }
            finally
            {
                main.Dispose();
            }
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
        }
    }
}
