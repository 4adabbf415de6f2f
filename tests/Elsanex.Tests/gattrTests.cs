using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Goods attributes and fish food coefficients, each opened from the main window's menu.</summary>
    [Collection("Database")]
    public class gattrTests
    {
        public gattrTests(DatabaseFixture database)
        {
        }

        static T Open<T>(ToolStripMenuItem area, string caption) where T : Form
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return Global.gMainForm.MdiChildren.OfType<T>().Single();
        }

        static T Find<T>(Form screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the button, closing each message it shows; the messages' texts.</summary>
        static List<string> Click(Form screen, string button)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var m in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        texts.Add(System.Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(m)));
                        m.Close();
                    }
                };
                timer.Start();
                Find<Button>(screen, button).PerformClick();
            }
            return texts;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var inner in All(c))
                    yield return inner;
            }
        }

        static void Choose(Form screen, FUT_GoodsAttribute.EnGoodsAttribType type)
        {
            var combo = Find<ComboBox>(screen, "cmBoxType");
            combo.SelectedIndex = -1;
            combo.SelectedValue = (int)type;
        }

        static void ClearGoodsAttributes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.goodsattribdetail");
                db.ExecuteCommand("DELETE FROM dbo.GoodsAttribute");
            }
        }

        [Fact]
        public void GoodsAttributeIsSavedWithItsRangeOfValuesOnlyOnceItHasAValue()
        {
            ClearGoodsAttributes();
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Menu__Warehouse.F_GoodsAttribute.frmAddEditDeleteGoodsAttribute>(main.mnuWarehouse, "تعریف ویژگی کالا");
                Assert.Equal("1", Find<Amin8TextBox>(screen, "TxtOldID").Text);

                Find<Amin8TextBox>(screen, "txtName").Text = "وزن";
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Int);
                Assert.Equal(new[] { Resource1.FillDataValeTyp }, Click(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.GoodsAttributes.Any());

                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                Find<Amin8TextBox>(screen, "txtValue1").Text = "2.5";
                Find<Amin8TextBox>(screen, "txtValue2").Text = "3";
                Assert.Empty(Click(screen, "btnAddDetail"));
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                Find<Amin8TextBox>(screen, "txtValue1").Text = "4";
                Find<Amin8TextBox>(screen, "txtValue2").Text = "5";
                Assert.Empty(Click(screen, "btnAddDetail"));
                var grid = Find<DataGridView>(screen, "grdDetail");
                Assert.Equal(2, grid.Rows.Count);

                Find<Amin8TextBox>(screen, "txtName").Text = "وزن";
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                Assert.Equal(new[] { Resource1.SavedParticular }, Click(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                {
                    var attribute = db.GoodsAttributes.Single();
                    Assert.Equal(1, attribute.ID);
                    Assert.Equal("وزن", attribute.Title);
                    Assert.Equal((int)FUT_GoodsAttribute.EnGoodsAttribType.Double, attribute.Type);
                    // both values were offered the same next code as they were added; each is saved under its own
                    var values = db.GetTable<goodsattributedetail>().OrderBy(d => d.Value1).ToList();
                    Assert.Equal(new[] { 1, 2 }, values.Select(v => v.ID).OrderBy(i => i));
                    Assert.All(values, v => Assert.Equal(1, v.ID_AttributGood));
                    Assert.Equal(new[] { "2500-3000", "4000-5000" }, values.Select(v => v.DescriptionAttribut));
                }
                Assert.Equal("2", Find<Amin8TextBox>(screen, "TxtOldID").Text);
            }
            finally
            {
                main.Dispose();
                ClearGoodsAttributes();
            }
        }
    
        [Fact]
        public void FoodCoefficientIsSavedWithItsFishFoodAndWeightGoodsOnlyOnceTheFishIsGiven()
        {
            ClearFoodCoefficients();
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 9101, NameKala = "قزل آلا" }, new Kala { idKala = 9102, NameKala = "قزل آلا وزنی" } });
                db.Foods.InsertOnSubmit(new Food { ID = 7, Name = "پلت ۲ میل" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Menu__Shilat.frmFoodCoefficient>(main.mnuShilat, "ضریب تبدیل غذا");
                var values = new[] { "txtCodeFish:9101", "TxtCodeFood:7", "txtCodeKala2:9102", "txtSizeFood:2", "txtFeedingCount:4", "txtWaterHeat:16", "TxtFCR1:1.2" };
                foreach (var v in values.Skip(1))
                    Find<Amin8TextBox>(screen, v.Split(':')[0]).Text = v.Split(':')[1];
                Assert.Equal(new[] { "کد ماهی و کد غذا را وارد کنید" }, Click(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.FoodCoefficients.Any());

                Find<Amin8TextBox>(screen, "txtCodeFish").Text = "9101";
                Assert.Equal(new string[0], Click(screen, "btnSave"));
                var grid = Find<DataGridView>(screen, "dataGridView1");
                Assert.Equal("قزل آلا", grid.Rows[0].Cells["NameFish"].Value);
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.FoodCoefficients.Single();
                    Assert.Equal(new object[] { 9101, 7, 9102, 2.0, 4.0, 16.0 }, new object[] { saved.FishID, saved.FoodID, saved.GoodsS2ID, saved.SizeFood, saved.FeedingCount, saved.WaterHeat });
                    Assert.Equal(1.2, saved.FCR, 5);
                }

                // The same fish, food and size again is refused as a repeat.
                screen.Close();
                screen = Open<Menu__Shilat.frmFoodCoefficient>(main.mnuShilat, "ضریب تبدیل غذا");
                foreach (var v in values)
                    Find<Amin8TextBox>(screen, v.Split(':')[0]).Text = v.Split(':')[1];
                Assert.Equal(new[] { "ضریب این ماهی و غذا در این اندازه پیش از این ثبت شده است" }, Click(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Single(db.FoodCoefficients);
            }
            finally
            {
                main.Dispose();
                ClearFoodCoefficients();
            }
        }

        static void ClearFoodCoefficients()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.FoodCoefficient");
                db.ExecuteCommand("DELETE FROM dbo.Foods");
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala IN (9101, 9102)");
            }
        }
    
        [Fact]
        public void StoppageReasonsListWithTheirAccountsNamesAndADeletedOneLeavesIt()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.CostMachineryInteruptionReason");
                db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN (8101, 8102)");
                db.hesabs.InsertAllOnSubmit(new[] { new hesab { code = 8101, title = "هزینه توقف" }, new hesab { code = 8102, title = "سربار جذب نشده" } });
                db.CostMachineryInteruptionReasons.InsertAllOnSubmit(new[]
                {
                    new CostMachineryInteruptionReason { ToghofName = "خرابی برق", ToghofHesabdari = 8101, ToghofBHesabdari = 8102 },
                    new CostMachineryInteruptionReason { ToghofName = "تعمیرات", ToghofHesabdari = 8102 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Menu__Cost.Browse_CostMachineryInteruptionReason>(main.mnuCost, "علل توقف ماشین آلات");
                var grid = Find<DataGridView>(screen, "dgvcostmachineryinteruptionreason");
                Assert.Equal(new[] { "خرابی برق|هزینه توقف|سربار جذب نشده", "تعمیرات|سربار جذب نشده|" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["costmachineryinteruptionreason_toghofname"].Value + "|" + r.Cells["cnfhesabPName"].Value + "|" + r.Cells["cnfhesabBName"].Value));

                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                var asked = new List<string>();
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var m in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            asked.Add(m.Text);
                            m.DialogResult = DialogResult.Yes;
                        }
                    };
                    timer.Start();
                    var bar = All(screen).OfType<Amin8BubbleBar>().First();
                    bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BaseItem>().Single(b => b.Name == "ButtonItemDelete").PerformClick();
                }
                Assert.Single(asked);
                Assert.Equal(new object[] { "تعمیرات" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["costmachineryinteruptionreason_toghofname"].Value));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("تعمیرات", db.CostMachineryInteruptionReasons.Single().ToghofName);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.CostMachineryInteruptionReason");
                    db.ExecuteCommand("DELETE FROM dbo.hesab WHERE code IN (8101, 8102)");
                }
            }
        }
    }
}
