using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class f2Tests
    {
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void CrmInvoicesShowThePickedPeriodsInvoices()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ViewFactorAmaliats.InsertAllOnSubmit(new[]
                {
                    new ViewFactorAmaliat { R_F = 12702, sh_F = "2702", Date_Factor = "1399/07/20", Hs_C = 12700, NameHesab = "مشتری", Price_Factor = 250 },
                    new ViewFactorAmaliat { R_F = 12701, sh_F = "2701", Date_Factor = "1399/07/02", Hs_C = 12700, NameHesab = "مشتری", Price_Factor = 150 },
                    new ViewFactorAmaliat { R_F = 12703, sh_F = "2703", Date_Factor = "1399/08/05", Hs_C = 12700, NameHesab = "مشتری", Price_Factor = 900 },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فاکتورهای مشتریان").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseCRMFactor>().Last();
                Find<TextBox>(screen, "txtFromDate").Text = "1399/07/01";
                Find<TextBox>(screen, "txtToDate").Text = "1399/07/30";
                Find<Button>(screen, "btnShow").PerformClick();
                var grid = Find<DataGridView>(screen, "grdFactor");
                Assert.Equal(new[] { "2701", "2702" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["sh_F"].Value).ToArray());
                Assert.Equal(400m, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Sum(r => (decimal)r.Cells["Price_Factor"].Value));
                // A period without invoices empties the list; a wrong date is refused with a message.
                Find<TextBox>(screen, "txtFromDate").Text = "1398/01/01";
                Find<TextBox>(screen, "txtToDate").Text = "1398/12/29";
                Find<Button>(screen, "btnShow").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                string refusal = null;
                var answer = new Timer { Interval = 50 };
                answer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null) return;
                    answer.Stop();
                    refusal = string.Join("|", box.Controls.Cast<Control>().Select(c => c.Text)) + box.Text;
                    box.Close();
                };
                answer.Start();
                Find<TextBox>(screen, "txtFromDate").Text = "1405/13/45";
                Find<Button>(screen, "btnShow").PerformClick();
                answer.Dispose();
                Assert.Contains("تاریخ", refusal);
                // The bar has the edit and delete its handler reads.
                var bar = Find<DevComponents.DotNetBar.BubbleBar>(screen, "amin8BubbleBar1");
                Assert.Equal(new[] { "btnEdit", "btnDelete", "btnRefresh" }, bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BaseItem>()).Select(b => b.Name).ToArray());
            }
            finally
            {
                main.Close();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.ViewFactorAmaliat WHERE R_F IN ({0}, {1}, {2})", 12701, 12702, 12703);
            }
        }

        [Fact]
        public void UserReportsListTheSavedReports()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<tblReportTitle>().InsertAllOnSubmit(new[]
                {
                    new tblReportTitle { NumReport = 2732, NameReport = "گزارش دوم" },
                    new tblReportTitle { NumReport = 2731, NameReport = "گزارش اول" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گزارش های کاربر").PerformClick();
                var screen = main.MdiChildren.OfType<frmListColumnReport>().Last();
                var grid = Find<DataGridView>(screen, "dgv");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (int)r.Cells["mNumReport"].Value > 2730).ToList();
                Assert.Equal(new[] { "گزارش اول", "گزارش دوم" }, rows.Select(r => (string)r.Cells["cdgvNameReport"].Value).ToArray());
                Assert.Equal(2732, rows[1].Cells["mNumReport"].Value);

                // the menu's column designer offers the invoice report's columns; a report shows those picked under its name
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "ستون های گزارش کاربر").PerformClick();
                var designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                designer.dt.Rows[3]["Selected"] = true;
                designer.dt.Rows[3]["Sort"] = 1;
                Find<TextBox>(designer, "txtName").Text = "گزارش اول";
                Find<Button>(designer, "btnOk").PerformClick();
                grid.CurrentCell = rows[0].Cells["cdgvNameReport"];
                var buttons = ((DevComponents.DotNetBar.BubbleBarTab)typeof(frmListColumnReport).GetField("bubbleBarTab2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen)).Buttons.Cast<DevComponents.DotNetBar.BubbleButton>();
                object shown = null;
                var messages = new System.Collections.Generic.List<string>();
                bool clicked = false;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form.GetType().Name.Contains("MessageBox")) { messages.Add(form.Text); form.Close(); }
                    else if (form is frmShowReport) { shown = Find<DataGridView>(form, "grid").Rows[0].Cells["Title"].Value; form.Close(); }
                    else if (form is frmUserReport && !clicked) { clicked = true; form.BeginInvoke((Action)Find<Button>(form, "btnOk").PerformClick); } // no name: refused
                    else if (form is frmUserReport && messages.Count > 0) form.Close();
                };
                timer.Start();
                buttons.Single(b => (int)b.Tag == 5).PerformClick();
                buttons.Single(b => (int)b.Tag == 2).PerformClick();
                timer.Dispose();
                Assert.Equal(designer.dt.Rows[3]["Caption"], shown);
                Assert.Equal(new[] { "گزارش کاربر" }, messages);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(2, db.GetTable<tblReportTitle>().Count(r => r.NumReport > 2730));
            }
            finally
            {
                main.Close();
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.tblReportTitle WHERE NumReport IN ({0}, {1})", 2731, 2732);
                    db.ExecuteCommand("DELETE FROM dbo.tblChartField WHERE ChkTemplate_ID IN (SELECT TblChkTemplateId FROM dbo.tblchktemplate WHERE Title = {0})", "گزارش اول");
                    db.ExecuteCommand("DELETE FROM dbo.tblchktemplate WHERE Title = {0}", "گزارش اول");
                }
            }
        }
    }
}
