using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The chart of accounts' general accounts, opened from the main window's accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class Acc2bTests
    {
        public Acc2bTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[hesab]");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (1, {0})", "دارایی ها");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (101, {0}, 1)", "صندوق");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (102, {0}, 1)", "بانک");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (10201, {0}, 102)", "بانک ملی");
            }
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Opens the general accounts from the menu; the action runs on the open screen, which is then closed if it stays.</summary>
        static string[] OnGeneralAccounts(System.Action<frmEditRemoveHesabKol> action)
        {
            string[] listed = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var screen = Application.OpenForms.OfType<frmEditRemoveHesabKol>().FirstOrDefault(f => f.Visible);
                if (screen == null)
                    return;
                timer.Stop();
                var list = Field<UserControls.UCObjectList>(screen, "lblHesabKol");
                listed = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
                action(screen);
                if (screen.Visible)
                    screen.Close();
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "حسابهای کل").PerformClick();
                timer.Dispose();
            }
            return listed;
        }

        [Fact]
        public void GeneralAccountIsListedAndAddedMergedWithAnotherUnderTheNextCode()
        {
            var listed = OnGeneralAccounts(screen =>
            {
                Field<Amin8TextBox>(screen, "atxtNameKol").Text = "تنخواه";
                Field<Amin8TextBox>(screen, "mtxtER_CodeKol").Text = "101,10";
                Field<Button>(screen, "btnSabt").PerformClick();
            });
            Assert.Equal(new[] { "101 صندوق", "102 بانک" }, listed);
            using (var db = new LinqDataBaseDataContext())
            {
                var added = db.hesabs.Single(h => h.code == 103);
                Assert.Equal("تنخواه", added.title);
                Assert.Equal(101, added.OwnerKol);
                Assert.Equal(1, added.TypeClass);
                Assert.Equal("103", db.GetTable<hesabn>().Single(n => n.Id == added.OwnerN).Code);
            }
        }

        [Fact]
        public void GeneralAccountIsNotSavedWithoutAMergeCode()
        {
            OnGeneralAccounts(screen =>
            {
                Field<Amin8TextBox>(screen, "atxtNameKol").Text = "تنخواه";
                Field<Button>(screen, "btnSabt").PerformClick();
                Assert.True(screen.Visible);
            });
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(4, db.hesabs.Count());
        }

        [Fact]
        public void GeneralAccountIsEditedUnderItsCodeAndRemovedOnlyWithoutAccountsUnderIt()
        {
            OnGeneralAccounts(screen =>
            {
                Field<UserControls.UCObjectList>(screen, "lblHesabKol").SelectedIndex = 0;
                Field<Amin8TextBox>(screen, "atxtNameKol").Text = "صندوق مرکزی";
                Field<Amin8TextBox>(screen, "mtxtER_CodeKol").Text = "102,10";
                Field<Button>(screen, "btnEslah").PerformClick();
            });
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("صندوق مرکزی", db.hesabs.Single(h => h.code == 101).title);
            Assert.Equal(0, CloseStaticData.RemoveHesabAccount(clsDBHesab.objManager.get_objByCode("101")));
            Assert.Equal(3, CloseStaticData.RemoveHesabAccount(clsDBHesab.objManager.get_objByCode("102")));
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.False(db.hesabs.Any(h => h.code == 101));
                Assert.Equal(102, db.GetTable<hesabn>().Single(n => n.Code == "101").MapId);
                Assert.True(db.hesabs.Any(h => h.code == 102));
            }
        }
            /// <summary>Opens the subsidiary-account screen from the menu and runs the action on it; message boxes are
        /// closed (their texts kept); gives whether the screen closed itself.</summary>
        static bool OnSubsidiaryAccount(System.Action<frmAddHesabMoin> action, System.Collections.Generic.List<string> messages)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
                if (box != null)
                {
                    messages.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + box.Text);
                    box.Close();
                }
            };
            using (var main = new frmMainDefualt())
            {
                main.Show();
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ایجاد حساب معین").PerformClick();
                var screen = main.MdiChildren.OfType<frmAddHesabMoin>().Single();
                action(screen);
                var wait = System.Diagnostics.Stopwatch.StartNew();
                while (!screen.IsDisposed && wait.ElapsedMilliseconds < 1000)
                    Application.DoEvents();
                timer.Dispose();
                return screen.IsDisposed;
            }
        }

        [Fact]
        public void SubsidiaryAccountIsAddedUnderTheFirstGeneralAccountWithTheNextCode()
        {
            string kol = null, code = null;
            var messages = new System.Collections.Generic.List<string>();
            bool closed = OnSubsidiaryAccount(screen =>
            {
                kol = Field<Amin8TextBox>(screen, "mtxtCodeKol").Text;
                code = Field<Amin8TextBox>(screen, "mtxtCodeMoin").Text;
                Field<Amin8TextBox>(screen, "atxtNameMoin").Text = "صندوق شعبه";
                Field<Button>(screen, "btnEslah").PerformClick();
            }, messages);
            Assert.True(closed);
            Assert.Equal("101", kol);
            Assert.Equal("10101", code);
            using (var db = new LinqDataBaseDataContext())
            {
                var added = db.hesabs.Single(h => h.code == 10101);
                Assert.Equal("صندوق شعبه", added.title);
                Assert.Equal(101, added.Code_Hesab_kol);
                Assert.Equal(1, db.ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[hesabsaghfetebarmoshtarak] WHERE [Code_Hesab_Moshtarak] = 10101").Single());
            }
        }

        [Fact]
        public void SubsidiaryAccountWithoutTitleIsRefused()
        {
            var messages = new System.Collections.Generic.List<string>();
            Assert.False(OnSubsidiaryAccount(screen => Field<Button>(screen, "btnEslah").PerformClick(), messages));
            Assert.Single(messages, m => m.EndsWith("خطا"));
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(4, db.hesabs.Count());
        }
            [Fact]
        public void VoucherPermissionReportListsThePermissionsOfTheRangeWithTheirState()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[mojavez]");
                db.ExecuteCommand("INSERT INTO [dbo].[mojavez] ([mojavez_no], [state]) VALUES (12, 8)");
                db.ExecuteCommand("INSERT INTO [dbo].[mojavez] ([mojavez_no], [state]) VALUES (11, 1)");
            }
            using (var main = new frmMainDefualt())
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش مجوز ثبت و اصلاح اسناد").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseReportMojavezSabtVaEslahAsnad>().Single();
                var grid = Field<DataGridView>(screen, "dataGridView1");
                var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
                Assert.Equal(new[] { "mojavez_code ردیف درخواست", "mojavez_no شماره مجوز", "sharh وضعیت" }, shown.Select(c => c.DataPropertyName + " " + c.HeaderText).OrderBy(t => t));
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mojavez_no"].FormattedValue + " " + r.Cells["sharh"].FormattedValue).ToArray();
                Assert.Equal(new[] { "11 در انتظار", "12 صادر شده" }, rows);
                Assert.Equal(viewMojavezSabtVaEslahAsnad.Title, Field<Label>(screen, "lblSearch").Text);
            }
        }
    }
}
