using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__khzaneDari.ChekDaryafti;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The treasury menu: cheque screens opened from the main window, on a fresh database.</summary>
    [Collection("Database")]
    public class KhazanehDariTests : IDisposable
    {
        readonly frmMainDefualt main;

        public KhazanehDariTests(DatabaseFixture database)
        {
            main = Program.Start("admin", "admin");
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>Opens the screen of a treasury menu item inside the main window.</summary>
        T Open<T>(string caption) where T : Form
        {
            var item = main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption);
            item.PerformClick();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        /// <summary>Runs an action, answering each message box it shows; gives the messages' texts.</summary>
        static List<string> AnsweringMessages(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs an action, accepting each dialog it opens (its text box given the text).</summary>
        static void Accepting(string text, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.AcceptButton != null).ToList())
                {
                    foreach (var box in dialog.Controls.OfType<TextBox>())
                        box.Text = text;
                    dialog.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        static void PressKey(Form screen, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void BankListShowsTheBanksAndBranchesAndGivesTheChosenBank()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ssharhs.DeleteAllOnSubmit(db.ssharhs);
                db.ssharhs.InsertAllOnSubmit(new[]
                {
                    new ssharh { Sharh = "ملت", Sharh_Group = 2 },
                    new ssharh { Sharh = "شعبه مرکزی", Sharh_Group = 3 },
                    new ssharh { Sharh = "سپه", Sharh_Group = 2 },
                    new ssharh { Sharh = "پرداخت نقدی", Sharh_Group = 1 },
                });
                db.SubmitChanges();
            }
            var screen = Open<BrowseListBankAndShobe>("لیست بانک و شعبه");
            Application.DoEvents();
            var banks = Field<Amin8DataGridView>(screen, "dataGridViewBank");
            var branches = Field<Amin8DataGridView>(screen, "dataGridViewShobe");
            Assert.Equal(new[] { "ملت", "سپه" }, banks.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            Assert.Equal(new[] { "شعبه مرکزی" }, branches.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

            Assert.Equal(new[] { "کد", "عنوان" }, banks.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

            // Insert adds a bank, Alt+S orders by title, Ctrl+F finds one, F2 renames it, Delete removes the current one
            Accepting("ملی", () => PressKey(screen, Keys.Insert));
            PressKey(screen, Keys.Alt | Keys.S);
            Assert.Equal(new[] { "سپه", "ملت", "ملی" }, banks.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            Accepting("ملی", () => PressKey(screen, Keys.Control | Keys.F));
            Accepting("ملی ایران", () => PressKey(screen, Keys.F2));
            banks.CurrentCell = banks.Rows[0].Cells[1];
            Accepting("", () => PressKey(screen, Keys.Delete));
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "سپه", "ملی ایران" }, db.ssharhs.Where(s => s.Sharh_Group == 2).OrderBy(s => s.Code).Select(s => s.Sharh));
            Assert.Equal(new[] { "سپه", "ملی ایران" }, banks.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));

            banks.CurrentCell = banks.Rows[1].Cells[1];
            PressKey(screen, Keys.Enter);
            Assert.Equal("ملی ایران", screen.BankAndShobe);
        }

        [Fact]
        public void BankListGivesTheBranchAfterCtrlUpSwitchesToTheBranches()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ssharhs.DeleteAllOnSubmit(db.ssharhs);
                db.ssharhs.InsertAllOnSubmit(new[]
                {
                    new ssharh { Sharh = "ملت", Sharh_Group = 2 },
                    new ssharh { Sharh = "شعبه مرکزی", Sharh_Group = 3 },
                    new ssharh { Sharh = "شعبه ونک", Sharh_Group = 3 },
                });
                db.SubmitChanges();
            }
            var screen = Open<BrowseListBankAndShobe>("لیست بانک و شعبه");
            Application.DoEvents();
            var banks = Field<Amin8DataGridView>(screen, "dataGridViewBank");
            var branches = Field<Amin8DataGridView>(screen, "dataGridViewShobe");
            branches.CurrentCell = branches.Rows[1].Cells[1];
            banks.Focus();
            Application.DoEvents();
            PressKey(screen, Keys.Control | Keys.Up);
            PressKey(screen, Keys.Enter);
            Assert.Equal("شعبه ونک", screen.BankAndShobe);
        }

        [Fact]
        public void BankListGivesNoTitleWhenThereIsNoBank()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ssharhs.DeleteAllOnSubmit(db.ssharhs);
                db.SubmitChanges();
            }
            var screen = Open<BrowseListBankAndShobe>("لیست بانک و شعبه");
            Application.DoEvents();
            Assert.Equal(0, Field<Amin8DataGridView>(screen, "dataGridViewBank").RowCount);
            PressKey(screen, Keys.Escape);
            Assert.Equal("", screen.BankAndShobe);
        }

        [Fact]
        public void ReceivedChequeAcceptsASayadCodeWhoseCheckDigitFits()
        {
            var chek = new TFViewAmaliatChekResult { Name_Bank = "ملت", Number = 7301, ED_P = Utilities.EnD_P.دريافتي };
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[] { chek, new TFViewAmaliatChekResult { Number = 7302, ED_P = Utilities.EnD_P.پرداختي } });
                db.SubmitChanges();
            }
            // opened on the last received cheque, it keeps with it the Sayad code and name it takes
            var screen = Open<frmTahvitChekDaryafti>("ویرایش و تحویل چک دریافتی");
            Assert.Equal("7301", Field<Control>(screen, "LabNumber").Text);
            screen.SayadCode = "1111111111111118";
            screen.SayadName = "رضایی";
            var messages = AnsweringMessages(() => Field<UserControls.UCButton>(screen, "btnSapt").PerformClick());
            Assert.Empty(messages);
            Assert.Equal(DialogResult.OK, screen.DialogResult);
            using (var db = new LinqDataBaseDataContext())
            {
                var kept = db.GetTable<TFViewAmaliatChekResult>().Single(c => c.ID == chek.ID);
                Assert.Equal(new[] { "1111111111111118", "رضایی" }, new[] { kept.SayadCode, kept.SayadName });
            }
        }

        [Fact]
        public void ReceivedChequeRefusesASayadCodeOfWrongLengthOrCheckDigit()
        {
            foreach (var code in new[] { "123", "1111111111111111", "11111111111111a8" })
            {
                var screen = Open<frmTahvitChekDaryafti>("ویرایش و تحویل چک دریافتی");
                screen.SayadCode = code;
                var messages = AnsweringMessages(() => Field<UserControls.UCButton>(screen, "btnSapt").PerformClick());
                Assert.Single(messages);
                Assert.NotEqual(DialogResult.OK, screen.DialogResult);
                Assert.Equal("", screen.SayadCode);
                screen.Close();
            }
        }

        [Fact]
        public void ChequeSearchListsTheChequesWithTheLevelsOfTheCurrentOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>());
                db.SubmitChanges();
                db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[]
                {
                    new TFViewAmaliatChekResult { CodeBank = 10101, Name_Bank = "ملی", Number = 502, san_no = 8812, san_noAmaliat = 7, onvanTypeAfloat_l1 = "شخص", ConcatLevel1 = "1001", nameLevelAfloat_l1 = "رضایی" },
                    new TFViewAmaliatChekResult { CodeBank = 10102, Name_Bank = "ملت", Number = 301, san_no = 8804, san_noAmaliat = 3, ElectronicCheck = true },
                    new TFViewAmaliatChekResult { CodeBank = 10101, Name_Bank = "ملی", Number = 501, san_no = 8812, san_noAmaliat = 6 },
                });
                db.SubmitChanges();
            }
            Assert.Equal(new[] { 501, 502 }, TFViewAmaliatChekResult.GetAll_byCodeHesab(10101).Select(c => c.Number));

            var screen = Open<BrowseSearchChekF9>("جستجوی چک");
            Application.DoEvents();
            var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
            Assert.Equal(new object[] { 3m, 6m, 7m }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["san_noAmaliat"].Value).ToArray());
            Assert.Equal("سند عملیات", grid.Columns["san_noAmaliat"].HeaderText);
            Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns["ElectronicCheck"]);

            grid.CurrentCell = grid.Rows[2].Cells["san_noAmaliat"];
            var levels = (UserControls.UCShowLevelAfloat)screen.Controls.Find("ShowLevelAfloat", true).Single();
            Assert.Equal(new object[] { "شخص: 1001 رضایی" }, ((System.Collections.IEnumerable)levels.DataSource).Cast<object>().ToArray());
            Assert.Equal(new[] { "شماره چک", "مبلغ", "تاریخ", "بانک" }, new[] { "Number", "Mablagh", "Tarikh", "Name_Bank" }.Select(c => grid.Columns[c].HeaderText));

            // Space opens the current cheque's voucher, not the latest one.
            using (var db = new LinqDataBaseDataContext())
                foreach (var number in new[] { 8804, 8812 })
                {
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES ({0}, {1}, '1405/01/05', '', 1)", Program.User.CurrentDorehPeriodId, number);
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) SELECT MAX([CodeRooz]), 1, 101, '', 100, 0 FROM [dbo].[roozheader]");
                }
            grid.CurrentCell = grid.Rows[0].Cells["Number"];
            decimal opened = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { var voucher = Application.OpenForms.OfType<frmSanad>().FirstOrDefault(); if (voucher != null) { opened = voucher.san_no; voucher.Close(); } };
            timer.Start();
            PressKey(screen, Keys.Space);
            timer.Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] IN (8804, 8812))");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [san_no] IN (8804, 8812)");
            }
            Assert.Equal(8804m, opened);
        }

        [Fact]
        public void ChequesOfTheComingDaysListsTheWeeksChequesColouredByDayWithTheirTotal()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>());
                db.SubmitChanges();
                db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[]
                {
                    new TFViewAmaliatChekResult { Name_Bank = "ملی", Number = 12, Tarikh = DateTime.Today.AddDays(3), Mablagh = 250000, ED_P = Utilities.EnD_P.پرداختي },
                    new TFViewAmaliatChekResult { Name_Bank = "ملت", Number = 11, Tarikh = DateTime.Today.AddDays(2), Mablagh = 1500000, ED_P = Utilities.EnD_P.پرداختي },
                    new TFViewAmaliatChekResult { Name_Bank = "ملی", Number = 13, Tarikh = DateTime.Today.AddDays(9), Mablagh = 900000, ED_P = Utilities.EnD_P.پرداختي },
                    new TFViewAmaliatChekResult { Name_Bank = "سپه", Number = 14, Tarikh = DateTime.Today.AddDays(-1), Mablagh = 700000, ED_P = Utilities.EnD_P.پرداختي },
                    new TFViewAmaliatChekResult { Name_Bank = "ملت", Number = 15, Tarikh = DateTime.Today.AddDays(2), Mablagh = 400000, ED_P = Utilities.EnD_P.دريافتي },
                });
                db.SubmitChanges();
            }

            var screen = Open<Browse_ListChek_chandRoozAyandeh>("لیست چک های چند روز آینده");
            Application.DoEvents();
            var grid = Field<DataGridView>(screen, "dataGridView_P");
            Assert.Equal(new object[] { 11, 12 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ChekNo"].Value).ToArray());
            Assert.Equal("1,500,000", grid.Rows[0].Cells["MablaghText"].Value);
            // Days are whole 24-hour spans from now: a cheque two days ahead is 1 day away (pink), three days ahead 2 (green).
            Assert.Equal(new[] { System.Drawing.Color.DeepPink, System.Drawing.Color.PaleGreen }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor).ToArray());
            Assert.Equal("2", Field<Control>(screen, "labTedadP").Text);
            Assert.Equal("1,750,000", Field<Control>(screen, "laTedadP").Text);
        }

        [Fact]
        public void CashAndChequesPerPersonSumsEachPersonsInvoicesAndWhatIsLeft()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewVajNagadVaChekAshkhas.DeleteAllOnSubmit(db.ViewVajNagadVaChekAshkhas);
                db.SubmitChanges();
                db.ViewVajNagadVaChekAshkhas.InsertAllOnSubmit(new[]
                {
                    new ViewVajNagadVaChekAshkhas { CodeHesab = 2001, Tarikh = "1403/02/01", TypeFactor = 1, MablaghFactor = 1000, Naghd = 400, Chek = 500 },
                    new ViewVajNagadVaChekAshkhas { CodeHesab = 2001, Tarikh = "1403/03/05", TypeFactor = 2, MablaghFactor = 300, Naghd = 300 },
                    new ViewVajNagadVaChekAshkhas { CodeHesab = 2002, Tarikh = "1403/04/01", TypeFactor = 1, MablaghFactor = 700, Chek = 700 },
                });
                db.SubmitChanges();
            }

            // The program keeps its login window, whose database the screen reads.
            Global.gLoginForm = new frmLogin();
            var screen = Open<BrowseVajNagadVaChekAshkhas>("وجه نقد و چک اشخاص");
            Application.DoEvents();
            var grid = Field<DataGridView>(screen, "dataGridView1");
            Assert.Equal(new object[] { 2001m, 2002m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeHesab"].Value).ToArray());
            Assert.Equal(new object[] { 1300m, 700m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MablaghFactor"].Value).ToArray());
            Assert.Equal(new object[] { 100m, 0m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Mandeh"].Value).ToArray());

            // Sales only, from the third month, and only what is left unpaid: nobody.
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.Empty(db.GetclsViewVajNagadVaChekAshkhasList("1403/03/01", "1403/12/29", null, true, false, true));
                Assert.Equal(new[] { 100m }, db.GetclsViewVajNagadVaChekAshkhasList("1403/01/01", "1403/12/29", null, true, true, true).Select(r => r.Mandeh));
            }
        }
    }
}
