using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class Whmg2Tests
    {
        public Whmg2Tests(DatabaseFixture database)
        {
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        static T Named<T>(Control screen, string name) where T : Control => All(screen).OfType<T>().Single(c => c.Name == name);

        static ToolStripItem Item(ToolStripMenuItem area, string text) => area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);

        [Fact]
        public void FisheryPeriodScreenAddsThePeriodUnderTheChosenLevel()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dorehshilat WHERE codedoreh IN ('D-17', 'D-18', 'D-19')");
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                Item(main.mnuShilat, "دوره های شیلات").PerformClick();
                var screen = main.MdiChildren.OfType<FrmAddDorehShilat>().Last();
                var tree = Named<TreeView>(screen, "TreeLevelAfloat");
                Assert.Equal("-1", tree.SelectedNode.Tag.ToString());

                // Two periods under the root, each under its own key.
                foreach (var period in new[] { new[] { "D-17", "دوره بهار", "1405/03/31" }, new[] { "D-18", "دوره تابستان", "1405/06/31" } })
                {
                    Named<TextBox>(screen, "txtCodeAfloat").Text = period[0];
                    Named<TextBox>(screen, "txtName").Text = period[1];
                    Named<TextBox>(screen, "txtFromDate").Text = "1405/01/01";
                    Named<TextBox>(screen, "txtToDate").Text = period[2];
                    Named<Button>(screen, "btnAdd").PerformClick();
                }
                using (var db = new LinqDataBaseDataContext())
                {
                    var period = db.dorehshilats.Single(d => d.codedoreh == "D-17");
                    Assert.Equal(new[] { "-1.D-17", "دوره بهار", "1405/03/31" }, new[] { period.Preamble, period.name, period.todate });
                    Assert.Equal("-1.D-18", db.dorehshilats.Single(d => d.codedoreh == "D-18").Preamble);
                }

                // A period chosen in the tree is edited (update saves the boxes) and deleted.
                Assert.False(Named<Button>(screen, "btnUpDate").Enabled);
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "D-17");
                Assert.True(Named<Button>(screen, "btnUpDate").Enabled && Named<Button>(screen, "btnDelete").Enabled);
                Named<TextBox>(screen, "txtCodeAfloat").Text = "D-19";
                Named<TextBox>(screen, "txtName").Text = "دوره بهار نو";
                Named<Button>(screen, "btnUpDate").PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { "-1.D-19", "دوره بهار نو" }, db.dorehshilats.Where(d => d.codedoreh == "D-19").Select(d => new[] { d.Preamble, d.name }).Single());
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "D-18");
                var answer = new Timer { Interval = 50 };
                answer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList()) box.DialogResult = DialogResult.OK; };
                answer.Start();
                Named<Button>(screen, "btnDelete").PerformClick();
                answer.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.dorehshilats.Any(d => d.codedoreh == "D-18"));
                Assert.DoesNotContain(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "D-18");
                screen.Close();
            }
        }

        [Fact]
        public void FoodAndMedicineNeedListsTheFoodsAndTheMedicinesWithTheirGoodsColumns()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM ViewReportMedicinesFoodNeed");
                foreach (var row in new[] { new object[] { 1, "101", "پلت ۲", "کیلو", "40" }, new object[] { 0, "201", "اکسی تتراسایکلین", "بسته", "3" } })
                    db.ExecuteCommand("INSERT INTO ViewReportMedicinesFoodNeed (Tarikh, IsFood, CodeKala, NameKala, PurchaseMeasure, Shomarker2) VALUES ({0}, {1}, {2}, {3}, {4}, {5})",
                        Utilities.PersianDate.TodayString, row[0], row[1], row[2], row[3], row[4]);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                Item(main.mnuShilat, "نیاز دارو و غذا").PerformClick();
                var screen = main.MdiChildren.OfType<Menu__Shilat.F_ReportShilat.BrowseReportMedicinesFoodNeed>().Last();
                var grid = All(screen).OfType<DataGridView>().Single();
                System.Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "CalaCode", "CalaName", "PerAndazeh", "Tedad" }.Select(c => r.Cells[c].Value))).ToArray();
                Assert.Equal(new[] { "101|پلت ۲|کیلو|40" }, shown());
                Named<CheckBox>(screen, "chkMedicines").Checked = true;
                Assert.Equal(new[] { "201|اکسی تتراسایکلین|بسته|3" }, shown());
                screen.Close();
            }
        }

        [Fact]
        public void ScaleInvoicesScreenShowsTheScalesAndTheInvoicesOfTheActiveOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM balancesetting");
                db.ExecuteCommand("DELETE FROM balancefactor");
                db.ExecuteCommand("INSERT INTO balancesetting (User_ID, ScaleName, ScaleTCPAddress, PortNumber, ProductionCode, isActive) VALUES (1, {0}, '127.0.0.1', 5000, 0, 1)", "ترازو ۱");
                db.ExecuteCommand("INSERT INTO balancesetting (User_ID, ScaleName, ScaleTCPAddress, PortNumber, ProductionCode, isActive) VALUES (1, {0}, '127.0.0.2', 5000, 0, 0)", "ترازو ۲");
                foreach (var row in new[] { new { N = 7, Ip = "127.0.0.1", Sum = 120000 }, new { N = 8, Ip = "127.0.0.2", Sum = 5000 }, new { N = 9, Ip = "127.0.0.1", Sum = 30000 } })
                    db.ExecuteCommand("INSERT INTO balancefactor (bfNumberfactor, bfClientip, bfsumfactor) VALUES ({0}, {1}, {2})", row.N, row.Ip, row.Sum);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                Item(main.mnuModiriyati, "دریافت فاکتور از ترازو").PerformClick();
                var screen = main.MdiChildren.OfType<Menu__Modiriyati.Balance.FrmGetFactorFromBalance>().Last();
                var tree = Named<TreeView>(screen, "TViewBalance");
                Assert.Equal(new[] { "ترازو ۱", "ترازو ۲" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "7 120000", "9 30000" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FNumberFactor"].Value + " " + r.Cells["FSum"].Value).ToArray());

                // The first click connects the active scale, the second reads its invoices: each is stored in place of the one of its number.
                var scale = KarinWirelessAPI.ScaleMemory.Of("127.0.0.1");
                scale.UnreadFactors.Add(new KarinWirelessAPI.FactorModel { FactorNumber = 9, FactorSum = 45000, FactorDate = "1405/02/01" });
                scale.UnreadFactors.Add(new KarinWirelessAPI.FactorModel { FactorNumber = 10, FactorSum = 8000, FactorDate = "1405/02/01" });
                var get = Named<Button>(screen, "BtnGetFactore");
                get.PerformClick();
                Assert.Equal(2, scale.UnreadFactors.Count);
                get.PerformClick();
                Assert.Equal(new[] { "7 120000", "9 45000", "10 8000" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FNumberFactor"].Value + " " + r.Cells["FSum"].Value).ToArray());
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(2, db.ExecuteQuery<int>("SELECT COUNT(*) FROM balancefactor WHERE bfClientname = {0} AND bfDate = '1405/02/01'", "ترازو ۱").Single());
                screen.Close();
            }
        }
    }
}
