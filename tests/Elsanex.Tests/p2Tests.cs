using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class p2Tests
    {
        public p2Tests(DatabaseFixture database)
        {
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

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void ParentGoodsFinderShowsTheGoodsWhoseFormulaUsesTheEnteredCodes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<Kala>().InsertAllOnSubmit(new[] { new Kala { idKala = 9601, NameKala = "میز کامل" }, new Kala { idKala = 9602, NameKala = "پایه میز" },
                    new Kala { idKala = 9603, NameKala = "پیچ" } });
                db.GetTable<AdvancedManufactoringFormula>().InsertOnSubmit(new AdvancedManufactoringFormula { CodeFormul = 9600, NameFormul = "میز", Code_cala = 9601, DefaultFormul = true });
                db.GetTable<SubAdvancedManufactoringFormula>().InsertOnSubmit(new SubAdvancedManufactoringFormula { CodeFormul = 9600, CodeCala_a = 9601, CodeCala_b = 9602 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Browse_FindParentKala>(main, main.mnuWarehouse, "یافتن کالای مادر");
                var code = All(screen).OfType<Amin8TextBox>().Single(t => t.Name == "txtCodeKala");
                code.Text = "9602\r\n9603";
                screen.GetType().GetMethod("txtCodeKala_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(screen, new object[] { code, new KeyEventArgs(Keys.Enter) });
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("9601", grid.Rows[0].Cells[0].Value?.ToString());
                Assert.Equal("میز کامل", grid.Rows[0].Cells[1].Value?.ToString());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
