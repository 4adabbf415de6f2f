using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__Cost;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The cost accounting jobs, opened from the main window's cost menu on a fresh database.</summary>
    [Collection("Database")]
    public class CostTests
    {
        public CostTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        /// <summary>Opens the screen of the cost menu item with this caption inside the main window.</summary>
        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void ControlRealAndOffsetClosingOpensForTheUserWithItsTotalMessage()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Browse_CostCloseRealControlOffset>(main, "کنترل، واقعی و آفست");
                Assert.Same(Program.User, screen.CurrentUser);
                Assert.Equal(Utilities.EnSetrr.Browse, screen.pESetrr);
                Assert.Contains(MessageList.messages.Keys, k => k.StartsWith("Browse_CostCloseRealControlOffset.E001"));
            }
        }
    }
}
