using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class whrepTests
    {
        public whrepTests(DatabaseFixture database)
        {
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

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void StockPriceListSearchKeepsTheNamesOfItsStoreAndGroup()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Browse_MojodiKalaPrice>(main, main.mnuWarehouse, "موجودی کالا با قیمت");
                var keep = screen.filterMethod("CalaName", " مرمر ", FilterOperand.Contains).Compile();
                Assert.True(keep(new ViewMojodiKalaPrice { AnbarCode = 0, GroupSelectedDocCode = 0, CalaName = "سنگ مرمر سفید" }));
                Assert.False(keep(new ViewMojodiKalaPrice { AnbarCode = 5, GroupSelectedDocCode = 0, CalaName = "سنگ مرمر" }));
                Assert.False(keep(new ViewMojodiKalaPrice { AnbarCode = 0, GroupSelectedDocCode = 0, CalaName = "گرانیت" }));
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void GoodsTreeListsTheGoodsOfTheGroupPickedAndFindsAnItemByCode()
        {
            int stone;
            using (var db = new LinqDataBaseDataContext())
            {
                var group = new type { code = 9301, codetype = 9301, name = "سنگ های تزئینی" };
                db.types.InsertOnSubmit(group);
                db.SubmitChanges();
                stone = group.idtype;
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 9301, NameKala = "مرمر تزئینی", Barcod = "9301", CodeGorouh = stone },
                    new Kala { idKala = 9302, NameKala = "گرانیت تزئینی", Barcod = "9302", CodeGorouh = stone },
                    new Kala { idKala = 9303, NameKala = "چسب کاشی", Barcod = "9303", CodeGorouh = -1 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "کد کالا" && f.Visible);
                if (ask == null)
                    return;
                ask.Controls.OfType<TextBox>().Single().Text = "9302";
                ask.Controls.OfType<Button>().Single().PerformClick();
            };
            try
            {
                main.Show();
                timer.Start();
                var screen = Open<Menu__Warehouse.F_ReportWarehouse.BrowseTreeGoodsReport>(main, main.mnuWarehouse, "درخت گروه های کالا");
                timer.Stop();
                var grid = All(screen).OfType<DataGridView>().First();
                Assert.Equal(9302, ((clsViewTreeGoodsReport)grid.CurrentRow.DataBoundItem).PropCodeCala);
                Assert.Equal("سنگ های تزئینی", grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewTreeGoodsReport)r.DataBoundItem).Single(r => r.PropCodeCala == 9301).PropNameType);

                var tree = All(screen).OfType<TreeView>().First();
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => ((type)n.Tag).idtype == stone);
                Application.DoEvents();
                Assert.Equal(new[] { 9301, 9302 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((clsViewTreeGoodsReport)r.DataBoundItem).PropCodeCala).OrderBy(c => c));
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }
    }
}
