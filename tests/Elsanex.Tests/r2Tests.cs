using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens that nothing opened, reached now through their openers or the menu.</summary>
    [Collection("Database")]
    public class r2Tests
    {
        readonly DatabaseFixture database;

        public r2Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void GrossProfitEnterOpensTheGoodsSalesLinesWithTheirProfit()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.GetTable<ViewSodNakhalesForoush>();
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = end, Factor = 9418, Code_Kala = 9417, NameKala = "زعفران", Tedad = 2, MablaghForoush = 900, MablaghKharid = 600 });
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Factor = 9419, Code_Kala = 9417, NameKala = "زعفران", Tedad = 1, MablaghForoush = 500, MablaghKharid = 550 });
                lines.InsertOnSubmit(new ViewSodNakhalesForoush { Tarikh = start, Factor = 9420, Code_Kala = 9416, NameKala = "هل", Tedad = 1, MablaghForoush = 70, MablaghKharid = 10 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سود ناخالص فروش").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_SoudNaKhalesForoush>().Last();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem is System.Data.DataRowView && Equals(((System.Data.DataRowView)r.DataBoundItem)["CodeKala"], 9417)).Cells[0];
                Assert.True(screen.RunHotkey(Keys.Enter));
                Application.DoEvents();
                var detail = main.MdiChildren.OfType<Browse_SoudNKFBRiz>().Single();
                var rows = detail.dv.Cast<System.Data.DataRowView>().ToList();
                Assert.Equal(new object[] { 9419, 9418 }, rows.Select(r => r["Factor"]).ToArray());
                Assert.Equal(new object[] { -50m, 300m }, rows.Select(r => r["Sud"]).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void StoneWasteByWorkstationShowsFromTheMenuTheFirstDomainsRows()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewZayatStonInLineWorkStation]");
                var rows = db.GetTable<DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation>();
                rows.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation { CostDomain_ID = 9431, Name = "برش", TolidMojud = 40, MasrafTolid = 50, Zayat = 10, PercentZayat = 20 });
                rows.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation { CostDomain_ID = 9431, Name = "صیقل", TolidMojud = 30, MasrafTolid = 33, Zayat = 3, PercentZayat = 9.09m });
                rows.InsertOnSubmit(new DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation { CostDomain_ID = 9432, Name = "بسته بندی", TolidMojud = 1, MasrafTolid = 1 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ضایعات سنگ در خط ایستگاه کاری").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Cost.ReportCost.Browse_ZayatStonInLineWorkStation>().Single();
                var shown = Field<BindingSource>(screen, "BindingSource1").Cast<DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation>().ToList();
                Assert.Equal(new[] { "برش", "صیقل" }, shown.Select(r => r.Name).ToArray());
                Assert.Equal(new[] { 10m, 3m }, shown.Select(r => r.Zayat).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ConsumableEstimateShowsFromTheMenuTheFirstWorkstationsMaterials()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[CostEstimateKalaMasrafi]");
                db.ExecuteCommand("INSERT INTO [dbo].[CostEstimateKalaMasrafi] ([CostWorkStation_ID], [CostProduct_ID], [Code_Kala], [Count_useBar], [BuyPrice]) VALUES (9441, 9442, 9443, 4, 25), (9441, 9442, 9444, 2, 10), (9441, 9445, 9446, 1, 1)");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuCost.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "برآورد مواد مصرفی").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Menu__Cost.Browse_CostEstimateKalaMasrafi>().Single();
                var rows = Field<System.Collections.Generic.List<DataBaseControlers.Class.F_Cost.clsViewCostEstimateKalaMasrafi>>(screen, "ListCostEstimateKalaMasrafi");
                Assert.Equal(new long[] { 9443, 9444 }, rows.Select(r => (long)r.Code_cala).ToArray());
                Assert.Equal(new[] { 25m, 10m }, rows.Select(r => r.BuyPrice).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void FishStockingInvoiceOpensFromTheFisheryMenuWithItsTitlesInvoices()
        {
            Program.Start("admin", "admin").Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<title>().InsertOnSubmit(new title { Code = 9451, FactorKind = Utilities.EN_Factor.MahiRizi.ToString(), TitleType = (int)Utilities.EnTitleType.Fishery });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 9452, N_P = 9451, sh_F = "1", Date_Factor = Program.User.StartDate, Hs_C = 9453, NameHesab = "استخر", Price_Factor = 640 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 9454, N_P = 9451, sh_F = "2", Date_Factor = Program.User.EndDate, Hs_C = 9453, NameHesab = "استخر", Price_Factor = 360 });
                db.ViewFactorAmaliats.InsertOnSubmit(new ViewFactorAmaliat { R_F = 9455, N_P = 9456, sh_F = "3", Date_Factor = Program.User.EndDate, Hs_C = 9453, NameHesab = "استخر", Price_Factor = 1 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var shown = new System.Collections.Generic.List<object>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var factor = Application.OpenForms.OfType<frmFactor>().FirstOrDefault(f => f.Visible);
                if (factor == null)
                    return;
                shown.AddRange(Field<DataGridView>(factor, "grdFactor").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["R_F"].Value));
                factor.Close();
            };
            try
            {
                main.Show();
                timer.Start();
                main.mnuShilat.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "فاکتور ماهی ریزی").PerformClick();
                Assert.Equal(new object[] { 9452, 9454 }, shown.ToArray());
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }
    }
}
