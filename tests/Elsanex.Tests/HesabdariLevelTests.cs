using System;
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
        public void LevelScreenShowsTheLevelTreeUnderTheBranchAndAddsATypeUnderANode()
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
                // under پوشاک, whose parent صنف has a one-digit ID, a type is added as a kind of صنف's (servgroup)
                AddLevelOnScreen(screen, root.Nodes[0].Nodes[0], "پیراهن");
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal((byte)Utilities.EnTypeAfloat.servgroup, db.GetTable<levelafloat>().Single(l => l.f_name == "پیراهن" && l.IDUniqeKeyLevelAfloat == 2).typeafloat);
        }

        [Fact]
        public void LevelScreenAddsAGroupUnderTheBranchOfAnEmptyTableAndRefusesItsNameTwice()
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM [dbo].[levelafloat]");
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<frmAddLevelAfloat>(main, "معرفی نوع دارایی");
                AddLevelOnScreen(screen, Field<TreeView>(screen, "TreeLevelAfloat").Nodes[0], "صنف");
                screen.Close();
                screen = OpenFromMenu<frmAddLevelAfloat>(main, "معرفی نوع دارایی");
                Assert.Equal(new[] { "دارایی: این دارایی تکراریست" }, AddLevelOnScreen(screen, Field<TreeView>(screen, "TreeLevelAfloat").Nodes[0], "صنف"));
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal((byte)Utilities.EnTypeAfloat.group, db.GetTable<levelafloat>().Single(l => l.IDUniqeKeyLevelAfloat == 0).typeafloat);
        }

        /// <summary>Double-clicks the node, types the name and adds it, confirming; the other messages shown, as "caption: text".</summary>
        static string[] AddLevelOnScreen(frmAddLevelAfloat screen, TreeNode node, string name)
        {
            var messages = new System.Collections.Generic.List<string>();
            var tree = Field<TreeView>(screen, "TreeLevelAfloat");
            tree.SelectedNode = node;
            screen.GetType().GetMethod("TreeLevelAfloat_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { tree, null });
            Field<Amin8TextBox>(screen, "txtFName").Text = name;
            using (var answer = new Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.GetType().Name.Contains("MessageBox") || f.Text == "پیام ثبت")).ToList())
                    {
                        var text = Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                        if (!text.StartsWith("ایا دارایی") && box.Text != "پیام ثبت")
                            messages.Add(box.Text + ": " + text);
                        box.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                Field<Button>(screen, "btnAdd").PerformClick();
            }
            return messages.ToArray();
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

        static void AddVoucherRow(LinqDataBaseDataContext db, decimal number, string date, int sanadType, decimal code, decimal bedeh, decimal bestan)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [UserId], [SanadType]) VALUES ({0}, {1}, {2}, {3}, {4})",
                Program.User.year_id, number, date, Program.User.ID, sanadType);
            long codeRooz = db.ExecuteQuery<long>("SELECT MAX([CodeRooz]) FROM [dbo].[roozheader]").First();
            db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [bedeh], [bestan]) VALUES ({0}, 1, {1}, {2}, {3})", codeRooz, code, bedeh, bestan);
        }

        [Fact]
        public void AccountActivityShowsTheBalanceOfTheAccountUpToTheDate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[rooz]");
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader]");
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (101, {0})", "صندوق ها");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (10101, {0}, 101)", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (10102, {0}, 101)", "بانک");
                AddVoucherRow(db, 1, "1405/01/10", (int)Utilities.EnSanadISGhanone.Ghatie, 10101, 1000, 0);
                AddVoucherRow(db, 2, "1405/02/10", (int)Utilities.EnSanadISGhanone.Movaghat, 10101, 0, 300);
                AddVoucherRow(db, 3, "1405/03/10", (int)Utilities.EnSanadISGhanone.Ghatie, 10101, 50, 0);
                AddVoucherRow(db, 4, "1405/02/11", (int)Utilities.EnSanadISGhanone.Ghatie, 10102, 70, 0);
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<frmBaresiyeKarKardOnHesab>(main, "بررسی کارکرد حساب");
                // the first final account is offered
                var code = Field<TextBox>(screen, "txtCodeHesab");
                Assert.Equal("10101", code.Text);
                Field<TextBox>(screen, "txtTaTarikh").Text = "1405/02/30";
                Field<Button>(screen, "btnShow").PerformClick();
                Assert.Equal("700", Field<Control>(screen, "labMandeh").Text);
                Assert.Equal(new[] { 1000m, 700m }, Field<System.Data.DataTable>(screen, "dtBaresiyeKarKard").Rows.Cast<System.Data.DataRow>().Select(r => (decimal)r["mandeh"]));
                // final vouchers only
                Field<ComboBox>(screen, "myComboBox1").SelectedIndex = 1;
                Field<TextBox>(screen, "txtTaTarikh").Text = "1405/12/29";
                Field<Button>(screen, "btnShow").PerformClick();
                Assert.Equal("1,050", Field<Control>(screen, "labMandeh").Text);
            }
        }

        [Fact]
        public void DebtorsDialogTakesAnExistingAccountAndRefusesAnUnknownOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (101, {0}, 1)", "بدهکاران");
            }
            frmListBedBes dialog = null;
            string refused = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                if (message != null)
                {
                    refused = message.Text;
                    message.Close();
                    return;
                }
                dialog = Application.OpenForms.OfType<frmListBedBes>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                var code = Field<TextBox>(dialog, "txtCodeHesab");
                var sabt = Field<Button>(dialog, "btnSabt");
                // the click is posted, so that this tick ends before the click's message box opens
                code.Text = refused == null ? "999" : "101";
                if (refused != null)
                    timer.Stop();
                dialog.BeginInvoke((Action)(() => sabt.PerformClick()));
                if (refused == null)
                    timer.Interval = 300;
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "برگه بدهکاران").PerformClick();
                timer.Dispose();
            }
            Assert.NotNull(refused);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("بدهکاران", dialog.NameHesab);
            Assert.Equal("101", dialog.txtCodeHesabText);
            // the account and the period boxes stand on the dialog, where the user sees them
            Assert.All(new[] { "txtCodeHesab", "TxtDateModate", "txtTaTarikh" }, name => Assert.Same(dialog, Field<TextBox>(dialog, name).FindForm()));
            // "without closing vouchers" starts checked: the period moves back 36500 days
            Assert.True(dialog.ShowWithoutEndDoc);
            Assert.Equal(Utilities.PersianDate.ToShamsi(clsControler.MyFunctions.GetAzTarikh(Program.User).AddDays(-36500)), dialog.DateModat);
        }

        [Fact]
        public void CostAllocationShowsTheDetailAccountRowsAndWritesThemBackMovedAndEdited()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[TblTafsili_Masraf_Tajmi]");
                db.ExecuteCommand("INSERT INTO [dbo].[TblTafsili_Masraf_Tajmi] ([marksign], [Caption], [DarsadCost]) VALUES ({0}, {1}, 12.5)", "1", "حمل");
                db.ExecuteCommand("INSERT INTO [dbo].[TblTafsili_Masraf_Tajmi] ([marksign], [Caption], [DarsadCost]) VALUES ({0}, {1}, 30)", "2", "بیمه");
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseMasrafTajmi>(main, "مصارف تجمیعی");
                var grid = Field<DataGridView>(screen, "dgv");
                // the screen sets its columns again on each resize, and keeps them
                int columns = grid.Columns.Count;
                grid.Width += 30;
                Assert.Equal(columns, grid.Columns.Count);
                Assert.Equal(new[] { "حمل", "بیمه" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Caption"].Value));
                Assert.Equal(12.5m, grid.Rows[0].Cells["DarsadCost"].Value);
                screen.GetType().GetMethod("DoDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
                Assert.Equal(new[] { "بیمه", "حمل" }, screen.VMasrafTajmi.Select(r => r.Caption));
                // نمایش writes the grid's rows back, in its order, with the percentage the user typed
                grid.Rows[0].Cells["DarsadCost"].Value = 45m;
                Field<Button>(screen, "btnShow").PerformClick();
                Assert.True(screen.IsDisposed);
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "بیمه:45.00", "حمل:12.50" }, db.ExecuteQuery<clsViewMasrafTajmi>("SELECT * FROM [dbo].[TblTafsili_Masraf_Tajmi] ORDER BY [ID]").Select(r => r.Caption + ":" + r.DarsadCost.ToString("0.00")));
        }

        [Fact]
        public void DescriptionPickerListsTheDescriptionsAndHandsBackTheOneDoubleClicked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ssharh]");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [title], [sshhrN]) VALUES (0, {0}, {1}, 1)", "بابت خرید کالا", "خرید");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [title], [sshhrN]) VALUES (0, {0}, {1}, 0)", "بابت فروش کالا", "فروش");
            }
            DataLoad.Refresh("ssharh");
            Browse_SelectSharh picker = null;
            string[] shown = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                picker = Application.OpenForms.OfType<Browse_SelectSharh>().FirstOrDefault(f => f.Visible);
                if (picker == null)
                    return;
                timer.Stop();
                var grid = Field<DataGridView>(picker, "dataGridView1");
                shown = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["sshhr"].Value).ToArray();
                grid.CurrentCell = grid.Rows[1].Cells["sshhr"];
                picker.GetType().GetMethod("dataGridView1_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(picker, new object[] { grid, new DataGridViewCellEventArgs(0, 1) });
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب شرح").PerformClick();
                timer.Dispose();
            }
            Assert.Equal(new[] { "بابت خرید کالا", "بابت فروش کالا" }, shown);
            Assert.Equal(DialogResult.OK, picker.DialogResult);
            Assert.Equal("بابت فروش کالا", picker.sharh);
        }

        [Fact]
        public void DescriptionPickerOfTheSupervisorListShowsOnlyTheDescriptionsOfferedThere()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ssharh]");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [sshhrN]) VALUES (0, {0}, 1)", "بابت خرید کالا");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr], [sshhrN]) VALUES (0, {0}, 0)", "بابت فروش کالا");
                db.ExecuteCommand("INSERT INTO [dbo].[ssharh] ([Sharh_Group], [sshhr]) VALUES (0, {0})", "بابت حمل");
            }
            DataLoad.Refresh("ssharh");
            string[] shown = null;
            using (var picker = new Browse_SelectSharh(Program.User, Utilities.EnSetrr.Browse, Utilities.Enssharh.B))
            {
                picker.Shown += (s, e) =>
                {
                    shown = Field<DataGridView>(picker, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["sshhr"].Value).ToArray();
                    picker.BeginInvoke((Action)picker.Close);
                };
                picker.ShowDialog();
            }
            Assert.Equal(new[] { "بابت خرید کالا" }, shown);
        }
    }
}
