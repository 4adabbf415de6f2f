using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Order payment (J39): an order picked from the main window's menu is paid in its payment screen.</summary>
    [Collection("Database")]
    public class orderTests
    {
        readonly DatabaseFixture database;

        public orderTests(DatabaseFixture database)
        {
            this.database = database;
        }

        /// <summary>An order of the account: a discounted row (100,000 less 10,000) and a plain one (60,000), payable 150,000.</summary>
        static long AddOrder()
        {
            long code = 900000 + new Random().Next(99999);
            using (var db = new LinqDataBaseDataContext())
            {
                db.FactorRequests.InsertOnSubmit(new FactorRequest { CodeHesab = code, kol_price = 150000 });
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, NameKala = "الف", KOL_PRICE = 90000, KOL_PRICE_TAK = 90000,
                    KOL_PRICE_TAK_SINGLE = 100000, KOL_PRICE_NOT_TAK_SINGLE = 100000, TAKHFIF_SINGLE = 10000 });
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, NameKala = "ب", KOL_PRICE = 60000, KOL_PRICE_NOT_TAK_SINGLE = 60000 });
                db.SubmitChanges();
            }
            return code;
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static void Click(Form screen, string button)
        {
            ((Button)screen.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void TheOrderPickedFromTheMenuIsSettledByItsPaymentScreen()
        {
            long code = AddOrder();
            string discounted = null, total = null;
            bool refused = false;
            var main = Program.Start("admin", "admin");
            // the picker and the payment screen are dialogs: a timer inside their loops picks the order, then saves its payment
            var timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                if (++ticks > 40)
                    form.Close();
                else if (form.Name == "frmPickOrder")
                {
                    var grid = (DataGridView)form.Controls.Find("grdOrders", true).Single();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == code).Cells[0];
                    Click(form, "btnOK");
                }
                else if (form is frmSaveOrderHesabFactor)
                {
                    // once the screen has loaded the order
                    discounted = form.Controls.Find("txtTakhfifRadifi", true).Single().Text;
                    if (discounted == "")
                        Click(form, "btnSabt"); // while it loads, a save does nothing
                    else
                    {
                        total = form.Controls.Find("laMablaghKolFactor", true).Single().Text;
                        // without a cash desk the save is refused; the desk's account typed in its box is taken as the box is left
                        Click(form, "btnSabt");
                        refused = form.Visible;
                        var desk = form.Controls.Find("txtSandoghCode", true).Single();
                        desk.Focus();
                        desk.Text = "1101";
                        form.Controls.Find("txtNaghd", true).Single().Focus();
                        Click(form, "btnSabt");
                    }
                }
                else
                    form.Close();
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
            Assert.Equal("100,000", discounted);
            Assert.Equal("150,000", total);
            Assert.True(refused);
            using (var db = new LinqDataBaseDataContext())
            {
                var order = db.FactorRequests.Single(f => f.CodeHesab == code);
                Assert.True(order.Tasvieh);
                Assert.Equal(150000, order.Naghd);
                Assert.Equal(0, order.BedBes);
                Assert.Equal(1101, order.CodeNaghd);
                Assert.Equal(110000, order.TakhfifRadifi);
            }
        }

        [Fact]
        public void AnOrderIsSettledOnceAndAnOrderWithoutRowsNot()
        {
            long code = AddOrder();
            var factors = new clsDBFactor(LinqDataBaseDataContext.ConnectionString, null);
            Assert.Equal(clsDBFactor.EnDBErrFactor.Succsess, factors.DoUpdateNaghd(code, 0, 0, 150000, 0, 0, 0, 0, 0, 0));
            Assert.Equal(clsDBFactor.EnDBErrFactor.FactorClosed, factors.DoUpdateNaghd(code, 0, 0, 150000, 0, 0, 0, 0, 0, 0));
            Assert.Equal(clsDBFactor.EnDBErrFactor.FactorRowsDeleted, factors.DoUpdateNaghd(code + 1000000, 0, 0, 150000, 0, 0, 0, 0, 0, 0));
        }

        [Fact]
        public void AnOrderWithoutDiscountsOpensWithNoDiscount()
        {
            long code = 800000 + new Random().Next(99999);
            user admin;
            using (var db = new LinqDataBaseDataContext())
            {
                db.FactorRequests.InsertOnSubmit(new FactorRequest { CodeHesab = code, kol_price = 60000 });
                db.FactorRequestRows.InsertOnSubmit(new FactorRequestRow { CodeHesab = code, KOL_PRICE = 60000, KOL_PRICE_NOT_TAK_SINGLE = 60000 });
                db.SubmitChanges();
                admin = db.Login("admin", "admin");
            }
            var order = new clsDBFactor(LinqDataBaseDataContext.ConnectionString, admin).GetOrder(code);
            var screen = new frmSaveOrderHesabFactor(Utilities.EnSetrr.New, admin, order, code);
            try
            {
                screen.Show();
                Application.DoEvents();
                Assert.Equal("0", screen.Controls.Find("txtTakhfifRadifi", true).Single().Text);
                Assert.Equal(0, Field<long>(screen, "takh2"));
            }
            finally
            {
                screen.Close();
                screen.Dispose();
            }
        }

        [Fact]
        public void TheCardTerminalPaysTheAmountSentOnlyWhenItAnswersPaid()
        {
            long code = AddOrder();
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<possetting>().InsertOnSubmit(new possetting { ProName = "کارتخوان ۱", System_IP = "127.0.0.1", POS_Code = 1 });
                db.SubmitChanges();
            }
            user admin;
            using (var db = new LinqDataBaseDataContext())
                admin = db.Login("admin", "admin");
            var order = new clsDBFactor(LinqDataBaseDataContext.ConnectionString, admin).GetOrder(code);
            var screen = new frmSaveOrderHesabFactor(Utilities.EnSetrr.New, admin, order, code);
            try
            {
                screen.Show();
                Application.DoEvents();
                screen.txtNaghd.Text = "50,000";
                Click(screen, "btnSendToPOS");
                Assert.Equal(0, Field<long>(screen, "mablagPos"));
                long cash = StrLib.DoCnvTextToDouble(screen.txtNaghd.Text);
                Stubs.Devices.PaymentTerminalTestSwitch.Pays = true;
                Click(screen, "btnSendToPOS");
                Assert.Equal(cash, Field<long>(screen, "mablagPos"));
                Assert.Equal("0", screen.txtNaghd.Text);
                Assert.Equal("کارتخوان ۱", screen.Controls.Find("labNameHesabPos", true).Single().Text);
            }
            finally
            {
                Stubs.Devices.PaymentTerminalTestSwitch.Pays = false;
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[possetting] WHERE [ProName] = {0}", "کارتخوان ۱");
                screen.Close();
                screen.Dispose();
            }
        }
    }
}
