using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens whose empty bodies were filled: the floating-level ledger card and the invoices between two numbers.</summary>
    [Collection("Database")]
    public class f1Tests
    {
        public f1Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void KartLevelfloatShowsTheAccountsRowsInTheDateRangeWithARunningBalance()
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
                string az = dialog.AzTarikh;
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<viewKartLevelfloat>().InsertAllOnSubmit(new[] {
                        new viewKartLevelfloat { code = 61901, san_no = 61, radif = 2, Date = az, sharh = "b", bestan = 300 },
                        new viewKartLevelfloat { code = 61901, san_no = 61, radif = 1, Date = az, sharh = "a", bedeh = 1000 },
                        new viewKartLevelfloat { code = 61902, san_no = 61, radif = 3, Date = az, sharh = "other account", bedeh = 50 },
                        new viewKartLevelfloat { code = 61901, san_no = 5, radif = 1, Date = "1000/01/01", sharh = "before the range", bedeh = 7 } });
                    db.SubmitChanges();
                }
                Field<Amin8TextBox>(dialog, "txtCodeHesab").Text = "61901";
                Field<Button>(dialog, "btnShowKartLevel").PerformClick();
                card = Application.OpenForms.OfType<BrowseKartLevelfloat>().Single();
                Application.DoEvents();

                var grid = Field<Amin8DataGridView>(card, "grdKartLevelfloat");
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (viewKartLevelfloat)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.sharh));
                Assert.Equal(new decimal[] { 1000, 700 }, rows.Select(r => r.mandeh));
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
        public void BetweenFactorNumListsTheTypesInvoicesInTheNumberRangeAndPeriod()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (61901, 1, 0, {0}, 4300)", new System.DateTime(2026, 6, 1));
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (61902, 2, 0, {0}, 4400)", new System.DateTime(2026, 6, 1));
                db.ExecuteCommand("INSERT INTO dbo.ViewReferFactor (SH_FAC, et_fac, kh_for, date_fac, MablagOmoomi) VALUES (61903, 1, 0, {0}, 4500)", new System.DateTime(2020, 6, 1));
            }
            frmBetweenFactorNum screen = null;
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فاکتورهای بین دو شماره").PerformClick();
                Application.DoEvents();
                screen = Application.OpenForms.OfType<frmBetweenFactorNum>().Single();
                var rows = Field<Amin8DataGridView>(screen, "dgv").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataContract.FactorInfo.FactorRecord)r.DataBoundItem).Where(f => f.Factcode >= 61901 && f.Factcode <= 61903).ToList();
                Assert.Equal(new[] { 61901 }, rows.Select(f => f.Factcode));
                Assert.Equal(4300, rows.Single().FactAmount);
            }
            finally
            {
                if (screen != null) { screen.Close(); screen.Dispose(); }
                main.Close();
                main.Dispose();
            }
        }
    }
}
