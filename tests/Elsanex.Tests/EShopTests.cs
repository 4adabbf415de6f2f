using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Anbar.View;
using Elsanex.Menu__EShop.Setting;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class EShopTests
    {
        public EShopTests(DatabaseFixture database) { }

        static string[] Shown(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameType"].Value + " " + r.Cells["code"].Value + " " + r.Cells["name"].Value + " " + r.Cells["RecordID"].Value).ToArray();

        [Fact]
        public void SentGoodsListShowsTheRecordsStillInTheWebShopAndFindsOneByItsName()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Two goods and a goods group sent to the web shop; the second goods' record was deleted there.
                db.ExecuteCommand("INSERT INTO anbar (code_cala, name, fanni) VALUES (501, {0}, '')", "میز چوبی");
                db.ExecuteCommand("INSERT INTO anbar (code_cala, name, fanni) VALUES (502, {0}, '')", "صندلی");
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (61, {0})", "مبلمان");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (1, 501, 'R-77', '1405/01/05', '10:30', 3)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow, IsDeleted) VALUES (1, 502, 'R-78', '1405/01/05', '10:31', 3, 1)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (2, 61, 'G-9', '1405/01/06', '09:00', 1)");
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    main.mnuEShop.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "کالاهای ارسال شده به فروشگاه اینترنتی").PerformClick();
                    Application.DoEvents();
                    var screen = main.MdiChildren.OfType<BrowseSetSendKalaInWeb>().Last();
                    var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                    Assert.Equal(new[] { "کالا 501 میز چوبی R-77", "گروه کالا 61 مبلمان G-9" }, Shown(grid));

                    // F6 searches: the rows are read again, those whose name is the text typed stay.
                    screen.TextFind.Text = "مبلمان";
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new KeyEventArgs(Keys.F6) });
                    Assert.Equal(new[] { "گروه کالا 61 مبلمان G-9" }, Shown(grid));
                }
            }
            finally
            {
                // The goods and groups tables are read whole by other tests.
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM SendKalaInWeb");
                    db.ExecuteCommand("DELETE FROM anbar WHERE code_cala IN (501, 502)");
                    db.ExecuteCommand("DELETE FROM clsGroup WHERE codeGroup = 61");
                }
            }
        }
    }
}
