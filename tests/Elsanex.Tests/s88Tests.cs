using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The workflow's add/edit window (J88): opened from the workflows list and from the club menu.</summary>
    [Collection("Database")]
    public class s88Tests
    {
        public s88Tests(DatabaseFixture database)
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

        static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

        [Fact]
        public void WorkflowsListEditsTheCurrentWorkflowWithItsTasks()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var flow = new workflow { Code = 8801, Name = "پیگیری سفارش آزمایشی" };
                var other = new workflow { Code = 8802, Name = "تایید چک آزمایشی" };
                db.GetTable<workflow>().InsertAllOnSubmit(new[] { flow, other });
                db.SubmitChanges();
                db.GetTable<clsViewWorkflowTask>().InsertAllOnSubmit(new[]
                {
                    new clsViewWorkflowTask { Workflow_ID = flow.ID, Code = 2, Name = "ارسال کالا آزمایشی" },
                    new clsViewWorkflowTask { Workflow_ID = flow.ID, Code = 1, Name = "ثبت سفارش آزمایشی" },
                    new clsViewWorkflowTask { Workflow_ID = other.ID, Code = 1, Name = "دریافت چک آزمایشی" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            string name = null;
            List<string> tasks = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var screen = Application.OpenForms.OfType<frmAddEditWorkflow>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                name = Field<TextBox>(screen, "txtWorkflowName").Text;
                tasks = All(screen).OfType<NewAmin8DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => ((clsViewWorkflowTask)r.DataBoundItem).Name).ToList();
                screen.Close();
            };
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب گردش کار").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<Browse_Workflow>().Last();
                var grid = All(list).OfType<DataGridView>().Single();
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)((System.Data.DataRowView)r.DataBoundItem)["Name_W"] == "پیگیری سفارش آزمایشی");
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                timer.Start();
                All(list).OfType<Amin8BubbleBar>().Single().Buttons["btnEdit"].PerformClick();
                Assert.Equal("پیگیری سفارش آزمایشی", name);
                Assert.Equal(new[] { "ثبت سفارش آزمایشی", "ارسال کالا آزمایشی" }, tasks);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void NewWorkflowRefusesATakenCodeThenSaves()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<workflow>().InsertOnSubmit(new workflow { Code = 8811, Name = "گردش موجود آزمایشی" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var messages = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                    box.Close();
                }
            };
            try
            {
                main.Show();
                timer.Start();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گردش کار جدید").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmAddEditWorkflow>().Last();
                Field<TextBox>(screen, "txtWorkflowCode").Text = "8811";
                Field<TextBox>(screen, "txtWorkflowName").Text = "گردش تازه آزمایشی";
                var register = Field<Button>(screen, "btnRegister");

                register.PerformClick();
                Assert.Contains(messages, m => m.Contains("کد مورد نظر قبلا در سیستم درج گردیده است."));
                Assert.False(screen.IsDisposed);

                Field<TextBox>(screen, "txtWorkflowCode").Text = "8812";
                register.PerformClick();
                Assert.True(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal(new[] { "گردش موجود آزمایشی" }, db.GetTable<workflow>().Where(w => w.Code == 8811).Select(w => w.Name).ToList());
                    Assert.Equal("گردش تازه آزمایشی", db.GetTable<workflow>().Single(w => w.Code == 8812).Name);
                }
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }
    }
}
