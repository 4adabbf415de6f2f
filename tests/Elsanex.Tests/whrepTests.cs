using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class whrepTests
    {
        public whrepTests(DatabaseFixture database)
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

        static T Open<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void StockPriceListSearchKeepsTheNamesOfItsStoreAndGroup()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Browse_MojodiKalaPrice>(main, main.mnuWarehouse, "موجودی کالا با قیمت");
                var keep = screen.filterMethod("CalaName", " مرمر ", FilterOperand.Contains).Compile();
                Assert.True(keep(new ViewMojodiKalaPrice { AnbarCode = 0, GroupSelectedDocCode = 0, CalaName = "سنگ مرمر سفید" }));
                Assert.False(keep(new ViewMojodiKalaPrice { AnbarCode = 5, GroupSelectedDocCode = 0, CalaName = "سنگ مرمر" }));
                Assert.False(keep(new ViewMojodiKalaPrice { AnbarCode = 0, GroupSelectedDocCode = 0, CalaName = "گرانیت" }));
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void GoodsTreeListsTheGoodsOfTheGroupPickedAndFindsAnItemByCode()
        {
            int stone;
            using (var db = new LinqDataBaseDataContext())
            {
                var group = new type { code = 9301, codetype = 9301, name = "نوع سنگ" };
                db.types.InsertOnSubmit(group);
                db.SubmitChanges();
                stone = group.idtype;
                // the goods' group is named from the goods groups
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = stone, NameGorouheKala = "سنگ های تزئینی" });
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 9301, NameKala = "مرمر تزئینی", Barcod = "9301", CodeGorouh = stone },
                    new Kala { idKala = 9302, NameKala = "گرانیت تزئینی", Barcod = "9302", CodeGorouh = stone },
                    new Kala { idKala = 9303, NameKala = "چسب کاشی", Barcod = "9303", CodeGorouh = -1 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "کد کالا" && f.Visible);
                if (ask == null)
                    return;
                ask.Controls.OfType<TextBox>().Single().Text = "9302";
                ask.Controls.OfType<Button>().Single().PerformClick();
            };
            try
            {
                main.Show();
                timer.Start();
                var screen = Open<Menu__Warehouse.F_ReportWarehouse.BrowseTreeGoodsReport>(main, main.mnuWarehouse, "درخت گروه های کالا");
                timer.Stop();
                var grid = All(screen).OfType<DataGridView>().First();
                Assert.Equal(9302, ((clsViewTreeGoodsReport)grid.CurrentRow.DataBoundItem).PropCodeCala);
                Assert.Equal("سنگ های تزئینی", grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewTreeGoodsReport)r.DataBoundItem).Single(r => r.PropCodeCala == 9301).PropNameType);

                var tree = All(screen).OfType<TreeView>().First();
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => ((type)n.Tag).idtype == stone);
                Application.DoEvents();
                Assert.Equal(new[] { 9301, 9302 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((clsViewTreeGoodsReport)r.DataBoundItem).PropCodeCala).OrderBy(c => c));
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ParentGoodsFinderOffersItsStandardButtonsAndSearchesCodeAndName()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Browse_FindParentKala>(main, main.mnuWarehouse, "یافتن کالای مادر");
                var bar = All(screen).OfType<Amin8BubbleBar>().Single();
                Assert.Equal(new[] { "btnSearch", "btnSelect", "btnOk", "btnPrintWithShow", "btnPrintWithOutShow", "btnHome", "btnEnd", "btnSort",
                    "btnRefreshData", "btnSelectAll", "btnUnSelectAll", "btnExit" }, bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Select(b => b.Name));
                Assert.Equal(new[] { "vNamadKala", "vNameKala", "vNameVahedAsli", "vTedad" },
                    All(screen).OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));

                var rows = new[]
                {
                    new clsViewFindParentKala { vNamadKala = "9401", vNameKala = "میز سنگی", vNameVahedAsli = "عدد", vTedad = 2 },
                    new clsViewFindParentKala { vNamadKala = "9402", vNameKala = "پایه فلزی", vNameVahedAsli = "عدد", vTedad = 4 }
                };
                Assert.Equal(new[] { "9401" }, rows.Where(screen.filterMethod("", "سنگ", FilterOperand.Contains).Compile()).Select(r => r.vNamadKala));
                Assert.Equal(new[] { "9402" }, rows.Where(screen.filterMethod("", "02", FilterOperand.Contains).Compile()).Select(r => r.vNamadKala));
                bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "btnExit").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void WorkflowListPicksTheSelectedWorkflowsOnEnter()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<workflow>().InsertAllOnSubmit(new[] { new workflow { Code = 71, Name = "تایید فاکتور" }, new workflow { Code = 72, Name = "پیگیری چک" } });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = Open<Browse_Workflow>(main, main.mnuClub, "انتخاب گردش کار");
                var grid = All(screen).OfType<DataGridView>().Single();
                var names = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)((System.Data.DataRowView)r.DataBoundItem)["Name_W"]).ToList();
                Assert.Contains("تایید فاکتور", names);
                int row = names.IndexOf("پیگیری چک");
                grid.ClearSelection();
                grid.Rows[row].Selected = true;
                Assert.True(screen.RunHotkey(Keys.Enter));
                Assert.Equal(72, screen.LstSelected.Single().Code_W);
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void WorkflowTaskDialogRefusesAnEmptyNameThenSavesTheTask()
        {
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
                var screen = Open<frmAddEditWorkflowTask>(main, main.mnuClub, "وظیفه جدید گردش کار");
                T Field<T>(string name) => (T)typeof(frmAddEditWorkflowTask).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(screen);
                var register = Field<Button>("btnRegister");

                register.PerformClick();
                Assert.Contains(messages, m => m.Contains("txtTaskName"));
                Assert.False(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                    Assert.DoesNotContain(db.GetTable<clsViewWorkflowTask>(), t => t.Name == "بررسی سفارش");

                Field<TextBox>("txtTaskName").Text = "بررسی سفارش";
                Field<RadioButton>("rbOtherUser").Checked = true;
                Field<TextBox>("txtTaskCode").Text = "5";
                register.PerformClick();
                Assert.True(screen.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    var task = db.GetTable<clsViewWorkflowTask>().Single(t => t.Name == "بررسی سفارش");
                    Assert.Equal(1, task.TaskOtherUser);
                    Assert.Equal(EnTypeTask.ConditionMultiState, task.TypeTask);
                    Assert.Null(task.DelayDay);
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
