using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>
    /// Goods prices from currency rates (J54): the price list's calculate button opens the currency units' share of
    /// the goods item's price, then its prices from its rate, and from there the item's valuation.
    /// </summary>
    [Collection("Database")]
    public class p54Tests
    {
        readonly DatabaseFixture database;

        public p54Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static void Call(object screen, string method)
        {
            screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { screen, EventArgs.Empty });
        }

        /// <summary>A goods item, a currency unit of its own and, where a rate is given, the item's kept pricing in that unit.</summary>
        static int Prepare(int code, string name, decimal price, decimal rate)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var unit = new CurrencyUnit { ENTITY = "واحد " + code };
                db.Kalas.InsertOnSubmit(new Kala { idKala = code, NameKala = name, PriceForush = price });
                db.CurrencyUnits.InsertOnSubmit(unit);
                db.SubmitChanges();
                if (rate > 0)
                    db.CurrencyPriceKalas.InsertOnSubmit(new CurrencyPriceKala { CodeCala = code, Level = 1, CurrencyUnitsID = unit.ID, CurrencyPrice = rate, ProfitPercentage = 10, Expense = 1000, DateSet = DateTime.Now });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = code, Tarikh = "1405/01/10", Input = 10, Output = 0 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = 1, Code_Kala = code, Tarikh = "1405/02/10", Input = 0, Output = 4 });
                db.SubmitChanges();
                return unit.ID;
            }
        }

        /// <summary>
        /// Opens the price list from the sales menu, puts the item's row current and clicks the calculate button; each
        /// dialog it opens (and each message) is handed to the step, on a timer, until the button's work returns.
        /// </summary>
        static List<string> RunCalculate(frmMainDefualt main, int code, Action<Form> step)
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "قیمت گذاری کالا با نرخ ارز").PerformClick();
            Application.DoEvents();
            var screen = main.MdiChildren.OfType<BrowseSetPriceforWithCurrencyPrice>().Last();
            var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells["GoodsID"].Value) == code).Cells["Name"];
            var messages = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null) return;
                if (top.GetType().Name.Contains("MessageBox"))
                {
                    messages.Add(Convert.ToString(top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(top)));
                    top.Close();
                }
                else
                    step(top);
            };
            timer.Start();
            try
            {
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "btnCalculatePricefor").PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        static Amin8TextBox UnitBox(Form calculate, int unit)
        {
            return Field<List<Amin8TextBox>>(calculate, "ListAmin8TextBox").Single(b => b.Tag.ToString() == unit.ToString());
        }

        [Fact]
        public void CalculateButtonSharesThePriceSetsTheItemsPricesFromItsRateAndShowsItsValuation()
        {
            int unit = Prepare(95401, "کابل مسی", 120000m, 51234m);
            var main = Program.Start("admin", "admin");
            double share = -1;
            System.Data.DataTable valuation = null;
            string mandeTitle = null;
            Form showPrice = null;
            int phase = 0;
            try
            {
                var messages = RunCalculate(main, 95401, f =>
                {
                    if (f is frmCalculatePricefor)
                    {
                        UnitBox(f, unit).Text = "25";
                        ((Button)Field<Control>(f, "btnCalculatePricefor")).PerformClick();
                    }
                    else if (f is frmSetCurrencyPrice && phase == 0)
                    {
                        phase = 1;
                        share = ((frmSetCurrencyPrice)f).ListViewCurrencyUnitsWithPrice.Single(u => u.CodeUnit == unit).Value;
                        Call(f, "TxtCurrencyUnitsID_Leave");
                        Field<Fennotro8TextBox>(f, "TxtNumberOfRandPrice").ValueDec = 3;
                        foreach (var level in new[] { 2, 3, 4, 5, 6, 7 })
                            Field<CheckBox>(f, "chbProfitPr" + level).Checked = false;
                        f.BeginInvoke(new Action(() => ((Button)Field<Control>(f, "btnSave")).PerformClick()));
                    }
                    else if (f is frmSetCurrencyPrice && phase == 1 && !Field<Control>(f, "btnSave").Enabled)
                    {
                        phase = 2;
                        f.BeginInvoke(new Action(() => ((Button)Field<Control>(f, "btnEslah")).PerformClick()));
                    }
                    else if (f is frmShowPrice)
                    {
                        showPrice = f;
                        var rows = f.Controls.OfType<DataGridView>().Single();
                        valuation = (System.Data.DataTable)rows.DataSource;
                        mandeTitle = rows.Columns["Mande"].HeaderText;
                        f.Close();
                    }
                    else if (f is frmSetCurrencyPrice && showPrice != null)
                        f.Close();
                });

                // 25% of the item's price of 120000 is the unit's share.
                Assert.Equal(30000d, share);
                Assert.Contains(messages, m => m.Contains("به درستی"));
                // 51234 + 10% + 1000 = 57357.4, rounded to thousands, is the item's sale price; the list shows it.
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(57000m, db.Kalas.Single(k => k.idKala == 95401).PriceForush);
                var screen = main.MdiChildren.OfType<BrowseSetPriceforWithCurrencyPrice>().Last();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                Assert.Equal(57000m, grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells["GoodsID"].Value) == 95401).Cells["PriceNotMadeToMeasure"].Value);
                // the valuation: stock 10 then 6, at the new price
                Assert.Equal("مانده", mandeTitle);
                Assert.Equal(new[] { 10m, 6m }, valuation.Rows.Cast<System.Data.DataRow>().Select(r => (decimal)r["Mande"]).ToArray());
                Assert.Equal(342000m, (decimal)valuation.Rows[1]["Mablagh"]);
            }
            finally
            {
                if (showPrice != null) showPrice.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void SharesAreCappedAtAHundredAndAnItemWithoutARateIsRefused()
        {
            int unit = Prepare(95402, "ورق روی", 80000m, 0m);
            var main = Program.Start("admin", "admin");
            string capped = null;
            double valueAfterCancel = -1;
            bool saveTried = false;
            bool levelsOn = false;
            try
            {
                var messages = RunCalculate(main, 95402, f =>
                {
                    if (f is frmCalculatePricefor)
                    {
                        var box = UnitBox(f, unit);
                        box.Text = "150";
                        ((Button)Field<Control>(f, "btnEslah")).PerformClick();
                        capped = box.Text;
                        ((Button)Field<Control>(f, "btnCancel")).PerformClick();
                    }
                    else if (f is frmSetCurrencyPrice && !saveTried)
                    {
                        saveTried = true;
                        valueAfterCancel = ((frmSetCurrencyPrice)f).ListViewCurrencyUnitsWithPrice.Single(u => u.CodeUnit == unit).Value;
                        // Enter on the unit's box moves on, and leaving it fills the fields from the item's pricing.
                        Field<Control>(f, "TxtCurrencyUnitsID").Focus();
                        ((Amin8Form)f).RunHotkey(Keys.Enter);
                        levelsOn = Field<CheckBox>(f, "chbProfitPr7").Checked;
                        Field<Fennotro8TextBox>(f, "TxtNumberOfRandPrice").ValueDec = 3;
                        f.BeginInvoke(new Action(() =>
                        {
                            ((Button)Field<Control>(f, "btnSave")).PerformClick();
                            f.Close();
                        }));
                    }
                });

                // A share above 100% is cut to 100; cancelling gives every unit a share of nothing.
                Assert.Equal("100", capped);
                Assert.Equal(0d, valueAfterCancel);
                Assert.True(levelsOn);
                // No rate is kept for the item: the save is refused and nothing is written.
                Assert.Contains(messages, m => m.Contains("نرخ تسعیر"));
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Empty(db.CurrencyPriceKalas.Where(p => p.CodeCala == 95402).ToList());
                    Assert.Equal(80000m, db.Kalas.Single(k => k.idKala == 95402).PriceForush);
                }
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
