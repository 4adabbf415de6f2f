using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;
using KolVorodkhoroj = DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala;

namespace Elsanex.Tests
{
    /// <summary>Invoice signature, copy from another invoice and the goods ledger (daftar kup), each opened from the
    /// sales menu as the main window opens it.</summary>
    [Collection("Database")]
    public class h2Tests
    {
        readonly DatabaseFixture database;

        public h2Tests(DatabaseFixture database)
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

        static void KeyDown(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        static UserControls.UCLabel Label(Form screen, string name)
        {
            return (UserControls.UCLabel)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
        }

        [Fact]
        public void SignatureDialogAcceptsAndCloses()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmFactorAmza>(main, "امضاء فاکتور");
                ((Button)dialog.Controls.Find("btnGhabol", true).Single()).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.True(dialog.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CopyDialogHandsBackTheOtherInvoicesNumberOnEnter()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmCopyOtherFactor>(main, "کپی از فاکتور دیگر");
                // a box without a number is refused (its message closed) and the dialog stays open
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                        box.Close();
                };
                timer.Start();
                try
                {
                    dialog.mtxt.Text = "";
                    KeyDown(dialog.mtxt, Keys.Enter);
                }
                finally
                {
                    timer.Dispose();
                }
                Assert.False(dialog.IsDisposed);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                dialog.mtxt.Text = "4127";
                KeyDown(dialog.mtxt, Keys.Enter);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("4127", dialog.mtxt.Text);
                Assert.True(dialog.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GoodsLedgerListsThePurchaseMovementsOfTheAccountInThePeriodWithTheirTotals()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var t = db.GetTable<KolVorodkhoroj>();
                t.DeleteAllOnSubmit(t.Where(v => v.Kh_code >= 694701 && v.Kh_code <= 694705));
                db.SubmitChanges();
                t.InsertAllOnSubmit(new[]
                {
                    new KolVorodkhoroj { Kh_code = 694701, Kh_for = 2, Factor = 69471, Tarikh = "1406/01/05", CodeHesab = 69471, CodeKala = 69481, NameKala = "کوپ الف", Meghdar = 12.5m, PriceKol = 250000 },
                    new KolVorodkhoroj { Kh_code = 694702, Kh_for = 2, Factor = 69472, Tarikh = "1406/01/07", CodeHesab = 69471, CodeKala = 69482, NameKala = "کوپ ب", Meghdar = 7.5m, PriceKol = 150000 },
                    // a sale, another account's purchase and a purchase after the period stay out
                    new KolVorodkhoroj { Kh_code = 694703, Kh_for = 1, Factor = 69473, Tarikh = "1406/01/06", CodeHesab = 69471, CodeKala = 69481, Meghdar = 3, PriceKol = 90000 },
                    new KolVorodkhoroj { Kh_code = 694704, Kh_for = 2, Factor = 69474, Tarikh = "1406/01/08", CodeHesab = 69472, CodeKala = 69481, Meghdar = 4, PriceKol = 80000 },
                    new KolVorodkhoroj { Kh_code = 694705, Kh_for = 2, Factor = 69475, Tarikh = "1406/02/01", CodeHesab = 69471, CodeKala = 69481, Meghdar = 5, PriceKol = 70000 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmDaftarKup>(main, "دفتر کوپ");
                dialog.Controls.Find("txtAzTarikh", true).Single().Text = "1406/01/01";
                dialog.Controls.Find("txtTaTarikh", true).Single().Text = "1406/01/31";
                dialog.Controls.Find("txtCodeHesab", true).Single().Text = "69471";
                ((Button)dialog.Controls.Find("btnKharidKup", true).Single()).PerformClick();
                Application.DoEvents();
                var ledger = main.MdiChildren.OfType<BrowseDaftarKup>().Last();
                var rows = ((DataGridView)ledger.Controls.Find("dataGridView1", true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                Assert.Equal(new long[] { 694701, 694702 }, rows.Select(r => Convert.ToInt64(r.Cells["id"].Value)));
                Assert.Equal(2, Convert.ToInt32(Label(ledger, "labCount").Value));
                Assert.Equal(20m, Convert.ToDecimal(Label(ledger, "labSumTedad").Value));
                Assert.Equal(400000m, Convert.ToDecimal(Label(ledger, "labSumMablag").Value));
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void SalesLedgerOfAGoodsGroupKeepsOnlyThatGroupsGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.ViewKolVorodkhorojKala WHERE Kh_code IN (694711, 694712)");
                db.ExecuteCommand("DELETE FROM dbo.Kala WHERE idKala IN (69491, 69492)");
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala, CodeGorouh) VALUES ({0}, N'کوپ گروه یک', {1})", 69491, 6949);
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala, CodeGorouh) VALUES ({0}, N'کوپ گروه دو', {1})", 69492, 6950);
                db.ExecuteCommand("INSERT INTO dbo.ViewKolVorodkhorojKala (Kh_code, Kh_for, Factor, Tarikh, CodeKala, Meghdar, PriceKol) VALUES ({0}, 1, 69476, '1406/03/02', {1}, 2, 40000)", 694711, 69491);
                db.ExecuteCommand("INSERT INTO dbo.ViewKolVorodkhorojKala (Kh_code, Kh_for, Factor, Tarikh, CodeKala, Meghdar, PriceKol) VALUES ({0}, 1, 69477, '1406/03/03', {1}, 9, 90000)", 694712, 69492);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var dialog = OpenFromMenu<frmDaftarKup>(main, "دفتر کوپ");
                dialog.Controls.Find("txtAzTarikh", true).Single().Text = "1406/03/01";
                dialog.Controls.Find("txtTaTarikh", true).Single().Text = "1406/03/31";
                dialog.Controls.Find("txtCodeGrohKala", true).Single().Text = "6949";
                ((Button)dialog.Controls.Find("BtnForushKup", true).Single()).PerformClick();
                Application.DoEvents();
                var ledger = main.MdiChildren.OfType<BrowseDaftarKup>().Last();
                var rows = ((DataGridView)ledger.Controls.Find("dataGridView1", true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                Assert.Equal(new long[] { 694711 }, rows.Select(r => Convert.ToInt64(r.Cells["id"].Value)));
                Assert.Equal(40000m, Convert.ToDecimal(Label(ledger, "labSumMablag").Value));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
