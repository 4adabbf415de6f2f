using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The multi-page report window, and the last cost, web shop and warehouse screens to join the menu.</summary>
    [Collection("Database")]
    public class multiTests
    {
        public multiTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void MultiPageReportRefusesAtTheProgramsEncryptedReportName()
        {
            var rows = new DataTable();
            rows.Columns.Add("Name", typeof(string));
            for (int i = 0; i < 30; i++)
                rows.Rows.Add("کالا " + i);
            var error = Assert.Throws<NotSupportedException>(() => new frmReportMultPage(EnSetrr.Browse, Program.User, "گزارش", "DataSet1",
                "Report" + Guid.NewGuid().ToString("N") + ".rdlc", rows, null, true));
            Assert.Contains("encrypted report names are not decoded", error.Message);
        }

        [Fact]
        public void ProductsInCostDomainShowTheirPriceOverTheFinishedCost()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[viewCostMahsolatInCostDomain]");
                db.ExecuteCommand("INSERT INTO [dbo].[viewCostMahsolatInCostDomain] ([CostDomain_ID], [CosstDomainName], [CodeMahsolat], [NameMahsolat], [CodeGorouh], [nameGorouh], [CodeAnbar], [NameAnbar], [Mojodi], [MinMojodi], [GheymatForosh], [GheymatTamamShodeTolid]) " +
                    "VALUES (2, {0}, '102', {1}, '5', {2}, '1', {3}, 40, 10, 1500, 1200), (1, {4}, '101', {5}, '5', {2}, '1', {3}, 7, 2, 900, 0)",
                    "شرق", "کاشی", "سرامیک", "انبار محصول", "غرب", "سنگ");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Cost.ReportCost.Browse_CostMahsolatInCostDomain>(main, main.mnuCost, "موجودی، قیمت فروش و بهای تمام شده محصولات در دامنه هزینه");
                try
                {
                    var grid = Field<DataGridView>(screen, "dgvKalaForoushBazaryab");
                    var shown = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsviewCostMahsolatInCostDomain)r.DataBoundItem).ToList();
                    Assert.Equal(new[] { "101", "102" }, shown.Select(r => r.CodeMahsolat));
                    Assert.Equal(300m, shown[1].DiffGheymatForosh);
                    Assert.Equal(25m, shown[1].DarsadDiffGheymatForosh);
                    Assert.Equal("شرق", shown[1].CosstDomainName);
                    Assert.Equal(0m, shown[0].DarsadDiffGheymatForosh);
                }
                finally
                {
                    screen.Close();
                }
                // a caller's group, warehouse and domain: only that domain's products
                var one = new Menu__Cost.ReportCost.Browse_CostMahsolatInCostDomain(EnSetrr.Browse, Program.User, 5, "", 1, "", 1, "");
                try
                {
                    main.OpenScreen(one);
                    Application.DoEvents();
                    var rows = Field<DataGridView>(one, "dgvKalaForoushBazaryab").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                    Assert.Equal(new[] { "101" }, rows.Select(r => ((clsviewCostMahsolatInCostDomain)r.DataBoundItem).CodeMahsolat));
                }
                finally
                {
                    one.Close();
                }
            }
        }

        [Fact]
        public void GoodsColourLinkTakesTheNumberAfterTheGreatestSaved()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[AnbarRang]");
                db.ExecuteCommand("INSERT INTO [dbo].[AnbarRang] ([ID], [Code], [CodeKala], [CodeKala2]) VALUES (7, 1, 101, 102), (41, 2, 103, 104)");
            }
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__Warehouse.F_AnbarRang.frmAddEditAnbarRang>(main, main.mnuWarehouse, "ارتباط رنگ کالاها");
                try
                {
                    Assert.Equal("42", Field<Amin8TextBox>(screen, "TxtID").Text);
                    var save = screen.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    Field<Amin8TextBox>(screen, "TxtCodeKala").Text = "105";
                    // without the second goods item the save is refused with its message
                    var shown = new System.Collections.Generic.List<string>();
                    using (var answer = new Timer { Interval = 50 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                                shown.Add(text == null ? box.Text : Convert.ToString(text.GetValue(box)));
                                box.Close();
                            }
                        };
                        answer.Start();
                        save.Invoke(screen, new object[] { null, EventArgs.Empty });
                    }
                    Assert.Equal(new[] { "شماره كالای دوم را وارد کنید" }, shown);
                    Assert.Equal(DialogResult.None, screen.DialogResult);
                    Field<Amin8TextBox>(screen, "TxtCodeKala2").Text = "106";
                    save.Invoke(screen, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, screen.DialogResult);
                }
                finally
                {
                    screen.Close();
                }
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { 42 }, db.AnbarRangs.Where(r => r.CodeKala == 105 && r.CodeKala2 == 106).Select(r => r.ID).ToList());
        }

        [Fact]
        public void WebShopPaymentAccountsListTheBanksAddOneAndLetTheGatewaysOneAccountBeEdited()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlineReal]");
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlinePanel]");
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlineReal] ([CodeBank], [Name_Bank], [Bank], [Sheba], [ryalName], [Status]) VALUES (12, {0}, {0}, 'IR12', {0}, 1), (15, {1}, {1}, 'IR15', {1}, 0)",
                    "ملت", "ملی");
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlinePanel] ([ID], [Name]) VALUES (15, {0})", "درگاه");
            }
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__EShop.Setting.frmSettingEShopHesab>(main, main.mnuEShop, "حساب های پرداخت فروشگاه اینترنتی");
                try
                {
                    var grid = Field<DataGridView>(screen, "fennotro8DataGridView1");
                    var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewCustomerClub)r.DataBoundItem).ToList();
                    Assert.Equal(new[] { 12, 15 }, rows.Select(r => r.CodeBank).OrderBy(c => c));
                    Assert.Equal("IR15", rows.Single(r => r.CodeBank == 15).Sheba);
                    Assert.True(Field<Control>(screen, "btnEdit").Enabled);
                    // ticked, only the active accounts are listed
                    Field<CheckBox>(screen, "myCheckBox1").Checked = true;
                    Assert.Equal(new[] { 12 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((clsViewCustomerClub)r.DataBoundItem).CodeBank));

                    // down on the last row opens the add panel: a repeated code is refused, a new account is added
                    grid.Focus();
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Down) });
                    Assert.True(Field<Control>(screen, "pnlAdd").Visible);
                    var said = new System.Collections.Generic.List<string>();
                    using (var answer = new Timer { Interval = 50 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                            {
                                said.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
                                box.Close();
                            }
                        };
                        answer.Start();
                        Field<Control>(screen, "txtCodeBank").Text = "12";
                        Field<Button>(screen, "BtnSave").PerformClick();
                        Field<Control>(screen, "txtCodeBank").Text = "17";
                        Field<Control>(screen, "txtSheba").Text = "IR17";
                        Field<Button>(screen, "BtnSave").PerformClick();
                    }
                    Assert.Equal(new[] { "کد حساب تکراری یا نادرست است" }, said);
                    Assert.Equal("IR17", grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewCustomerClub)r.DataBoundItem).Single(r => r.CodeBank == 17).Sheba);
                }
                finally
                {
                    screen.Close();
                }
            }
        }

        [Fact]
        public void EditingTheWebShopGatewayCopiesItsMerchantIntoItsShebaAndOnYesTurnsTheServiceCostOff()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsetting]");
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlineReal]");
                db.ExecuteCommand("DELETE FROM [dbo].[TBLsettingOnlinePanel]");
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsetting] ([ID], [MerchantID]) VALUES (15, 'M-77'), (20, 'M-20')");
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlineReal] ([CodeBank], [ryalName], [Status]) VALUES (15, {0}, 1)", "ملی");
                db.ExecuteCommand("INSERT INTO [dbo].[TBLsettingOnlinePanel] ([ID], [Name]) VALUES (15, {0})", "درگاه");
            }
            var asked = new System.Collections.Generic.List<string>();
            bool yes = false;
            // the password is left empty; the question after it is answered with no, then with yes
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    asked.Add(text == null ? dialog.Text : Convert.ToString(text.GetValue(dialog)));
                    var button = yes ? All(dialog).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes") : null;
                    if (button != null)
                        button.PerformClick();
                    if (dialog.Visible)
                        dialog.Close();
                }
            };
            Func<string, string> sheba = id =>
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.ExecuteQuery<string>("SELECT [Sheba_ID] FROM [dbo].[TBLsetting] WHERE [ID] = {0}", int.Parse(id)).Single();
            };
            using (var main = Global.gMainForm = new frmMainDefualt())
            {
                var screen = OpenFromMenu<Menu__EShop.Setting.frmSettingEShopHesab>(main, main.mnuEShop, "حساب های پرداخت فروشگاه اینترنتی");
                var edit = screen.GetType().GetMethod("btnEdit_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                try
                {
                    answer.Start();
                    edit.Invoke(screen, new object[] { null, EventArgs.Empty });
                    Assert.Contains("رمز خروج", asked);
                    Assert.Equal("M-77", sheba("15"));
                    Assert.Null(sheba("20"));
                    yes = true;
                    edit.Invoke(screen, new object[] { null, EventArgs.Empty });
                    Assert.Contains("اطلاعات بدرستی ذخیره شد", asked);
                    Assert.Equal("-1", sheba("15"));
                    Assert.Null(sheba("20"));
                }
                finally
                {
                    answer.Dispose();
                    if (!screen.IsDisposed)
                        screen.Close();
                }
            }
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control d in c.Controls)
            {
                yield return d;
                foreach (var e in All(d))
                    yield return e;
            }
        }
    }
}
