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
    }
}
