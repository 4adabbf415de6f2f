using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_TaxStuff;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The tax invoice sending (moadian), opened from the management menu after its choices dialog.</summary>
    [Collection("Database")]
    public class t2Tests
    {
        readonly DatabaseFixture database;

        public t2Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        [Fact]
        public void ChosenSentInvoicesOfTheDatesAreListedForSendingAgain()
        {
            var invoices = new List<ViewFactorAmaliat>
            {
                new ViewFactorAmaliat { R_F = 7, TaxBillParentID = "7", OperationDate = "1402/05/01", SentDateTime = "1402/05/02", AqtsadiNumber = "A7", NameCala = "پیچ", NumberCala = 2, NumberTax = 90, TaxStuffID = "2710000138624" },
                new ViewFactorAmaliat { R_F = 8, TaxBillParentID = "8", OperationDate = "1403/05/01", SentDateTime = "1403/05/02", AqtsadiNumber = "A8", NameCala = "مهره", NumberCala = 1, NumberTax = 10 },
            };
            using (var main = Program.Start("admin", "admin"))
            {
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (form.GetType().Name.Contains("MessageBox"))
                            form.Close();
                    }
                };
                timer.Start();
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارسال صورتحساب به سامانه مودیان").PerformClick();
                Application.DoEvents();
                var choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                Field<ComboBox>(choice, "CmBoxMozoo").SelectedIndex = (int)EnGovTaxSubject.SendFactor;
                choice.AzTarikh = "1402/01/01";
                choice.TaTarikh = "1402/12/29";
                choice.ListViewFactorAmaliat = invoices;
                try
                {
                    Call(choice, "btnOK_Click", choice, EventArgs.Empty);
                    Application.DoEvents();
                }
                finally { timer.Dispose(); }

                // the screen lists the invoices sent before (its fetch pattern); the dates keep the one of 1403 out
                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                var headers = Field<Amin8BindingList<ViewHeadreSendInvoiceToGovTax>>(screen, "AListHeader");
                Assert.Equal(new[] { "7" }, headers.Select(h => h.ID));
            }
        }
            static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void SalesByServiceTypeShowTheirColumnsAndTheNetTotalFollowsTheRows()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 86201, sh_F = "86201", Date_Factor = Program.User.StartDate, Name_P_N = "فروش", Hs_C = 86201, NameHesab = "تست", Price_Factor = 4000, TypeService = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_ForoushWithTypeService>(main, main.mnuBuySale, "گزارش فروش بر حسب نوع سرویس");
                Application.DoEvents();
                var grid = (DataGridView)screen.Controls.Find("dgvForoushWithTypeService", true).Single();
                Assert.Equal(new[] { "Radif", "Date", "NameOperation", "Factor", "CodeHesab", "OnvanHesab", "Khales", "ServiceType" }, grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name));
                Assert.Equal("نوع سرویس", grid.Columns["ServiceType"].HeaderText);
                var mine = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Factor"].Value == "86201");
                Assert.Equal("حضوری", mine.Cells["ServiceType"].Value);
                Assert.Equal(4000L.ToString("n0"), mine.Cells["Khales"].FormattedValue);
                // the totals follow the grid's rows: one taken out, the net and the count drop with it
                var lab1 = screen.Controls.Find("lab1", true).Single();
                long before = long.Parse(lab1.Text.Replace(",", ""));
                var list = Field<Amin8BindingList<clsViewForoushWithTypeService>>(screen, "lstbndForoushWithTypeService");
                list.Remove(list.Single(r => r.Factor == "86201"));
                ((NewAmin8DataGridView)grid).RefreshListChanged();
                Assert.Equal((before - 4000).ToString("n0"), lab1.Text);
                Assert.Equal(list.Count.ToString(), screen.Controls.Find("lab_search", true).Single().Text);
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "گزارش فروش بر حسب نوع سرویس").ToList())
                    f.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[ViewFactorAmaliat] WHERE [R_F] = 86201");
            }
        }
    }
}
