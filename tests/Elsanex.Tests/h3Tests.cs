using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Marketer screens whose bodies were empty: the visitors' detail accounts awaiting review and the
    /// commission patterns, each opened from the main window's menu.</summary>
    [Collection("Database")]
    public class h3Tests
    {
        public h3Tests(DatabaseFixture database)
        {
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object screen, string name) =>
            (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(screen);

        [Fact]
        public void ApprovedVisitorDetailAccountBecomesAnAccountAndLeavesTheList()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<clsViewAccountDetail>().InsertAllOnSubmit(new[]
                {
                    new clsViewAccountDetail { hesabCode = 881302, Onvan = "مشتری دوم", MasterCode = 8813 },
                    new clsViewAccountDetail { hesabCode = 881301, Onvan = "مشتری اول", MasterCode = 8813 },
                    new clsViewAccountDetail { hesabCode = 881303, Onvan = "رد شده", MasterCode = 8813, AccountStatus = 2 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseVisitorAccountDetailToHesab>(main, main.mnuMarketer, "حساب های تفصیلی بازاریاب در انتظار تایید");
                var grid = Field<NewAmin8DataGridView>(screen, "dgvSabtBazaryabDaryaftNaghdi");
                // only those awaiting review, by code
                Assert.Equal(new object[] { 881301m, 881302m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["hesabCode"].Value));
                Assert.EndsWith(": 2", Field<UserControls.UCLabel>(screen, "lab_search").Text);
                grid.Rows[0].Cells["AccountStatus"].Value = 1;
                Field<UserControls.UCButton>(screen, "btnOK").PerformClick();
                Assert.Equal(new object[] { 881302m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["hesabCode"].Value));
                using (var db = new LinqDataBaseDataContext())
                {
                    var account = db.hesabs.Single(h => h.code == 881301);
                    Assert.Equal("مشتری اول", account.title);
                    Assert.Equal(8813m, account.Code_Hesab_kol);
                    Assert.False(db.hesabs.Any(h => h.code == 881302));
                }
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    var table = db.GetTable<clsViewAccountDetail>();
                    table.DeleteAllOnSubmit(table.Where(a => a.MasterCode == 8813));
                    db.hesabs.DeleteAllOnSubmit(db.hesabs.Where(h => h.code == 881301));
                    db.SubmitChanges();
                }
            }
        }
    }
}
