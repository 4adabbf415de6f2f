using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Accounting jobs opened from the main window's accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class Acc2Tests
    {
        public Acc2Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void VoucherPermissionScreenOpensWithItsRequestAndVoucherLists()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseMojavezSabtVaEslahAsnad>(main, "مجوز ثبت و اصلاح اسناد");
                Assert.True(screen.Visible);
                Assert.Same(Program.User, screen.CurrentUser);
                Assert.Equal(0, Field<DataGridView>(screen, "DGViewAsnad").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(0, Field<DataGridView>(screen, "DGViewBrezAsnad").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
        }
    }
}
