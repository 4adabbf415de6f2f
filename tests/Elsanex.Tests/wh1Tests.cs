using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_GoodsAttribute;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Warehouse and goods screens of the last wave, each opened from the main window's menu.</summary>
    [Collection("Database")]
    public class wh1Tests
    {
        public wh1Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static void Call(object screen, string method, params object[] args)
        {
            screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, args);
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
        public void GoodsStockListTakesTheGroupNamedByItsCodeAndRefusesACodeThatIsNoNumber()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 8201, NameGorouheKala = "ابزار" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                using (WhenShown(f => f is IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmCalaMogh, f =>
                {
                    var code = Field<Amin8TextBox>(f, "txtCodeGorouhKala");
                    code.Text = "ab";
                    using (WhenShown(m => m != f && m.Text.Length > 0 && !(m is frmMainDefualt), m => { refused = true; m.Close(); }))
                        Call(f, "txtCodeGorouhKala_Leave", null, System.EventArgs.Empty);
                    code.Text = "8201";
                    Call(f, "txtCodeGorouhKala_Leave", null, System.EventArgs.Empty);
                    Assert.Equal("ابزار", Field<Control>(f, "labNameGorouhKala").Text);
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مشخصات موجودی کالا گروهی").PerformClick();
                var list = Global.gMainForm.MdiChildren.OfType<frmBrowseCalaMogh>().Single();
                Assert.True(refused);
                Assert.Equal("ابزار", Field<string>(list, "NameGorouhKala"));
                Assert.Equal(8201m, Field<decimal>(list, "CodeGorouhKala"));
                Assert.Equal(Utilities.EnSetPriceInListKala.none, Field<Utilities.EnSetPriceInListKala>(list, "ESetPriceInListKala"));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsAttributeValuesReplaceTheItemsStoredValuesWithTheTickedOnes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 8101, NameKala = "کاشی" });
                db.GoodsAttributes.InsertOnSubmit(new goodsattribute { ID = 81, RecordID = System.Guid.NewGuid(), NameGoodsAttrib = "رنگ" });
                db.GetTable<goodsattributedetail>().InsertAllOnSubmit(new[] {
                    new goodsattributedetail { ID = 811, ID_AttributGood = 81, RecordID = System.Guid.NewGuid(), Title = "سفید" },
                    new goodsattributedetail { ID = 812, ID_AttributGood = 81, RecordID = System.Guid.NewGuid(), Title = "آبی" } });
                db.GetTable<goodsattributevalue>().InsertOnSubmit(new goodsattributevalue { CodeKala = 8101, CodeAtr = 81, CodeValue = "811" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Menu__Warehouse.F_GoodsAttribute.frmSaveGoodsAttributeValue>(main.mnuWarehouse, "ویژگی های کالا");
                Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "8101";
                Call(screen, "TxtCodeKala_Leave", null, System.EventArgs.Empty);
                Assert.Equal("کاشی", Field<Control>(screen, "LabNameKala").Text);
                var values = (CheckedListBox)Field<Control>(screen, "ucTableLayoutPanel2").Controls[0].Controls[0];
                Assert.Equal(new[] { 0 }, values.CheckedIndices.Cast<int>());
                values.SetItemChecked(0, false);
                values.SetItemChecked(1, true);
                Field<Button>(screen, "btnSave").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "812" }, db.GetTable<goodsattributevalue>().Where(v => v.CodeKala == 8101).Select(v => v.CodeValue).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
