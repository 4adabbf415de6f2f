using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Paths that ran their SQL over a connection of their own, run on the database the program opened.</summary>
    [Collection("Database")]
    public class sqlsrvTests
    {
        public sqlsrvTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void AddVoucherRow(LinqDataBaseDataContext db, decimal number, string date, decimal code, decimal bedeh, decimal bestan)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, {0}, {1}, {2}, {3})", number, date, "سند", Program.User.ID);
            long codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, 1, {1}, {2}, {3}, {4})", codeRooz, code, "ردیف", bedeh, bestan);
        }

        [Fact]
        public void DebitBalanceSheetReportsTheAccountsWhoseDebitBalanceToTheDayIsAboveTheAmount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (7730, 7731, 7732)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (7730, {0})", "بدهکاران");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (7731, {0}, 7730)", "علی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (7732, {0}, 7730)", "رضا");
                AddVoucherRow(db, 77301, "1405/02/01", 7730, 10, 0);
                AddVoucherRow(db, 77302, "1405/02/01", 7731, 900, 0);
                AddVoucherRow(db, 77303, "1405/03/01", 7731, 0, 100);
                AddVoucherRow(db, 77304, "1405/09/01", 7732, 5000, 0);
                AddVoucherRow(db, 77305, "1405/03/01", 7732, 300, 0);
            }
            Form report = null;
            try
            {
                using (var main = new frmMainDefualt())
                {
                    main.Show();
                    main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ترازنامه بدهکار").PerformClick();
                    var screen = main.MdiChildren.OfType<frmRasBedBes>().Last();
                    Field<TextBox>(screen, "txtCodeHesab").Text = "7730";
                    Field<TextBox>(screen, "txtDate").Text = "1405/06/31";
                    Field<TextBox>(screen, "txtBedBesBeshtarAz").Text = "500";
                    Field<Button>(screen, "btnShow").PerformClick();
                    report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                    var rows = report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single().Rows.Cast<DataRow>();
                    // 7731 owes 800 by the day; 7732's 300 is below the amount (its 5000 comes later), 7730's 10 too
                    Assert.Equal(new[] { "7731:800" }, rows.Select(r => r["code"] + ":" + r["mandeh"]).ToArray());
                }
            }
            finally
            {
                if (report != null)
                    report.Dispose();
            }
        }
        [Fact]
        public void ChequeReceiptsOfTheBaseDateAreReadByTheScreensOwnQueryOfATextDate()
        {
            var day = new DateTime(2021, 3, 5);
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[raschek] WHERE [radif_chek] IN (7741, 7742, 7743)");
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 7742, Date_ch = day, Number_Chek = 7702, Mablagh = 700, Day = 5, shobe = "", sh_hesab = "", Description = "" },
                    new raschek { Radif_Chek = 7741, Date_ch = day, Number_Chek = 7701, Mablagh = 300, Day = 5, shobe = "", sh_hesab = "", Description = "" },
                    new raschek { Radif_Chek = 7743, Date_ch = day.AddDays(1), Number_Chek = 7703, Mablagh = 900, Day = 6, shobe = "", sh_hesab = "", Description = "" },
                });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var ask = Application.OpenForms.OfType<frmRasgiriChekDate>().FirstOrDefault(f => f.Visible);
                if (ask == null)
                    return;
                Field<Amin8TextBox>(ask, "txtTarikh").Text = Utilities.PersianDate.ToShamsi(day);
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            };
            try
            {
                main.Show();
                timer.Start();
                main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "رس چک").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_RasChek>().Last();
                // the base date's receipts as the screen's SQL reads them (date_ch = 'yyyy/MM/dd')
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNSHOWLISTCHEKD").PerformClick();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new[] { "7701", "7702" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Cells["Number_Chek"].Value != null).Select(r => System.Convert.ToString(r.Cells["Number_Chek"].Value)).ToArray());
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }
    }
}
