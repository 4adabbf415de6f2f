using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Shilat;
using Elsanex.Menu__Shilat.F_ReportShilat;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class ShilatTests
    {
        public ShilatTests(DatabaseFixture database)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.ExecuteQuery<int>("SELECT COUNT(*) FROM ViewReportBiometryHistory").Single() > 0)
                    return;
                // Three samples of pool 5 in period 1, pursuit 2, and one of pool 6.
                foreach (var row in new[] { new { Pool = 5, Mali = 11, Name = "قزل آلا", Count = 30 }, new { Pool = 5, Mali = 12, Name = "کپور", Count = 25 },
                    new { Pool = 5, Mali = 13, Name = "قزل آلا", Count = 40 }, new { Pool = 6, Mali = 14, Name = "کپور", Count = 10 } })
                    db.ExecuteCommand("INSERT INTO ViewReportBiometryHistory (PoolID, PeriodID, PursuitID, MaliCode, MaliName, SampleCount) VALUES ({0}, 1, 2, {1}, {2}, {3})",
                        row.Pool, row.Mali, row.Name, row.Count);
            }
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

        static string[] Shown(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MaliCode"].FormattedValue + " " + r.Cells["MaliName"].FormattedValue).ToArray();

        [Fact]
        public void BiometryHistoryShowsTheSamplesAndTheSearchOnACellNarrowsThem()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuShilat.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "جدول تاریخچه نمونه گیری").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseReportBiometryHistory>().Last();
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "11 قزل آلا", "12 کپور", "13 قزل آلا", "14 کپور" }, Shown(grid));
                Assert.EndsWith(": 4", screen.lab_Search.Text);

                // "Equal" on the name of the first row keeps the rows of that name; removing the search shows all again.
                grid.CurrentCell = grid.Rows[0].Cells["MaliName"];
                var bar = All(screen).OfType<Amin8BubbleBar>().Single();
                bar.Buttons["mbtnWebEqual"].PerformClick();
                Assert.Equal(new[] { "11 قزل آلا", "13 قزل آلا" }, Shown(grid));
                Assert.EndsWith(": 2", screen.lab_Search.Text);
                bar.Buttons["mbtnDeleteAll"].PerformClick();
                Assert.Equal(4, grid.Rows.Count);
            }
        }

        [Fact]
        public void BiometryHistorySelectsThePoolPeriodAndPursuitGiven()
        {
            using (var v = new clsViewReportBiometryHistory())
            {
                Assert.Equal(new long[] { 11, 12, 13 }, v.SelectByPoolIDPeriodIDAndPursuitID(5, 1, 2).Select(r => r.MaliCode).ToArray());
                Assert.Empty(v.SelectByPoolIDPeriodIDAndPursuitID(5, 1, 3));
                Assert.Equal(4, v.SelectByPoolIDPeriodIDAndPursuitID(0, 0, 0).Count);
            }
        }
    }
}
