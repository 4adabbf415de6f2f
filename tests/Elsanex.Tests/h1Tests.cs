using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales screens whose empty bodies were filled: each opened from the main window's menu with rows in the database.</summary>
    [Collection("Database")]
    public class h1Tests
    {
        public h1Tests(DatabaseFixture database)
        {
        }

        static T Open<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
        }

        [Fact]
        public void InvoiceListShowsThePeriodsInvoicesWithTheirTotalsAndAnAccountsOwnOnly()
        {
            int year = Utilities.PersianDate.Today.Year;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[headerfactor]");
                db.headerfactor.InsertAllOnSubmit(new[]
                {
                    new headerfactor { Factor = 71932, FactorType = "فروش", Tarikh = year + "/03/05", NameTarafHesab = "کریمی", CodeHesab = 71901, Mablagh = 9000, Tedad = 12.5m, Takhfif = 400 },
                    new headerfactor { Factor = 71931, FactorType = "خرید", Tarikh = year + "/02/01", NameTarafHesab = "نادری", CodeHesab = 71902, Mablagh = 5000, Tedad = 3, Takhfif = 100 },
                    new headerfactor { Factor = 71930, FactorType = "فروش", Tarikh = (year - 1) + "/12/20", CodeHesab = 71901, Mablagh = 700, Tedad = 50, Takhfif = 50 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = Open<Browse_ListFactor1234>(main, "لیست فاکتورها");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new object[] { 71931, 71932 }, rows.Select(r => r.Cells["Factor"].Value).ToArray());
                Assert.Equal("کریمی", rows[1].Cells["NameTarafHesab"].Value);
                Assert.Equal(12.5m, rows[1].Cells[11].Value);
                Assert.Equal(400m, rows[1].Cells[12].Value);
                Assert.Equal("2", Field<Control>(screen, "laTedadFactor").Text);
                Assert.Equal("15.5", Field<Control>(screen, "laJamTedadFactor").Text);
                Assert.Equal("500", Field<Control>(screen, "laJamTakhfif").Text);
                Assert.Equal("500", Field<Control>(screen, "labSearchJamTakhfif").Text);
            }
            finally
            {
                main.Dispose();
            }
            var account = new Browse_ListFactor1234("", Utilities.EN_Factor.MahiRizi, Utilities.bargg.All, new string[0], Program.User, Utilities.EnSetrr.Browse,
                71901, 0, 0, (year - 1) + "/01/01", year + "/12/29", new System.Collections.Generic.List<string> { "فروش" }, false, "", null, null, null);
            try
            {
                account.Show();
                Application.DoEvents();
                var grid = (DataGridView)account.Controls.Find("dataGridView1", true).Single();
                Assert.Equal(new object[] { 71930, 71932 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Factor"].Value).ToArray());
            }
            finally
            {
                account.Dispose();
            }
        }
    

        [Fact]
        public void SalesTargetEntryListsTheTargetLinesOfTheAccountAndWarehouseAskedAndKeepsAChangedCount()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<viewHadafFrosh>().DeleteAllOnSubmit(db.GetTable<viewHadafFrosh>());
                db.GetTable<viewHadafFrosh>().InsertAllOnSubmit(new[]
                {
                    new viewHadafFrosh { Date = "1405/01/10", code_hesab = 71951, code_anbar = 3, code_cala = 71941, kod_cala = "71941", tedad = 25, vahed = "کیلو" },
                    new viewHadafFrosh { Date = "1405/02/01", code_hesab = 71951, code_anbar = 3, code_cala = 71942, kod_cala = "71942", tedad = 7.5m },
                    new viewHadafFrosh { Date = "1405/02/01", code_hesab = 71952, code_anbar = 3, code_cala = 71944, kod_cala = "71944", tedad = 9 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var ask = new Timer { Interval = 50 };   // the account and warehouse asked first
                ask.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmGetChart>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    ask.Stop();
                    Field<Control>(f, "txtCodeHesab").Text = "71951";
                    Field<Control>(f, "txtCodeAnbar").Text = "3";
                    Field<Button>(f, "BtnOK").PerformClick();
                };
                ask.Start();
                var screen = Open<Browse_save_hadaf_frosh>(main, "ثبت هدف فروش");
                ask.Dispose();
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { "#", "کد کالا", "تعداد" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                Assert.Equal(new object[] { "71941", "71942" }, rows.Select(r => r.Cells["code_cala"].Value).ToArray());
                Assert.Equal(7.5m, rows[1].Cells["tedad"].Value);

                rows[1].Cells["tedad"].Value = 40m;
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(40m, db.GetTable<viewHadafFrosh>().Single(v => v.kod_cala == "71942").tedad);

                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["code_cala"];
                grid.CurrentCell.Value = "71943";
                using (var db = new LinqDataBaseDataContext())
                {
                    var added = db.GetTable<viewHadafFrosh>().Single(v => v.kod_cala == "71943");
                    Assert.Equal(71943, added.code_cala);
                    Assert.Equal(71951m, added.code_hesab);
                    Assert.Equal(3, added.code_anbar);
                    Assert.Equal(Utilities.PersianDate.TodayString, added.Date);
                }
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
