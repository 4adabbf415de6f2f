using System.Collections.Generic;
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

        /// <summary>
        /// The period closing shows the accounts it found with a negative balance (after its licence check, which the
        /// lock here always refuses, so the list is opened as the closing opens it): it lists them with their count,
        /// accepting answers Retry, which lets the transfer go on, and cancelling answers Cancel.
        /// </summary>
        [Fact]
        public void NegativeBalancesOfThePeriodTransferAreListedAndOnlyAcceptingLetsTheTransferGoOn()
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            var rows = new List<viewMojodi>
            {
                new viewMojodi { StrHesabCode = "86071", StrHesabNameConcat = "دارایی - صندوق", dcMandeh = -1500, ingShenaseKol = 86, ingShenaseMoein = 860, ingShenaseMadi = 860 },
                new viewMojodi { StrHesabCode = "86072", StrHesabNameConcat = "دارایی - بانک", dcMandeh = -250, ingShenaseKol = 86, ingShenaseMoein = 860, ingShenaseMadi = 860 }
            };
            var answers = new List<DialogResult>();
            foreach (string button in new[] { "btnGhabol", "btnCancel" })
            {
                List<string> codes = null;
                List<decimal> balances = null;
                string count = null;
                var list = new BrowseMojodiNegEntegalBDoreh(Utilities.EnSetrr.Browse, Program.User, rows);
                var timer = new Timer { Interval = 50 };
                try
                {
                    timer.Tick += (s, e) =>
                    {
                        if (!list.Visible)
                            return;
                        timer.Stop();
                        var grid = Field<DataGridView>(list, "dataGridView1");
                        codes = grid.Rows.Cast<DataGridViewRow>().Select(r => ((viewMojodi)r.DataBoundItem).StrHesabCode).ToList();
                        balances = grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells["Col_Mandeh"].Value).ToList();
                        count = Field<Label>(list, "labCount").Text;
                        Field<Button>(list, button).PerformClick();
                    };
                    timer.Start();
                    answers.Add(list.ShowDialog());
                }
                finally
                {
                    timer.Dispose();
                    list.Dispose();
                }
                Assert.Equal(new[] { "86071", "86072" }, codes);
                Assert.Equal(new[] { -1500m, -250m }, balances);
                Assert.Equal("2", count);
            }
            Assert.Equal(new[] { DialogResult.Retry, DialogResult.Cancel }, answers.ToArray());
        }
    }
}
