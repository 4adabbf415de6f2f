using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class b2Tests
    {
        static IEnumerable<Control> All(Control c) { foreach (Control d in c.Controls) { yield return d; foreach (var e in All(d)) yield return e; } }

        /// <summary>Closes every message box shown and keeps its text, until disposed.</summary>
        static Timer AnswerMessages(List<string> texts)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    texts.Add(box.Text);
                    box.DialogResult = DialogResult.OK;
                    if (box.Visible) box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ShareholderPurchasesAreListedAddedAndAPurchaseWithoutGoodsIsRefused()
        {
            int holder;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholderbuy");
                db.ExecuteCommand("DELETE FROM dbo.stockholder WHERE Fld_NameMember IN ({0}, {1})", "سهامدار الف", "سهامدار ب");
                db.ExecuteCommand("INSERT INTO dbo.stockholder (OwnerPercentage, Fld_NameMember) VALUES (10, {0}), (20, {1})", "سهامدار الف", "سهامدار ب");
                holder = db.ExecuteQuery<int>("SELECT ID FROM dbo.stockholder WHERE Fld_NameMember = {0}", "سهامدار ب").Single();
                var table = db.GetTable<ViewStockHolderBuy>();
                table.InsertOnSubmit(new ViewStockHolderBuy { ID_StockHolder = 5, ID_Setrr = default(EnSetrr), NameGood = "سهم الف", CodeFarsiLetter = "الف", UnitNumber = 3, PriceBuy = 12000 });
                table.InsertOnSubmit(new ViewStockHolderBuy { ID_StockHolder = 5, ID_Setrr = EnSetrr.Buys, NameGood = "سهم ب", CodeFarsiLetter = "ب", UnitNumber = 1, PriceBuy = 5000 });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "خریدهای سهامداران").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_StockHolderBuy>().Last();
                Assert.Equal("برآوردهای استعلامی خرید سهمداران", screen.Text);
                var grid = All(screen).OfType<NewAmin8DataGridView>().Single();
                // Only the purchase entered in the menu's use (purchases) is listed, with its letter code, quantity and price.
                Assert.Equal(new[] { "CodeFarsiLetter", "UnitNumber", "PriceBuy" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
                Assert.Equal(new[] { "کد", "تعداد", "مبلغ خرید" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("ب", grid.Rows[0].Cells[0].Value);
                Assert.Equal(5000m, grid.Rows[0].Cells[2].Value);

                // New, from the bar: a purchase without goods is refused, then it is kept for the shareholder chosen.
                var messages = new List<string>();
                bool refused = false;
                var fill = new Timer { Interval = 50 };
                fill.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Browse_StockHolderBuy_Edit>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    fill.Stop();
                    dialog.Controls.Find("txtUnitNumber", true).Single().Text = "2";
                    dialog.Controls.Find("txtPriceBuy", true).Single().Text = "7000";
                    refused = !dialog.DoSave();
                    dialog.Controls.Find("txtNameGood", true).Single().Text = "سهم ج";
                    var holders = (ComboBox)dialog.Controls.Find("cmbStockHolder", true).Single();
                    holders.SelectedItem = holders.Items.Cast<stockholder>().Single(h => h.ID == holder);
                    dialog.DoSave();
                };
                using (AnswerMessages(messages))
                using (fill)
                {
                    fill.Start();
                    typeof(Browse_StockHolderBuy).GetMethod("DoAdd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, null);
                }
                Assert.True(refused);
                Assert.Single(messages);
                Assert.False(screen.IsDisposed);
                Assert.Equal(new[] { "ب", "" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[0].Value)));
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<ViewStockHolderBuy>().Single(p => p.NameGood == "سهم ج");
                    Assert.Equal(holder, saved.ID_StockHolder);
                    Assert.Equal(EnSetrr.Buys, saved.ID_Setrr);
                    Assert.Equal(7000m, saved.PriceBuy);
                }
            }
        }
            [Fact]
        public void EditedPurchaseIsSavedInPlaceAndDeletedPurchaseLeavesTheListAndTheTable()
        {
            var row = new ViewStockHolderBuy { ID_StockHolder = 9, NameGood = "سهم د", UnitNumber = 2, PriceBuy = 4000 };
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholderbuy");
                db.GetTable<ViewStockHolderBuy>().InsertOnSubmit(row);
                db.SubmitChanges();
            }
            var list = new Amin8BindingList<ViewStockHolderBuy>(new[] { row });
            using (var dialog = new Browse_StockHolderBuy_Edit(default(EnSetrr), EnStockHolderBuy.Buys, FormState.Edit, list, 0))
            {
                dialog.Controls.Find("txtPriceBuy", true).Single().Text = "4500";
                Assert.True(dialog.DoSave());
            }
            Assert.Equal(4500m, list[0].PriceBuy);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(4500m, db.GetTable<ViewStockHolderBuy>().Single().PriceBuy);

            using (var dialog = new Browse_StockHolderBuy_Edit(default(EnSetrr), EnStockHolderBuy.Buys, FormState.Delete, list, 0))
            {
                Assert.True(dialog.DoSave());
                Assert.Equal(-1, dialog.curIndex);
            }
            Assert.Empty(list);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(0, db.GetTable<ViewStockHolderBuy>().Count());
        }
    }
}
