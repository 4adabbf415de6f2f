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
                // factor, kh of the warehouse line, ano (-1: none), date, warehouse, goods group, level-1 id
                foreach (var r in new object[][] {
                    new object[] { "F1", -2m, -1, "1403/02/01", 1, 3, 1L }, new object[] { "F2", 5m, -1, "1403/02/01", 1, 3, 1L },
                    new object[] { "F3", -1m, 7, "1403/02/01", 1, 3, 1L }, new object[] { "F4", -4m, -1, "1403/05/01", 1, 3, 1L },
                    new object[] { "F5", -3m, -1, "1403/02/09", 2, 3, 1L }, new object[] { "F6", -3m, -1, "1403/02/09", 1, 3, 9L },
                    new object[] { "F7", -6m, -1, "1403/02/10", 1, 4, 1L } })
                    db.ExecuteCommand("INSERT INTO [dbo].[ViewReportTalafatSeidKasriAzafi] ([Factor], [Kh_for], [NameKh_for], [Date], [CodeKala], [NameKala], [Tedad], [Price], [PriceKol], " +
                        "[amnAnbars_kh], [amnAmaliatBRizes_ano], [amnmAmaliatAnbaris_tarix], [amnmAmaliatAnbaris_kha], [amnkKalas_kh], [amnkKalas_CodeGorouh], [amnSazmaniLevel1s_id], [amnSazmaniLevel2s_id], [amnSazmaniLevel3s_id]) " +
                        "VALUES ({0}, 7, 'x', {1}, '10', 'ماهی', {2}, 100, 200, {2}, NULLIF({3}, -1), {4}, {5}, 10, {6}, {7}, 1, 1)", r[0], DateTime.Today, r[1], r[2], r[3], r[4], r[5], r[6]);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                ClickWithDialog<frmGet_ReportTalafatSeidKasriAzafi>(main.mnuShilat, "گزارش تلفات، صید و کسری و اضافی", f =>
                {
                    Field<Amin8TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<Amin8TextBox>(f, "txtTaTarikh").Text = "1403/03/31";
                    Field<Amin8TextBox>(f, "txtCodeAnbar").Text = "1";
                    Field<Amin8TextBox>(f, "txtListCodeGorouhKala").Text = "3";
                    var levels = Field<Amin8LevelAfloat>(f, "ucLevel");
                    levels.ListIDLevel1 = new List<long> { 1 };
                    levels.ListIDLevel2 = new List<long> { 1 };
                    levels.ListIDLevel3 = new List<long> { 1 };
                    ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                });
                Application.DoEvents();
                var report = main.MdiChildren.OfType<Browse_ReportTalafatSeidKasriAzafi>().Last();
                var grid = Field<DataGridView>(report, "dgv");
                // only the outgoing line without a parent of warehouse 1, group 3, level 1 in the dates
                Assert.Equal(new[] { "F1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Factor"].Value)).ToArray());
                Assert.Equal("1", report.Controls.Find("labTedadSatr", true).Single().Text);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
