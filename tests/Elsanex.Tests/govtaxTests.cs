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

        /// <summary>Answers OK (or the answer given) to every modal dialog (questions, messages) as it shows, or closes it; each is told to the action.</summary>
        static Timer CloseDialogs(Action<Form> seen = null, string answer = "OK")
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen?.Invoke(form);
                    var ok = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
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
        public void SendingScreenListsThePeriodsUnsentInvoicesAndSendsThemToTheTaxOffice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 28102, sh_F = "F2", Date_Factor = "1386/06/01", Name_P_N = "فروش", NameHesab = "خریدار دو", Price_Factor = 2500 },
                    new ViewFactorAmaliat { R_F = 28101, sh_F = "F1", Date_Factor = "1386/05/01", Name_P_N = "فروش", NameHesab = "خریدار یک", Price_Factor = 1500 },
                });
                db.SubmitChanges();
            }
            string folder = Path.Combine(Path.GetTempPath(), "govtax" + Guid.NewGuid().ToString("N"));
            string result = null;
            // the screen is kept open on its closing question, to show what was sent
            using (var main = Program.Start("admin", "admin"))
            using (var timer = CloseDialogs(f => { if (f is Crm.frm_ShowMessageForTax tax) result = tax.CountsText; }, "Cancel"))
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارسال صورتحساب به سامانه مودیان").PerformClick();
                Application.DoEvents();
                var choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                Assert.Equal(EnGovTaxSubject.SendFactor, choice.EGovTaxSubject);
                choice.AzTarikh = "1386/01/01";
                choice.TaTarikh = "1386/12/29";
                Call(choice, "btnOK_Click", choice, EventArgs.Empty);
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                DataGridView grid = null;
                try
                {
                    // it opens on the sent ones, none; "not sent" lists both, by their invoice date, the lines with their amounts
                    grid = Field<DataGridView>(screen, "DGViewHeader");
                    Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).ID).ToArray();
                    Assert.Empty(shown());
                    Field<RadioButton>(screen, "RBtn_Inty_1_inp_2").PerformClick();
                    Assert.Equal("ارسال نشده", Field<RadioButton>(screen, "RBtn_Inty_1_inp_2").Text);
                    Assert.Equal(new[] { "28101", "28102" }, shown());
                    Assert.Equal(1500, ((ViewBodySendInvoiceToGovTax)Field<DataGridView>(screen, "DGViewBody").Rows[0].DataBoundItem).PriceTotal);

                    // all chosen (F11), then confirmed: both go to the tax office, which accepts them with reference numbers
                    screen.FileName = folder;
                    Call(screen, "frm_SetTaxStuffIDForCodeCala_KeyDown", screen, new KeyEventArgs(Keys.F11));
                    ((Button)Field<Control>(screen, "btnSave")).PerformClick();
                    Application.DoEvents();

                    Assert.Contains("\"PriceTotal\":1500", File.ReadAllText(Path.Combine(folder, "28101.json")));
                    Assert.True(File.Exists(Path.Combine(folder, "28102.json")));
                    Assert.Equal("ارسال موفق: 2   ارسال ناموفق: 0", result);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(2, db.FactorHeaderGovTaxes.Count(g => (g.Factor == 28101 || g.Factor == 28102) && g.TaxBillStatus == "ارسال موفق" && g.TaxBillInquiryData.Length == 32));

                    // none left unsent; under "sent" both, successful
                    Assert.Empty(shown());
                    Field<RadioButton>(screen, "RBtn_Inty_1_inp_1").PerformClick();
                    Assert.Equal(new[] { "28101", "28102" }, shown());
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("ارسال موفق", r.Cells["Tax"].Value));

                    // opened again, the screen lists them under "sent", as the sending log holds them
                    screen.Dispose();
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ارسال صورتحساب به سامانه مودیان").PerformClick();
                    choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                    choice.AzTarikh = "1386/01/01";
                    choice.TaTarikh = "1386/12/29";
                    Call(choice, "btnOK_Click", choice, EventArgs.Empty);
                    Application.DoEvents();
                    screen = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single(f => !f.IsDisposed);
                    grid = Field<DataGridView>(screen, "DGViewHeader");
                    Assert.Equal(new[] { "28101", "28102" }, shown());
                }
                finally
                {
                    screen.Dispose();
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.ExecuteCommand("DELETE FROM [dbo].[FactorHeaderGovTaxe] WHERE [Factor] IN ({0}, {1})", 28101, 28102);
                        db.ExecuteCommand("DELETE FROM [dbo].[ViewFactorAmaliat] WHERE [R_F] IN ({0}, {1})", 28101, 28102);
                    }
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
