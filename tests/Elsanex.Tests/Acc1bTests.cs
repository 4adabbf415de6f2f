using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Permanent closing of accounts: opened from the accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class Acc1bTests
    {
        public Acc1bTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void ClosingOfAccountsOpensFromTheMenuAndIsRefusedWithoutTheLicence()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[codetropic]");
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
            }
            frmBastanHesabDaem screen = null;
            Exception refused = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                screen = Application.OpenForms.OfType<frmBastanHesabDaem>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                timer.Stop();
                refused = Record.Exception(() => Field<Button>(screen, "btnCancel").PerformClick());
                screen.Close();
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "بستن حسابهای دائم").PerformClick();
                timer.Dispose();
            }
            Assert.NotNull(screen);
            Assert.IsType<InvalidOperationException>(refused);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(0, db.ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[roozheader]").Single());
        }
    }
}
