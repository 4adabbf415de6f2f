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

        [Fact]
        public void TrialBalanceOfADateRangeTakesOnlyItsVouchersAndAnEmptyOneIsRefused()
        {
            Books();
            using (var main = new frmMainDefualt())
            {
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, "تراز آزمایشی");
                Field<RadioButton>(dialog, "RBtnFilter").Checked = true;
                Field<Amin8TextBox>(dialog, "txtAzTarikh").Text = "1405/02/04";
                Field<Amin8TextBox>(dialog, "txtTaTarikh").Text = "1405/12/29";
                Field<Button>(dialog, "BtnOK").PerformClick();
                var cash = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().Single(r => (decimal)r["CodeMoin"] == 1101);
                Assert.Equal(0M, cash["Bedeh"]);
                Assert.Equal(790M, cash["MandehBestan"]);

                var report = dialog.Report;
                string refused = null;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                    if (box == null)
                        return;
                    timer.Stop();
                    refused = box.Text;
                    box.Close();
                };
                timer.Start();
                Field<Amin8TextBox>(dialog, "txtTaTarikh").Text = "1405/01/01";
                Field<Button>(dialog, "BtnOK").PerformClick();
                timer.Dispose();
                Assert.Equal("خطا", refused);
                Assert.Same(report, dialog.Report);
            }
        }

        [Fact]
        public void IncomeStatementOnAPermanentInventoryTakesTheCostAccountsAsTheCostOfGoodsSold()
        {
            Books();
            using (var dialog = new frmSoratSoodVaZiyan1(Utilities.EnSetrr.Browse, Program.User, true, 0, 0))
            {
                dialog.Show();
                Field<Amin8TextBox>(dialog, "txtMojodiyeAvalDore").Text = "100";
                Field<Button>(dialog, "BtnOK").PerformClick();
                var rows = dialog.Report.Content.Tables.Single().Rows.Cast<DataRow>().ToDictionary(r => (string)r["Title"], r => (decimal)r["Mablagh"]);
                Assert.Equal(600M, rows["بهای تمام شده کالای فروش رفته"]);
                Assert.DoesNotContain("موجودی اول دوره", rows.Keys);
                Assert.Equal(210M, rows["سود خالص"]);
            }
        }

        [Fact]
        public void LeavingTheEndDateValuesTheStockOnHandAtThatDateAtTheGoodsFirstPrice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[Mojoudi]");
                db.ExecuteCommand("DELETE FROM [dbo].[Kala]");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [FiAvalieye]) VALUES (1, {0}, 20)", "پیچ");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [FiAvalieye]) VALUES (2, {0}, 5)", "مهره");
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES (1, 1, '1405/02/01', 10, 0)");
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES (1, 1, '1405/03/01', 0, 4)");
                db.ExecuteCommand("INSERT INTO [dbo].[Mojoudi] ([Anbar_Code], [Code_Kala], [Tarikh], [Input], [Output]) VALUES (2, 2, '1405/06/01', 8, 0)");
            }
            using (var main = new frmMainDefualt())
            {
                var dialog = OpenFromMenu<frmSoratSoodVaZiyan1>(main, "صورت سود و زیان");
                var end = Field<Amin8TextBox>(dialog, "txtTaTarikh");
                end.Text = "1405/04/01";
                dialog.GetType().GetMethod("txtTaTarikh_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { end, System.EventArgs.Empty });
                // 6 items of the first goods at 20 on that date; the second came in later
                Assert.Equal(120M, Field<Amin8TextBox>(dialog, "txtMojodiyePayanDore").IntText);
                Assert.Equal(2, dialog.lstMojoudiAdvancePayanDoreMahsol.Count);
            }
        }

        [Fact]
        public void MonthlyProfitAndLossDialogRefusesEmptyStockAndHandsBackTheYearAndStock()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[Seyri]");
                db.ExecuteCommand("INSERT INTO [dbo].[Seyri] ([tarikh]) VALUES ({0})", new System.DateTime(2025, 5, 1));
                db.ExecuteCommand("INSERT INTO [dbo].[Seyri] ([tarikh]) VALUES ({0})", new System.DateTime(2026, 5, 1));
            }
            frmSoodVaZiyanMah dialog = null;
            DialogResult refused = DialogResult.Abort;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                dialog = Application.OpenForms.OfType<frmSoodVaZiyanMah>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<Button>(dialog, "BtnOK").PerformClick();
                refused = dialog.DialogResult;
                Field<TextBox>(dialog, "txtMojodiyeAvalDore").Text = "1,250,000";
                Field<TextBox>(dialog, "txtMojodiyePayanDore").Text = "300";
                Field<Button>(dialog, "BtnOK").PerformClick();
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود و زیان ماهانه").PerformClick();
                timer.Dispose();
            }
            Assert.Equal(DialogResult.None, refused);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(2026, dialog.Year);
            Assert.Equal(1250000M, dialog.MojodiyeAvalDore);
            Assert.Equal(300M, dialog.MojodiyePayanDore);
        }

        [Fact]
        public void SettlementMarkingListsTheAccountsUnsettledEntriesAndMarksTheTickedOnesSettled()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("DELETE FROM [dbo].[sanad]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1101, {0})", "بازاریاب احمدی");
                db.ExecuteCommand("INSERT INTO [dbo].[Level1] ([codekol], [title]) VALUES (1, {0})", "فروش");
                db.ExecuteCommand("INSERT INTO [dbo].[Level2] ([codekol], [kol], [title]) VALUES (1, 2, {0})", "فروش نقدی");
                db.ExecuteCommand("INSERT INTO [dbo].[Level3] ([codekol], [kol], [moein], [title]) VALUES (1, 2, 3, {0})", "فاکتور");
                foreach (var e in new[] { "1:1405/03/01:1101:1000:150:0:0", "2:1405/02/01:1101:400:0:0:0", "3:1405/02/02:1101:700:0:1:0", "4:1405/02/03:1101:900:0:0:1", "5:1405/02/04:2202:300:0:0:0" })
                {
                    var v = e.Split(':');
                    db.ExecuteCommand("INSERT INTO [dbo].[sanad] ([codesanad], [tarikh], [title], [sharh], [codekol], [kol], [moein], [codehesab], [namehesab], [bestankar], [takhfif], [tasviyeh], [hazfshode]) " +
                        "VALUES ({0}, {1}, 'فاکتور', '', 1, 2, 3, {2}, '', {3}, {4}, {5}, {6})", decimal.Parse(v[0]), v[1], decimal.Parse(v[2]), decimal.Parse(v[3]), decimal.Parse(v[4]), v[5] == "1", v[6] == "1");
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
                dialog.BeginInvoke((System.Action)(() => Field<Button>(dialog, "btnSabt").PerformClick()));
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                var screen = OpenFromMenu<Browse_AlameTasviyehFactor>(main, "علامت تسویه فاکتورها");
                timer.Dispose();
                var entries = Field<Amin8DataGridView>(screen, "dataGridView1");
                // the unsettled, not deleted entries of the account, oldest first, each ticked, the discount taken off
                Assert.Equal(new[] { 2M, 1M }, entries.GetRows().Select(r => (decimal)r.Cells["codesanad"].Value));
                Assert.All(entries.GetRows(), r => Assert.True((bool)r.Cells["id"].Value));
                Assert.Equal(850M, System.Convert.ToDecimal(entries.GetRows()[1].Cells["mabCod"].Value));
                entries.CurrentCell = entries.GetRows()[0].Cells["sharh"];
                screen.GetType().GetMethod("DoInsert", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                var picked = Field<Amin8DataGridView>(screen, "dataGridView2").GetRows();
                Assert.Equal("1", Assert.Single(picked).Cells["codesanad"].Value);
                Assert.Equal("850", picked[0].Cells["mabCod"].Value);
                // تایید marks the ticked entry settled, so it leaves the list, and closes
                Field<Button>(screen, "btnShow").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { 2M }, db.ExecuteQuery<decimal>("SELECT [codesanad] FROM [dbo].[sanad] WHERE [codehesab] = 1101 AND ISNULL([tasviyeh], 0) = 0 AND [hazfshode] = 0"));
        }
    }
}
