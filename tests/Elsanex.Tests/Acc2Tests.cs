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

        static void AddVoucherRow(LinqDataBaseDataContext db, decimal number, string date, decimal code, decimal bedeh, decimal bestan)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, {0}, {1}, {2}, {3})", number, date, "سند", Program.User.ID);
            long codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, 1, {1}, {2}, {3}, {4})", codeRooz, code, "ردیف", bedeh, bestan);
        }

        [Fact]
        public void DebtorListShowsEachAccountUnderTheChosenOneWithItsPeriodFiguresAndBalance()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10, {0})", "بدهکاران");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1001, {0}, 10)", "علی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1002, {0}, 10)", "رضا");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (2001, {0})", "صندوق");
                AddVoucherRow(db, 1, "1404/12/01", 1001, 100, 0);
                AddVoucherRow(db, 2, "1405/02/10", 1001, 500, 0);
                AddVoucherRow(db, 3, "1405/03/01", 1001, 0, 200);
                AddVoucherRow(db, 4, "1405/04/01", 1002, 0, 300);
                AddVoucherRow(db, 5, "1405/05/01", 2001, 900, 0);
                AddVoucherRow(db, 6, "1406/01/05", 1001, 50, 0);
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == "10")
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = "10";
                Field<TextBox>(dialog, "TxtDateModate").Text = "1405/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1405/12/29";
                dialog.BeginInvoke((System.Action)Field<Button>(dialog, "btnSabt").PerformClick);
            };
            using (var main = new frmMainDefualt())
            {
                timer.Start();
                var screen = OpenFromMenu<BrowseListBedBes>(main, "برگه بدهکاران");
                timer.Dispose();
                var rows = Field<DataGridView>(screen, "amin8DataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { 1001L, 1002L }, rows.Select(r => r.Cells["ColumnCode"].Value));
                Assert.Equal(new object[] { "علی", "رضا" }, rows.Select(r => r.Cells["ColumnOnvan"].Value));
                // the period's figures leave out the voucher before it; the balance counts it, and nothing after the period
                Assert.Equal(new object[] { 500M, 0M }, rows.Select(r => r.Cells["ColumnBed"].Value));
                Assert.Equal(new object[] { 200M, 300M }, rows.Select(r => r.Cells["ColumnBes"].Value));
                Assert.Equal(new object[] { 400M, -300M }, rows.Select(r => r.Cells["ColumnMandeh"].Value));
                // a debtor's last date is its last debit (of any date), a creditor's its last credit
                Assert.Equal(new object[] { "1406/01/05", "1405/04/01" }, rows.Select(r => r.Cells["ColumnLastDateSaleBuy"].Value));
            }
        }
    }
}
