using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The chart designs' column designer, opened from the saved designs' list on the main window's menu.</summary>
    [Collection("Database")]
    public class h15Tests
    {
        public h15Tests(DatabaseFixture database)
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

        /// <summary>Runs the action on the first shown message box once the message loop shows it.</summary>
        static Timer WhenMessageShown(System.Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ChartDesignKeepsThePickedColumnsInTheirOrderShowsThemFirstAndRefusesNone()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 15151, Title = "طرح h15" });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                main.Show();
                main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "طراحی نمودار").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<Browse_ChartDesign>().Last();
                Call(list, "Browse_ChartDesign_Shown", null, System.EventArgs.Empty);
                var designs = Field<Amin8DataGridView>(list, "tblChkTemplateDataGridView");
                designs.CurrentCell = designs.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Title"].Value == "طرح h15").Cells[0];
                int id = (int)((DataRowView)designs.CurrentRow.DataBoundItem)["TblChkTemplateId"];

                Call(list, "DoDesign");
                var designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                var rows = designer.dt.Rows.Cast<DataRow>().ToList();
                Assert.True(rows.Count > 10);
                Assert.DoesNotContain(rows, r => (bool)r["Selected"]);
                int first = (int)rows[7]["ID"], second = (int)rows[2]["ID"];
                rows[7]["Selected"] = true;
                rows[7]["Sort"] = 1;
                rows[2]["Selected"] = true;
                rows[2]["Sort"] = 2;
                Field<Amin8TextBox>(designer, "txtTitle").Text = "فروش h15";
                Call(designer, "btnOk_Click", null, System.EventArgs.Empty);
                using (var db = new LinqDataBaseDataContext())
                {
                    var fields = db.GetTable<tblChartField>().Where(f => f.ChkTemplate_ID == id).OrderBy(f => f.Sort).ToList();
                    Assert.Equal(new[] { first, second }, fields.Select(f => f.ColumnCode));
                    Assert.Equal(new[] { 1, 2 }, fields.Select(f => f.Sort));
                    Assert.Equal((string)rows[7]["FieldName"], fields[0].SelectedData);
                    Assert.Equal("فروش h15", db.tblchktemplates.Single(t => t.TblChkTemplateId == id).Text);
                }

                Call(list, "DoShow");
                designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                var grid = Field<Amin8DataGridView>(designer, "grdColumns");
                Assert.Equal(new object[] { first, second }, new[] { grid.Rows[0].Cells["ID"].Value, grid.Rows[1].Cells["ID"].Value });
                Assert.Equal(2, designer.dt.Rows.Cast<DataRow>().Count(r => (bool)r["Selected"]));
                Assert.False(Field<UserControls.UCButton>(designer, "btnOk").Enabled);
                Assert.Equal("فروش h15", Field<Amin8TextBox>(designer, "txtTitle").Text);

                Call(list, "DoEdit");
                designer = main.MdiChildren.OfType<frmAddEditReportColumn>().Last();
                Call(designer, "DoAllRowsOperation");
                Assert.All(designer.dt.Rows.Cast<DataRow>(), r => Assert.True((bool)r["Selected"]));
                Call(designer, "DoAllRowsOperation");
                bool refused = false;
                using (WhenMessageShown(m => { refused = true; m.Close(); }))
                    Call(designer, "btnOk_Click", null, System.EventArgs.Empty);
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(2, db.GetTable<tblChartField>().Count(f => f.ChkTemplate_ID == id));
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
    }
}
