using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The summary of quantities per goods (J42), opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class g2Tests
    {
        readonly DatabaseFixture database;

        public g2Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static void Line(LinqDataBaseDataContext db, string kind, string date, long hesab, int kala, decimal tedad, decimal asli)
        {
            db.ExecuteCommand("INSERT INTO dbo.ViewSumTedadGroupByKala (ForushOrKharid, Tarikh, CodeHesab, NameHesab, Code, Name, Tedad, Ghatee, Asli) " +
                "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})", kind, date, hesab, "حساب " + hesab, kala, "کالا " + kala, tedad, tedad * 2, asli);
        }

        [Fact]
        public void SalesSummaryPerGoodsSumsTheLinesOfEachAccountAndGoodsOfThePeriod()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                string from = Program.User.StartDate, to = Program.User.EndDate;
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.ViewSumTedadGroupByKala");
                    Line(db, "Forush", from, 101, 7, 3, 300);
                    Line(db, "Forush", to, 101, 7, 5, 500);
                    Line(db, "Forush", from, 102, 7, 1, 100);
                    Line(db, "Kharid", from, 101, 7, 40, 4000);   // a purchase: not in the sales summary
                    Line(db, "Forush", "1300/01/01", 101, 7, 9, 900); // before the period
                }
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "خلاصه تعداد فروش به تفکیک کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseSumTedadGroupByKala>().Last();
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => Convert.ToInt64(r.Cells["CodeHesab"].Value) + ":" + Convert.ToDecimal(r.Cells["SumOfTedadGroupByKala"].Value).ToString("0.###")).ToArray();
                Assert.Equal(new[] { "101:8", "102:1" }, rows);
                Assert.Equal("9", screen.Controls.Find("labSumTedad", true).Single().Text);
                Assert.Equal("18", screen.Controls.Find("labSumGatee", true).Single().Text);

                // the detail of the current row's account: its two sale lines of the period
                grid.CurrentCell = grid.Rows[0].Cells["Name"];
                int[] detail = null;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<BrowseSumGroupByKalaAndItsDetails>().FirstOrDefault();
                    if (f == null)
                        return;
                    timer.Stop();
                    detail = ((DataGridView)f.Controls.Find("dataGridView1", true).Single()).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Tedad"].Value)).ToArray();
                    f.Close();
                };
                timer.Start();
                screen.GetType().GetMethod("SetGridSize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                Assert.Equal(new[] { 3, 5 }, detail);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
