using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens whose first commit left the bodies their job needs empty, opened from the main window's menu.</summary>
    [Collection("Database")]
    public class h9Tests
    {
        public h9Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static T Open<T>(ToolStripMenuItem area, string caption) where T : Form
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return Global.gMainForm.MdiChildren.OfType<T>().Last();
        }

        static string[] Column(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => System.Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        [Fact]
        public void VoucherPermissionsListOnlyIssuedRequestsAndTheVouchersOfTheRange()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[mojavez] ([mojavez_no], [state]) VALUES (8601, 12), (8602, 4), (8603, 8)");
                db.ExecuteCommand("INSERT INTO [dbo].[viewMojavezSabtVaEslahAsnad] ([mojavez_no], [san_no], [DD], [DM], [kh_tarikh], [onvan]) VALUES (8601, 8611, '14050110', '14050110', '14050110', {0}), (8602, 8612, '14050111', '14050111', '14050111', {1}), (8603, 8613, '', '', '', {1})", "اصلاح سند", "ثبت سند");
                db.ExecuteCommand("INSERT INTO [dbo].[viewAsnadLevelAfloat] ([san_no], [san_code], [DD], [DM], [namelevelafloat_L1]) VALUES (8611, 1, '14050110', '14050110', {0})", "شعبه مرکز");
            }
            // the request without a date is refused with a message
            var messages = new System.Collections.Generic.List<string>();
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.Close();
                }
            };
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                closer.Start();
                var screen = Open<BrowseMojavezSabtVaEslahAsnad>(main.mnuHesabdari, "مجوز ثبت و اصلاح اسناد");
                closer.Dispose();
                Assert.Equal(new[] { "تاریخ درخواست مجوز 8603 نادرست است" }, messages);
                var requests = Field<DataGridView>(screen, "DGViewAsnad");
                Assert.Equal(new[] { "8601" }, Column(requests, "mojavez_no"));
                Assert.Equal(new[] { "اصلاح سند" }, Column(requests, "onvan"));
                Assert.Equal("شماره مجوز", requests.Columns["mojavez_no"].HeaderText);
                Assert.False(requests.Columns["us_no"].Visible);
                var vouchers = Field<DataGridView>(screen, "DGViewBrezAsnad");
                Assert.Equal(new[] { "شعبه مرکز" }, Column(vouchers, "namelevelafloat_L1"));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[mojavez] WHERE [mojavez_no] IN (8601, 8602, 8603)");
                    db.ExecuteCommand("DELETE FROM [dbo].[viewMojavezSabtVaEslahAsnad]");
                    db.ExecuteCommand("DELETE FROM [dbo].[viewAsnadLevelAfloat]");
                }
            }
        }

        [Fact]
        public void MonetaryStockListShowsEachGoodsStockAtItsPrice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 8751, NameKala = "پیچ", PriceForush = 500 }, new Kala { idKala = 8752, NameKala = "مهره", PriceForush = 100 } });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Code_Kala = 8751, Anbar_Code = 1, Tarikh = "1400/01/10", Input = 6 },
                    new Mojoudi { Code_Kala = 8751, Anbar_Code = 1, Tarikh = "1400/01/12", Output = 2 },
                    new Mojoudi { Code_Kala = 8752, Anbar_Code = 1, Tarikh = "1400/01/12", Input = 3 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Browse_mojoudiRiyaliKala>(main.mnuWarehouse, "موجودی ریالی کالا");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                var value = rows.ToDictionary(r => System.Convert.ToInt32(r.Cells["id_Kala"].Value), r => System.Convert.ToDecimal(r.Cells["Mablagh"].Value));
                Assert.Equal(4 * 500, value[8751]);
                Assert.Equal(3 * 100, value[8752]);
                Assert.Equal(rows.Count, System.Convert.ToInt32(Field<UserControls.UCLabel>(screen, "labRowCount").Value));
                Assert.Equal(value.Values.Sum(), System.Convert.ToDecimal(Field<UserControls.UCLabel>(screen, "labSumPriceKol").Value));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void SafiSheetLaysOutItsGoodsGridOnceItsLinesAreBound()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<viewBargeSafi>().InsertOnSubmit(new viewBargeSafi { Matead = 8861, NameKala = "ماهی", Barg = 1, Tarikh = Program.User.StartDate, sell = 4 });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = Open<Browse_BargeSafi>(main.mnuBuySale, "برگه صافی");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Contains("8861", Column(grid, "Matead"));
                Assert.True(grid.ReadOnly);
                Assert.Equal(DataGridViewSelectionMode.FullRowSelect, grid.SelectionMode);
                Assert.Equal(Column(grid, "Matead").Length.ToString(), Field<Label>(screen, "lblTtlCount").Text);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[viewBargeSafi] WHERE [Matead] = 8861");
            }
        }

        [Fact]
        public void RestrictedGoodsListShowsItsRowsOnOpeningWithTheTickColumnHidden()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 8851, NameKala = "قلم" });
                db.ViewCalaFilter.InsertOnSubmit(new ViewCalaFilter { code_cala = 8851, code_hesab = 1101, code_yektaShobe = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<BrowseCalaFilter>(main.mnuWarehouse, "کالاهای محدود شده");
                var grid = Field<DataGridView>(screen, "grdBayGani");
                Assert.Contains("8851", Column(grid, "code_cala"));
                Assert.False(grid.Columns["Select"].Visible);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
