using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__Shilat.F_ReportShilat;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class s2Tests
    {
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
        public void PoolArchiveReportOpensFromTheFisheryMenuWithTheConditionsChosen()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                BrowseReportPoolHistory report = null;
                using (WhenShown(r => r is BrowseReportPoolHistory, r => { report = (BrowseReportPoolHistory)r; r.Close(); }))
                using (WhenShown(f => f is frmGet_ArshiveShilat, f =>
                {
                    f.Controls.Find("txtPoolID", true).Single().Text = "5";
                    f.Controls.Find("txtPeriodID", true).Single().Text = "2";
                    ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                }))
                    main.mnuShilat.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش آرشیو استخر").PerformClick();
                Assert.NotNull(report);
                Assert.Equal(5m, report.PoolID);
                Assert.Equal(2L, report.PeriodID);
                Assert.Equal(Utilities.PersianDate.TodayString, report.ToDate);
            }
        }
    }
}
