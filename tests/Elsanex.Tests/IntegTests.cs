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

        static System.Collections.Generic.IEnumerable<DataGridView> AllGrids(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView)
                    yield return (DataGridView)c;
                foreach (var g in AllGrids(c))
                    yield return g;
            }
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
                bool refused = false;
                using (WhenShown(f => f is frmGet_InvalidFactor, f =>
                {
                    // a date that is none (month 13) is cleared and the dialog stays
                    Field<TextBox>(f, "txtAzTarikh").Text = "1403/13/45";
                    Field<Button>(f, "btnOK").PerformClick();
                    refused = f.Visible && Field<TextBox>(f, "txtAzTarikh").Text == "";
                    Field<TextBox>(f, "txtAzTarikh").Text = "1403/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1403/03/31";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فاکتورهای ویرایش شده").PerformClick();
                Assert.True(refused);
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_FishEdited>().Last();
                var grid = Grid(screen, "dgvFishEdited");
                Assert.Equal(new object[] { 11, 12 }, Column(grid, "Factor"));
                Assert.Equal(new object[] { "1403/01/05", "1403/02/10" }, Column(grid, "Date"));
                var preview = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>()
                    .Single(b => b.Name == "DoPrint" && true.Equals(((ClsMethodProperties)b.Tag).Tag));
                preview.PerformClick();
                var report = Application.OpenForms.Cast<Form>().Last(f => f.Text == screen.Text);
                Assert.NotSame(screen, report);
                var printed = AllGrids(report).Select(g => g.DataSource).OfType<System.Data.DataTable>().Single(t => t.TableName == "dgvFishEdited");
                Assert.Equal(new object[] { "11", "12" }, printed.Rows.Cast<System.Data.DataRow>().Select(r => r["فاکتور"]).ToArray());
                report.Dispose();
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
                Assert.Equal(14, grid.Columns.Count);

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

        [Fact]
        public void GrossProfitOnSalesShowsFromTheMenuPerGoodsWithItsTotalsRow()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<ViewSodNakhalesForoush>();
                lines.DeleteAllOnSubmit(lines);
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Code_Kala = 7, NameKala = "برنج", Tedad = 10, MablaghForoush = 1000, MablaghKharid = 800 });
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = end, Code_Kala = 7, NameKala = "برنج", Tedad = 5, MablaghForoush = 1000, MablaghKharid = 700 });
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Code_Kala = 3, NameKala = "روغن", Tedad = 2, MablaghForoush = 400, MablaghKharid = 500 });
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = "1300/01/01", Code_Kala = 3, NameKala = "روغن", Tedad = 9, MablaghForoush = 900, MablaghKharid = 100 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود ناخالص فروش").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_SoudNaKhalesForoush>().Last();
                var rows = screen.dv.Cast<System.Data.DataRowView>().ToList();
                Assert.Equal(new object[] { 3, 7, DBNull.Value }, rows.Select(r => r["CodeKala"]).ToArray());
                Assert.Equal(new object[] { -100m, 500m, 400m }, rows.Select(r => r["Sud"]).ToArray());
                Assert.Equal(25m, rows[1]["DarsadSud"]);
                Assert.Equal(17m, rows[2]["Tedad"]);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void NetSheetShowsFromTheMenuTheLinesOfTheYearWithTheirTotals()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<viewBargeSafi>();
                lines.DeleteAllOnSubmit(lines);
                lines.InsertOnSubmit(new viewBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 1, Tarikh = start, sell = 10, transfer = 2, Get_sell_VazneKhales = 25.5m });
                lines.InsertOnSubmit(new viewBargeSafi { Matead = 6, NameKala = "بوقلمون", Barg = 2, Tarikh = end, dam = 1, gashte = 0.5m, Get_sell_VazneKhales = 4 });
                lines.InsertOnSubmit(new viewBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 3, Tarikh = "1300/01/01", sell = 99 });
                // the outgoings: of a listed goods' load, and of the load left out
                var outgoings = db.GetTable<viewMakharejeBargeSafi>();
                outgoings.DeleteAllOnSubmit(outgoings);
                outgoings.InsertOnSubmit(new viewMakharejeBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 1, TotalTedad = 4, vazn = 9.5m, SumPrice = 120000 });
                outgoings.InsertOnSubmit(new viewMakharejeBargeSafi { Matead = 5, NameKala = "مرغ", Barg = 3, TotalTedad = 7 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "برگه صافی").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_BargeSafi>().Last();
                Assert.Equal(new object[] { 5L, 6L }, Column(Grid(screen, "dataGridView1"), "Matead"));
                Assert.Equal("2", Field<Label>(screen, "lblTtlCount").Text);
                Assert.Equal("13.5", Field<Label>(screen, "lblTtlSumMakharej").Text);
                Assert.Equal("29.5", Field<Label>(screen, "lblTtlSumSumPrice").Text);
                Assert.Equal(new object[] { 1 }, Column(Grid(screen, "dataGridView2"), "Barg"));
                Assert.Equal("4", Field<Label>(screen, "lblDtlSumTedad").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void DiscountDetailShowsTheRowsOfTheYearWithoutItsCodeColumns()
        {
            var main = Program.Start("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                // two rows of the fiscal year and one before it
                db.ExecuteCommand("DELETE FROM dbo.SatrTakhfif");
                db.ExecuteCommand("INSERT INTO dbo.SatrTakhfif (Radif, Factor, Tarikh, CodeKala, NameKala, Tedad, Mablagh, MablaghTakhfif) VALUES (1, 101, {0}, 7, N'برنج', 2, 1000, 100)", Program.User.StartDate);
                db.ExecuteCommand("INSERT INTO dbo.SatrTakhfif (Radif, Factor, Tarikh, CodeKala, NameKala, Tedad, Mablagh, MablaghTakhfif) VALUES (2, 102, {0}, 8, N'روغن', 1, 500, 0)", Program.User.EndDate);
                db.ExecuteCommand("INSERT INTO dbo.SatrTakhfif (Radif, Factor, Tarikh, CodeKala, NameKala, Tedad, Mablagh, MablaghTakhfif) VALUES (3, 103, '1300/01/01', 8, N'قدیمی', 1, 500, 0)");
            }
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "جزییات گزارش تخفیف").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<browseReportTakh14>().Last();
                var grid = Grid(screen, "fennotro8DataGridView1");
                Assert.Equal(new object[] { "برنج", "روغن" }, Column(grid, "NameKala"));
                Assert.False(grid.Columns["CodeKala"].Visible);
                Assert.True(grid.Columns["MablaghTakhfif"].Visible);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void SalesBySubsidiaryAccountShowFromTheMenuWithTheirNetAndFactorTotals()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<clsViewForoushBTafkikMoien>();
                lines.DeleteAllOnSubmit(lines);
                lines.InsertOnSubmit(new clsViewForoushBTafkikMoien { Radif = 2, Tarikh = end, CodeHesab = 10, NameKala = "برنج", MablagTotal = 5000, SumPriceAvamel = 300, MablaghKhaleesFakharbTotal = 4700 });
                lines.InsertOnSubmit(new clsViewForoushBTafkikMoien { Radif = 1, Tarikh = start, CodeHesab = 11, NameKala = "روغن", MablagTotal = 2000, SumPriceAvamel = 100, MablaghKhaleesFakharbTotal = 1900 });
                lines.InsertOnSubmit(new clsViewForoushBTafkikMoien { Radif = 3, Tarikh = "1300/01/01", CodeHesab = 10, NameKala = "قند", MablagTotal = 9, MablaghKhaleesFakharbTotal = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فروش به تفکیک معین").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_ForoushBTafkikMoien>().Last();
                Assert.Equal(new object[] { "روغن", "برنج" }, Column(Grid(screen, "dgv"), "NameKala"));
                Assert.Equal("400", Field<Label>(screen, "labSumPriceAvamel").Text);
                Assert.Equal("6,600", Field<Label>(screen, "labSumMablagKhales").Text);
            }
            finally
            {
                main.Dispose();
            }

            var byAccount = clsReports.GetInstance.fnViewForoushBTafkikMoien(10, new System.Collections.Generic.List<decimal>(), 0, start, end);
            Assert.Equal("برنج", Assert.Single(byAccount).NameKala);
        }

        [Fact]
        public void TheRowSelectionActionsOfABarNeedTheRightToEdit()
        {
            foreach (bool admin in new[] { false, true })
            {
                var clerk = new user { ID = 9, user_name = "clerk", IsAdmin = admin };
                using (var screen = new Browse_ChangeHistory(Utilities.EnSetrr.Browse, clerk, new System.Collections.Generic.List<clsViewChangeHistory>()))
                {
                    screen.Show();
                    Application.DoEvents();
                    var buttons = Field<Amin8BubbleBar>(screen, "amin8BubbleBar1").Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().ToList();
                    Assert.Equal(admin, buttons.Single(b => b.Name == "DoSelectAll").Enabled);
                    Assert.True(buttons.Single(b => b.Name == "DoExit").Enabled);
                }
            }
        }

        [Fact]
        public void EditHistoryOfAnInvoiceListsItsLinesAndItsRepeatedEditsWithTheirRise()
        {
            int edited = System.Drawing.Color.Orange.ToArgb(), deleted = System.Drawing.Color.Blue.ToArgb();
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<clsViewFishEditedBriz>();
                lines.DeleteAllOnSubmit(lines);
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 1, Row = 1, Row_After = 1, Code_kf_Before = 70, Code_kf_After = 70, Code_Kh_After = 5, NameKala = "برنج", Tedad = 2, Tedad_Before = 2, Tedad_After = 3, Mablagh_Before = 1000, Mablagh_After = 1500, Color_ID = edited });
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 1, Row = 2, Row_After = 2, Code_kf_Before = 70, Code_kf_After = 70, Code_Kh_After = 5, NameKala = "روغن", Tedad = 1, Tedad_Before = 1, Tedad_After = 1, Mablagh_Before = 800, Mablagh_After = 0, Color_ID = deleted });
                lines.InsertOnSubmit(new clsViewFishEditedBriz { Event = 2, Row = 1, Code_kf_Before = 71, Code_kf_After = 71, NameKala = "قند", Mablagh_Before = 5, Mablagh_After = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                using (var screen = new Browse_FishEditedBRiz(Utilities.EnSetrr.Browse, Program.User, 70, 1, "احمدی", 0.1m))
                {
                    screen.Show();
                    Application.DoEvents();
                    Assert.Equal(new object[] { "برنج", "روغن" }, Column(Grid(screen, "dgvEditedFactor"), "NameKala"));
                    Assert.Equal(new object[] { "برنج" }, Column(Grid(screen, "dgvEndFactor"), "NameKala"));
                    Assert.Equal("500", Field<Label>(screen, "lab1").Text);
                }
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void BaseValuesOfAPayMonthShowFromThePayrollMenuWithTheirKindOfDay()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<BasicInfo>().DeleteAllOnSubmit(db.GetTable<BasicInfo>());
                db.GetTable<ParaRelation>().DeleteAllOnSubmit(db.GetTable<ParaRelation>());
                db.GetTable<BasicInfo>().InsertOnSubmit(new BasicInfo { TableType = 0, RecordID = 1, Name = "فروردین" });
                db.GetTable<BasicInfo>().InsertOnSubmit(new BasicInfo { TableType = 0, RecordID = 2, Name = "اردیبهشت" });
                db.GetTable<BasicInfo>().InsertOnSubmit(new BasicInfo { TableType = 1, RecordID = 2, Name = "تعطیل" });
                db.GetTable<ParaRelation>().InsertOnSubmit(new ParaRelation { ParaMonth = 1, ParaDay = 2, Base = 1.5 });
                db.GetTable<ParaRelation>().InsertOnSubmit(new ParaRelation { ParaMonth = 2, ParaDay = 2, Base = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پایه ماه و نوع روز").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmRelation>().Last();
                var grid = Grid(screen, "dgv");
                Assert.Equal(new object[] { 1.5 }, Column(grid, "rBase"));
                Assert.Equal(new object[] { "تعطیل" }, Column(grid, "Column1"));

                // the base of the row shown is changed in place; another month lists its own, and its row is deleted
                grid.Rows[0].Cells["rBase"].Value = 2.5;
                Field<UserControls.UCButton>(screen, "btnSabt").PerformClick();
                Field<UserControls.MyComboBox>(screen, "cbParaMonth").SelectedValue = 2;
                Assert.Equal(new object[] { 9.0 }, Column(grid, "rBase"));
                Field<UserControls.UCButton>(screen, "btnHazf").PerformClick();
                Assert.Empty(Column(grid, "rBase"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "1|2|2.5" }, db.GetTable<ParaRelation>().ToList().Select(r => r.ParaMonth + "|" + r.ParaDay + "|" + r.Base));
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
