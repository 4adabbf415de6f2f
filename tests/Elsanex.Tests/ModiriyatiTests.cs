using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class ModiriyatiTests
    {
        public ModiriyatiTests(DatabaseFixture database)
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

        static Form Open(ToolStripMenuItem area, string caption, frmMainDefualt main)
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild ?? main.MdiChildren.Last();
        }

        [Fact]
        public void SystemClockOpensFromTheManagementMenu()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<frmSaat>(Open(main.mnuModiriyati, "تنظیم ساعت سیستم", main));
                Assert.Equal(Utilities.EnAccess.A4_Edit, screen.EAccess);
                Assert.Single(All(screen).OfType<AnalogClock.Clock>());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
