using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_TaxStuff;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The tax invoice sending (moadian): its header list and its sending, opened from the management menu.</summary>
    [Collection("Database")]
    public class govtaxTests
    {
        readonly DatabaseFixture database;

        public govtaxTests(DatabaseFixture database)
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

        /// <summary>Answers OK to every modal dialog (questions, messages) as it shows, or closes it; each is told to the action.</summary>
        static Timer CloseDialogs(Action<Form> seen = null)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen?.Invoke(form);
                    var ok = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    if (ok != null)
                        ok.PerformClick();
                    else
                        form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void SendingScreenShowsTheChosenHeadersAndSendsTheCurrentOneToTheTaxOffice()
        {
            var invoices = new List<ViewFactorAmaliat>
            {
                new ViewFactorAmaliat { R_F = 9, TaxBillParentID = "9", OperationDate = "1402/06/01", SentDateTime = "1402/06/02", AqtsadiNumber = "A9", NameCala = "مهره", NumberCala = 1, NumberTax = 10 },
                new ViewFactorAmaliat { R_F = 7, TaxBillParentID = "7", OperationDate = "1402/05/01", SentDateTime = "1402/05/02", AqtsadiNumber = "A7", NameCala = "پیچ", NumberCala = 2, NumberTax = 90 },
            };
            string folder = Path.Combine(Path.GetTempPath(), "govtax" + Guid.NewGuid().ToString("N"));
            string result = null;
            using (var main = Program.Start("admin", "admin"))
            using (var timer = CloseDialogs(f => { if (f is Crm.frm_ShowMessageForTax tax) result = tax.CountsText; }))
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارسال صورتحساب به سامانه مودیان").PerformClick();
                Application.DoEvents();
                var choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                Field<ComboBox>(choice, "CmBoxMozoo").SelectedIndex = (int)EnGovTaxSubject.SendFactor;
                choice.AzTarikh = "1402/01/01";
                choice.TaTarikh = "1402/12/29";
                choice.ListViewFactorAmaliat = invoices;
                Call(choice, "btnOK_Click", choice, EventArgs.Empty);
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                try
                {
                    // the header grid shows both headers, by the date they were sent (its sort), the first current
                    var grid = Field<DataGridView>(screen, "DGViewHeader");
                    Assert.Equal(new[] { "7", "9" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).ID));
                    Assert.Equal("پیچ", Field<DataGridView>(screen, "DGViewBody").Rows[0].Cells["NameCala"].Value);

                    // all chosen (F11), then confirmed (and the screen closed): the current header's lines go to the tax
                    // office, which accepts them, and the result shows
                    screen.FileName = folder;
                    Call(screen, "frm_SetTaxStuffIDForCodeCala_KeyDown", screen, new KeyEventArgs(Keys.F11));
                    ((Button)Field<Control>(screen, "btnSave")).PerformClick();
                    Application.DoEvents();

                    Assert.True(File.Exists(Path.Combine(folder, "7.json")));
                    Assert.False(File.Exists(Path.Combine(folder, "9.json")));
                    Assert.Equal((int)EnGovTaxFactorState.Successful, invoices.Single(i => i.R_F == 7).GovTaxOperationState);
                    Assert.Equal((int)EnGovTaxFactorState.Unknown, invoices.Single(i => i.R_F == 9).GovTaxOperationState);
                    Assert.Equal("ارسال موفق: 1   ارسال ناموفق: 0", result);
                    Assert.True(screen.IsDisposed);
                }
                finally
                {
                    screen.Dispose();
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
                    // the sending's entries in the tax sending log
                    using (var db = new LinqDataBaseDataContext())
                        db.ExecuteCommand("DELETE FROM [dbo].[FactorHeaderGovTaxe] WHERE [Factor] IN ({0}, {1})", 7, 9);
                }
            }
        }
            [Fact]
        public void TaxHeaderListShowsTheInvoiceHeadersWithTheirBillsAndSearchesThem()
        {
            int first, second;
            using (var db = new LinqDataBaseDataContext())
            {
                var a = new headerfactor { Factor = 93101, FactorType = "فروش خدمات", Tarikh = "1402/07/01", NameTarafHesab = "خریدار یک", Sharh = "شرح یک" };
                var b = new headerfactor { Factor = 93102, FactorType = "فروش کالا", Tarikh = "1402/07/02", NameTarafHesab = "خریدار دو", Sharh = "شرح دو" };
                db.headerfactor.InsertAllOnSubmit(new[] { a, b });
                db.SubmitChanges();
                first = a.ID;
                second = b.ID;
                a.TaxBillParentID = first;
                b.TaxBillParentID = first;
                db.SubmitChanges();
            }
            try
            {
                using (var main = Program.Start("admin", "admin"))
                using (var timer = CloseDialogs())
                {
                    main.Show();
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "صورتحساب های مالیاتی فروش").PerformClick();
                    Application.DoEvents();
                    var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.Browse_ListViewFactorHeaderGovTaxe>().Single();
                    try
                    {
                        var grid = Field<DataGridView>(screen, "dataGridView1");
                        Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["codefactor"].Value)).Where(c => c.StartsWith("931")).ToArray();
                        Assert.Equal(new[] { "93101", "93102" }, shown());
                        Assert.Equal("کد فروشنده ", grid.Columns["SELLERID"].HeaderText);
                        Assert.Contains("فروش", Field<Control>(screen, "TitleVaredSabtContraction").Text);

                        // a kind longer than 15 letters is refused beside the box, and the rows stay
                        Field<RadioButton>(screen, "rbnSearch2").Checked = true;
                        Field<TextBox>(screen, "txtSearch").Text = "فروش خدمات و کالاهای دیگر";
                        Call(screen, "DoSearch");
                        Assert.NotEqual("", Field<ErrorProvider>(screen, "ErrTxtSearch").GetError(Field<TextBox>(screen, "txtSearch")));
                        Assert.Equal(new[] { "93101", "93102" }, shown());
                        Field<TextBox>(screen, "txtSearch").Text = "فروش کالا";
                        Call(screen, "DoSearch");
                        Assert.Equal(new[] { "93102" }, shown());

                        // the search by ID keeps that header only (of those the list holds)
                        Field<RadioButton>(screen, "rbnSearch1").Checked = true;
                        Field<TextBox>(screen, "txtSearch").Text = second.ToString();
                        Call(screen, "DoSearch");
                        Assert.Equal(new[] { "93102" }, shown());
                        Assert.Equal(first, ((DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe)grid.Rows[0].DataBoundItem).BillingID);

                        // with the filter pressed, the filter's column and text: any of the text columns containing it
                        ((Button)Field<Control>(screen, "UCButton_Filter")).PerformClick();
                        var filter = Field<Control>(screen, "ctlFilter1");
                        var column = filter.Controls.OfType<ComboBox>().Single(c => c.Width == 140);
                        column.Items.Add("VENDORNAME1");
                        column.SelectedIndex = 0;
                        filter.Controls.OfType<TextBox>().Single().Text = "یک";
                        Call(screen, "DoSearch");
                        Assert.Equal(new[] { "93101" }, shown());
                        ((Button)Field<Control>(screen, "UCButton_Filter")).PerformClick();

                        // by the invoice's description, as text
                        Field<RadioButton>(screen, "rbnSearch3").Checked = true;
                        Field<TextBox>(screen, "txtSearch").Text = "شرح دو";
                        Call(screen, "DoSearch");
                        Assert.Equal(new[] { "93102" }, shown());
                    }
                    finally { screen.Dispose(); }
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[headerfactor] WHERE [ID] IN ({0}, {1})", first, second);
            }
        }
    }
}
