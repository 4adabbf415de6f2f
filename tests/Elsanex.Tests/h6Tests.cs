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
    }
}
