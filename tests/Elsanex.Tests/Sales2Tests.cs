using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales (third part): each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class Sales2Tests
    {
        readonly DatabaseFixture database;

        public Sales2Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static string Label(Form screen, string name)
        {
            return screen.Controls.Find(name, true).Single().Text;
        }

        [Fact]
        public void UnsettledInvoicesShowTheSpeedAndReservedInvoicesWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewReferFactor");
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 1, 1, 0, DateTime.Today, 500m, 3m);
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 2, 4, 0, DateTime.Today, 0m, 2m);
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi, TedadKol) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", 3, 2, 0, DateTime.Today, 900m, 1m);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<BrowseSelectFactor>(main, "فاکتورهای تسویه نشده");
                var grid = (DataGridView)screen.Controls.Find("grdFactors", true).Single();
                Assert.Equal(new[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToInt32(r.Cells["SH_FAC"].Value)).ToArray());
                Assert.Equal("500", Label(screen, "labJamMablagFactor"));
                Assert.Equal("5", Label(screen, "labTedadFactor"));
                Assert.Equal("2", Label(screen, "laJamTedadFactor"));

                // A from-date after the invoices' date leaves none of them.
                screen.txtAzTarikh.Text = "1499/12/29";
                screen.txtTaTarikh.Text = "  /  /    ";
                ((Button)screen.Controls.Find("btnSetFilter", true).Single()).PerformClick();
                Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("0", Label(screen, "labJamMablagFactor"));
            }
            finally
            {
                main.Dispose();
            }
        }

        static object Call(object screen, string method, params object[] args)
        {
            return screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(screen, args);
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>Runs an action, closing each message box it shows; gives the messages' texts.</summary>
        static System.Collections.Generic.List<string> Messages(Action action)
        {
            var texts = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        [Fact]
        public void CurrencyPriceSetsTheLevelPricesFromTheRateProfitAndExpenseRounded()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala = 9101");
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9101, NameKala = "لوله", PriceForush = 0 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var view = new DataBaseControlers.Class.F_Anbar.ClsViewSetPriceforWithCurrencyPrice
            {
                CodeCala = 9101, NameCala = "لوله", CurrencyUnitsID = 1, EntityMablagh = "دلار", CurrencyPrice = 50000m, Expense = 1234m,
                ProfitPercentage = 10m, ProfitPercentagePr2 = 20m, ProfitPercentagePr3 = 30m, ProfitPercentagePr4 = 40m,
                ProfitPercentagePr5 = 50m, ProfitPercentagePr6 = 60m, ProfitPercentagePr7 = 70m, NumberOfRandPrice = 3
            };
            var screen = new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.frmSetCurrencyPrice(view,
                new System.Collections.Generic.List<Menu__Warehouse.F_SetPriceforWithCurrencyPrice.clsViewCurrencyUnitsWithPrice>(), EnSetrr.Edit, Program.User);
            try
            {
                main.Show();
                screen.Show();
                Call(screen, "TxtCurrencyUnitsID_Leave", screen, EventArgs.Empty);
                var levelTwo = Field<UserControls.MyCheckBox>(screen, "chbProfitPr2");
                levelTwo.Checked = false;
                Assert.False(Field<Control>(screen, "txtProfitPercentagePr2").Enabled);

                // A rate of zero is refused and nothing is written.
                Field<Fennotro8TextBox>(screen, "TxtCurrencyPrice").ValueDec = 0m;
                Assert.Contains(Messages(() => Call(screen, "btnSave_Click", screen, EventArgs.Empty)), m => m.Contains("نرخ تسعیر"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Empty(db.CurrencyPriceKalas.Where(p => p.CodeCala == 9101).ToList());

                Field<Fennotro8TextBox>(screen, "TxtCurrencyPrice").ValueDec = 50000m;
                Assert.Contains(Messages(() => Call(screen, "btnSave_Click", screen, EventArgs.Empty)), m => m.Contains("به درستی"));
                Assert.False(Field<Control>(screen, "btnSave").Enabled);
                using (var db = new LinqDataBaseDataContext())
                {
                    // 50000 + 10% + 1234 = 56234, rounded to thousands; level 2 is off and keeps no price, level 3 is 66234 -> 66000.
                    Assert.Equal(56000m, db.Kalas.Single(k => k.idKala == 9101).PriceForush);
                    var prices = db.CurrencyPriceKalas.Where(p => p.CodeCala == 9101).OrderBy(p => p.Level).Select(p => p.Price).ToArray();
                    Assert.Equal(new[] { 56000m, 0m, 66000m, 71000m, 76000m, 81000m, 86000m }, prices);
                }
            }
            finally
            {
                screen.Dispose();
                main.Dispose();
            }
        }
    }
}
