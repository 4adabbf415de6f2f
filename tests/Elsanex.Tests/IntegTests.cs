using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.general;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The edited-invoice check and the change history, opened as the main window's menu opens them.</summary>
    [Collection("Database")]
    public class IntegTests
    {
        readonly DatabaseFixture database;

        public IntegTests(DatabaseFixture database)
        {
            this.database = database;
        }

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

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        static object[] Column(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[name].Value).ToArray();
        }

        [Fact]
        public void EditedInvoicesOfTheDateRangeShowFromTheMenuThroughTheirDateDialog()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewFishEdited>();
                rows.DeleteAllOnSubmit(rows);
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/10", Factor = 12, FactorRooz = 3, Kh_for = 501, Namekh_for = "احمدی", CodeUser = 1 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/01/05", Factor = 11, FactorRooz = 1, Kh_for = 502, Namekh_for = "رضایی", CodeUser = 1 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/05/01", Factor = 13, FactorRooz = 2, Kh_for = 501, Namekh_for = "احمدی", CodeUser = 1 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                using (WhenShown(f => f is frmGet_InvalidFactor, f =>
                {
                    Field<TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1403/03/31";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فاکتورهای ویرایش شده").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_FishEdited>().Last();
                var grid = Grid(screen, "dgvFishEdited");
                Assert.Equal(new object[] { 11, 12 }, Column(grid, "Factor"));
                Assert.Equal(new object[] { "1403/01/05", "1403/02/10" }, Column(grid, "Date"));
                Assert.Contains(Field<Amin8BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>(), b => b.Name == "DoExit");
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void EditedInvoicesAreThoseOfTheGivenUsersAndSelectedAccounts()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewFishEdited>();
                rows.DeleteAllOnSubmit(rows);
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/10", Factor = 21, Kh_for = 501, CodeUser = 1 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/11", Factor = 22, Kh_for = 502, CodeUser = 2 });
                rows.InsertOnSubmit(new clsViewFishEdited { Date = "1403/02/12", Factor = 23, Kh_for = 503, CodeUser = 1 });
                db.SubmitChanges();
            }
            var byUser = clsReports.GetInstance.fnViewFishEdited("1403/01/01", "1403/12/29", new System.Collections.Generic.List<long> { 1 }, null);
            Assert.Equal(new[] { 21, 23 }, byUser.Select(v => v.Factor).OrderBy(f => f).ToArray());

            var selected = new System.Data.DataTable();
            selected.Columns.Add("Kh_for");
            selected.Rows.Add("503");
            var byAccount = clsReports.GetInstance.fnViewFishEdited("1403/01/01", "1403/12/29", new System.Collections.Generic.List<long> { 1, 2 }, selected);
            Assert.Equal(23, Assert.Single(byAccount).Factor);
        }

        [Fact]
        public void ChangeHistoryShowsFromTheMenuAndItsSearchKeepsTheUsersChangesOfTheCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<clsViewChangeHistory>();
                rows.DeleteAllOnSubmit(rows);
                rows.InsertOnSubmit(new clsViewChangeHistory { Code = 2, Name = "مدیر", Date = new DateTime(2024, 5, 1), CauseChange = 1, RowVisible = true, DescribtionUser = "گزارش جدید", DescribtionBacker = "", DescribtionProgrammer = "" });
                rows.InsertOnSubmit(new clsViewChangeHistory { Code = 1, Name = "کاربر", Date = new DateTime(2024, 4, 1), CauseChange = 1, RowVisible = true, DescribtionUser = "اصلاح فاکتور", DescribtionBacker = "", DescribtionProgrammer = "" });
                rows.InsertOnSubmit(new clsViewChangeHistory { Code = 2, Name = "مدیر", Date = new DateTime(2024, 6, 1), CauseChange = 0, RowVisible = true, DescribtionUser = "داخلی", DescribtionBacker = "", DescribtionProgrammer = "" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تاریخچه تغییرات").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_ChangeHistory>().Last();
                var grid = Grid(screen, "dgvChangeHistory");
                Assert.Equal(new object[] { 1L, 2L, 2L }, Column(grid, "Code"));

                Field<TextBox>(screen, "txtAzTarikh").Text = "1403/01/01";
                Field<TextBox>(screen, "txtTaTarikh").Text = "1403/12/29";
                Field<TextBox>(screen, "txtOpCode").Text = "2";
                Field<Button>(screen, "btnSearch").PerformClick();
                Assert.Equal(new object[] { "گزارش جدید" }, Column(grid, "DescribtionUser"));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
