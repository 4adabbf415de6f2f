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
            }
        }
    }
}
