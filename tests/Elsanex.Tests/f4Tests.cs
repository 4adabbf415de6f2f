using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens whose empty bodies were filled: each opened from the main window's menu with rows in the database.</summary>
    [Collection("Database")]
    public class f4Tests
    {
        public f4Tests(DatabaseFixture database)
        {
        }

        static Form Open(ToolStripMenuItem area, string caption, frmMainDefualt main)
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild ?? main.MdiChildren.Last();
        }

        [Fact]
        public void TaxPayrollRelationsListTheStoredRelationsByCode()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<RelationMaliatHoghoughRiz>().DeleteAllOnSubmit(db.GetTable<RelationMaliatHoghoughRiz>());
                db.GetTable<RelationMaliatHoghoughRiz>().InsertAllOnSubmit(new[]
                {
                    new RelationMaliatHoghoughRiz { Code = 418, Name = "حقوق پایه" },
                    new RelationMaliatHoghoughRiz { Code = 417, Name = "اضافه کار" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = Open(main.mnuHoghough, "ارتباط پارامترهای مالیات با حقوق", main);
                var grid = (DataGridView)screen.Controls.Find("dgv", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { 417L, 418L }, rows.Select(r => r.Cells["RelationMaliatHoghoughRizCode"].Value).ToArray());
                Assert.Equal("اضافه کار", rows[0].Cells["RelationMaliatHoghoughRizName"].Value);

                // Enter adds a relation in its dialog (a code taken is refused), F2 renames the current one, F5 deletes it
                string refused = null;
                System.Action<Keys, string, string> press = (key, code, name) =>
                {
                    using (var messages = new Timer { Interval = 20 })
                    using (var timer = new Timer { Interval = 20 })
                    {
                        messages.Tick += (s, e) =>
                        {
                            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                            refused = System.Convert.ToString(box?.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box)) ?? refused;
                            box?.Close();
                        };
                        timer.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<___EditRelationMaliatHoghoghRiz>().FirstOrDefault(f => f.Visible);
                            if (dialog == null)
                                return;
                            timer.Stop();
                            if (code != null)
                                dialog.Controls.Find("txtCode", true).Single().Text = code;
                            if (name != null)
                                dialog.Controls.Find("txtName", true).Single().Text = name;
                            ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                            if (dialog.DialogResult == DialogResult.None)
                                ((Button)dialog.Controls.Find("btnCancel", true).Single()).PerformClick();
                        };
                        messages.Start();
                        timer.Start();
                        screen.GetType().GetMethod("OnKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { new KeyEventArgs(key) });
                    }
                };
                System.Func<string> shown = () => string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
                press(Keys.Enter, "419", "پاداش");
                Assert.Equal(419L, grid.CurrentRow.Cells[0].Value);
                press(Keys.Enter, "417", "تکراری");
                Assert.Equal("کد وارد شده معتبر نیست یا تکراری است", refused);
                Assert.Equal("417 اضافه کار, 418 حقوق پایه, 419 پاداش", shown());
                grid.CurrentCell = grid.Rows[1].Cells[0];
                press(Keys.F2, null, "حقوق پایه ماهانه");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                press(Keys.F5, null, null);
                Assert.Equal("418 حقوق پایه ماهانه, 419 پاداش", shown());
            }
            finally
            {
                main.Dispose();
            }
        }
        [Fact]
        public void WorkingFacePickerListsTheFacesByCodeAndGivesTheChosenOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<SynehKar>().DeleteAllOnSubmit(db.GetTable<SynehKar>());
                db.GetTable<SynehKar>().InsertAllOnSubmit(new[]
                {
                    new SynehKar { RecordID = System.Guid.NewGuid(), Code = 9418, Name = "سینه شمالی" },
                    new SynehKar { RecordID = System.Guid.NewGuid(), Code = 9417, Name = "سینه جنوبی" },
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            Browse_SelectSynehKar picker = null;
            object[] codes = null;
            var timer = new Timer { Interval = 20 };
            try
            {
                main.Show();
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Browse_SelectSynehKar>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible)
                        return;
                    timer.Stop();
                    picker = dialog;
                    var grid = (DataGridView)dialog.Controls.Find("dataGridView1", true).Single();
                    codes = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value).ToArray();
                    grid.CurrentCell = grid.Rows[1].Cells["Code"];
                    var bar = (Fennotro8BubbleBar)dialog.Controls.Find("fennotro8BubbleBar1", true).Single();
                    bar.Buttons["btnEnter"].PerformClick();
                };
                timer.Start();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "انتخاب سینه کار").PerformClick();
                Assert.Equal(new object[] { 9417, 9418 }, codes);
                Assert.Equal(9418, picker.codeSynehKar);
                Assert.Equal("سینه شمالی", picker.nameSynehKar);
                Assert.Equal(DialogResult.OK, picker.DialogResult);
            }
            finally
            {
                timer.Dispose();
                if (picker != null)
                    picker.Dispose();
                main.Dispose();
            }
        }
        [Fact]
        public void PhoneBookEntrySavesTheContactWithItsMobilesAndOpensItsGroups()
        {
            var main = Program.Start("admin", "admin");
            frmTelAddToGroup groups = null;
            var timer = new Timer { Interval = 20 };
            try
            {
                var screen = Open(main.mnuClub, "اشخاص دفترچه تلفن", main);
                Assert.IsType<frmAddAshkhas>(screen);
                int contacts;
                using (var db = new LinqDataBaseDataContext())
                    contacts = db.tels.Count();
                // with no name it tells so and saves nothing
                string warning = null;
                var refuse = new Timer { Interval = 20 };
                refuse.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    refuse.Stop();
                    warning = box.Text;
                    box.Close();
                };
                refuse.Start();
                ((Button)screen.Controls.Find("btnAdd", true).Single()).PerformClick();
                refuse.Dispose();
                Assert.Equal(screen.Text, warning);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(contacts, db.tels.Count());
                screen.Controls.Find("txtFName", true).Single().Text = "مخاطب ۹۴۱۹";
                screen.Controls.Find("txtMobile1", true).Single().Text = "09120009419";
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<frmTelAddToGroup>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible)
                        return;
                    timer.Stop();
                    groups = dialog;
                    dialog.Close();
                };
                timer.Start();
                ((Button)screen.Controls.Find("btnAdd", true).Single()).PerformClick();
                Assert.NotNull(groups);
                using (var db = new LinqDataBaseDataContext())
                {
                    var m = db.telmobiles.Single(x => x.Mobile == "09120009419");
                    Assert.Equal("مخاطب 9419", db.tels.Single(x => x.ID == m.TelID).Name);
                }
                Assert.Equal("", screen.Controls.Find("txtFName", true).Single().Text);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }
    }
}
