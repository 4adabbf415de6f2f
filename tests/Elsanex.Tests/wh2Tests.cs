using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class wh2Tests
    {
        public wh2Tests(DatabaseFixture database)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.Kalas.Any(k => k.idKala == 9201))
                    return;
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 9201, NameKala = "سنگ مرمر", Barcod = "9201", FiAvalieye = 1000, PriceForush = 1500 },
                    new Kala { idKala = 9202, NameKala = "سنگ گرانیت", Barcod = "9202", FiAvalieye = 2000, PriceForush = 2600 }
                });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9201, Tarikh = "1400/01/05", Input = 10 },
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9201, Tarikh = "1400/02/01", Output = 4 },
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9202, Tarikh = "1400/01/10", Input = 3 },
                    new Mojoudi { Anbar_Code = 92, Code_Kala = 9201, Tarikh = "1401/01/01", Input = 100 }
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

        static List<T> Rows<T>(Form screen) => All(screen).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().ToList();

        static T Open<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void DetailedStockShowsEachMovementWithTheStockAfterIt()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                Program.User.EndDate = "1400/12/29";
                var rows = Rows<clsViewMojoudiAdvanceBRiz>(Open<Browse_MojoudiAdvanceBRiz>(main, "موجودی تفصیلی کالا"))
                    .Where(r => r.Code_Cala == 9201 || r.Code_Cala == 9202).ToList();
                Assert.Equal(new[] { 10f, 6f, 3f }, rows.Select(r => r.CurTedad));
                Assert.Equal(new[] { 1f, -1f, 1f }, rows.Select(r => r.Vo_kh));
                Assert.Equal(4000f, rows[1].PriceKol);
                Assert.Equal(6000f, rows[2].MAllPrice);
            }
            finally
            {
                main.Dispose();
            }
        }
    
        [Fact]
        public void FormulaLineDialogSavesTheGoodsPairOnce()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.AdvancedManufactoringFormulas.InsertOnSubmit(new AdvancedManufactoringFormula { CodeFormul = 9201, NameFormul = "سنگ برش خورده", Code_cala = 9201 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                for (int i = 0; i < 2; i++)
                {
                    var dialog = Open<frmGet_SubAdvancedManufactoringFormula>(main, "جزء فرمول تولید");
                    var labels = All(dialog).OfType<Label>().ToDictionary(l => l.Name, l => l.Text);
                    Assert.Equal("9201", labels["laCodeKala_a"]);
                    Assert.Equal("سنگ مرمر", labels["labCodeKala_a"]);
                    All(dialog).OfType<Button>().Single(b => b.Name == "btnRegister").PerformClick();
                    dialog.Close();
                }
                using (var db = new LinqDataBaseDataContext())
                {
                    var line = db.SubAdvancedManufactoringFormulas.Where(l => l.CodeFormul == 9201).ToList().Single();
                    Assert.Equal(9201, line.CodeCala_a);
                    Assert.NotEqual(9201, line.CodeCala_b);
                }
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.AdvancedManufactoringFormulas.DeleteAllOnSubmit(db.AdvancedManufactoringFormulas.Where(f => f.CodeFormul == 9201));
                    db.SubAdvancedManufactoringFormulas.DeleteAllOnSubmit(db.SubAdvancedManufactoringFormulas.Where(f => f.CodeFormul == 9201));
                    db.SubmitChanges();
                }
            }
        }
    
        [Fact]
        public void EditingTheSellingStoreAsksForTheBarcodeUntilItIsRight()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<store>().DeleteAllOnSubmit(db.GetTable<store>().Where(s => s.Code == 2));
                db.GetTable<store>().InsertOnSubmit(new store { Code = 2, Name = "انبار فروش", Type = 0 });
                db.GetTable<FactFoSaleh>().InsertOnSubmit(new FactFoSaleh { StoreCode = 2 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<clsStore>(main, "انبارها");
                var grid = All(screen).OfType<DataGridView>().Single();
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["Code"].Value == 2).Cells[0];
                All(screen).OfType<Amin8TextBox>().Single(t => t.Name == "txtName").Text = "انبار مرکزی";
                var codes = new Queue<string>(new[] { "11111", "19699" });
                var messages = new List<string>();
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                    if (box != null)
                    {
                        messages.Add(All(box).Select(c => c.Text).FirstOrDefault(t => t.Contains("بار کد")) ?? box.Text);
                        box.Close();
                        return;
                    }
                    var dialog = Application.OpenForms.OfType<frmGetBarCode>().FirstOrDefault(f => f.Visible);
                    if (dialog == null || codes.Count == 0)
                        return;
                    dialog.barcc.Text = codes.Dequeue();
                    dialog.ActiveControl = dialog.barcc;
                    typeof(frmGetBarCode).GetMethod("DoEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, null);
                };
                timer.Start();
                All(screen).OfType<Button>().Single(b => b.Name == "btnEdit").PerformClick();
                timer.Dispose();
                Assert.Empty(codes);
                Assert.Single(messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<store>().Single(s => s.Code == 2);
                    Assert.Equal("انبار مرکزی", saved.Name);
                    Assert.Equal(Program.User.ID, db.ExecuteQuery<int>("SELECT ChangedBy FROM store WHERE Code = 2").Single());
                }
            }
            finally
            {
                main.Dispose();
            }
        }
    
        [Fact]
        public void CouponConsumptionShowsTheLinesOfTheYearAndSavesAnEditedConsumption()
        {
            string today = PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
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
                var screen = main.MdiChildren.OfType<Menu__Cost.Browse_CostWorkStationMasrafKup>().Last();
                var rows = Rows<DataBaseControlers.Class.F_Cost.clsViewCostWorkStationMasrafKup>(screen);
                Assert.Equal(new[] { 7, 8 }, rows.Select(r => r.FactorCode));
                Assert.Equal(new[] { 1000m, 300m }, rows.Select(r => r.PriceKol));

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
        public void SalesByCityListTheYearsSaleLinesWithTheCustomersPhones()
        {
            string today = PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<DataBaseControlers.Class.F_Factor.View.clsViewReportForoshWithCity>();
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
                Assert.Equal(new[] { 9401, 9402 }, rows.Where(r => r.code_cala >= 9401 && r.code_cala <= 9402).Select(r => r.code_cala));
                Assert.Equal("0914", rows.Single(r => r.code_cala == 9401).MobilePerson2);
                Assert.Equal(rows.Count.ToString(), All(screen).OfType<Label>().Single(l => l.Name == "lblSumTedad").Text);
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
    }
}
