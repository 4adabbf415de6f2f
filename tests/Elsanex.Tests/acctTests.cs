using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Floating-level type picker, credit standing, level balances: opened from the accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class acctTests
    {
        public acctTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void Menu(frmMainDefualt main, string text)
        {
            main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void TypeLevelPickerTicksAllOrOnlyTheSearchedRows()
        {
            using (var main = new frmMainDefualt())
            {
                main.Show();
                Menu(main, "لیست نوع سطوح آفلاین");
                var menuOpened = Application.OpenForms.OfType<BrowseSelectTypeLevelAfloat>().Single();
                Assert.True(Field<NewAmin8DataGridView>(menuOpened, "dataGridView1").Columns["col_n"].Visible);
                menuOpened.Close();
            }
            using (var picker = new BrowseSelectTypeLevelAfloat(EnSetrr.Browse, Program.User, new List<ViewLevelAfloatHesabTitle>(), true))
            {
                Field<NewAmin8DataGridView>(picker, "dataGridView1").DataSource = new List<viewTypeLevelAfloatInCreate>
                {
                    new viewTypeLevelAfloatInCreate { id = 1, astr_title = "گروه", bstr_title = "" },
                    new viewTypeLevelAfloatInCreate { id = 2, astr_title = "زیر گروه", bstr_title = "" },
                    new viewTypeLevelAfloatInCreate { id = 3, astr_title = "خدمات", bstr_title = "" },
                };
                picker.Show();
                picker.SelectAll = EnSelModeLevel.All;
                Assert.Equal(new[] { 1, 2, 3 }, picker.ListCodeRowSelected);

                picker.SelectAll = EnSelModeLevel.None;
                picker.lblSearch.Text = "زیر";
                picker.lblSearch.MakeSearch<viewTypeLevelAfloatInCreate>(c => c.filterColsVTLAIC(picker.searchFullName), Field<NewAmin8DataGridView>(picker, "dataGridView1"));
                picker.SelectAll = EnSelModeLevel.InFilter;
                Assert.Equal(new[] { 2 }, picker.ListCodeRowSelected);
            }
        }

        [Fact]
        public void CreditStandingShowsTheChosenAccountsWithTheirCreditKind()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.hesabs.InsertOnSubmit(new hesab { code = 8801, title = "مشتری اعتباری", Saghf_Etbar = 5000000 });
                db.hesabs.InsertOnSubmit(new hesab { code = 8802, title = "مشتری موجودی", Saghf_EtbarMojoodi = 700 });
                db.hesabs.InsertOnSubmit(new hesab { code = 8803, title = "مشتری دیگر" });
                db.SubmitChanges();
            }
            using (var screen = new BrowseShowEtebarHesab(EnSetrr.Browse, Program.User, new List<decimal> { 8801, 8802 }))
            {
                screen.Show();
                var rows = Field<Amin8BindingList<clsViewShowEtebarHesab>>(screen, "AListVShowEtebarHesab");
                Assert.Equal(new[] { "اعتبار", "موجودی" }, rows.OrderBy(r => r.Code).Select(r => r.StrTypeEtebar));
                Assert.Equal(new long[] { 5000000, 700 }, rows.OrderBy(r => r.Code).Select(r => r.Etebar));
                Assert.Equal(2, Field<NewAmin8DataGridView>(screen, "dataGridView1").RowCount);
                Assert.Equal("سقف اعتبار", Field<NewAmin8DataGridView>(screen, "dataGridView1").Columns["Etebar"].HeaderText);
            }
        }

        [Fact]
        public void LevelBalanceShowsEachAccountsSumsAndBalanceOfTheYear()
        {
            string date = new PersianDate(PersianDate.Today.Year, 1, 2).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab] WHERE [code] IN (9101, 9102)");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9101, {0})", "بدهکار آزمون");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (9102, {0})", "بستانکار آزمون");
                db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1405, 99101, {0}, '', 1)", date);
                long header = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = 99101").First();
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 1, 9101, 1000, 0)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 2, 9101, 0, 300)", header);
                db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 3, 9102, 0, 200)", header);
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                Menu(main, "مانده حساب ها با سطوح شناور");
                var report = main.MdiChildren.OfType<BrowseReportMandehLevelAfloat>().Single();
                var rows = Field<Amin8BindingList<ViewMandehLevelfloat>>(report, "ListViewTarazLevelAfloat");
                var debtor = rows.Single(r => r.Code == "9101");
                var creditor = rows.Single(r => r.Code == "9102");
                Assert.Equal("بدهکار آزمون", debtor.Tash);
                // under their captions: credit and debit sums, then the credit or debit balance
                Assert.Equal(new decimal[] { 300, 1000, 0, 700 }, new[] { debtor.SumBed, debtor.SumBes, debtor.MandehBed, debtor.MandehBes });
                Assert.Equal(new decimal[] { 200, 0, 200, 0 }, new[] { creditor.SumBed, creditor.SumBes, creditor.MandehBed, creditor.MandehBes });
                var grid = Field<DataGridView>(report, "dataGridView1");
                Assert.Equal(new[] { "جمع بستانکار", "جمع بدهکار" }, new[] { grid.Columns["Col_SumBed"].HeaderText, grid.Columns["Col_SumBes"].HeaderText });
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => System.Convert.ToString(r.Cells["Col_Code"].Value) == "9101");
                report.Close();
            }
        }

        [Fact]
        public void ArchiveValueFormOpensOnTheFirstTemplate()
        {
            int first;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title], [Width], [High]) VALUES (1, {0}, 400, 300)", "فرم آزمون");
                first = db.tblchktemplates.Min(t => t.TblChkTemplateId);
                db.ExecuteCommand("UPDATE [dbo].[tblchktemplate] SET [Width] = 400 WHERE [TblChkTemplateId] = {0}", first);
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                var templates = ((System.Data.DataSet)form.dsAmin).Tables["tblChkTemplate"];
                Assert.Equal(1, templates.Rows.Count);
                Assert.Equal(first, templates.Rows[0]["TemplateID"]);
                Assert.Equal(400, templates.Rows[0]["Width"]);
                form.Close();
            }
        }
    }
}
