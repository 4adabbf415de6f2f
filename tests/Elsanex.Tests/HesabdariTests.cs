using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The accounting jobs, opened from the main window's accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class HesabdariTests
    {
        public HesabdariTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Opens the screen of the accounting menu item with this caption inside the main window.</summary>
        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void DailyVouchersShowOnlyTheChosenKindAndTheCurrentRowsAccounts()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10, {0})", "دارایی جاری");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (101, {0}, 10)", "صندوق");
                long final = AddVoucher(db, 1405, 7, 3, "فروش نقدی", (int)Utilities.EnSanadISGhanone.Ghatie);
                AddVoucherRow(db, final, 2, 401, "فروش", 0, 900, 4);
                AddVoucherRow(db, final, 1, 101, "صندوق", 900, 0, 1);
                long temporary = AddVoucher(db, 1405, 8, 3, "موقت", (int)Utilities.EnSanadISGhanone.Movaghat);
                AddVoucherRow(db, temporary, 1, 201, "وام", 0, 50, 2);
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseSanadRoozane>(main, "سندهای روزانه قطعی");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("تعداد سندهای قطعی:", Field<Control>(screen, "lblSearch").Text);
                // rows in voucher-row order: row 1 first
                Assert.Equal(1, grid.Rows[0].Cells["RadifContact"].Value);
                grid.CurrentCell = grid.Rows[1].Cells["NumberContact"];
                grid.CurrentCell = grid.Rows[0].Cells["NumberContact"];
                Assert.Equal("دارایی", Field<Control>(screen, "LabOnvanThrong").Text);
                Assert.Equal("دارایی جاری", Field<Control>(screen, "labOnvanKol").Text);
                Assert.Equal("101 - صندوق", Field<Control>(screen, "labOnvanMoin").Text);
                Assert.Equal("مدیر سیستم 1405/01/15", Field<Control>(screen, "labSabtEslah").Text);
                Assert.Equal("شرح سند:فروش نقدی", Field<Control>(screen, "LblSharhSanad").Text);
                Assert.Equal(2, Field<NewAmin8DataGridView>(screen, "dataGridView1").GridCalc(Utilities.EnGridSummaryCall.ShowTotalRowsInFooter, ""));

                var temporary = OpenFromMenu<BrowseSanadRoozane>(main, "سندهای روزانه موقت");
                var rows = Field<DataGridView>(temporary, "dataGridView1").Rows;
                Assert.Equal(1, rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(8M, rows[0].Cells["NumberContact"].Value);
            }
        }
    
        static long AddVoucher(LinqDataBaseDataContext db, int doreh, decimal number, int defineDatabase, string sharh, int sanadType = 0)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId], [DefineDatabase], [SanadType]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                doreh, number, "1405/01/15", sharh, Program.User.ID, defineDatabase, sanadType);
            return db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0} AND [san_no] = {1}", doreh, number).First();
        }

        static void AddVoucherRow(LinqDataBaseDataContext db, long codeRooz, int radif, decimal code, string onvan, decimal bedeh, decimal bestan, int group)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan], [NoeBorBes], [ControlType]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                codeRooz, radif, code, onvan, bedeh, bestan, bedeh > 0 ? "bed" : "bes", group);
        }

        [Fact]
        public void VoucherScreenOpensTheLatestVoucherOfThePeriodWithItsRowsAndTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                long first = AddVoucher(db, 1405, 4, 3, "افتتاحیه");
                AddVoucherRow(db, first, 1, 101, "صندوق", 500, 0, 1);
                long latest = AddVoucher(db, 1405, 5, 3, "فروش نقدی");
                AddVoucherRow(db, latest, 1, 101, "صندوق", 1200, 0, 1);
                AddVoucherRow(db, latest, 2, 401, "فروش", 0, 1000, 1);
                AddVoucherRow(db, latest, 3, 402, "مالیات فروش", 0, 200, 1);
                AddVoucher(db, 1404, 9, 3, "سال پیش");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<frmSanad>(main, "سند حسابداری");
                Assert.Equal("5", Field<Control>(screen, "TxtSan_no").Text);
                Assert.Equal("فروش نقدی", Field<Control>(screen, "txtSharhSanad").Text);
                Assert.Equal("1405/01/15", Field<Control>(screen, "txtDate").Text);
                // the rows grid lists the credit rows, the totals cover the whole voucher
                var grid = Field<DataGridView>(screen, "DGViewBody");
                Assert.Equal(new[] { 401M, 402M }, grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells["code"].Value));
                Assert.Equal("1,200", Field<Control>(screen, "lblSumBedeh").Text);
                Assert.Equal("1,200", Field<Control>(screen, "lblSumBestan").Text);
                Assert.Equal("دارایی", Field<Control>(screen, "LabOnvanThrong").Text);
                Assert.Equal(Program.User.ID + " : مدیر سیستم", Field<Control>(screen, "laUser").Text);

                // a number the period doesn't hold is refused with a message, and the shown voucher stays
                var box = Field<Control>(screen, "TxtSan_no");
                box.Text = "9";
                bool messageShown = false;
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            messageShown = true;
                            f.Close();
                        }
                };
                closer.Start();
                typeof(frmSanad).GetMethod("TxtSan_no_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { box, new KeyEventArgs(Keys.Enter) });
                closer.Stop();
                Assert.True(messageShown);
                Assert.Equal("5", box.Text);
                Assert.Equal(2, grid.Rows.Count);

                // an existing number and Enter show that voucher
                box.Text = "4";
                typeof(frmSanad).GetMethod("TxtSan_no_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { box, new KeyEventArgs(Keys.Enter) });
                Assert.Equal("افتتاحیه", Field<Control>(screen, "txtSharhSanad").Text);
                Assert.Equal("500", Field<Control>(screen, "lblSumBedeh").Text);
            }
        }

        [Fact]
        public void VoucherNumbersAreCheckedInThePeriodAndTheUsersDatabase()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                AddVoucher(db, 1405, 3, 3, "جدید");
                AddVoucher(db, 1405, 8, 4, "قدیم");
                AddVoucher(db, 1404, 20, 3, "سال پیش");
            }
            // "5": every voucher of the period, "3": the new database's, "4": the old one's
            Assert.True(DBRoozHeader.IsExistsSanNo("8", 1405, "5"));
            Assert.False(DBRoozHeader.IsExistsSanNo("8", 1405, "3"));
            Assert.True(DBRoozHeader.IsExistsSanNo("8", 1405, "4"));
            Assert.False(DBRoozHeader.IsExistsSanNo("20", 1405, "5"));
            Assert.Equal(8M, Convert.ToDecimal(DBRoozHeader.FindMaxSanNo(1405, "5")));
            Assert.Equal(3M, Convert.ToDecimal(DBRoozHeader.FindMaxSanNo(1405, "3")));
            Assert.Equal(DBNull.Value, DBRoozHeader.FindMaxSanNo(1403, "5"));
        }
        [Fact]
        public void GeneralAccountDialogGivesTheGroupsNextCodeAndRefusesAnEmptyTitle()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (11, {0}, 1)", "دارایی جاری");
            }
            var messages = new System.Collections.Generic.List<string>();
            string shownCode = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        messages.Add(f.Text);
                        f.Close();
                        return;
                    }
                }
                var add = Application.OpenForms.OfType<frmAddHesabKol>().FirstOrDefault();
                if (add == null || !add.Visible)
                    return;
                var group = Field<Control>(add, "txtCodeThrongHesab");
                if (group.Text == "")
                {
                    group.Text = "1";
                    typeof(frmAddHesabKol).GetMethod("txtCodeThrongHesab_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(add, new object[] { group, EventArgs.Empty });
                    shownCode = Field<Control>(add, "mtxtCodeKol").Text;
                    add.BeginInvoke((Action)Field<Button>(add, "btnGhabol").PerformClick);   // no title yet: refused
                }
                else if (Field<Control>(add, "atxtNameKol").Text == "")
                {
                    Field<Control>(add, "atxtNameKol").Text = "دارایی ثابت";
                    add.BeginInvoke((Action)Field<Button>(add, "btnGhabol").PerformClick);
                }
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ایجاد حساب کل").PerformClick();
                timer.Stop();
            }
            Assert.Equal("12", shownCode);
            // the refusal, then the message that the account was saved
            Assert.Equal(new[] { "خطا", "پیام" }, messages);
            using (var db = new LinqDataBaseDataContext())
            {
                var added = db.hesabs.Single(h => h.code == 12);
                Assert.Equal("دارایی ثابت", added.title);
                Assert.Equal(1M, added.Code_Hesab_kol);
            }
        }
        [Fact]
        public void AccountTurnoverListsTheAccountsRowsInDateOrderWithTheRunningBalance()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] = 101");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (101, {0})", "صندوق");
                long later = AddVoucher(db, 1405, 2, 3, "فروش");
                db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", year + "/01/20", later);
                AddVoucherRow(db, later, 1, 101, "صندوق", 0, 300, 1);
                long first = AddVoucher(db, 1405, 1, 3, "افتتاحیه");
                db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", year + "/01/02", first);
                AddVoucherRow(db, first, 1, 101, "صندوق", 1000, 0, 1);
                AddVoucherRow(db, first, 2, 301, "سرمایه", 0, 1000, 3);
                long lastYear = AddVoucher(db, 1404, 9, 3, "سال پیش");
                db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", (int.Parse(year) - 1) + "/12/01", lastYear);
                AddVoucherRow(db, lastYear, 1, 101, "صندوق", 50, 0, 1);
            }
            // the account and the dates are asked first
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "101";
                Field<TextBox>(dialog, "TxtDateModate").Text = year + "/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = year + "/12/29";
                dialog.BeginInvoke((Action)(() => Field<Button>(dialog, "btnSabt").PerformClick()));
            };
            using (var main = new frmMainDefualt())
            {
                timer.Start();
                var screen = OpenFromMenu<BrowseRezzGardeshHesab2>(main, "ریز گردش حساب");
                timer.Dispose();
                Assert.EndsWith("101 - صندوق", screen.Text);
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { 1M, 2M }, rows.Select(r => (decimal)r.Cells["San_no"].Value));
                Assert.Equal(new[] { 1000M, 700M }, rows.Select(r => (decimal)r.Cells["mandeh"].Value));
                Assert.Equal("1,000", Field<Control>(screen, "LabBedeh").Text);
                Assert.Equal("300", Field<Control>(screen, "LabBestan").Text);
                Assert.Equal("700", Field<Control>(screen, "LabMandeh").Text);
            }
        }
        [Fact]
        public void MonthlyGeneralLedgerSumsTheGeneralAccountsRowsByMonthAndFiltersThem()
        {
            string year = Utilities.PersianDate.Today.Year.ToString("0000");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (11, {0}, 1)", "دارایی جاری");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1101, {0}, 11)", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (1102, {0}, 11)", "بانک");
                foreach (var v in new[] { new { No = 1, Date = "/01/05", Code = 1101M, Bed = 1000M, Bes = 0M }, new { No = 2, Date = "/01/25", Code = 1102M, Bed = 500M, Bes = 0M },
                    new { No = 3, Date = "/02/10", Code = 1101M, Bed = 0M, Bes = 300M }, new { No = 4, Date = "/02/11", Code = 2101M, Bed = 0M, Bes = 900M } })
                {
                    long head = AddVoucher(db, 1405, v.No, 3, "سند");
                    db.ExecuteCommand("UPDATE [dbo].[roozheader] SET [Date] = {0} WHERE [CodeRooz] = {1}", year + v.Date, head);
                    AddVoucherRow(db, head, 1, v.Code, "", v.Bed, v.Bes, 1);
                }
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseDaftarhKolMonth>(main, "دفتر کل ماهانه");
                Assert.Equal("گردش حساب دارایی جاری در این دوره", screen.Text);
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { "فروردین", "اردیبهشت" }, rows.Select(r => (string)r.Cells["NameMah"].Value));
                Assert.Equal(new[] { 1500M, 0M }, rows.Select(r => (decimal)r.Cells["Bedeh"].Value));
                Assert.Equal(new[] { 1500M, 1200M }, rows.Select(r => (decimal)r.Cells["Mandeh"].Value));

                // the filter bar: the total credit column, "less than or equal" 100 keeps the first month only
                var filter = screen.FilterComboChange1;
                Assert.Equal("JamBestan", ((DataGridViewColumn)filter.FilCtrlName_FilterComboBox.SelectedItem).Name);
                filter.FilCtrlName_Operand.SelectedIndex = 5;
                filter.FilCtrlName_Search1.Text = "100";
                Assert.Equal(new[] { true, false }, rows.Select(r => r.Visible));
            }
        }

        [Fact]
        public void VoucherAnnexScreenOpensWithTheVouchersAndTheirAnnexesOnTheNavigator()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<MiriTro.Menu3__Hesabdari.Annex.frmAddEditDeleteAnnex>(main, "پیوست های اسناد");
                var navigator = Field<UserControls.UCBindingNavigator>(screen, "bindingNavigator1");
                Assert.Equal(new[] { "NADGViewListAsnad", "NADGViewAnnex" }, navigator.DataGridViews.Select(g => g.Name));
                // the filter bar searches the vouchers grid, by its first column, with the sixth comparison
                Assert.Equal("san_no", ((DataGridViewColumn)screen.FilterComboChange1.FilCtrlName_FilterComboBox.SelectedItem).Name);
                Assert.Equal(5, screen.FilterComboChange1.FilCtrlName_Operand.SelectedIndex);
            }
        }

        [Fact]
        public void AccountConversionOffersTheLevelsASubsidiaryAccountCanBecome()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Hesabdari.Hesab.frmConvertHesab>(main, "تبدیل حساب");
                // a detail account opens first: it may become a subsidiary account only
                Assert.Equal("99/99/999", Field<Amin8TextBox>(screen, "txtCodeHesab").Mask);
                Assert.False(Field<RadioButton>(screen, "RBtnConvertToKol").Visible);
                Field<RadioButton>(screen, "RBtnHesabMoin").Checked = true;
                Assert.Equal("99/999", Field<Amin8TextBox>(screen, "txtCodeHesab").Mask);
                // a subsidiary code of five digits, as under a general code of three, is taken whole
                Field<Amin8TextBox>(screen, "txtCodeHesab").Text = "10101";
                Assert.Equal("10/101", Field<Amin8TextBox>(screen, "txtCodeHesab").Text);
                Assert.True(Field<RadioButton>(screen, "RBtnConvertToKol").Visible);
                Assert.True(Field<Control>(screen, "groupBox2").Visible);
            }
        }
    
        [Fact]
        public void InvoicesWithoutVoucherListsTheYearsInvoicesNoVoucherHolds()
        {
            int year = Utilities.PersianDate.Today.Year;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[headerfactor]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                long posted = AddVoucher(db, year, 1, 3, "فروش");
                string date = year + "/02/10";
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [NameTarafHesab], [Sharh], [Mablagh], [CodeRooz]) VALUES (12, {0}, {1}, {2}, {3}, 500, NULL)", "فروش", date, "علی رضایی", "نقدی");
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [NameTarafHesab], [Mablagh], [CodeRooz]) VALUES (11, {0}, {1}, {2}, 300, {3})", "خرید", date, "بهرام", posted);
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [NameTarafHesab], [Mablagh], [CodeRooz]) VALUES (10, {0}, {1}, {2}, 200, {3})", "فروش", date, "حسن", posted + 100);
                db.ExecuteCommand("INSERT INTO [dbo].[headerfactor] ([Factor], [FactorType], [Tarikh], [Mablagh]) VALUES (9, {0}, {1}, 100)", "فروش", (year - 1) + "/12/20");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseListFactorNoSanad>(main, "فاکتورهای بدون سند");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // row 0 holds the captions; the invoice posted to a voucher and last year's invoice are left out
                Assert.Equal("کد فاکتور", grid[0, 0].Value);
                Assert.Equal(3, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(10, grid[3, 1].Value);
                Assert.Equal("سند حذف شده", grid[6, 1].Value);
                Assert.Equal("علی رضایی", grid[1, 2].Value);
                Assert.Equal(500M, grid[5, 2].Value);
                Assert.Equal("بدون سند", grid[6, 2].Value);
            }

            using (var main = new frmMainDefualt())
            {
                // the entry screen lists the same invoices from the shared table, with their count
                var screen = OpenFromMenu<Browse_ListCodeBedonehSanad>(main, "لیست کدهای بدون سند");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new[] { 10, 12 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["NumberFactor"].Value));
                Assert.Equal("2", Field<Control>(screen, "labTedad").Text);
            }
        }
    }
}
