using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens whose empty bodies were filled: the cheque designer's fields, opened from the main window's menu on a fresh database.</summary>
    [Collection("Database")]
    public class h6Tests
    {
        public h6Tests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void ChequeDesignerPlacesAFieldKeepsItAndPrintsItInMillimetres()
        {
            int templateId;
            using (var db = new LinqDataBaseDataContext())
            {
                var template = new TblTemplate { BankName = "بانک طرح h6", Width = 254, Height = 127 };
                db.GetTable<TblTemplate>().InsertOnSubmit(template);
                db.SubmitChanges();
                templateId = template.Template_ID;
            }
            var main = new frmMainDefualt();
            Form report = null;
            try
            {
                var list = OpenFromMenu<Browse_Vosol_Check>(main, main.mnuKhazanehDari, "الگوهای چاپ چک");
                var grid = Field<Amin8DataGridView>(list, "tblChkTemplateDataGridView");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["BankName"].Value == "بانک طرح h6").Cells[0];
                Call(list, "DoDesign");
                var designer = main.MdiChildren.OfType<FrmVosolTextBox>().Last();
                var fields = Field<ListBox>(designer, "lsttxtType");
                fields.SelectedValue = 3;
                Call(designer, "AddComponent", new Point(96, 48));
                Field<Amin8TextBox>(designer, "txtText").Text = "2,500,000";
                Call(designer, "txtText_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Call(designer, "BtnRegister_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    var box = db.GetTable<ChkTxtBox>().Single(b => b.Template_ID == templateId);
                    Assert.Equal(new[] { 3, 96, 48 }, new[] { box.txtBoxType_ID, box.X, box.Y });
                    Assert.Equal("2,500,000", box.Text);
                }
                designer.Dispose();

                Call(list, "DoDesign");
                designer = main.MdiChildren.OfType<FrmVosolTextBox>().Last();
                var placed = Field<Panel>(designer, "pnlSurface").Controls.Cast<Control>().Single();
                Assert.Equal(new Point(96, 48), placed.Location);
                Call(designer, "DoPrint", true);
                report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                var row = report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single().Rows.Cast<DataRow>().Single();
                Assert.Equal("مبلغ", row["Field"]);
                Assert.Equal("2,500,000", row["Text"]);
                Assert.Equal(new[] { 25.4m, 12.7m }, new[] { (decimal)row["X"], (decimal)row["Y"] });
            }
            finally
            {
                if (report != null)
                    report.Dispose();
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
    

        [Fact]
        public void PhoneBookContactIsEditedFromTheTreeAndDeletedWithItsMobilesAndGroups()
        {
            long telID;
            using (var db = new LinqDataBaseDataContext())
            {
                var t = new tel { Name = "مخاطب h6 61" };
                db.tels.InsertOnSubmit(t);
                db.SubmitChanges();
                telID = t.ID;
                db.telmobiles.InsertOnSubmit(new telmobile { TelID = telID, Mobile = "09120006161", Onvan = "همراه" });
                db.telmobiles.InsertOnSubmit(new telmobile { TelID = telID, Mobile = "09120006162", Onvan = "همراه" });
                db.useconcourses.InsertOnSubmit(new useconcourse { telID = telID, concourseID = 6161, code = 1 });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            Timer answer = null;
            try
            {
                var screen = OpenFromMenu<frmAddAshkhas>(main, main.mnuClub, "اشخاص دفترچه تلفن");
                var tree = Field<TreeView>(screen, "TreeLevelAfloat");
                tree.SelectedNode = tree.Nodes[0];
                Call(screen, "TreeLevelAfloat_MouseDoubleClick", null, null);
                tree.SelectedNode = tree.Nodes[0].Nodes.Find(telID.ToString(), false).Single();
                Call(screen, "btnEslah_Click", null, System.EventArgs.Empty);
                Assert.Equal(new[] { "مخاطب h6 61", "09120006161", "09120006162" }, new[] { screen.FName, screen.Mobile1, screen.Mobile2 });

                screen.FName = "مخاطب h6 62";
                screen.Mobile2 = "";
                Call(screen, "btnUpdate_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal("مخاطب h6 62", db.tels.Single(t => t.ID == telID).Name);
                    Assert.Equal(new[] { "09120006161" }, db.telmobiles.Where(m => m.TelID == telID).Select(m => m.Mobile).ToArray());
                }

                tree.SelectedNode = tree.Nodes[0].Nodes.Find(telID.ToString(), false).Single();
                Assert.Equal("مخاطب h6 62", tree.SelectedNode.Text);
                answer = new Timer { Interval = 20 };
                answer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    answer.Stop();
                    box.DialogResult = DialogResult.Yes;
                };
                answer.Start();
                Call(screen, "btnDelete_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.False(db.tels.Any(t => t.ID == telID));
                    Assert.False(db.telmobiles.Any(m => m.TelID == telID));
                    Assert.False(db.useconcourses.Any(u => u.telID == telID));
                }
                Assert.Empty(tree.Nodes[0].Nodes.Find(telID.ToString(), false));
            }
            finally
            {
                if (answer != null)
                    answer.Dispose();
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        static Timer Answer(Form owner, string text)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                box.Controls.OfType<TextBox>().Single().Text = text;
                box.AcceptButton.PerformClick();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ChartDesignIsAddedWithTheNextCodeAndRenamed()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 6170, Title = "طرح h6 اول" });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Browse_ChartDesign>(main, main.mnuModiriyati, "طراحی نمودار");
                Call(screen, "Browse_ChartDesign_Shown", null, System.EventArgs.Empty);
                var grid = Field<Amin8DataGridView>(screen, "tblChkTemplateDataGridView");
                int before = grid.RowCount;
                int maxCode = grid.Rows.Cast<DataGridViewRow>().Max(r => (int)r.Cells["Code"].Value);
                using (Answer(screen, "طرح h6 دوم"))
                    Call(screen, "DoAdd");
                Assert.Equal(before + 1, grid.RowCount);
                var added = grid.CurrentRow;
                Assert.Equal("طرح h6 دوم", added.Cells["Title"].Value);
                Assert.Equal(maxCode + 1, added.Cells["Code"].Value);

                using (Answer(screen, "طرح h6 سوم"))
                    Call(screen, "DoRename");
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.True(db.tblchktemplates.Any(t => t.Code == maxCode + 1 && t.Title == "طرح h6 سوم"));
                    Assert.False(db.tblchktemplates.Any(t => t.Title == "طرح h6 دوم"));
                }
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ThemeKeptOnOkColoursTheGroupPanelsOfTheScreensThatReadIt()
        {
            using (var db = new LinqDataBaseDataContext())
                if (!db.GetTable<DataBaseControlers.Class.F_Cost.clsViewCostDomain>().Any())
                    db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([DomainName], [STRStartTime], [STREndTime]) VALUES ({0}, '08:00', '16:00')", "شیفت h6");
            var main = new frmMainDefualt();
            try
            {
                var theme = OpenFromMenu<FrmCreateTheme>(main, main.mnuTools, "ساخت پوسته");
                var group = Field<UserControls.UCButton>(theme, "txtGroupBackColor");
                Assert.Equal(Color.White.ToArgb(), group.BackColor.ToArgb());
                group.BackColor = Color.FromArgb(255, 61, 70, 80);
                Call(theme, "btnOk_Click", null, System.EventArgs.Empty);

                var periods = OpenFromMenu<Menu__Cost.Browse_CostTimeDomain>(main, main.mnuCost, "دوره های زمانی هزینه");
                Assert.Equal(Color.FromArgb(255, 61, 70, 80).ToArgb(), Field<UserControls.NewUCGroupPanel>(periods, "gpAll").BackgroundStyle.BackColor.ToArgb());
                theme = OpenFromMenu<FrmCreateTheme>(main, main.mnuTools, "ساخت پوسته");
                Assert.Equal(Color.FromArgb(255, 61, 70, 80).ToArgb(), Field<UserControls.UCButton>(theme, "txtGroupBackColor").BackColor.ToArgb());
            }
            finally
            {
                System.IO.File.Delete(Utilities.GlobalFields.ThemeFile);
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
}
}
