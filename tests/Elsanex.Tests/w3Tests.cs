using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Warehouse value reports (J58): the item value card and the detailed stock value, opened from the main window's menu.</summary>
    [Collection("Database")]
    public class w3Tests
    {
        public w3Tests(DatabaseFixture database)
        {
        }

        [Fact]
        public void ItemValueCardShowsEachGoodsBalanceUpToTodayAndDropsEmptyOnes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // the card totals every goods' movements: only this test's are left
                db.ExecuteCommand("DELETE FROM [dbo].[Mojoudi]");
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 9581, NameKala = "پیچ", PriceForush = 100 }, new Kala { idKala = 9582, NameKala = "مهره", PriceForush = 7 } });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9581, Tarikh = "1300/01/01", Input = 10, Output = 4 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9581, Tarikh = "1499/12/29", Input = 50 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9582, Tarikh = "1300/01/01", Input = 5, Output = 5 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارت ریالی کالا").PerformClick();
                Application.DoEvents();
                var screen = Global.gMainForm.MdiChildren.OfType<Menu__Warehouse.F_ReportWarehouse.Browse_KartRyaliKala>().Single();
                var grid = screen.Controls.Find("newAmin8DataGridView1", true).OfType<DataGridView>().Single();
                var mine = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewKartRyaliKala)r.DataBoundItem)
                    .Where(r => r.code_cala == "9581" || r.code_cala == "9582").ToList();
                Assert.Equal(new[] { "9581" }, mine.Select(r => r.code_cala));
                Assert.Equal(new int?[] { 10, 4 }, new[] { mine[0].InpCount, mine[0].OutCount });
                Assert.Equal(6, mine[0].Total);
                Assert.Equal(100m, mine[0].NewForoshAmount);
                // the issues' total, and the value left: 10 in and 4 out at 100
                Assert.Equal("4", screen.Controls.Find("lblSumTedadOut", true).Single().Text);
                Assert.Equal("600", screen.Controls.Find("lblMandehPrice", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void DetailedStockValueShowsEachGoodsAmountAndTotalsTheTickedRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 9591, NameKala = "سیم", PriceForush = 20 }, new Kala { idKala = 9592, NameKala = "کابل", PriceForush = 3 } });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9591, Tarikh = "1300/01/01", Input = 10, Output = 4 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9592, Tarikh = "1300/01/01", Input = 5 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = 9592, Tarikh = "1499/12/29", Input = 50 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "موجودی ریالی ریز کالا").PerformClick();
                Application.DoEvents();
                var screen = Global.gMainForm.MdiChildren.OfType<Browse_mojoudiRiyaliKala23>().Single();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                var mine = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (int)r.Cells["id_Kala"].Value >= 9591 && (int)r.Cells["id_Kala"].Value <= 9592)
                    .ToDictionary(r => (int)r.Cells["id_Kala"].Value, r => (decimal)r.Cells["Mablagh"].Value);
                Assert.Equal(120m, mine[9591]);
                Assert.Equal(15m, mine[9592]);
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && (int)r.Cells["id_Kala"].Value == 9591);
                grid.ClearSelection();
                row.Selected = true;
                screen.GetType().GetMethod("DoSelectRow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, null);
                Assert.Equal("120", screen.labSumMandehSelected.Text.Trim());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
