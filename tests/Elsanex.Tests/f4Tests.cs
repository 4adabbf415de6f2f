using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens whose empty bodies were filled: each opened from the main window's menu with rows in the database.</summary>
    [Collection("Database")]
    public class f4Tests
    {
        public f4Tests(DatabaseFixture database)
        {
        }

        static Form Open(ToolStripMenuItem area, string caption, frmMainDefualt main)
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild ?? main.MdiChildren.Last();
        }

        [Fact]
        public void TaxPayrollRelationsListTheStoredRelationsByCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<RelationMaliatHoghoughRiz>().DeleteAllOnSubmit(db.GetTable<RelationMaliatHoghoughRiz>());
                db.GetTable<RelationMaliatHoghoughRiz>().InsertAllOnSubmit(new[]
                {
                    new RelationMaliatHoghoughRiz { Code = 418, Name = "حقوق پایه" },
                    new RelationMaliatHoghoughRiz { Code = 417, Name = "اضافه کار" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = Open(main.mnuHoghough, "ارتباط پارامترهای مالیات با حقوق", main);
                var grid = (DataGridView)screen.Controls.Find("dgv", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { 417L, 418L }, rows.Select(r => r.Cells["RelationMaliatHoghoughRizCode"].Value).ToArray());
                Assert.Equal("اضافه کار", rows[0].Cells["RelationMaliatHoghoughRizName"].Value);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
