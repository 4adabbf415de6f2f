using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Floating-level balance report dialog, opened from the accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class q3Tests
    {
        public q3Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void MandehLevelfloatReadsAccountCodesAndOpensTheLevelCard()
        {
            using (var main = new frmMainDefualt())
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مانده سطوح شناور").PerformClick();
                Application.DoEvents();
                var dialog = Application.OpenForms.OfType<frmReportMandehLevelfloat>().Last();
                Field<Amin8TextBox>(dialog, "txtCodeHesab").Text = "101*102";
                Assert.Equal(new decimal[] { 101, 102 }, dialog.ListCodeHesab);
                Assert.StartsWith("1", dialog.AzTarikh);

                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                var card = Application.OpenForms.OfType<BrowseKartLevelfloat>().Single();
                card.Close();
                dialog.Close();
            }
        }
    }
}
