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
    }
}
