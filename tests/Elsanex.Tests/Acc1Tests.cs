using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Income statement and trial balance, settlement marking of invoices: opened from the accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class Acc1Tests
    {
        public Acc1Tests(DatabaseFixture database)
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

        static void Voucher(LinqDataBaseDataContext db, decimal number, string date, params object[] rows)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, {0}, {1}, '', 1)", number, date);
            long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            for (int i = 0; i < rows.Length; i += 3)
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, {1}, {2}, {3}, {4})",
                    code, i / 3 + 1, rows[i], rows[i + 1], rows[i + 2]);
        }

        /// <summary>Cash 1101; sales 6101 under 61; purchases 7101 under 71; office expenses 8101 under 81; sales, purchases and an expense posted.</summary>
        static void Books()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                foreach (var a in new[] { "11:0:موجودی نقد", "1101:11:صندوق", "61:0:فروش", "6101:61:فروش کالا", "71:0:خرید", "7101:71:خرید کالا", "81:0:هزینه اداری", "8101:81:اجاره" })
                {
                    var v = a.Split(':');
                    db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES ({0}, {1})", decimal.Parse(v[0]), v[2]);
                    if (v[1] != "0")
                        db.ExecuteCommand("UPDATE [dbo].[hesab] SET [Code_Hesab_kol] = {0} WHERE [code] = {1}", decimal.Parse(v[1]), decimal.Parse(v[0]));
                }
                Voucher(db, 1, "1405/02/01", 1101, 1000, 0, 6101, 0, 1000);
                Voucher(db, 2, "1405/02/05", 7101, 600, 0, 1101, 0, 600);
                Voucher(db, 3, "1405/03/01", 8101, 150, 0, 1101, 0, 150, 6101, 40, 0, 1101, 0, 40);
            }
        }

        [Fact]
        public void IncomeStatementTakesRevenueLessCostOfGoodsSoldFromStockAndPurchasesLessExpenses()
        {
            Books();
            using (var main = new frmMainDefualt())
            {
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, "صورت سود و زیان");
                Field<Amin8TextBox>(dialog, "txtMojodiyeAvalDore").Text = "100";
                Field<Amin8TextBox>(dialog, "txtMojodiyePayanDore").Text = "300";
                Field<Button>(dialog, "BtnOK").PerformClick();
                var rows = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().ToDictionary(r => (string)r["Title"], r => (decimal)r["Mablagh"]);
                Assert.Equal(960M, rows["فروش"]);
                Assert.Equal(600M, rows["خرید"]);
                Assert.Equal(400M, rows["بهای تمام شده کالای فروش رفته"]);
                Assert.Equal(560M, rows["سود ناخالص"]);
                Assert.Equal(150M, rows["هزینه اداری"]);
                Assert.Equal(410M, rows["سود خالص"]);
                Assert.DoesNotContain("صندوق", rows.Keys);
            }
        }

        [Fact]
        public void TrialBalanceListsEachAccountsTurnoverAndBalanceUnderItsGeneralAccount()
        {
            Books();
            using (var main = new frmMainDefualt())
            {
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, "تراز آزمایشی");
                Field<Button>(dialog, "BtnOK").PerformClick();
                var cash = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().Single(r => (decimal)r["CodeMoin"] == 1101);
                Assert.Equal("موجودی نقد", cash["NameKol"]);
                Assert.Equal(1000M, cash["Bedeh"]);
                Assert.Equal(790M, cash["Bestan"]);
                Assert.Equal(210M, cash["MandehBedeh"]);
                Assert.Equal(0M, cash["MandehBestan"]);
                Assert.Equal(4, dialog.Report.Content.Tables.Single().Rows.Count);
            }
        }
    }
}
