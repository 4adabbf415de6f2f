using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__EShop.Setting;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class cost2Tests
    {
        public cost2Tests(DatabaseFixture database) { }

        [Fact]
        public void SentGroupsListShowsOnlyTheGoodsGroupsStillInTheWebShopAndTheirCount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // A goods item, a goods group and a group deleted in the web shop, all sent.
                db.ExecuteCommand("INSERT INTO anbar (code_cala, name, fanni) VALUES (511, {0}, '')", "میز");
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (71, {0})", "مبلمان");
                db.ExecuteCommand("INSERT INTO clsGroup (codeGroup, NameGroup) VALUES (72, {0})", "فرش");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (1, 511, 'R-1', '1405/01/05', '10:30', 3)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow) VALUES (2, 71, 'G-1', '1405/01/06', '09:00', 1)");
                db.ExecuteCommand("INSERT INTO SendKalaInWeb (CodeType, code, RecordID, DateSend, TimeSend, TypeShow, IsDeleted) VALUES (2, 72, 'G-2', '1405/01/06', '09:05', 1, 1)");
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    main.mnuEShop.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گروه های کالای ارسال شده به فروشگاه اینترنتی").PerformClick();
                    Application.DoEvents();
                    var screen = main.MdiChildren.OfType<BrowseSetSendGroupKalaInWeb>().Last();
                    var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                    Assert.Equal(new[] { "71 مبلمان G-1" }, grid.Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["code"].Value + " " + r.Cells["name"].Value + " " + r.Cells["RecordID"].Value).ToArray());
                    // The record's key columns stay hidden; the count label shows the rows.
                    Assert.False(grid.Columns["RecordID"].Visible);
                    Assert.True(grid.Columns["name"].Visible);
                    Assert.Equal("1", screen.Controls.Find("labSumCount", true).Single().Text);
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM SendKalaInWeb");
                    db.ExecuteCommand("DELETE FROM anbar WHERE code_cala = 511");
                    db.ExecuteCommand("DELETE FROM clsGroup WHERE codeGroup IN (71, 72)");
                }
            }
        }
    }
}
