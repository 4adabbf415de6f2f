using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Elsanex.Menu__EShop.Setting;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class MarketerTests
    {
        public MarketerTests(DatabaseFixture database) { }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        static Control Named(Form screen, string name) => All(screen).Single(c => c.Name == name);

        [Fact]
        public void AreaToShopAssignmentsOpenFromTheMarketersMenuWithTheirColumns()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "تخصیص منطقه به فروشگاه").PerformClick();
                var list = main.MdiChildren.OfType<BrowseLevelAfloatRelation>().Last();
                var grid = All(list).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "منطقه تعمیرگاه", "نام منطقه تعمیرگاه", "کد تعمیرگاه", "تعمیرگاه", "نام تعمیرگاه", "نام رسیور" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                Assert.Equal("IDStreet", grid.Columns[2].DataPropertyName);
            }
        }

        [Fact]
        public void WebShopRecordInfoShowsTheSentRecordAndHighlightsTheFieldCopiedLast()
        {
            using (var info = new frmShowInfo(EnSetrr.Show, null, 125.50m, 1, "میز چوبی", "R-77", "14030105", "10:30", 3))
            {
                info.Show();
                Assert.Equal("125.50", Named(info, "LabCode").Text);
                Assert.Equal("R-77", Named(info, "LabRecordID").Text);
                Assert.Equal("میز چوبی", info.labName.Text);

                var copyCode = (Button)Named(info, "BtnCopyCode");
                var copyRecord = (Button)Named(info, "BtnCopyRecordID");
                try { copyRecord.PerformClick(); } catch (System.Exception) { /* no clipboard on this display */ }
                Assert.Equal(System.Drawing.Color.LightBlue, copyRecord.BackColor);
                Assert.Equal(System.Drawing.Color.White, copyCode.BackColor);

                ((Button)Named(info, "btnOK")).PerformClick();
                Assert.Equal(DialogResult.OK, info.DialogResult);
            }
        }
    }
}
