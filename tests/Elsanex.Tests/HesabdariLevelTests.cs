using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The floating-level and account-report jobs of the accounting menu, on a fresh database.</summary>
    [Collection("Database")]
    public class HesabdariLevelTests
    {
        public HesabdariLevelTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static void AddLevel(LinqDataBaseDataContext db, long id, long parent, string name, string code, Utilities.EnTypeAfloat type)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[levelafloat] ([IDLevelafloat], [IDUniqeKeyLevelAfloat], [f_name], [f_code], [typeafloat]) VALUES ({0}, {1}, {2}, {3}, {4})",
                id, parent, name, code, (int)type);
        }

        [Fact]
        public void LevelScreenShowsTheLevelTreeUnderTheBranch()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[levelafloat]");
                AddLevel(db, 1, 0, "صنف", "1", Utilities.EnTypeAfloat.group);
                AddLevel(db, 2, 1, "پوشاک", "101", Utilities.EnTypeAfloat.servgroup);
                AddLevel(db, 3, 0, "کالا", "2", Utilities.EnTypeAfloat.group);
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<frmAddLevelAfloat>(main, "معرفی نوع دارایی");
                var tree = Field<TreeView>(screen, "TreeLevelAfloat");
                var root = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(new[] { "صنف 000000001", "کالا 000000002" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("پوشاک 000000101", root.Nodes[0].Nodes[0].Text);
                Assert.Equal("2", root.Nodes[0].Nodes[0].Name);
            }
        }

        [Fact]
        public void LevelsAreAddedUnderTheirParentOnceByNameAndKeepTheirSubLevels()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[levelafloat]");
                AddLevel(db, 5, 0, "صنف", "1", Utilities.EnTypeAfloat.group);
            }
            var levels = new clsLevelAfloat();
            var added = new levelafloat { f_name = "پوشاک", f_code = "101", typeafloat = (byte)Utilities.EnTypeAfloat.servgroup };
            Assert.Equal(enmError.Success, levels.InsertLevelAfloat(Program.User, added, new levelafloat { IDLevelafloat = 5 }, true).Code);
            Assert.Equal(6, added.IDLevelafloat);
            Assert.Equal(enmError.DuplicateEntry, levels.InsertLevelAfloat(Program.User, new levelafloat { f_name = "پوشاک", f_code = "102" }, new levelafloat { IDLevelafloat = 5 }, true).Code);
            Assert.Equal(enmError.Errorinmethod, levels.InsertLevelAfloat(Program.User, new levelafloat { f_name = "x", f_code = "9" }, new levelafloat { IDLevelafloat = 99 }, true).Code);
            Assert.Equal(enmError.Errorinmethod, levels.DeleteLevelAfloat(Program.User, new levelafloat { IDLevelafloat = 5 }).Code);
            Assert.Equal(enmError.Success, levels.DeleteLevelAfloat(Program.User, new levelafloat { IDLevelafloat = 6 }).Code);
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(1, db.GetTable<levelafloat>().Count());
        }

        [Fact]
        public void AccountListShowsEachAccountWithItsFloatingLevels()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewLevelAfloat]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10101, {0})", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (10102, {0})", "بانک");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewLevelAfloat] ([code], [IDLevelAfloat], [name], [CodeHesab], [TAfloat], [nameTypeLevelAfloat]) VALUES (1, 7, {0}, 10102, 1, {1})", "شعبه مرکزی", "شعبه");
                db.ExecuteCommand("INSERT INTO [dbo].[ViewLevelAfloat] ([code], [IDLevelAfloat], [name], [CodeHesab], [TAfloat], [nameTypeLevelAfloat]) VALUES (2, 8, {0}, 10102, 2, {1})", "پروژه الف", "پروژه");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseHesabLevel>(main, "فهرست حساب ها با سطوح شناور");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(10101m, grid.Rows[0].Cells["code_hesab"].Value);
                Assert.Equal("بانک", grid.Rows[1].Cells["Onvan"].Value);
                Assert.Equal("شعبه مرکزی", grid.Rows[1].Cells["nameLevelAfloatL1"].Value);
                Assert.Equal("پروژه", grid.Rows[1].Cells["nameTypeLevelAfloatL2"].Value);
                Assert.Null(grid.Rows[0].Cells["nameLevelAfloatL1"].Value);
                Assert.Equal("تعداد : 2", Field<Control>(screen, "labCount").Text);
            }
        }
    }
}
