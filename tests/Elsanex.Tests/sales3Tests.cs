using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales (last screens): each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class sales3Tests
    {
        public sales3Tests(DatabaseFixture database) { }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>Clicks the menu item while a timer fills the modal dialog of type D that it shows.</summary>
        static void ClickWithDialog<D>(ToolStripMenuItem area, string caption, Action<D> fill) where D : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<D>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                fill(dialog);
            };
            timer.Start();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void LossReportListsTheWarehousesOutgoingLinesWithoutParentOfTheDatesAndLevelsAsked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewReportTalafatSeidKasriAzafi]");
                db.ExecuteCommand("DELETE FROM [dbo].[ViewLevelAfloat] WHERE [IDLevelAfloat] = 1 OR [CodeHesab] = 770001");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewLevelAfloat] ([code], [IDLevelAfloat], [nameLevelAfloat], [CodeHesab]) VALUES (1, 1, {0}, 770001)", "استخر یک");
                // factor, kh of the warehouse line, ano (-1: none), date, warehouse, goods group, level-1 id
                foreach (var r in new object[][] {
                    new object[] { "F1", -2m, -1, "1403/02/01", 1, 3, 1L }, new object[] { "F2", 5m, -1, "1403/02/01", 1, 3, 1L },
                    new object[] { "F3", -1m, 7, "1403/02/01", 1, 3, 1L }, new object[] { "F4", -4m, -1, "1403/05/01", 1, 3, 1L },
                    new object[] { "F5", -3m, -1, "1403/02/09", 2, 3, 1L }, new object[] { "F6", -3m, -1, "1403/02/09", 1, 3, 9L },
                    new object[] { "F7", -6m, -1, "1403/02/10", 1, 4, 1L }, new object[] { "F8", -1.5m, -1, "1403/03/01", 1, 3, 1L } })
                    db.ExecuteCommand("INSERT INTO [dbo].[ViewReportTalafatSeidKasriAzafi] ([Factor], [Kh_for], [NameKh_for], [Date], [CodeKala], [NameKala], [Tedad], [Price], [PriceKol], " +
                        "[amnAnbars_kh], [amnAmaliatBRizes_ano], [amnmAmaliatAnbaris_tarix], [amnmAmaliatAnbaris_kha], [amnkKalas_kh], [amnkKalas_CodeGorouh], [amnSazmaniLevel1s_id], [amnSazmaniLevel2s_id], [amnSazmaniLevel3s_id]) " +
                        "VALUES ({0}, 7, 'x', {1}, '10', 'ماهی', {2}, 100, 200, {2}, NULLIF({3}, -1), {4}, {5}, 10, {6}, {7}, 1, 1)", r[0], DateTime.Today, r[1], r[2], r[3], r[4], r[5], r[6]);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool boxShown = false;
                string picked = null;
                ClickWithDialog<frmGet_ReportTalafatSeidKasriAzafi>(main.mnuShilat, "گزارش تلفات، صید و کسری و اضافی", f =>
                {
                    Field<Amin8TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<Amin8TextBox>(f, "txtTaTarikh").Text = "1403/03/31";
                    Field<Amin8TextBox>(f, "txtCodeAnbar").Text = "1";
                    Field<Amin8TextBox>(f, "txtListCodeGorouhKala").Text = "3";
                    var levels = Field<Amin8LevelAfloat>(f, "ucLevel");
                    var box = Field<Amin8TextBox>(levels, "txtLevel1");
                    boxShown = box.FindForm() == f && box.Bottom <= levels.Height;
                    box.Focus();
                    box.Text = "770001";
                    Field<Amin8TextBox>(f, "txtCodeAnbar").Focus();   // leaving it picks the level of that code; levels 2 and 3 not picked: any
                    picked = levels.ExpLevelAfloat;
                    ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                });
                Application.DoEvents();
                Assert.True(boxShown);   // the level-1 box stands, whole, on the dialog
                Assert.Equal("استخر یک", picked);
                var report = main.MdiChildren.OfType<Browse_ReportTalafatSeidKasriAzafi>().Last();
                var grid = Field<DataGridView>(report, "dgv");
                // only the outgoing line without a parent of warehouse 1, group 3, level 1 in the dates
                Assert.Equal(new[] { "F1", "F8" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Factor"].Value)).ToArray());
                Assert.Equal("2", report.Controls.Find("labTedadSatr", true).Single().Text);
                Assert.Equal("-3.5", report.Controls.Find("labSumTedad", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ProductsProfitSummaryShowsTheProductsOfTheFirstWorkstationByCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewProductsProfitSummary]");
                db.ExecuteCommand("DELETE FROM [dbo].[CostWorkStation]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostWorkStation] ([WorkStationCode], [WorkStationName]) VALUES (5, 'A'), (6, 'B')");
                foreach (var r in new object[][] { new object[] { 5, "20", 300m }, new object[] { 6, "30", 10m }, new object[] { 5, "10", 120m } })
                    db.ExecuteCommand("INSERT INTO [dbo].[ViewProductsProfitSummary] ([WorkStation_ID], [code_Product], [name_Product], [groupName], [SellMablagh]) VALUES ({0}, {1}, 'p', 'g', {2})",
                        r[0], r[1], r[2]);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود و زیان محصولات").PerformClick();
                Application.DoEvents();
                var report = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ProductsProfitSummary>().Last();
                var grid = Field<DataGridView>(report, "Fennotro8DataGridView1");
                // the first workstation's products, by code
                Assert.Equal(new[] { "10 120", "20 300" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells["code_Product"].Value + " " + Convert.ToDecimal(r.Cells["SellMablagh"].Value).ToString("0")).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void StoneWasteOfTheLineShowsTheDomainsRowsWithTheirTotals()
        {
            int domain;
            using (var db = new LinqDataBaseDataContext())
            {
                domain = (int)db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().OrderBy(d => d.ID).Select(d => d.ID).FirstOrDefault();
                db.ExecuteCommand("DELETE FROM [dbo].[ViewZayatStonInLineDomain]");
                // domain, block, production, consumption, waste, waste percent, deleted
                foreach (var r in new object[][] { new object[] { domain, "M1", 100, 110m, 10m, 10m, 0 }, new object[] { domain, "M2", 300, 320m, 20m, 30m, 0 },
                    new object[] { domain, "M3", 50, 60m, 10m, 20m, 1 }, new object[] { domain + 1, "M4", 70, 90m, 20m, 25m, 0 } })
                    db.ExecuteCommand("INSERT INTO [dbo].[ViewZayatStonInLineDomain] ([CostDomainType_ID], [ShomarehMogazeh], [TolidMojud], [MasrafTolid], [Zayat], [PercentZayat], [IsDeleted]) " +
                        "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})", r);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "زایات اشتون در خط تولید").PerformClick();
                Application.DoEvents();
                var report = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ZayatStonInLineDomain>().Last();
                var grid = Field<DataGridView>(report, "Amin8DataGridView1");
                Assert.Equal(new[] { "M1", "M2" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["ShomarehMogazeh"].Value)).ToArray());
                // the waste summed, the percent the mean of the rows' percents
                Assert.Equal("30", Field<Label>(report, "labSumZayat").Text);
                Assert.Equal("20", Field<Label>(report, "labSumPercent").Text);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
