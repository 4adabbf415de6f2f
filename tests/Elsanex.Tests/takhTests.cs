using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Discounts (J52): the discount codes' list and the tiered discount screen, opened as the main window's menu opens them.</summary>
    [Collection("Database")]
    public class takhTests
    {
        readonly DatabaseFixture database;

        public takhTests(DatabaseFixture database)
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

        /// <summary>Runs the action on the first shown form that matches once the message loop that shows it runs.</summary>
        static Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the message box's button of that answer.</summary>
        static void Answer(Control box, DialogResult answer)
        {
            foreach (Control c in box.Controls)
            {
                var button = c as Button;
                if (button != null && (button.DialogResult == answer || button.Text == answer.ToString()))
                {
                    button.PerformClick();
                    return;
                }
                Answer(c, answer);
            }
        }

        static DevComponents.DotNetBar.BubbleButton Button(Form screen, string name)
        {
            return screen.Controls.OfType<Amin8BubbleBar>().Single().Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == name);
        }

        [Fact]
        public void DiscountCodesShowWhatTheSearchFindsAndDeleteTheChosenCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Takhfifats.DeleteAllOnSubmit(db.Takhfifats);
                db.Takhfifats.InsertAllOnSubmit(new[]
                {
                    new Takhfifat { CodeTakhfifat = "NOWRUZ05", dt = "1405/01/01", AmountTekrar = 3, AmountNafar = 10, AmountAsli = 100000, AmountBadAzTakhfif = 80000, AmountTakhfifBdNeghdi = 20000 },
                    new Takhfifat { CodeTakhfifat = "YALDA", dt = "1404/09/30", AmountTekrar = 1, AmountNafar = 5, AmountAsli = 50000, AmountBadAzTakhfif = 45000, AmountTakhfifBdNeghdi = 5000 },
                    new Takhfifat { CodeTakhfifat = "NOWRUZ04", dt = "1404/01/01", AmountTekrar = 2, AmountNafar = 4, AmountAsli = 70000, AmountBadAzTakhfif = 63000, AmountTakhfifBdNeghdi = 7000 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_HesabDefault>(main, "کدهای تخفیف");
                using (WhenShown(f => f is BayGani, f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = "NOWRUZ";
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    Button(screen, "btnSearch").PerformClick();
                var grid = Find<DataGridView>(screen, "grdBayGani");
                Assert.Equal(new object[] { "NOWRUZ04", "NOWRUZ05" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeTakhfifat"].Value).ToArray());
                Assert.Equal(new[] { 7000m, 20000m }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["AmountTakhfifBdNeghdi"].Value)).ToArray());

                // the second row chosen and its deletion confirmed: gone from the list and the database
                grid.CurrentCell = grid.Rows[1].Cells["CodeTakhfifat"];
                grid.Rows[1].Selected = true;
                using (WhenShown(f => f.GetType().Name.Contains("Message"), f => Answer(f, DialogResult.OK)))
                    Button(screen, "btnDelete").PerformClick();
                Assert.Equal(new object[] { "NOWRUZ04" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CodeTakhfifat"].Value).ToArray());
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "NOWRUZ04", "YALDA" }, db.Takhfifats.OrderBy(t => t.CodeTakhfifat).Select(t => t.CodeTakhfifat).ToArray());
        }
    
        [Fact]
        public void DiscountCodeAddedFromTheListIsSavedWithItsDiscountAndRefusedWithoutACode()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_HesabDefault>(main, "کدهای تخفیف");
                bool refused = false;
                using (WhenShown(f => f is AxTakhfifat, f =>
                {
                    foreach (var field in new[] { "txtAmountTekrar=2", "txtAmountNafar=5", "txtAmountAsli=120000", "txtAmountBadAzTakhfif=90000" })
                        Find<TextBox>(f, field.Split('=')[0]).Text = field.Split('=')[1];
                    using (WhenShown(m => m.GetType().Name.Contains("Message"), m => Answer(m, DialogResult.OK)))
                        refused = !((AxTakhfifat)f).Save();
                    Find<TextBox>(f, "txtCodeTakhfifat").Text = "SPRING";
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    Button(screen, "btnAdd").PerformClick();
                Assert.True(refused);
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                var saved = db.Takhfifats.Single(t => t.CodeTakhfifat == "SPRING");
                Assert.Equal(new[] { 120000m, 90000m, 30000m }, new[] { saved.AmountAsli, saved.AmountBadAzTakhfif, saved.AmountTakhfifBdNeghdi });
                Assert.Equal(Utilities.PersianDate.TodayString, saved.dt);
            }
        }

        [Fact]
        public void TieredDiscountTakesThePickedGoodsPricesIntoItsRowAndKeepsTheRowsOnExit()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[GorouheKala] ([idGorouheKala], [NameGorouheKala]) VALUES (52100, 'ماهی')");
                db.ExecuteCommand("INSERT INTO [dbo].[Kala] ([idKala], [NameKala], [PriceForush], [CodeGorouh]) VALUES (52101, 'قزل آلا', 250000, 52100), (52102, 'سالمون', 900000, 52100)");
                db.GheymatCapillaries.InsertOnSubmit(new GheymatCapillary { Code = 52101, TedadYek = 10, Vahed = "کیلو", GhymatYek = 240000,
                    TedadNotVaccume = 4, TedadVaccume = 6, GhymatTafNotVaccume = 1000, GhymatTafVaccume = 3000 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_TakhfifatCapillary>(main, "تخفیف پلکانی");
                foreach (var field in new[] { "Az=1", "Ta=10", "SumTedad=12", "GhymatYek=5000" })
                    Find<TextBox>(screen, field.Split('=')[0]).Text = field.Split('=')[1];
                var grid = Find<DataGridView>(screen, "grdBayGani");

                // goods 52101 picked in the price list and Enter pressed: its prices fill the tier's row, the amount is
                // the total count times the unit price typed
                using (WhenShown(f => f is Browse_CodeBaGheymatCapillary, f =>
                {
                    var prices = ((Browse_CodeBaGheymatCapillary)f).grdGhymat;
                    var picked = prices.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["Code"].Value) == 52101);
                    prices.CurrentCell = picked.Cells["Code"];
                    prices.ClearSelection();
                    picked.Selected = true;
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(f, new object[] { new KeyEventArgs(Keys.Enter) });
                }))
                    Button(screen, "btnAdd").PerformClick();
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow);
                Assert.Equal(new object[] { 52101, 52100, "کیلو", 240000m, 6m, 3000m, 60000m },
                    new[] { "Code", "CodeGorouh", "Vahed", "GhymatYek", "TedadVaccume", "GhymatTafVaccume", "Mablagh" }.Select(c => row.Cells[c].Value).ToArray());

                // a new row without its goods code is not let go
                var table = (System.Data.DataTable)grid.DataSource;
                table.Rows[0]["Code"] = System.DBNull.Value;
                bool refused = false;
                using (WhenShown(f => f.GetType().Name.Contains("Message"), f => { refused = true; Answer(f, DialogResult.OK); }))
                    Button(screen, "btnExit").PerformClick();
                Assert.True(refused);
                Assert.False(screen.IsDisposed);

                table.Rows[0]["Code"] = 52101;
                Button(screen, "btnExit").PerformClick();
                Assert.True(screen.IsDisposed);
                Assert.Equal(52101, screen.DtTakhfifat.Rows.Cast<System.Data.DataRow>().Single()["Code"]);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
