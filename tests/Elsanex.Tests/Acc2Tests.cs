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

        [Fact]
        public void DebitListShowsTheAccountsDebitRowsUpToTheDayWithTheirRunningBalanceAndTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1001, {0})", "علی");
                AddVoucherRow(db, 1, "1405/01/10", 1001, 500, 0);
                AddVoucherRow(db, 2, "1405/02/01", 1001, 0, 200);
                AddVoucherRow(db, 3, "1405/03/01", 1001, 300, 0);
                AddVoucherRow(db, 4, "1405/03/05", 2002, 700, 0);
                AddVoucherRow(db, 5, "1405/08/01", 1001, 1000, 0);
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == "1001")
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = "1001";
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1405/06/31";
                dialog.BeginInvoke((System.Action)Field<Button>(dialog, "btnSabt").PerformClick);
            };
            using (var main = new frmMainDefualt())
            {
                timer.Start();
                var screen = OpenFromMenu<BrowseRasBedBes>(main, "لیست بدهکاری حساب");
                timer.Dispose();
                Assert.Equal("لیست بدهکاری علی", screen.Text);
                Assert.Equal("بدهکار", Field<DataGridView>(screen, "dataGridView1").Columns["ColumnBed"].HeaderText);
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { 1M, 3M }, rows.Select(r => r.Cells["ColumnSerial"].Value));
                Assert.Equal(new object[] { 500M, 800M }, rows.Select(r => r.Cells["ColumnMandehMoin"].Value));
                Assert.Equal("800", Field<Control>(screen, "labSumMandeh").Text);
                Assert.Equal("2", Field<Control>(screen, "labCount").Text);
            }
        }

        static void ChooseAccount(string code, string from, string to)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == code)
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = code;
                if (from != null)
                    Field<TextBox>(dialog, "TxtDateModate").Text = from;
                Field<TextBox>(dialog, "txtTaTarikh").Text = to;
                dialog.BeginInvoke((System.Action)Field<Button>(dialog, "btnSabt").PerformClick);
                timer.Dispose();
            };
            timer.Start();
        }

        [Fact]
        public void DebtorListWritesTheLastSettlementDateAndTheLastDocumentAfterIt()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10, {0})", "بدهکاران");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1001, {0}, 10)", "علی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1002, {0}, 10)", "رضا");
                AddVoucherRow(db, 1, "1405/01/10", 1001, 500, 0);
                AddVoucherRow(db, 2, "1405/02/01", 1001, 0, 500);
                AddVoucherRow(db, 3, "1405/03/01", 1001, 100, 0);
                AddVoucherRow(db, 4, "1405/04/01", 1002, 100, 0);
            }
            using (var main = new frmMainDefualt())
            {
                ChooseAccount("10", "1405/01/01", "1405/12/29");
                var screen = OpenFromMenu<BrowseListBedBes>(main, "برگه بدهکاران");
                var grid = Field<DataGridView>(screen, "amin8DataGridView1");
                screen.RunHotkey(Keys.F5);
                // 1001 came to zero on 1405/02/01; 1002 never did
                Assert.Equal(new Utilities.PersianDate(1405, 2, 1).ToDateTime().ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), grid.Rows[0].Cells["ColumnLastDateTasvi"].Value);
                Assert.Equal("", grid.Rows[1].Cells["ColumnLastDateTasvi"].Value);
                grid.CurrentCell = grid.Rows[0].Cells["ColumnCode"];
                screen.RunHotkey(Keys.F8);
                Assert.Equal("1405/03/01", grid.Rows[0].Cells["ColumnLastDateFactorAfterTasvi"].Value);
            }
        }

        [Fact]
        public void CreditListShowsOnlyTheAccountsCreditRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (3001, {0})", "تامین کننده");
                AddVoucherRow(db, 1, "1405/01/10", 3001, 0, 700);
                AddVoucherRow(db, 2, "1405/02/01", 3001, 400, 0);
                AddVoucherRow(db, 3, "1405/03/01", 3001, 0, 250);
            }
            using (var main = new frmMainDefualt())
            {
                ChooseAccount("3001", null, "1405/12/29");
                var screen = OpenFromMenu<BrowseRasBedBes>(main, "لیست بستانکاری حساب");
                Assert.Equal("لیست بستانکاری تامین کننده", screen.Text);
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { 700M, 250M }, rows.Select(r => r.Cells["ColumnBes"].Value));
                Assert.Equal(new object[] { -700M, -950M }, rows.Select(r => r.Cells["ColumnMandehMoin"].Value));
            }
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        [Fact]
        public void VoucherImportOpensWaitingForAFileWithItsStepsClosedAndItsKeysBound()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<MiriTro.Import.frmImportSanad>(main, "ورود اسناد از اکسل");
                Assert.Equal("Excel Files", screen.labNameFile.Text);
                Assert.True(Find<Button>(screen, "btnFile").Enabled);
                Assert.All(new[] { "BtnSurvey", "BtnAppointment", "BtnDelAppointment", "BtnMessage" }, name => Assert.False(Find<Button>(screen, name).Enabled));
                Assert.Equal("btnFile", Field<ToolTip>(screen, "ToolTip1").GetToolTip(Find<Button>(screen, "btnFile")));
                // Escape runs the screen's exit through the keys it defines
                Assert.True(screen.RunHotkey(Keys.Escape));
                Application.DoEvents();
                Assert.True(screen.IsDisposed || !screen.Visible);
            }
        }

        [Fact]
        public void BalanceSheetDialogNamesTheAccountAndRefusesOneWithNoVoucherByTheDay()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1001, {0})", "علی");
                AddVoucherRow(db, 1, "1405/05/10", 1001, 500, 0);
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<frmRasBedBes>(main, "ترازنامه بدهکار");
                Assert.Equal("ترازنامه بدهکار", screen.Text);
                Assert.Equal(Utilities.PersianDate.Today.ToString().Replace("/", ""), screen.Date);
                var code = Find<TextBox>(screen, "txtCodeHesab");
                code.Text = "1001";
                typeof(frmRasBedBes).GetMethod("txtCodeHesab_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { code, System.EventArgs.Empty });
                Assert.Equal("علی", screen.NameHesab);

                // the account's only voucher is after the day asked for: refused with a message, and the dialog closes
                Find<TextBox>(screen, "txtDate").Text = "1405/02/01";
                string message = null;
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                    if (box == null)
                        return;
                    message = box.Text;
                    box.Close();
                    closer.Stop();
                };
                closer.Start();
                Find<Button>(screen, "btnShow").PerformClick();
                closer.Dispose();
                Assert.Equal("خطا", message);
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void RasOfADebitRowChargesThePreviousBalanceForTheDaysBetweenAtTheRateOfTheFirstRow()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1001, {0})", "علی");
                AddVoucherRow(db, 1, "1405/01/01", 1001, 600000, 0);
                AddVoucherRow(db, 2, "1405/03/13", 1001, 300000, 0);
            }
            using (var main = new frmMainDefualt())
            {
                ChooseAccount("1001", null, "1405/12/29");
                var screen = OpenFromMenu<BrowseRasBedBes>(main, "لیست بدهکاری حساب");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "mbtnEnableRas").PerformClick();
                // the first row gives the day factor and the monthly rate
                grid["ColumnTedDay", 0].Value = "1";
                grid["ColumnRasMoeen", 0].Value = "3";
                grid.CurrentCell = grid["ColumnBed", 1];
                double days = (new Utilities.PersianDate(1405, 3, 13).ToDateTime() - new Utilities.PersianDate(1405, 1, 1).ToDateTime()).TotalDays;
                double charge = 600000 * (1 * days / 365) * 3 / 30;
                Assert.Equal("600,000", grid["ColumnTedDay", 1].Value);
                Assert.Equal(charge.ToString("n0"), grid["ColumnRasMoeen", 1].Value);
                Assert.Equal((600000 + days).ToString("n0"), Field<Control>(screen, "labTedDay").Text);
                Assert.Equal((2 * charge).ToString("n0"), Field<Control>(screen, "labRas").Text);
            }
        }
    }
}
