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
                var grid = Find<DataGridView>(screen, "grdDetail");
                Assert.Equal(1, grid.Rows.Count);

                Find<Amin8TextBox>(screen, "txtName").Text = "وزن";
                Choose(screen, FUT_GoodsAttribute.EnGoodsAttribType.Double);
                Assert.Equal(new[] { Resource1.SavedParticular }, Click(screen, "btnSave"));
                using (var db = new LinqDataBaseDataContext())
                {
                    var attribute = db.GoodsAttributes.Single();
                    Assert.Equal(1, attribute.ID);
                    Assert.Equal("وزن", attribute.Title);
                    Assert.Equal((int)FUT_GoodsAttribute.EnGoodsAttribType.Double, attribute.Type);
                    var value = db.GetTable<goodsattributedetail>().Single();
                    Assert.Equal(1, value.ID_AttributGood);
                    Assert.Equal(2500, value.Value1);
                    Assert.Equal(3000, value.Value2);
                    Assert.Equal("2500-3000", value.DescriptionAttribut);
                }
                Assert.Equal("2", Find<Amin8TextBox>(screen, "TxtOldID").Text);
            }
            finally
            {
                main.Dispose();
                ClearGoodsAttributes();
            }
        }
    }
}
