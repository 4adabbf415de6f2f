using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Payroll and tax: each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class HoghoughTests
    {
        readonly DatabaseFixture database;

        public HoghoughTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            var item = main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption);
            item.PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PriceTypeAccountRelationsListEachPriceTypeWithItsAccountCodes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<clsViewRelationPersonalHesab>().DeleteAllOnSubmit(db.GetTable<clsViewRelationPersonalHesab>());
                db.GetTable<clsViewRelationPersonalHesab>().InsertAllOnSubmit(new[]
                {
                    new clsViewRelationPersonalHesab { Name_Gheymat = "عمده", NameFa = "فروش عمده", Code_Hesab1 = 6, Code_Hesab2 = 601, Code_Hesab3 = 60101 },
                    new clsViewRelationPersonalHesab { Name_Gheymat = "خرده", NameFa = "فروش خرده", Code_Hesab1 = 6, Code_Hesab2 = 602, Code_Hesab3 = 60201 },
                });
                db.SubmitChanges();
            }

            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_RelationPersonalHesab>(main, "ارتباط نوع قیمت با حساب");
                var grid = Grid(screen, "dgv");
                Assert.Equal(new[] { "Name_Gheymat", "NameFa", "Code_Hesab1", "Code_Hesab2", "Code_Hesab3" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal("خرده", rows[1].Cells["Name_Gheymat"].Value);
                Assert.Equal(60201m, rows[1].Cells["Code_Hesab3"].Value);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
