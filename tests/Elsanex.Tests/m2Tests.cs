using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Elsanex.Menu__Cost;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The estimate analysis by levels (J130), opened from the main window's cost menu on a fresh database.</summary>
    [Collection("Database")]
    public class m2Tests
    {
        public m2Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[F_Schedul_detail]");
                string today = Utilities.PersianDate.TodayString;
                db.ExecuteCommand("INSERT INTO [dbo].[F_Schedul_detail] ([SchedulDomainID], [KalaName], [Tarikh], [Factor], [TedadBudjeh], [RealPrice], [MinSellPrice], [ZaribMasrafBargashti]) " +
                    "VALUES (1, {0}, {3}, 1, 3, 1000, 900, 0), (2, {1}, {3}, 2, 4, 3000, 500, 0), (1, {2}, {3}, 3, 9, 7000, 100, 1)", "سنگ", "ملات", "برگشتی", today);
            }
        }

        static Browse_SortedKalaByLevelFloat Open(frmMainDefualt main)
        {
            main.Show();
            main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "آنالیز برآورد به تفکیک سطوح").PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<Browse_SortedKalaByLevelFloat>().Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void EstimateByLevelsShowsUnmarkedPlannedItemsByLeastSellingPriceWithTotals()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = Open(main);
                var rows = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (clsViewSortedKalaByLevelFloat)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "ملات", "سنگ" }, rows.Select(r => r.KalaName));
                Assert.Equal(7m, decimal.Parse(Field<Control>(screen, "lblSumTedadValue").Text));
                Assert.Equal(Utility.FormatMoney("4000"), Field<Control>(screen, "lblSumPriceValue").Text);
                Assert.Equal(Utility.FormatMoney("2000"), Field<Control>(screen, "lblAVGSellPriceValue").Text);
            }
        }

        [Fact]
        public void MarkingAnItemAsReturnedConsumptionSavesItOnTheSchedule()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = Open(main);
                var grid = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1");
                var masvat = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Masvat");
                grid.Rows[0].Cells[masvat.Index].Value = 1;
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(1, db.GetTable<ClsF_Schedul_detail>().Single(d => d.KalaName == "ملات").ZaribMasrafBargashti);
        }

        [Fact]
        public void EstimateByLevelsForAVisitKeepsOnlyTheCostAreaAndFactorRange()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[F_Schedul_detail] ([SchedulDomainID], [KalaName], [Tarikh], [Factor], [TedadBudjeh], [RealPrice], [MinSellPrice]) VALUES (1, {0}, {1}, 5, 1, 10, 50)",
                    "خارج از بازه", Utilities.PersianDate.TodayString);
            using (var screen = new Browse_SortedKalaByLevelFloat(Program.User, Utilities.EnSetrr.AsBazdid, 1, 3, 1, "", "", ""))
            {
                screen.Show();
                Application.DoEvents();
                var rows = Field<NewAmin8DataGridView>(screen, "newAmin8DataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => (clsViewSortedKalaByLevelFloat)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "سنگ" }, rows.Select(r => r.KalaName));
            }
        }

        [Fact]
        public void PreviewReportShowsTheRowsOfTheQueryInTheTableItsSettingNames()
        {
            int companies;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[company] ([Moassese_Name]) VALUES ({0})", "شرکت نمونه");
                companies = db.ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[company]").Single();
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پیش نمایش گزارش ها").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowsePreviewReports>().Last();
                var grid = Field<DataGridView>(screen, "grdReports");
                Assert.Equal(companies, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && (string)r.Cells["Moassese_Name"].Value == "شرکت نمونه");

                // The bar offers no Enter or Edit (another product's screens); Print prints without the preview, Print Preview shows it.
                var buttons = Field<DevComponents.DotNetBar.BubbleBarTab>(screen, "bubbleBarTab1").Buttons.Cast<DevComponents.DotNetBar.BaseItem>().ToList();
                Assert.DoesNotContain(buttons, b => b.Text == "&Enter" || b.Text == "&Edit");
                System.Func<int> previews = () => Application.OpenForms.Cast<Form>().Count(f => f.Visible && f.Text == "پیش نمایش متن چاپ");
                using (var timer = new Timer { Interval = 50 })
                {
                    // a host without a printer answers with the screen's print error
                    timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<frmMessege>().ToList()) f.Close(); };
                    timer.Start();
                    buttons.Single(b => b.Text == "&Print").PerformClick();
                    Application.DoEvents();
                }
                Assert.Equal(0, previews());
                buttons.Single(b => b.Text == "Print &Preview").PerformClick();
                Application.DoEvents();
                Assert.Equal(1, previews());
                Application.OpenForms.Cast<Form>().Single(f => f.Text == "پیش نمایش متن چاپ").Close();
            }
        }
    }
}
