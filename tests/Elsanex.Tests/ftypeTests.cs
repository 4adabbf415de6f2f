using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Invoice types' list (J37), opened from the sales menu on a fresh database.</summary>
    [Collection("Database")]
    public class ftypeTests
    {
        public ftypeTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.FactorType");
                db.ExecuteCommand("INSERT INTO dbo.FactorType (FI, FT_Code, Name, AccountingCode) VALUES ({0}, {1}, {2}, {3})", 1m, "S", "فروش", "4101");
                db.ExecuteCommand("INSERT INTO dbo.FactorType (FI, FT_Code, Name, AccountingCode) VALUES ({0}, {1}, {2}, {3})", 2m, "B", "خرید", "5101");
            }
        }

        static Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        static Browse_FactorType Open(frmMainDefualt main)
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انواع فاکتور").PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<Browse_FactorType>().Last();
        }

        static DevComponents.DotNetBar.BubbleButton Button(Form screen, string name)
        {
            var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
            return bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>()).Single(b => b.Name == name);
        }

        static string[] Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
        }

        static string[] SavedNames()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<factortype>().OrderBy(t => t.FI).Select(t => t.Name).ToArray();
        }

        [Fact]
        public void InvoiceTypesListShowsTheTypesAndAddsANamedOne()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = Open(main);
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                Assert.Equal(new[] { "فروش", "خرید" }, Names(grid));
                Assert.Equal(1m, grid.Rows[0].Cells["FI"].Value);

                Button(screen, "Add").PerformClick();
                var add = Application.OpenForms.OfType<Transite_FactorType>().Single();
                try
                {
                    bool refused = false;
                    using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), m => { refused = true; m.Close(); }))
                        Assert.False(add.DoSave());
                    Assert.True(refused);

                    add.Controls.Find("txtFT_Code", true).Single().Text = "R";
                    add.Controls.Find("txtName", true).Single().Text = "برگشت از فروش";
                    add.Controls.Find("txtAccountingCode", true).Single().Text = "4102";
                    Assert.True(add.DoSave());
                }
                finally
                {
                    add.Dispose();
                }
                Assert.Equal(new[] { "فروش", "خرید", "برگشت از فروش" }, SavedNames());
                Assert.Equal(3m, grid.Rows[2].Cells["FI"].Value);
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        [Fact]
        public void EditOpensTheCurrentTypeAndWritesItsNewName()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = Open(main);
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                grid.CurrentCell = grid.Rows[1].Cells["Name"];
                Button(screen, "Edit").PerformClick();
                var edit = Application.OpenForms.OfType<Transite_FactorType>().Single();
                try
                {
                    Assert.Equal("خرید", edit.Controls.Find("txtName", true).Single().Text);
                    edit.Controls.Find("txtName", true).Single().Text = "خرید داخلی";
                    Assert.True(edit.DoSave());
                }
                finally
                {
                    edit.Dispose();
                }
                Assert.Equal(new[] { "فروش", "خرید داخلی" }, SavedNames());
                Assert.Equal(new[] { "فروش", "خرید داخلی" }, Names(grid));
            }
        }

        [Fact]
        public void SelectWithNoRowTickedHandsBackTheNumberAskedFor()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = Open(main);
                using (WhenShown(f => f.Controls.Find("cmbValue", true).Any(), f =>
                {
                    f.Controls.Find("cmbValue", true).Single().Text = "2";
                    ((System.Windows.Forms.Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                }))
                    Button(screen, "Select").PerformClick();
                Assert.Equal(new long[] { 2 }, screen.SelectedRows);
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void SortAsksTheColumnThenTheOrderAndSortsTheRowsByName()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = Open(main);
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                // the column (2: name), then the order (0: ascending)
                var answers = new System.Collections.Generic.Queue<string>(new[] { "2", "0" });
                var answered = new System.Collections.Generic.List<Form>();
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Controls.Find("cmbValue", true).Any() && !answered.Contains(f));
                        if (box == null || answers.Count == 0)
                            return;
                        answered.Add(box);
                        box.Controls.Find("cmbValue", true).Single().Text = answers.Dequeue();
                        ((System.Windows.Forms.Button)box.Controls.Find("btnOK", true).Single()).PerformClick();
                    };
                    timer.Start();
                    Button(screen, "Sort").PerformClick();
                }
                Assert.Equal(new[] { "خرید", "فروش" }, Names(grid));
                Assert.Equal(SortOrder.Ascending, grid.SortOrder);
            }
        }

        [Fact]
        public void DeletingAnInvoiceTypeAfterTheQuestionRemovesItFromListAndDatabase()
        {
            using (var main = new frmMainDefualt())
            {
                var screen = Open(main);
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                grid.CurrentCell = grid.Rows[1].Cells["Name"];
                // the question, answered OK, then the notice that the type is deleted
                var answered = new System.Collections.Generic.List<Form>();
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var m = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox") && !answered.Contains(f));
                        if (m == null)
                            return;
                        answered.Add(m);
                        m.DialogResult = DialogResult.OK;
                        m.Close();
                    };
                    timer.Start();
                    Button(screen, "Delete").PerformClick();
                }
                Assert.Equal(2, answered.Count);
                Assert.Equal(new[] { "فروش" }, SavedNames());
                Assert.Equal(new[] { "فروش" }, Names(grid));
            }
        }
    }
}
