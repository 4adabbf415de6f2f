using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The monthly journal book (J3), opened from the accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class s03Tests
    {
        static readonly string Year = Utilities.PersianDate.Today.Year.ToString("0000");

        public s03Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                // general account 8731 with two accounts under it, general account 8732 with none
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [code] IN (873101, 873102, 8732)");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [san_no] IN (87301, 87302, 87303)");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (8731, 873101, 873102, 8732)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (8731, {0})", "حساب روزنامه");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (873101, {0}, 8731)", "صندوق روزنامه");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (873102, {0}, 8731)", "بانک روزنامه");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (8732, {0})", "فروش روزنامه");
                long first = AddVoucher(db, 87301, "/03/10", 0);
                AddRow(db, first, 873101, 700, 0);
                AddRow(db, first, 873102, 300, 0);
                AddRow(db, first, 8732, 0, 1000);
                long second = AddVoucher(db, 87302, "/04/05", 0);
                AddRow(db, second, 873101, 0, 200);
                AddRow(db, second, 8732, 200, 0);
                // an opening voucher (Vazz 1)
                long opening = AddVoucher(db, 87303, "/03/01", 1);
                AddRow(db, opening, 873101, 5000, 0);
                AddRow(db, opening, 8732, 0, 5000);
            }
        }

        static long AddVoucher(LinqDataBaseDataContext db, decimal number, string date, int vazz)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [Vazz], [UserId]) VALUES (1405, {0}, {1}, {2}, {3}, {4})",
                number, Year + date, "سند روزنامه", vazz, Program.User.ID);
            return db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
        }

        static void AddRow(LinqDataBaseDataContext db, long codeRooz, decimal code, decimal bedeh, decimal bestan)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [code], [bedeh], [bestan]) VALUES ({0}, {1}, {2}, {3})", codeRooz, code, bedeh, bestan);
        }

        /// <summary>The grid's rows of this test's general accounts: month, account, debit, credit.</summary>
        static string[] OwnRows(Form screen)
        {
            var grid = (DataGridView)screen.GetType().GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
            return grid.Rows.Cast<DataGridViewRow>().Where(r => (decimal)r.Cells["CodeHesab"].Value == 8731 || (decimal)r.Cells["CodeHesab"].Value == 8732)
                .Select(r => r.Cells["NameMah"].Value + " " + r.Cells["CodeHesab"].Value + " " + r.Cells["NameHesab"].Value + " " + r.Cells["Bedeh"].Value + " " + r.Cells["Bestan"].Value).ToArray();
        }

        [Fact]
        public void MonthlyJournalSumsEachMonthsOrdinaryVouchersByGeneralAccountWithTheirTotals()
        {
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "دفتر روزنامه ماهانه").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_DaftarhRooznamehMonth>().Single();
                // the opening voucher is left out; rows of the accounts under 8731 stand under it
                Assert.Equal(new[] { "خرداد 8731 حساب روزنامه 1000 0", "خرداد 8732 فروش روزنامه 0 1000", "تیر 8731 حساب روزنامه 0 200", "تیر 8732 فروش روزنامه 200 0" }, OwnRows(screen));
                var grid = (DataGridView)screen.GetType().GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                var all = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal("تعداد ردیف ها: " + all.Count + "   جمع بدهکار: " + all.Sum(r => (decimal)r.Cells["Bedeh"].Value).ToString("#,0")
                    + "   جمع بستانکار: " + all.Sum(r => (decimal)r.Cells["Bestan"].Value).ToString("#,0"), screen.lab_Search.Text);
                Assert.Equal("1,000", grid.Rows[all.FindIndex(r => (decimal)r.Cells["CodeHesab"].Value == 8731)].Cells["Bedeh"].FormattedValue);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void MonthlyJournalTakesTheOpeningVouchersOnlyWhenAskedAndKeepsToTheVoucherRange()
        {
            using (var screen = new Browse_DaftarhRooznamehMonth(Utilities.EnSetrr.Browse, Program.User, Year + "/1/1", Year + "/12/29", 87301, 87303, 20, true))
                Assert.Equal(new[] { "خرداد 8731 حساب روزنامه 6000 0", "خرداد 8732 فروش روزنامه 0 6000", "تیر 8731 حساب روزنامه 0 200", "تیر 8732 فروش روزنامه 200 0" }, OwnRows(screen));
            using (var screen = new Browse_DaftarhRooznamehMonth(Utilities.EnSetrr.Browse, Program.User, Year + "/1/1", Year + "/12/29", 87302, 87303, 20, false))
                Assert.Equal(new[] { "تیر 8731 حساب روزنامه 0 200", "تیر 8732 فروش روزنامه 200 0" }, OwnRows(screen));
        }
    }
}
