using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Treasury and payroll screens opened from the main window, on a fresh database.</summary>
    [Collection("Database")]
    public class TrpayTests : IDisposable
    {
        readonly frmMainDefualt main;

        public TrpayTests(DatabaseFixture database)
        {
            main = Program.Start("admin", "admin");
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        /// <summary>Clicks the menu item while a timer answers the dialog it opens (of type D).</summary>
        static void ClickAnswering<D>(ToolStripMenuItem area, string caption, Action<D> answer) where D : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<D>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try { area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void ChequeReceiptsOfADateReadsThatDaysReceiptsAndListsTheChequesOfAnOperation()
        {
            DateTime day = DateTime.Today.AddDays(-3);
            string month = PersianDate.Today.Year.ToString("0000") + "/" + PersianDate.Today.Month.ToString("00") + "/";
            using (var db = new LinqDataBaseDataContext())
            {
                db.rascheks.InsertAllOnSubmit(new[]
                {
                    new raschek { Radif_Chek = 2, Date_ch = day, Number_Chek = 502, Mablagh = 700, Day = 3 },
                    new raschek { Radif_Chek = 1, Date_ch = day, Number_Chek = 501, Mablagh = 300, Day = 3 },
                    new raschek { Radif_Chek = 3, Date_ch = day.AddDays(1), Number_Chek = 503, Mablagh = 900, Day = 4 },
                });
                db.ViewListCheks.InsertAllOnSubmit(new[]
                {
                    new ViewListChek { D_P = (int)EnD_P.Mosbat, TypeAmaliat = (int)EnAmaliatChek.DarEnteghal, Tarikh = month + "01", Number = 11, Mablagh = 100 },
                    new ViewListChek { D_P = (int)EnD_P.Mans, TypeAmaliat = (int)EnAmaliatChek.DarEnteghal, Tarikh = month + "01", Number = 12, Mablagh = 200 },
                    new ViewListChek { D_P = (int)EnD_P.Mosbat, TypeAmaliat = (int)EnAmaliatChek.ParEnteghal, Tarikh = month + "01", Number = 13, Mablagh = 300 },
                });
                db.SubmitChanges();
            }

            ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
            {
                Field<Amin8TextBox>(ask, "txtTarikh").Text = PersianDate.ToShamsi(day);
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            });
            var screen = main.MdiChildren.OfType<Browse_RasChek>().Last();
            var receipts = Field<List<raschek>>(screen, "ListRasChek");
            Assert.Equal(new[] { 501, 502 }, receipts.Select(r => r.Number_Chek));

            // the cheques of the operation in transfer, received (F4)
            Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNSHOWLISTCHEKEV").PerformClick();
            var list = Application.OpenForms.Cast<Form>().Last(f => f.Name == "sl_chk");
            var rows = (List<ViewListChek>)list.Controls.OfType<DataGridView>().Single().DataSource;
            Assert.Equal(new[] { 11 }, rows.Select(r => r.Number));
            list.Close();

            // a date that is none is refused, and no screen opens
            int open = main.MdiChildren.Length;
            ClickAnswering<frmRasgiriChekDate>(main.mnuKhazanehDari, "رس چک", ask =>
            {
                Field<Amin8TextBox>(ask, "txtTarikh").Text = "1403/13/40";
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        timer.Dispose();
                        box.Close();
                    }
                };
                timer.Start();
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            });
            Assert.Equal(open, main.MdiChildren.Length);
        }
    
        [Fact]
        public void ReceiptsListShowsTheChequeReceiptsNotYetReceivedOfTheDatesAsked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ResidChekAndResidNagdis.InsertAllOnSubmit(new[]
                {
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/10", ShMozee = 12, ShBank = "ملت", Mablagh = 500 },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/01", ShMozee = 7, ShBank = "سپه", Mablagh = 200 },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/02/05", ShMozee = 9, Mablagh = 900, Shode = true },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.Check, Tarikh = "1403/04/01", ShMozee = 3, Mablagh = 100 },
                    new ResidChekAndResidNagdi { TypeResid = (int)EnTypeResid.ResidNagdi, Tarikh = "1403/02/03", ShMozee = 5, Mablagh = 300 },
                });
                db.SubmitChanges();
            }

            ClickAnswering<frmResidChekAndResidNagdi>(main.mnuKhazanehDari, "رسید چک", ask =>
            {
                Field<Amin8TextBox>(ask, "txtAzTarikh").Text = "1403/01/01";
                Field<Amin8TextBox>(ask, "txtTaTarikh").Text = "1403/03/31";
                Field<UserControls.UCButton>(ask, "btnShow").PerformClick();
            });
            var screen = main.MdiChildren.OfType<BrowseResidChekAndResidNagdi>().Last();
            var grid = Field<Fennotro8DataGridView>(screen, "dataGridView1");
            Assert.Equal(new[] { "سپه", "ملت" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ShBank"].Value));
            Assert.Equal("2", Field<UserControls.UCLabel>(screen, "labCount").Text);
            Assert.StartsWith("چک های دریافت نشده 1403/01/01 تا 1403/03/31", screen.Text);
        }
    
        [Fact]
        public void DailySheetTakesAKnownEmployeeOfTheCurrentMonthAndRefusesAnUnknownOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Personels.InsertOnSubmit(new Personel { CodeKar = "12345", Name = "علی", Family = "رضایی" });
                db.SubmitChanges();
            }
            main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کارکرد روزانه پرسنل").PerformClick();
            var screen = main.MdiChildren.OfType<Browse_SpreadSheettDay>().Last();
            var code = Field<UserControls.UCMaskedTextBox>(screen, "txtCodeKar");
            var month = Field<UserControls.UCLabel>(screen, "labMonth");
            var enter = Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNENTERANDEDIT");
            var keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            Utility.IdPnTypes.Remove("NPTY");

            code.Text = "99999";
            keyDown.Invoke(code, new object[] { new KeyEventArgs(Keys.Enter) });
            enter.PerformClick();
            Assert.Equal("", month.Text);
            Assert.False(Utility.IdPnTypes.ContainsKey("NPTY"));

            code.Text = "12345";
            keyDown.Invoke(code, new object[] { new KeyEventArgs(Keys.Enter) });
            enter.PerformClick();
            Assert.Equal(PersianDate.MonthNames[PersianDate.Today.Month - 1], month.Text);
            Assert.Equal("12345", Utility.IdPnTypes["NPTY"]);
        }
    }
}
