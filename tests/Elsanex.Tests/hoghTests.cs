using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class hoghTests
    {
        public hoghTests(DatabaseFixture database)
        {
        }

        static Form Open(ToolStripMenuItem area, string caption, frmMainDefualt main)
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild ?? main.MdiChildren.Last();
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
        public void SubstationsListFromTheManagementMenuByCode()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.GetTable<DataBaseControlers.substation>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.substation>());
                db.SubmitChanges();
                db.GetTable<DataBaseControlers.substation>().InsertAllOnSubmit(new[]
                {
                    new DataBaseControlers.substation { SubstationID = 7, SubstationName = "پست شمال" },
                    new DataBaseControlers.substation { SubstationID = 3, SubstationName = "پست جنوب" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<BrowseSubstation>(Open(main.mnuModiriyati, "پست ها", main));
                Application.DoEvents();
                var grid = Grid(screen, "dataGridView1");
                Assert.Equal(new object[] { 3L, 7L }, Column(grid, "SubstationID"));
                Assert.Equal("کد پست", grid.Columns["SubstationID"].HeaderText);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void CitiesListFromTheManagementMenuWithoutTheirTownships()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM citytownship");
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 2L, "تهران", 0L, "تهران", 0);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 0L, "اصفهان", 0);
                db.ExecuteCommand("INSERT INTO citytownship (CityID, CityName, TownshipID, TownshipName, Town) VALUES ({0}, {1}, {2}, {3}, {4})", 1L, "اصفهان", 5L, "کاشان", 1);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<BrowseViewCityTownship>(Open(main.mnuModiriyati, "شهرها", main));
                Application.DoEvents();
                var grid = Grid(screen, "dataGridView1");
                Assert.Equal(new object[] { "اصفهان", "تهران" }, Column(grid, "TownshipName"));
                Assert.Equal("نام شهر", grid.Columns["CityName"].HeaderText);
                Assert.False(grid.Columns["Town"].Visible);
            }
            finally
            {
                main.Dispose();
            }
        }
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void PayrollVoucherSettingFromThePayrollMenuRefusesAnUndefinedCodeAndSavesADefinedOne()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.GetTable<DataBaseControlers.settingsanadhoghough>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.settingsanadhoghough>());
                db.GetTable<DataBaseControlers._parameter>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers._parameter>().Where(p => p.ParameterCode == 4101 || p.ParameterCode == 4999));
                db.GetTable<DataBaseControlers.hesab>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers.hesab>().Where(h => h.code == 880101));
                db.SubmitChanges();
                db.GetTable<DataBaseControlers._parameter>().InsertOnSubmit(new DataBaseControlers._parameter { ParameterCode = 4101, ParameterName = "حقوق پایه" });
                db.GetTable<DataBaseControlers.hesab>().InsertOnSubmit(new DataBaseControlers.hesab { code = 880101, title = "حقوق پرداختنی" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                int step = 0;
                string message = null;
                bool createOffered = false;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    var box = forms.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    var create = forms.OfType<FrmNewAmin8CodeHoghough>().FirstOrDefault();
                    var edit = forms.OfType<frmSettingSanadHoghough_Edit>().FirstOrDefault();
                    if (box != null) { message = box.Text; box.Close(); return; }
                    if (create != null) { createOffered = true; create.Close(); return; }
                    if (edit == null || step > 1)
                        return;
                    edit.CodeHoghogh = step == 0 ? "4999" : "4101";
                    edit.CodeHesabdari = "880101";
                    edit.Comment = "حقوق ماه";
                    step++;
                    var ok = Field<UserControls.UCButton>(edit, "btnGhabol");
                    edit.BeginInvoke((System.Action)ok.PerformClick);
                };
                timer.Start();
                main.mnuHoghough.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تنظیمات سند حقوق").PerformClick();
                timer.Dispose();
                Assert.Equal(2, step);
                Assert.NotNull(message);
                Assert.True(createOffered);
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                {
                    var saved = db.GetTable<DataBaseControlers.settingsanadhoghough>().Single();
                    Assert.Equal("4101", saved.CodeHoghogh);
                    Assert.Equal("880101", saved.CodeHesabdari);
                    Assert.Equal("حقوق ماه", saved.Comment);
                }
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void ChartParametersFromTheManagementMenuWantAFiscalYearAndGiveTheMonthChosen()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                frmGetChart chart = null;
                int clicks = 0;
                bool refused = false;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    chart = chart ?? Application.OpenForms.OfType<frmGetChart>().FirstOrDefault(f => f.Visible);
                    if (chart == null || !chart.Visible || clicks > 1)
                        return;
                    var year = Field<Amin8TextBox>(chart, "txtSalMali");
                    if (clicks == 1)
                    {
                        refused = chart.Visible && chart.Permission == null;
                        year.Text = Kernel.CurrentSalMaliCode.ToString();
                    }
                    else
                        year.Text = "";
                    clicks++;
                    var ok = Field<UserControls.UCButton>(chart, "BtnOK");
                    chart.BeginInvoke((System.Action)ok.PerformClick);
                };
                timer.Start();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پارامترهای نمودار").PerformClick();
                timer.Dispose();
                Assert.True(refused);
                Assert.Equal(DialogResult.OK, chart.DialogResult);
                Assert.Equal("Add", chart.Permission);
                Assert.Equal(Kernel.intCurrentMonth, chart.Month);
                Assert.Equal(Utilities.PersianDate.MonthNames[Kernel.intCurrentMonth - 1], chart.nameMonth);
                Assert.Equal(Kernel.SalMaliName, chart.NameSalMali);
                Assert.Equal(new[] { "تایید", "اصلاح", "خروج", "ریالی", "تعدادی" },
                    new[] { "BtnOK", "btnEdit", "btnExit", "rbRyial", "rbTedad" }.Select(n => Field<Control>(chart, n).Text));
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void UserReportsListOpensFromThePayrollMenu()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<frmListColumnReport>(Open(main.mnuHoghough, "گزارش های کاربر", main));
                var grid = Grid(screen, "dgv");
                Assert.Equal("cdgvNameReport", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Visible).Name);
                Assert.Equal(FormBorderStyle.FixedSingle, screen.FormBorderStyle);
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void ParameterRelationsFromThePayrollMenuOfferThePayrollParametersForTheContractOnly()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                db.GetTable<DataBaseControlers._parameter>().DeleteAllOnSubmit(db.GetTable<DataBaseControlers._parameter>().Where(p => p.ParameterCode == 4201 || p.ParameterCode == 4202));
                db.SubmitChanges();
                db.GetTable<DataBaseControlers._parameter>().InsertOnSubmit(new DataBaseControlers._parameter { ParameterCode = 4201, ParameterName = "اضافه کار" });
                db.GetTable<DataBaseControlers._parameter>().InsertOnSubmit(new DataBaseControlers._parameter { ParameterCode = 4202, ParameterName = "حق مسکن" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var dialog = Assert.IsType<frmErtebateParametr>(Open(main.mnuHoghough, "ارتباط پارامترها با حسابداری", main));
                var contract = Field<ComboBox>(dialog, "cbParameterPeyman").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                Assert.Contains("4201 - اضافه کار", contract);
                Assert.Contains("4202 - حق مسکن", contract);
                Assert.False(Field<ComboBox>(dialog, "cbParameterKargah").Enabled);
                Field<UserControls.UCButton>(dialog, "btn_Rad").PerformClick();
                Assert.True(dialog.IsDisposed || !dialog.Visible);
                Application.DoEvents();
                Assert.False(main.IsDisposed);
                Assert.Same(main, Global.gMainForm);
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void OrderImportErrorsListOpensFromTheManagementMenuUnderItsTitle()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<Browse_ErrorOrders>(Open(main.mnuModiriyati, "خطاهای بارگذاری سفارش", main));
                Assert.Equal("فهرست گزارش خطاهای بارگذاری", screen.Text);
                Assert.Empty(screen.LstSelected); // its fetch, run when it is shown, starts the selection empty
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void TaxPayrollRelationsOpenFromThePayrollMenuWithTheirCodeAndNameColumns()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Assert.IsType<BrowseRelationMaliatHoghoughRiz>(Open(main.mnuHoghough, "ارتباط پارامترهای مالیات با حقوق", main));
                var grid = Grid(screen, "dgv");
                Assert.Equal(new[] { "RelationMaliatHoghoughRizCode", "RelationMaliatHoghoughRizName" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                Assert.Equal(3, ((DataGridViewTextBoxColumn)grid.Columns[0]).MaxInputLength);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
