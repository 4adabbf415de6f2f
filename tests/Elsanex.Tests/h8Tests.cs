using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Orders and stock enquiry (J40), and marketers' screens whose bodies were filled: each opened through the main window's menu.</summary>
    [Collection("Database")]
    public class h8Tests
    {
        readonly DatabaseFixture database;

        public h8Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static void Enter(Form form, string box, string text)
        {
            form.Controls.Find(box, true).Single().Text = text;
            form.GetType().GetMethod(box + "_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static void Click(Form screen, string button)
        {
            var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == button).PerformClick();
        }

        [Fact]
        public void StockEnquiryTitlesTheGoodsColumnsTakesOnlyTheOrderedQuantityAndSortsOnTheCurrentColumn()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار ح۸");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار ح۸").idAnbar;
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (48801, N'عدس')");
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (48802, N'نخود')");
                db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 48801, '1405/02/01', 40, 5)", anbar);
                db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 48802, '1405/02/01', 30, 0)", anbar);
                // the goods' orders so far: 3 and 4 of the first
                db.ExecuteCommand("INSERT INTO dbo.GirisheSefaresh (CodeKala, Qty) VALUES (48801, 3)");
                db.ExecuteCommand("INSERT INTO dbo.GirisheSefaresh (CodeKala, Qty) VALUES (48801, 4)");
                db.hesabs.InsertOnSubmit(new hesab { code = 48810, title = "خرید حبوبات" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ورود و اصلاح سفارش").PerformClick();
                Application.DoEvents();
                var order = main.MdiChildren.OfType<frmSefaresh_>().Last();
                Enter(order, "txtCodeAnbar", anbar.ToString());
                Enter(order, "txtCodeHesab", "48810");
                ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                Application.DoEvents();
                var goods = main.MdiChildren.OfType<BrowseVorodVaEslahSefaresh>().Single();
                var grid = (DataGridView)goods.Controls.Find("dataGridView1", true).Single();
                Assert.Equal("موجودی", grid.Columns["Mojodi"].HeaderText);
                Assert.Equal(new[] { "QtySefaresh" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => !c.ReadOnly).Select(c => c.Name).ToArray());
                Assert.Equal(new[] { 7m, 0m }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["Sefaresh"].Value)).ToArray());
                Func<decimal[]> stock = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["Mojodi"].Value)).ToArray();
                grid.CurrentCell = grid.Rows[0].Cells["Mojodi"];
                Click(goods, "btnSort");
                Assert.Equal(new[] { 30m, 35m }, stock());
                Click(goods, "btnSort");
                Assert.Equal(new[] { 35m, 30m }, stock());
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.anbar WHERE ID = {0}", anbar);
                    db.ExecuteCommand("DELETE FROM dbo.GirisheSefaresh WHERE CodeKala = 48801");
                }
            }
        }

        [Fact]
        public void AnOrdersChequesAreKeptCountedAndListedInItsPaymentScreen()
        {
            long code = 48820 + new Random().Next(50);
            using (var db = new LinqDataBaseDataContext())
            {
                db.FactorRequests.InsertOnSubmit(new FactorRequest { CodeHesab = code, kol_price = 70000 });
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, NameKala = "عدس", KOL_PRICE = 70000, KOL_PRICE_NOT_TAK_SINGLE = 70000 });
                db.SubmitChanges();
            }
            int stage = 0, ticks = 0;
            string counted = null;
            string[] listed = null;
            var main = Program.Start("admin", "admin");
            // the picker, the payment screen and its cheque dialogs are modal: a timer inside their loops does what the user does,
            // a click that opens another dialog being posted so that the timer goes on inside that dialog's loop
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                Func<string, Control> find = name => form.Controls.Find(name, true).Single();
                Action<string> post = name => form.BeginInvoke((Action)(() => ((Button)find(name)).PerformClick()));
                if (++ticks > 200)
                    form.Close();
                else if (form.Name == "frmPickOrder")
                {
                    var grid = (DataGridView)find("grdOrders");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == code).Cells[0];
                    ((Button)find("btnOK")).PerformClick();
                }
                else if (form is frmSaveOrderHesabFactor && stage == 0 && find("txtTakhfifRadifi").Text != "")
                {
                    // the cheque panel is hidden for a user whose personnel and customer codes are one (admin's); shown here as for another
                    find("pnlCheck").Visible = true;
                    stage = 1;
                    post("btnChek");
                }
                else if (form.Name == "frmSinglCheck" && stage == 1)
                {
                    find("txtNumber").Text = "488201";
                    find("txtTarikh").Text = "1405/06/01";
                    find("txtBank").Text = "ملی";
                    find("txtAmount").Text = "40,000";
                    stage = 2;
                    ((Button)find("btnOK")).PerformClick();
                }
                else if (form.Name == "frmSinglCheck" && stage == 2)
                {
                    stage = 3;
                    ((Button)find("btnCancel")).PerformClick();
                }
                else if (form is frmSaveOrderHesabFactor && stage == 3)
                {
                    counted = find("btnChek").Text;
                    stage = 4;
                    post("btnMoshahedehChek");
                }
                else if (form.Name == "frmListCheks" && stage == 4)
                {
                    listed = ((DataGridView)find("grdChek")).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells["Number"].Value + ":" + r.Cells["Amount"].Value).ToArray();
                    stage = 5;
                    ((Button)find("btnCancel")).PerformClick();
                }
                else if (form is frmSaveOrderHesabFactor && stage == 5)
                {
                    stage = 6;
                    find("txtSandoghCode").Focus();
                    find("txtSandoghCode").Text = "1101";
                    find("txtNaghd").Focus();
                    ((Button)find("btnSabt")).PerformClick();
                }
            };
            try
            {
                main.Show();
                timer.Start();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پرداخت سفارش (نقد، چک، کارت)").PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Close();
                main.Dispose();
            }
            Assert.Equal(6, stage);
            Assert.Contains("[ 1 ]", counted);
            Assert.Equal(new[] { "488201:40000" }, listed);
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.Equal("ملی", db.OrderCheks.Single(c => c.CodeCharge == code.ToString()).NameBank);
                Assert.True(db.FactorRequests.Single(f => f.CodeHesab == code).Tasvieh);
            }
        }

        [Fact]
        public void AnOrdersChequeOfANumberItHoldsOrOfNoAmountIsRefusedAndAnotherOrdersNumberIsTaken()
        {
            var cheks = new clsChek(LinqDataBaseDataContext.ConnectionString, null);
            Assert.Equal(clsChek.EnDBErrChek.Succsess, cheks.DoInsert(new OrderChek { CodeCharge = "48871", Number = "4887", Amount = 5000 }));
            Assert.Equal(clsChek.EnDBErrChek.ExistChekInCodeCharge, cheks.DoInsert(new OrderChek { CodeCharge = "48871", Number = "4887", Amount = 9000 }));
            Assert.Equal(clsChek.EnDBErrChek.TotalAmountMinorFounds, cheks.DoInsert(new OrderChek { CodeCharge = "48871", Number = "4888", Amount = 0 }));
            Assert.Equal(clsChek.EnDBErrChek.Succsess, cheks.DoInsert(new OrderChek { CodeCharge = "48872", Number = "4887", Amount = 7000 }));
            Assert.Equal(1, cheks.CountChek("48871"));
        }
    }
}
