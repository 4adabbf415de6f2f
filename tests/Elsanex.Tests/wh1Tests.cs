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
