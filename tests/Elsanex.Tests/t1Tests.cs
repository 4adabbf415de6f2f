using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The account turnover's and the floating-level ledger card's show-voucher buttons, through their openers.</summary>
    [Collection("Database")]
    public class t1Tests
    {
        public t1Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks the bubble button; the voucher screen it opens is read (number, current row) and closed.</summary>
        static string[] ShowSanad(DevComponents.DotNetBar.BubbleButton button)
        {
            string[] shown = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var sanad = Application.OpenForms.OfType<frmSanad>().FirstOrDefault(f => f.Visible);
                if (sanad == null)
                    return;
                timer.Stop();
                var rows = Field<DataGridView>(sanad, "DGViewBody");
                shown = new[] { Field<Control>(sanad, "TxtSan_no").Text, rows.CurrentRow == null ? "" : rows.CurrentRow.Cells["radif"].Value.ToString() };
                sanad.Close();
            };
            try
            {
                timer.Start();
                button.PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        static void AddVoucher(LinqDataBaseDataContext db, decimal number, string date, params decimal[] rows)
        {
            AddVoucherOfType(db, number, date, 0, rows);
        }

        static void AddVoucherOfType(LinqDataBaseDataContext db, decimal number, string date, int sanadType, params decimal[] rows)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId], [SanadType]) VALUES ({0}, {1}, {2}, {3}, {4}, {5})",
                Program.User.CurrentDorehPeriodId, number, date, "سند", Program.User.ID, sanadType);
            long codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            for (int i = 0; i < rows.Length; i += 3)
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan], [NoeBorBes]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                    codeRooz, i / 3 + 1, rows[i], "ردیف", rows[i + 1], rows[i + 2], rows[i + 1] > 0 ? "bed" : "bes");
        }

        [Fact]
        public void TurnoverOpensTheCurrentRowsVoucherAtItsRow()
        {
            string date = Utilities.PersianDate.Today.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                AddVoucher(db, 71731, date, 717311, 400, 0, 717312, 0, 400);
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (717312, {0})", "فروش");
            }
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "717312";
                Field<TextBox>(dialog, "TxtDateModate").Text = date;
                Field<TextBox>(dialog, "txtTaTarikh").Text = date;
                dialog.BeginInvoke((System.Action)(() => Field<Button>(dialog, "btnSabt").PerformClick()));
            };
            var main = new frmMainDefualt();
            BrowseRezzGardeshHesab2 screen = null;
            try
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ریز گردش حساب").PerformClick();
                Application.DoEvents();
                screen = main.MdiChildren.OfType<BrowseRezzGardeshHesab2>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                // the account's row only: the voucher's second row
                var mine = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { 400M }, mine.Select(r => (decimal)r.Cells["bestan"].Value));
                grid.CurrentCell = mine[0].Cells["sharh"];
                Assert.Equal(new[] { "71731", "2" }, ShowSanad(Field<DevComponents.DotNetBar.BubbleButton>(screen, "mbtnShowSanad")));
            }
            finally
            {
                timer.Dispose();
                if (screen != null) { screen.Close(); screen.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void FloatingLevelCardOpensTheCurrentRowsVoucherAtItsRow()
        {
            frmReportMandehLevelfloat dialog = null;
            BrowseKartLevelfloat card = null;
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مانده سطوح شناور").PerformClick();
                Application.DoEvents();
                dialog = Application.OpenForms.OfType<frmReportMandehLevelfloat>().Last();
                using (var db = new LinqDataBaseDataContext())
                {
                    AddVoucher(db, 71732, dialog.AzTarikh, 717321, 250, 0, 717321, 0, 90);
                    db.GetTable<viewKartLevelfloat>().InsertAllOnSubmit(new[] {
                        new viewKartLevelfloat { code = 717321, san_no = 71732, radif = 1, Date = dialog.AzTarikh, sharh = "a", bedeh = 250 },
                        new viewKartLevelfloat { code = 717321, san_no = 71732, radif = 2, Date = dialog.AzTarikh, sharh = "b", bestan = 90 } });
                    db.SubmitChanges();
                }
                Field<Amin8TextBox>(dialog, "txtCodeHesab").Text = "717321";
                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                card = Application.OpenForms.OfType<BrowseKartLevelfloat>().Single();
                Application.DoEvents();
                var grid = Field<Amin8DataGridView>(card, "grdKartLevelfloat");
                Assert.Equal(new decimal[] { 250, 160 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((viewKartLevelfloat)r.DataBoundItem).mandeh));
                grid.CurrentCell = grid.Rows[1].Cells[0];
                var button = Field<DevComponents.DotNetBar.BubbleBarTab>(card, "bubbleBarTab1").Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnShowSanad");
                Assert.Equal(new[] { "71732", "2" }, ShowSanad(button));
            }
            finally
            {
                if (card != null) { card.Close(); card.Dispose(); }
                if (dialog != null) { dialog.Close(); dialog.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void DailyVouchersListTheRowsUnderTheirCaptionsWithTheDetailColumnsHidden()
        {
            using (var db = new LinqDataBaseDataContext())
                AddVoucherOfType(db, 71733, Utilities.PersianDate.Today.ToString(), (int)Utilities.EnSanadISGhanone.Ghatie, 717331, 640, 0, 717332, 0, 640);
            var main = new frmMainDefualt();
            BrowseSanadRoozane screen = null;
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سندهای روزانه قطعی").PerformClick();
                Application.DoEvents();
                screen = main.MdiChildren.OfType<BrowseSanadRoozane>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var mine = grid.Rows.Cast<DataGridViewRow>().Where(r => (decimal)r.Cells["NumberContact"].Value == 71733).ToList();
                Assert.Equal(new[] { 640M, 0M }, mine.Select(r => (decimal)r.Cells["Bedeh"].Value));
                Assert.Equal(new[] { 0M, 640M }, mine.Select(r => (decimal)r.Cells["Bestan"].Value));
                Assert.Equal("شماره سند", grid.Columns["NumberContact"].HeaderText);
                Assert.Null(grid.Columns["SanadType"]);
                // the columns whose values the labels below the grid show are hidden
                Assert.False(grid.Columns["NameConcatTafzil"].Visible);
                Assert.False(grid.Columns["SharhSanad"].Visible);
                Assert.True(grid.Columns["NameConcatKol"].Visible);
            }
            finally
            {
                if (screen != null) { screen.Close(); screen.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void LedgerCardShowsTheAccountsRowsUnderTheirCaptions()
        {
            string year = Utilities.PersianDate.Today.Year.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (717341, {0})", "صندوق");
                AddVoucher(db, 71734, year + "/02/01", 717341, 900, 0);
                AddVoucher(db, 71735, year + "/02/03", 717341, 0, 350);
            }
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<TextBox>(dialog, "txtCodeHesab").Text = "717341";
                Field<TextBox>(dialog, "TxtDateModate").Text = year + "/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = year + "/12/29";
                dialog.BeginInvoke((System.Action)(() => Field<Button>(dialog, "btnSabt").PerformClick()));
            };
            var main = new frmMainDefualt();
            Browse_KartHesab card = null;
            try
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارت حساب").PerformClick();
                Application.DoEvents();
                card = main.MdiChildren.OfType<Browse_KartHesab>().Last();
                var grid = Field<DataGridView>(card, "dataGridView1");
                Assert.Equal(new[] { "71734", "71735" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["san_no"].Value));
                Assert.Equal(new[] { 900M, 550M }, grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells["mandeh"].Value));
                Assert.Equal("بدهکار", grid.Columns["bedeh"].HeaderText);
                Assert.Null(grid.Columns["viewLock"]);
                Assert.False(grid.Columns["recindex"].Visible);
                Assert.Equal("550", Field<Control>(card, "LabMandeh").Text);
            }
            finally
            {
                timer.Dispose();
                if (card != null) { card.Close(); card.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }
    }
}
