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
    }
}
