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
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
