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
                // no account code: refused with a message, no card
                string refused = null;
                var closer = new Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    refused = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                };
                closer.Start();
                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                closer.Dispose();
                Assert.Equal("کد حساب را تعیین کنید", refused);
                Assert.Empty(Application.OpenForms.OfType<BrowseKartLevelfloat>());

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
