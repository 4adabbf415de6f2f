using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The out-of-limit goods list (from the warehouse menu) and the negative balances of the period transfer.</summary>
    [Collection("Database")]
    public class k60Tests
    {
        public k60Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void OutOfLimitGoodsListShowsTheRowsOfTheFiscalYearWithTheirTotalDifference()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                string year = Program.User.StartDate.Substring(0, 4), before = (int.Parse(year) - 1).ToString();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<clsViewKalaKHDM>().InsertAllOnSubmit(new[]
                    {
                        new clsViewKalaKHDM { KalaCode = 86052, NameKala = "گازوئیل", Date = year + "/02/04", Saat = "09:10:00", Vorodi = 800, Khorooji = 820, DiffKhorooji = 20, MablagEntekhsbi = 125000.5 },
                        new clsViewKalaKHDM { KalaCode = 86051, NameKala = "بنزین", Date = year + "/02/03", Saat = "08:30:00", Vorodi = 1200, Khorooji = 1150, DiffVorodi = 10, MablagEntekhsbi = 250000 },
                        new clsViewKalaKHDM { KalaCode = 86053, NameKala = "نفت", Date = before + "/11/01", Saat = "10:00:00", Vorodi = 5, Khorooji = 5, MablagEntekhsbi = 999 }
                    });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای خارج از حد").PerformClick();
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<BrowseKalaKHDM>().Single();
                var rows = Field<DataGridView>(screen, "dgv").Rows.Cast<DataGridViewRow>().Select(r => (clsViewKalaKHDM)r.DataBoundItem).ToList();
                Assert.Equal(new[] { 86051, 86052 }, rows.Select(r => r.KalaCode));
                Assert.Equal(new[] { "08:30:00", "09:10:00" }, rows.Select(r => r.Saat));
                Assert.Equal(375000.5, screen.JamMablagEntekhsbi);
                Assert.Equal(375000.5.ToString(), Field<Label>(screen, "labJamMablagEntekhsbi").Text);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
