using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The last empty bodies of their jobs' screens, run through the main window's menu.</summary>
    [Collection("Database")]
    public class t3Tests
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public t3Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, Flags).GetValue(screen);
        }

        static T Open<T>(ToolStripMenuItem area, string caption) where T : Form
        {
            Global.gMainForm.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return Global.gMainForm.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Runs the action on the first shown form that matches once the message loop that shows it runs.</summary>
        static Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ShortcutListShowsTheUsersShortcutKeys()
        {
            var shortcuts = new[] { new ShortcutStruct { ShortcutID = 63301, Key = "Control+M" }, new ShortcutStruct { ShortcutID = 63302, Key = "F4" } };
            clsPublicVariable.UserShortcuts.AddRange(shortcuts);
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = Open<frmBrowse_Shortcut>(main.mnuTools, "کلیدهای میانبر");
                var grid = Field<DataGridView>(screen, "grdShortcut");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToInt32(r.Cells["ShortcutID"].Value) >= 63301).ToList();
                Assert.Equal(new[] { "Control+M", "F4" }, rows.Select(r => (string)r.Cells["Key"].Value));
                Assert.Equal(new object[] { 63301, 63302 }, rows.Select(r => r.Cells["ShortcutID"].Value));
                Assert.Equal("کلید", grid.Columns["Key"].HeaderText);
                Assert.True(grid.ReadOnly);
            }
            finally
            {
                main.Dispose();
                foreach (var shortcut in shortcuts)
                    clsPublicVariable.UserShortcuts.Remove(shortcut);
            }
        }

        [Fact]
        public void StoppageReportShowsTheStoppagesColumnsWithoutTheKeyAndTick()
        {
            string day = Utilities.PersianDate.Today.Year.ToString("0000") + "/01/01";
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[CostMachineryInteruption] ([CostDomainID], [KalaMasrafi], [OnvanMachine], [StartDateShift], [FinalDateShift], [DurationShift], [DurationIde]) VALUES (63311, {0}, {1}, {2}, {2}, 8, 2.5)",
                    "ورق", "دستگاه تی سه", day);
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = Open<Menu__Cost.ReportCost.Browse_CostMachineryInteruption>(main.mnuCost, "گزارش توقفات ماشین آلات");
                var grid = Field<DataGridView>(screen, "dgvCostMachineryInteruption");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Factor"].Value == "دستگاه تی سه");
                Assert.Equal("ورق", row.Cells["KalaMasrafi"].Value);
                Assert.Equal(2.5, row.Cells["LineBreakTime"].Value);
                // the key and the tick are left out of the grid (Mono's grid keeps its own order of the columns)
                Assert.Equal(new[] { "Factor", "FinalDateShift", "KalaMasrafi", "LineBreakTime", "StartDateShift" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).OrderBy(n => n, StringComparer.Ordinal));
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[CostMachineryInteruption] WHERE [CostDomainID] = 63311");
            }
        }

        [Fact]
        public void InsertOnATaxHeaderOpensItsInvoice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<title>().InsertOnSubmit(new title { Code = 63320, FactorKind = Utilities.EN_Factor.MahiRizi.ToString() });
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 63321, N_P = 63320, sh_F = "321", Date_Factor = "1401/05/03", Hs_C = 63329, Price_Factor = 800 },
                    new ViewFactorAmaliat { R_F = 63322, N_P = 63320, sh_F = "322", Date_Factor = "1401/05/09", Hs_C = 63329, Price_Factor = 300 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            Form sending = null;
            try
            {
                var choice = Open<Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax>(main.mnuModiriyati, "ارسال صورتحساب به سامانه مودیان");
                using (WhenShown(f => f is Menu__Modiriyati.F_TaxStuff.frmSelectDate, f =>
                {
                    f.Controls.Find("txtAzTarikh", true).Single().Text = "1401/05/01";
                    f.Controls.Find("txtTaTarikh", true).Single().Text = "1401/05/31";
                    ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                }))
                    choice.GetType().GetMethod("btnChooseFactor_Click", Flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                choice.GetType().GetMethod("btnOK_Click", Flags).Invoke(choice, new object[] { choice, EventArgs.Empty });
                Application.DoEvents();
                sending = main.MdiChildren.OfType<Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax>().Single();
                var headers = Field<DataGridView>(sending, "DGViewHeader");
                Field<RadioButton>(sending, "RBtn_Inty_1_inp_1").Checked = false;
                Field<RadioButton>(sending, "RBtn_Inty_1_inp_7").Checked = true;
                sending.GetType().GetMethod("fetch", Flags).Invoke(sending, new object[] { true });
                var row = headers.Rows.Cast<DataGridViewRow>().Single(r => ((DataBaseControlers.Class.F_TaxStuff.ViewHeadreSendInvoiceToGovTax)r.DataBoundItem).FactorID == "63322");
                headers.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);

                object[] shown = null;
                Form factor = null;
                using (WhenShown(f => f is frmFactor, f =>
                {
                    factor = f;
                    shown = Field<DataGridView>(f, "grdFactor").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Price_Factor"].Value).ToArray();
                    f.Close();
                }))
                    sending.GetType().GetMethod("frm_SetTaxStuffIDForCodeCala_KeyDown", Flags).Invoke(sending, new object[] { headers, new KeyEventArgs(Keys.Insert) });
                Assert.Equal(new object[] { 300m }, shown);
                Assert.Equal("فاکتور 322", factor.Text);
                Assert.True(factor.IsDisposed);
            }
            finally
            {
                if (sending != null)
                    sending.Dispose();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[ViewFactorAmaliat] WHERE [R_F] IN ({0}, {1})", 63321, 63322);
                    db.ExecuteCommand("DELETE FROM [dbo].[title] WHERE [Code] = {0}", 63320);
                }
            }
        }
    }
}
