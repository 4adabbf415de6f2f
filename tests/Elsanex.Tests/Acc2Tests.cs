using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Accounting jobs opened from the main window's accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class Acc2Tests
    {
        public Acc2Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void VoucherPermissionScreenOpensWithItsRequestAndVoucherLists()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseMojavezSabtVaEslahAsnad>(main, "مجوز ثبت و اصلاح اسناد");
                Assert.True(screen.Visible);
                Assert.Same(Program.User, screen.CurrentUser);
                Assert.Equal(0, Field<DataGridView>(screen, "DGViewAsnad").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(0, Field<DataGridView>(screen, "DGViewBrezAsnad").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
        }

        [Fact]
        public void AccountNoteIsShownForTheChosenAccountAndSavedAsWritten()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("DELETE FROM [dbo].[CodingSharh]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (101, {0})", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[CodingSharh] ([CodeHesab], [Sharh]) VALUES (101, {0})", "یادداشت قدیم");
            }
            string title = null, shown = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var note = Application.OpenForms.OfType<frmSharhHesab>().FirstOrDefault(f => f.Visible);
                if (note != null)
                {
                    if (title != null)
                        return;
                    title = note.Text;
                    var box = Field<TextBox>(note, "txtSharh");
                    shown = box.Text;
                    box.Text = "یادداشت تازه";
                    note.BeginInvoke((System.Action)Field<Button>(note, "btnSabt").PerformClick);
                    return;
                }
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog != null && Field<TextBox>(dialog, "txtCodeHesab").Text != "101")
                {
                    Field<TextBox>(dialog, "txtCodeHesab").Text = "101";
                    dialog.BeginInvoke((System.Action)Field<Button>(dialog, "btnSabt").PerformClick);
                }
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "شرح حساب").PerformClick();
                timer.Dispose();
            }
            Assert.EndsWith("/صندوق", title);
            Assert.Equal("یادداشت قدیم", shown);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("یادداشت تازه", db.GetTable<CodingSharh>().Single(n => n.CodeHesab == 101).Sharh);
        }
    }
}
