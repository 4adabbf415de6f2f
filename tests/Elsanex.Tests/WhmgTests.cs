using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Warehouse, management and fishery jobs: each screen opened from the main window's menu.</summary>
    [Collection("Database")]
    public class WhmgTests
    {
        public WhmgTests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static T Open<T>(ToolStripMenuItem area, string caption) where T : Form
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return Global.gMainForm.MdiChildren.OfType<T>().Single();
        }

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

        [Fact]
        public void ExportImagesDialogNamesTheGroupAndWantsAFolder()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.clsGroup.InsertOnSubmit(new clsGroup { codeGroup = 10000001, NameGroup = "لوازم التحریر" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmExportImages>(main.mnuWarehouse, "خروجی تصاویر کالا");
                Field<Amin8TextBox>(screen, "txtCodeGorouhKala").Text = "10000001";
                Assert.Equal("لوازم التحریر", screen.nameGrohKala);
                bool refused = false;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    Field<Button>(screen, "btnOK").PerformClick();
                Assert.True(refused);
                screen.path = "/tmp";
                Field<Button>(screen, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal(10000001, screen.CodeGrohKala);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.clsGroup.DeleteOnSubmit(db.clsGroup.Single(g => g.codeGroup == 10000001));
                    db.SubmitChanges();
                }
            }
        }
        static void Press(Form screen, string button)
        {
            var bar = All(screen).OfType<Amin8BubbleBar>().First();
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BaseItem>().Single(b => b.Name == button).PerformClick();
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

        [Fact]
        public void RestrictedGoodsListShowsTheSavedRowsAndTakesANewOneForAKnownGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 7101, NameKala = "دفتر" }, new Kala { idKala = 7102, NameKala = "مداد" } });
                db.ViewCalaFilter.InsertOnSubmit(new ViewCalaFilter { code_cala = 7101, code_hesab = 1101, code_yektaShobe = 2 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<BrowseCalaFilter>(main.mnuWarehouse, "کالاهای محدود شده");
                var grid = All(screen).OfType<DataGridView>().Single();
                Press(screen, "btnSearch");
                Assert.Equal(new object[] { 7101 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code_cala"].Value));

                bool refused = false;
                using (WhenShown(f => f is frmCalaFilter, f =>
                {
                    Field<Amin8TextBox>(f, "txtCodeCala").Text = "7999";
                    Field<Amin8TextBox>(f, "txtCodeHesab").Text = "1101";
                    using (WhenShown(m => m.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    Field<Amin8TextBox>(f, "txtCodeCala").Text = "7102";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    Press(screen, "btnAdd");
                Assert.True(refused);
                Assert.Equal(new object[] { 7101, 7102 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code_cala"].Value));

                screen.GetType().GetField("txt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, "7102");
                Press(screen, "btnSearch");
                Assert.Equal(new object[] { 7102 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["code_cala"].Value));
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void GoodsUnitRelationTakesTheNextCodeAndSavesTheRatioOfTwoUnits()
        {
            int box, piece;
            using (var db = new LinqDataBaseDataContext())
            {
                var units = new[] { new GoodsUnit { CodeGoodsUnit = 91, CodeGoodsUnitMain = 91, NameGoodsUnit = "عدد" }, new GoodsUnit { CodeGoodsUnit = 92, CodeGoodsUnitMain = 91, NameGoodsUnit = "کارتن" } };
                db.GoodsUnits.InsertAllOnSubmit(units);
                db.GoodsUnitRelations.InsertOnSubmit(new GoodsUnitRelation { RelationID = 4, UnitMainID = 1, UnitSecondaryID = 1, UnitRelation = 1 });
                db.SubmitChanges();
                piece = units[0].ID;
                box = units[1].ID;
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Menu__Warehouse.F_GoodsUnit.frmAddEditGoodsUnitRelation>(main.mnuWarehouse, "ارتباط واحدهای کالا");
                Assert.Equal("5", Field<Amin8TextBox>(screen, "TxtRelationID").Text);
                // a main-unit code that is no number is refused, and nothing is saved
                Field<Amin8TextBox>(screen, "TxtUnitMainID").Text = "ab";
                string refusal = null;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refusal = m.Text; m.Close(); }))
                    Field<Button>(screen, "btnSave").PerformClick();
                Assert.Equal("پیام", refusal);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsUnitRelations.Any(r => r.UnitMainID == 0));
                Field<Amin8TextBox>(screen, "TxtUnitMainID").Text = box.ToString();
                screen.GetType().GetMethod("TxtUnitMainID_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, null });
                Assert.Equal("کارتن", screen.UnitMainName);
                Field<Amin8TextBox>(screen, "TxtUnitSecondaryID").Text = piece.ToString();
                Field<Amin8TextBox>(screen, "txtUnitRelation").Text = "12";
                Field<Button>(screen, "btnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GoodsUnitRelations.Single(r => r.UnitMainID == box);
                    Assert.Equal(5, saved.RelationID);
                    Assert.Equal(piece, saved.UnitSecondaryID);
                    Assert.Equal(12d, saved.UnitRelation);
                }

                screen.FView_Task = Amin8Form.clsEnumTask.enEdit;
                screen.ID = 999;
                bool refused = false;
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                    Field<Button>(screen, "btnSave").PerformClick();
                Assert.True(refused);

                int savedID;
                using (var db = new LinqDataBaseDataContext())
                    savedID = db.GoodsUnitRelations.Single(r => r.UnitMainID == box).ID;
                var delete = new Menu__Warehouse.F_GoodsUnit.frmAddEditGoodsUnitRelation(Utilities.EnSetrr.Delete, Program.User)
                {
                    FView_Task = Amin8Form.clsEnumTask.enDelete, ID = savedID, RelationID = 5, UnitMainID = box,
                    ViewGoodsUnitRelation = new DataBaseControlers.Class.F_GoodsUnit.clsViewGoodsUnitRelation()
                };
                main.OpenScreen(delete);
                Field<Button>(delete, "BtnDelete").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsUnitRelations.Any(r => r.ID == savedID));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GoodsUnits.DeleteAllOnSubmit(db.GoodsUnits.Where(u => u.CodeGoodsUnit >= 91));
                    db.GoodsUnitRelations.DeleteAllOnSubmit(db.GoodsUnitRelations);
                    db.SubmitChanges();
                }
            }
        }
        [Fact]
        public void GoodsAttributesListShowsTheAttributesAndDeletesThemAllOnceAsked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GoodsAttributes.InsertAllOnSubmit(new[]
                {
                    new goodsattribute { ID = 1, RecordID = System.Guid.NewGuid(), NameGoodsAttrib = "رنگ", Title = "رنگ بدنه" },
                    new goodsattribute { ID = 2, RecordID = System.Guid.NewGuid(), NameGoodsAttrib = "اندازه", Title = "ابعاد" }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Menu__Warehouse.F_GoodsAttribute.Browse_GoodsAttribute>(main.mnuWarehouse, "کالاهای دارای ویژگی");
                Application.DoEvents();
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(new object[] { "رنگ", "اندازه" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NameAna"].Value));

                var answered = new List<Form>();
                using (var answer = new Timer { Interval = 50 })
                {
                    answer.Tick += (s, e) =>
                    {
                        foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox") && !answered.Contains(m)).ToList())
                        {
                            answered.Add(m);
                            if (answered.Count == 1)
                                m.DialogResult = DialogResult.Yes;
                            else
                                m.Close();
                        }
                    };
                    answer.Start();
                    Press(screen, "mbtnDeleteAll");
                }
                Assert.Equal(3, answered.Count); // the question, done, and the list is empty
                Assert.Equal(0, grid.Rows.Count);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsAttributes.Any());
            }
            finally
            {
                main.Dispose();
            }
        }
        static decimal StockValueShown(Form screen)
        {
            return System.Convert.ToDecimal(Field<UserControls.UCLabel>(screen, "labSumPriceKol").Value);
        }

        [Fact]
        public void MonetaryStockValueIsTheStockOnHandAtTheGoodsPrice()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                decimal before = StockValueShown(Open<Browse_mojoudiRiyaliKala>(main.mnuWarehouse, "موجودی ریالی کالا"));
                using (var db = new LinqDataBaseDataContext())
                {
                    db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 7201, NameKala = "سیمان", PriceForush = 1000 }, new Kala { idKala = 7202, NameKala = "گچ", PriceForush = 200 } });
                    db.Mojoudis.InsertAllOnSubmit(new[]
                    {
                        new Mojoudi { Code_Kala = 7201, Anbar_Code = 1, Tarikh = "1405/01/10", Input = 10 },
                        new Mojoudi { Code_Kala = 7201, Anbar_Code = 1, Tarikh = "1405/01/12", Output = 3 },
                        new Mojoudi { Code_Kala = 7202, Anbar_Code = 1, Tarikh = "1405/01/12", Input = 5 }
                    });
                    db.SubmitChanges();
                }
                foreach (var old in main.MdiChildren)
                    old.Close();
                decimal after = StockValueShown(Open<Browse_mojoudiRiyaliKala>(main.mnuWarehouse, "موجودی ریالی کالا"));
                Assert.Equal(7 * 1000 + 5 * 200, after - before);

                var one = new Browse_mojoudiRiyaliKala(Program.User, Utilities.EnSetrr.Show, "", TypeMojoudiRiyali.Kala1, 0, "", 0, "", "7201",
                    0, "", Utilities.PersianDate.TodayString, new Utilities.clsMojodi(), new Amin8LevelAfloat());
                main.OpenScreen(one);
                Assert.Equal(7000, StockValueShown(one));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
