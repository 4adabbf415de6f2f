using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Account totals per cost centre and account conversion, opened from the accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class h4Tests
    {
        public h4Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void AddVoucherRow(LinqDataBaseDataContext db, decimal number, decimal code, decimal bedeh, decimal bestan, long? markaz)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1, {0}, {1}, '', 1)", number, "1405/02/01");
            long codeRooz = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, 1, {1}, '', {2}, {3})", codeRooz, code, bedeh, bestan);
            if (markaz != null)
                db.ExecuteCommand("UPDATE [dbo].[rooz] SET [markaz] = {0} WHERE [CodeRooz] = {1}", markaz.Value, codeRooz);
        }

        [Fact]
        public void CostCentreBalanceShowsTheAccountsTotalsPerCentre()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (744101, {0})", "هزینه آزمون");
                db.ExecuteCommand("INSERT INTO [dbo].[markaz] ([code_markaz], [name_markaz]) VALUES (74401, {0}), (74402, {1}), (74403, {2})", "تولید", "اداری", "فروش");
                AddVoucherRow(db, 74411, 744101, 700, 0, 74401);
                AddVoucherRow(db, 74412, 744101, 0, 200, 74401);
                AddVoucherRow(db, 74413, 744101, 0, 300, 74402);
                AddVoucherRow(db, 74414, 744101, 400, 0, 74403);
                AddVoucherRow(db, 74415, 744101, 0, 400, 74403);
                AddVoucherRow(db, 74416, 744101, 900, 0, null);
                AddVoucherRow(db, 74417, 744102, 800, 0, 74401);
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null || Field<TextBox>(dialog, "txtCodeHesab").Text == "744101")
                    return;
                Field<TextBox>(dialog, "txtCodeHesab").Text = "744101";
                dialog.BeginInvoke((System.Action)Field<Button>(dialog, "btnSabt").PerformClick);
            };
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تراز حساب و مرکز").PerformClick();
                timer.Dispose();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseTrazAndMarkaz>().Single();
                // the row with no centre and the other account's row are left out; a settled centre still shows its turnover
                var rows = Field<DataGridView>(screen, "dataGridView1").Rows.Cast<DataGridViewRow>().OrderBy(r => System.Convert.ToInt64(r.Cells["code_markaz"].Value)).ToList();
                Assert.Equal(new[] { "تولید", "اداری", "فروش" }, rows.Select(r => (string)r.Cells["name_markaz"].Value));
                Assert.Equal(new[] { 700m, 0m, 400m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumBedF"].Value)));
                Assert.Equal(new[] { 200m, 300m, 400m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumBesF"].Value)));
                Assert.Equal(new[] { 500m, 0m, 0m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumMandehBedF"].Value)));
                Assert.Equal(new[] { 0m, 300m, 0m }, rows.Select(r => System.Convert.ToDecimal(r.Cells["SumMandehBesF"].Value)));
                Assert.Equal("مانده بستانکار", Field<DataGridView>(screen, "dataGridView1").Columns["SumMandehBesF"].HeaderText);
                // Ok opens the chosen centre's totals
                var grid = Field<DataGridView>(screen, "dataGridView1");
                grid.ClearSelection();
                rows[1].Selected = true;
                object[] shown = null;
                TraazAndMarkaz opened = null;
                var close = new Timer { Interval = 100 };
                close.Tick += (s, e) =>
                {
                    var drill = Application.OpenForms.OfType<TraazAndMarkaz>().FirstOrDefault(f => f.Visible);
                    if (drill == null || shown != null)
                        return;
                    opened = drill;
                    shown = Field<DataGridView>(drill, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SumBesF"].Value).ToArray();
                    drill.Close();
                };
                close.Start();
                try
                {
                    typeof(BrowseTrazAndMarkaz).GetMethod("DoPoint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                }
                finally
                {
                    close.Dispose();
                    if (opened != null)
                        opened.Dispose();
                }
                Assert.Equal(new[] { 300m }, shown.Select(System.Convert.ToDecimal));
            }
            finally
            {
                timer.Dispose();
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
            [Fact]
        public void ConvertAccountGivesTheSubsidiaryAccountItsNewGeneralCodeUnderItsGroupWithItsVoucherRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (4, {0})", "گروه h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (47, {0}, 4)", "دارایی h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (4701, {0}, 47)", "انبار h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (4701001, {0}, 4701)", "مواد h4");
                AddVoucherRow(db, 74421, 4701, 650, 0, null);
                AddVoucherRow(db, 74422, 4701001, 0, 150, null);
            }
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تبدیل حساب").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Hesabdari.Hesab.frmConvertHesab>().Single();
                Field<RadioButton>(screen, "RBtnHesabMoin").Checked = true;
                Field<TextBox>(screen, "txtCodeHesab").Text = "4701";
                // choosing the target level keeps the code typed
                Field<RadioButton>(screen, "RBtnConvertToKol").Checked = true;
                Field<TextBox>(screen, "txtCodeNewKol").Text = "48";
                Field<Button>(screen, "BtnOK").PerformClick();
                Assert.True(screen.IsDisposed || !screen.Visible);
                using (var db = new LinqDataBaseDataContext())
                {
                    var accounts = db.viewhesabs.Where(h => h.code == 47 || h.code == 48 || h.code == 4701 || h.code == 4701001).ToList();
                    Assert.Equal(new[] { 47m, 48m, 4701001m }, accounts.Select(h => h.code).OrderBy(c => c));
                    Assert.Equal("انبار h4", accounts.Single(h => h.code == 48).onvan);
                    Assert.Equal(4m, accounts.Single(h => h.code == 48).Code_Hesab_kol);
                    Assert.Equal(48m, accounts.Single(h => h.code == 4701001).Code_Hesab_kol);
                    Assert.Equal(new[] { 650m }, db.ExecuteQuery<decimal>("SELECT [bedeh] FROM [dbo].[rooz] WHERE [code] = 48"));
                    Assert.Empty(db.ExecuteQuery<decimal>("SELECT [bedeh] FROM [dbo].[rooz] WHERE [code] = 4701"));
                }
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
    
        [Fact]
        public void ConvertingAnAccountOntoATakenCodeOrFromAMissingOneChangesNothing()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (46, {0})", "بدهی h4");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (4601, {0}, 46)", "وام h4");
                AddVoucherRow(db, 74431, 4601, 0, 120, null);
            }
            Assert.False(new clsHesab().ConvertHesab(4601, 46, "وام h4"));
            Assert.False(new clsHesab().ConvertHesab(4699, 45, "نیست"));
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.Equal(new[] { 46m, 4601m }, db.viewhesabs.Where(h => h.code == 45 || h.code == 46 || h.code / 100 == 46).Select(h => h.code).OrderBy(c => c).ToList());
                Assert.Equal(new[] { 120m }, db.ExecuteQuery<decimal>("SELECT [bestan] FROM [dbo].[rooz] WHERE [code] = 4601"));
            }
        }
    }
}
