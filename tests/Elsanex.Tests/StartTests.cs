using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheMdiMainWindowWithItsAreas()
        {
            var main = Program.Start();
            try
            {
                Assert.Same(main, Global.gMainForm);
                Assert.True(main.IsMdiContainer);
                var areas = main.mainMenu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                Assert.Equal(13, areas.Count);
                Assert.Contains("حسابداری", areas);
                Assert.Contains("راهنما", areas);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
