using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The daily payroll sheet's print, the tax sending log and the fishery feeding plan, opened from the menu.</summary>
    [Collection("Database")]
    public class h7Tests
    {
        public h7Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Closes every modal dialog (a message) as it shows; each is told to the action.</summary>
        static Timer CloseDialogs(Action<Form> seen)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen(form);
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        static void Click(ToolStripMenuItem area, string caption)
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void DailySheetPrintRunsItsStructureProcedureOverThePayrollDays()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.MarkazRoozHoghoughs.InsertAllOnSubmit(new[]
                {
                    new MarkazRoozHoghough { CODE_PRSL = "73102", NAME_PRSL = "سارا", CODE_MARKAZ = "M7", NAME_MARKAZ = "انبار", ROOZ = 21 },
                    new MarkazRoozHoghough { CODE_PRSL = "73101", NAME_PRSL = "نادر", CODE_MARKAZ = "M9", NAME_MARKAZ = "فروش", ROOZ = 12 },
                    new MarkazRoozHoghough { CODE_PRSL = "73101", NAME_PRSL = "نادر", CODE_MARKAZ = "M8", NAME_MARKAZ = "تولید", ROOZ = 14 },
                });
                db.SubmitChanges();
            }
            var messages = new List<Form>();
            bool inCode = Utility.CheckCoReportInCode;
            var main = Program.Start("admin", "admin");
            var timer = CloseDialogs(messages.Add);
            try
            {
                Utility.CheckCoReportInCode = true;
                main.Show();
                Click(main.mnuHoghough, "کارکرد روزانه پرسنل");
                var screen = main.MdiChildren.OfType<Browse_SpreadSheettDay>().Last();
                Field<DevComponents.DotNetBar.BubbleButton>(screen, "MBTNPRINTSETTING").PerformClick();
                Assert.True(Field<UserControls.NewUCGroupPanel>(screen, "pnlToolBar").Visible);
                Field<UserControls.UCButton>(screen, "btnPageSetting").PerformClick();
                Field<UserControls.UCButton>(screen, "btnPrint").PerformClick();
                Application.DoEvents();
                Assert.Empty(messages);

                using (var db = new LinqDataBaseDataContext())
                {
                    var rows = db.spp_PrintStructure(73101, 73102);
                    Assert.Equal(new[] { "M8", "M9", "M7" }, rows.Select(r => r.CODE_MARKAZ));
                    Assert.Equal(47, rows.Sum(r => r.ROOZ));
                    Assert.Equal(new[] { "M7" }, db.spp_PrintStructure(73102, 0).Where(r => r.CODE_PRSL.StartsWith("731")).Select(r => r.CODE_MARKAZ));
                }
            }
            finally
            {
                Utility.CheckCoReportInCode = inCode;
                timer.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[MarkazRoozHoghough] WHERE [CODE_PRSL] IN ({0}, {1})", "73101", "73102");
            }
        }
        [Fact]
        public void TaxSendingIsRecordedInTheSendingLogThatThePayrollMenuShows()
        {
            var invoices = new List<ViewFactorAmaliat>
            {
                new ViewFactorAmaliat { R_F = 73207, TaxBillParentID = "73207", OperationDate = "1402/05/01", SentDateTime = "1402/05/02", AqtsadiNumber = "A1", NameHesab = "مودی آزمون", NameCala = "پیچ", NumberCala = 2, NumberTax = 90 },
            };
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "h7tax" + Guid.NewGuid().ToString("N"));
            var main = Program.Start("admin", "admin");
            var timer = CloseDialogs(f => { });
            try
            {
                main.Show();
                Click(main.mnuModiriyati, "ارسال صورتحساب به سامانه مودیان");
                var choice = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>().Last();
                Field<ComboBox>(choice, "CmBoxMozoo").SelectedIndex = (int)Utilities.EnGovTaxSubject.SendFactor;
                choice.AzTarikh = "1402/01/01";
                choice.TaTarikh = "1402/12/29";
                choice.ListViewFactorAmaliat = invoices;
                choice.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(choice, new object[] { choice, EventArgs.Empty });
                Application.DoEvents();
                var sending = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Last();
                sending.FileName = folder;
                sending.GetType().GetMethod("frm_SetTaxStuffIDForCodeCala_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sending, new object[] { sending, new KeyEventArgs(Keys.F11) });
                ((Button)Field<Control>(sending, "btnSave")).PerformClick();
                Application.DoEvents();

                Click(main.mnuHoghough, "گزارش ارسال صورتحساب به سامانه مودیان");
                var log = main.MdiChildren.OfType<IxlaFen._Factor._Detial_.Form.Browse_ViewFactorHeaderGovTaxe>().Last();
                log.GetType().GetMethod("fetch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(log, new object[] { true });
                var row = Field<DataGridView>(log, "dataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport)r.DataBoundItem).Single(r => r.Factor == 73207);
                Assert.Equal("ارسال موفق", row.TaxBillStatus);
                Assert.Equal("ارسال فاکتور", row.strTaxBillSubject);
                Assert.Equal(1, row.kh_for);
                Assert.Equal("مودی آزمون", row.TaxpayerName);
                Assert.Equal(Utilities.PersianDate.TodayString, row.DataSend);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[FactorHeaderGovTaxe] WHERE [Factor] = {0}", 73207);
                if (System.IO.Directory.Exists(folder))
                    System.IO.Directory.Delete(folder, true);
            }
        }
        [Fact]
        public void FeedingPlanSavesAPeriodAtTheWaterTemperatureShownAndRefusesAReversedOne()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[FoodCoefficient] ([FishID], [FoodID], [SizeFood], [FeedingCount], [WaterHeat], [FCR]) VALUES (7321, 7322, 3, 5, 27.5, 1.4)");
            var messages = new List<Form>();
            var main = Program.Start("admin", "admin");
            var timer = CloseDialogs(messages.Add);
            try
            {
                main.Show();
                Click(main.mnuShilat, "جدول برنامه غذادهی");
                var screen = main.MdiChildren.OfType<frmBarnameGhazadehi>().Last();
                screen.txtWaterHeat.Text = "27.5";
                Field<Button>(screen, "btnWaterHeat").PerformClick();
                var plan = Field<DataGridView>(screen, "amin8DataGridView1");
                Assert.Equal(new object[] { 5f }, plan.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FeedingCount"].Value).ToArray());

                var periods = Field<DataGridView>(screen, "grdDateRanges");
                int before = periods.Rows.Count;
                Field<TextBox>(screen, "txtFromDate").Text = "1403/02/31";
                Field<TextBox>(screen, "txtToDate").Text = "1403/02/01";
                Field<Button>(screen, "btnSave").PerformClick();
                Application.DoEvents();
                Assert.Single(messages);
                Assert.Equal(before, periods.Rows.Count);

                Field<TextBox>(screen, "txtFromDate").Text = "1403/2/1";
                Field<TextBox>(screen, "txtToDate").Text = "1403/02/31";
                Field<Button>(screen, "btnSave").PerformClick();
                Application.DoEvents();
                var saved = periods.Rows.Cast<DataGridViewRow>().Select(r => (FeedingStructure)r.DataBoundItem).Single(p => p.WaterHeat == 27.5);
                Assert.Equal(new[] { "1403/02/01", "1403/02/31" }, new[] { saved.FromDate, saved.ToDate });
                Assert.Single(messages);

                // A later period is saved, then deleted from the last row: the list drops it and stays whole.
                Field<TextBox>(screen, "txtFromDate").Text = "1403/12/01";
                Field<TextBox>(screen, "txtToDate").Text = "1403/12/29";
                Field<Button>(screen, "btnSave").PerformClick();
                timer.Stop();
                periods.CurrentCell = periods.Rows[periods.Rows.Count - 1].Cells[0];
                Assert.Equal("1403/12/01", ((FeedingStructure)periods.CurrentRow.DataBoundItem).FromDate);
                using (var confirm = new Timer { Interval = 50 })
                {
                    confirm.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList()) form.DialogResult = DialogResult.OK; };
                    confirm.Start();
                    Field<Button>(screen, "btnDelete").PerformClick();
                }
                Assert.Equal(new[] { "1403/02/01" }, periods.Rows.Cast<DataGridViewRow>().Select(r => (FeedingStructure)r.DataBoundItem).Where(p => p.WaterHeat == 27.5).Select(p => p.FromDate));
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[FoodCoefficient] WHERE [FishID] = {0}", 7321);
                    db.ExecuteCommand("DELETE FROM [dbo].[FeedingStructure] WHERE [WaterHeat] = {0}", 27.5);
                }
            }
        }
    }
}
