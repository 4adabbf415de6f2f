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

        [Fact]
        public void LedgerCardListsTheAccountsVoucherRowsWithTheirTotalsAndBalance()
        {
            string year = Utilities.PersianDate.Today.Year.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1101, {0})", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (6101, {0})", "فروش");
                int number = 0;
                foreach (var v in new[] { "/02/01:1101:1000:0", "/02/05:1101:0:600", "/03/01:6101:0:70", "/03/01:1101:0:150" })
                {
                    var f = v.Split(':');
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1, {0}, {1}, '', 1)", ++number, year + f[0]);
                    long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan], [sharh]) VALUES ({0}, 1, {1}, {2}, {3}, 'row')",
                        code, decimal.Parse(f[1]), decimal.Parse(f[2]), decimal.Parse(f[3]));
                }
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "1101";
                Field<TextBox>(dialog, "TxtDateModate").Text = year + "/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = year + "/12/29";
                dialog.BeginInvoke((System.Action)(() => Field<Button>(dialog, "btnSabt").PerformClick()));
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارت حساب").PerformClick();
                Application.DoEvents();
                timer.Dispose();
                var card = main.MdiChildren.OfType<Browse_KartHesab>().Last();
                var rows = Field<BindingSource>(card, "ds").List.Cast<clsViewKartHesab>().ToList();
                Assert.Equal(new[] { 1000M, 0M, 0M }, rows.Select(r => r.bed));
                Assert.Equal(new[] { 0M, 600M, 150M }, rows.Select(r => r.bes));
                Assert.Equal("1,000", Field<UserControls.UCLabel>(card, "labSumBed").Text);
                Assert.Equal("750", Field<UserControls.UCLabel>(card, "labSumBes").Text);
                Assert.Equal("250", Field<UserControls.UCLabel>(card, "LabMandeh").Text);
            }
        }
    }
}
