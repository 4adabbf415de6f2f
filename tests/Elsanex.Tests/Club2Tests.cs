using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.MiriTro.Menu__ClienteleClub;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class Club2Tests
    {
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

        [Fact]
        public void GroupSmsPatternsAreTheRowsSelectedAndASaveReplacesThem()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    // the dialog lists every pattern: other tests' go
                    db.ExecuteCommand("DELETE FROM [dbo].[smspattern]");
                    db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = 71, GroupName = "طلایی", TypeGroup = 0 });
                    db.smspatterns.InsertOnSubmit(new smspattern { Name = "تبریک تولد", SMSPatternType = 1, PatternMessageReceiverTypeCaption = "مشتری" });
                    db.smspatterns.InsertOnSubmit(new smspattern { Name = "تبریک نوروز", SMSPatternType = 2, PatternMessageReceiverTypeCaption = "مشتری" });
                    db.SubmitChanges();
                    long birthday = db.smspatterns.Single(p => p.Name == "تبریک تولد").ID;
                    db.clienteleclubgroupsmspatterns.InsertOnSubmit(new clienteleclubgroupsmspattern { ClienteleClubGroupID = 71, SMSPatternID = birthday });
                    db.SubmitChanges();
                }
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "الگوهای پیامک تبریک گروه های باشگاه");
                string[] shown = null, selected = null;
                string groupName = null, warning = null;
                bool saveEnabled = false, closed = false;
                using (WhenShown(f => f is frmAddEditSMSPatternToClubGroup, f =>
                {
                    var screen = (frmAddEditSMSPatternToClubGroup)f;
                    var code = (TextBox)f.Controls.Find("txtGroupID", true).Single();
                    var keyDown = screen.GetType().GetMethod("txtGroupID_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Ctrl+Enter on the group's code finds the group, shows its name and every pattern, the group's selected.
                    code.Text = "71";
                    keyDown.Invoke(screen, new object[] { code, new KeyEventArgs(Keys.Control | Keys.Enter) });
                    groupName = f.Controls.Find("LabGroupName", true).Single().Text;
                    var grid = (DataGridView)f.Controls.Find("amin8DataGridView1", true).Single();
                    shown = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
                    selected = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
                    saveEnabled = f.Controls.Find("BtnSave", true).Single().Enabled;
                    // A code no group has is refused with a warning.
                    code.Text = "79";
                    using (WhenShown(m => m is frmMessege, m => { warning = m.Text + "|" + string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)); m.Close(); }))
                        keyDown.Invoke(screen, new object[] { code, new KeyEventArgs(Keys.Control | Keys.Enter) });
                    // Save keeps the rows selected as the group's patterns, in place of those it had, and closes.
                    grid.Rows[0].Selected = false;
                    grid.Rows[1].Selected = true;
                    ((Button)f.Controls.Find("BtnSave", true).Single()).PerformClick();
                    closed = !f.Visible;
                }))
                    item.PerformClick();
                Assert.Equal("طلایی", groupName);
                Assert.Contains("ذخیره نشده است", warning);
                Assert.Equal(new[] { "تبریک تولد", "تبریک نوروز" }, shown);
                Assert.Equal(new[] { "تبریک تولد" }, selected);
                Assert.True(saveEnabled);
                Assert.True(closed);
                // The database is shared by the tests: take this test's rows out again.
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal(new[] { "تبریک نوروز" }, db.clienteleclubgroupsmspatterns.Where(p => p.ClienteleClubGroupID == 71).ToList()
                        .Select(p => db.smspatterns.Single(x => x.ID == p.SMSPatternID).Name).ToArray());
                    db.clienteleclubgroupsmspatterns.DeleteAllOnSubmit(db.clienteleclubgroupsmspatterns);
                    db.smspatterns.DeleteAllOnSubmit(db.smspatterns);
                    db.clienteleclubgroups.DeleteAllOnSubmit(db.clienteleclubgroups.Where(g => g.Code == 71));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void ArchiveAlarmsOpenFromTheMenuAndTheChosenRowIsHandedBack()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "هشدارهای بایگانی").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseBayganiAlarm>().Last();
                Assert.Equal(0, screen.DTBaygani.Rows.Count);
                Assert.Equal(Utilities.enuRecord.Created, screen.RecordStatus);
                screen.Close();

                // With alarms handed in, the chosen row's Baygani_ID comes back (F10, the screen's Send key).
                var alarms = new System.Data.DataTable();
                alarms.Columns.Add("Baygani_ID", typeof(int));
                alarms.Columns.Add("AlarmText");
                alarms.Rows.Add(7, "تمدید قرارداد");
                using (var browse = new BrowseBayganiAlarm(Program.User, Utilities.EnSetrr.Show, "هشدارها", alarms))
                {
                    browse.Show();
                    var grid = (DataGridView)browse.Controls.Find("grdBayGani", true).Single();
                    Assert.Equal(1, grid.Rows.Count);
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    browse.RunHotkey(Keys.F10);
                    Assert.Equal(7, browse.Baygani_ID);
                }
            }
        }

        [Fact]
        public void CrmInvoicesOpenFromTheMenuAndTheirKeysMoveAndClose()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فاکتورهای مشتریان").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseCRMFactor>().Last();
                Application.DoEvents();
                // Its grid's arrow keys move the current row; Escape closes the screen.
                var grid = (DataGridView)screen.Controls.Find("grdFactor", true).Single();
                grid.DataSource = new[] { new { sh_F = "101" }, new { sh_F = "102" } };
                grid.Rows[0].Selected = true;
                screen.RunHotkey(Keys.Down);
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                screen.RunHotkey(Keys.Escape);
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void CrmParametersShowNumberedWithTheirTemplate()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.viewCRMParameters.InsertOnSubmit(new viewCRMParameter { ID = 901, TemplateID = 3, ParameterName = "نام مشتری", strType = "متن", TemplateName = "تبریک تولد" });
                    db.viewCRMParameters.InsertOnSubmit(new viewCRMParameter { ID = 902, TemplateID = 3, ParameterName = "مانده حساب", strType = "عدد", TemplateName = "تبریک تولد" });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "پارامترهای الگوها").PerformClick();
                var screen = main.MdiChildren.OfType<BrowseCRMParameter>().Last();
                Application.DoEvents();
                var grid = (DataGridView)screen.Controls.Find("grdCRMParameter", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { "نام مشتری", "مانده حساب" }, rows.Select(r => Convert.ToString(r.Cells["ParameterName"].Value)).ToArray());
                Assert.Equal(new[] { "1", "2" }, rows.Select(r => Convert.ToString(r.Cells["radif"].FormattedValue)).ToArray());
                Assert.All(rows, r => Assert.Equal("تبریک تولد", r.Cells["TemplateName"].Value));
                // The bar has the search, sort, export and column setting its handler reads.
                var bar = (DevComponents.DotNetBar.BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
                Assert.Equal(new[] { "btnSearch", "btnSort", "btnWord", "btnExcel", "btnSetting" },
                    bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BaseItem>()).Select(b => b.Name).ToArray());
                screen.Close();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.viewCRMParameters.DeleteAllOnSubmit(db.viewCRMParameters);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void RemindersListTheUsersActiveOnesAndDeactivateTheChosenOne()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                int admin = Program.User.ID;
                using (var db = new LinqDataBaseDataContext())
                {
                    db.CRMAlarms.InsertAllOnSubmit(new[]
                    {
                        new CRMAlarm { Name = "رضایی", Title = "تمدید قرارداد", user_id = admin, Active = true, StartTime = "  :  " },
                        new CRMAlarm { Name = "احمدی", Title = "پیگیری چک", user_id = admin, Active = true, StartTime = "  :  " },
                        new CRMAlarm { Name = "کریمی", Title = "انجام شده", user_id = admin, Active = false, StartTime = "  :  " },
                        new CRMAlarm { Name = "نوری", Title = "کاربر دیگر", user_id = admin + 1, Active = true, StartTime = "  :  " },
                        // due since this morning: its start date is the Persian date as a number
                        new CRMAlarm { Name = "سعیدی", Title = "سررسید", user_id = admin, Active = true, AccountNumber = 5,
                            StartDate = int.Parse(Utilities.PersianDate.TodayString.Replace("/", "")), StartTime = "00:00" },
                    });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "یادآوری ها").PerformClick();
                var screen = main.MdiChildren.OfType<Browse_CRMAlarm>().Last();
                Application.DoEvents();
                var grid = (DataGridView)screen.Controls.Find("dgvCRMAlarm", true).Single();
                Func<string[]> titles = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => ((DataBaseControlers.ViewModels.clsViewCRMAlarm)r.DataBoundItem).Title).ToArray();
                Assert.True(grid.Visible);
                Assert.Equal(new[] { "تمدید قرارداد", "پیگیری چک", "سررسید" }, titles());
                // The screen's timer finds the due reminder and keeps its message as the result.
                Func<string> result = () => { using (var db = new LinqDataBaseDataContext()) return db.CRMAlarms.Single(a => a.Title == "سررسید").Result; };
                for (int i = 0; i < 40 && result() == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Contains("سررسید", result());

                // The chosen reminder is deactivated once the user answers yes, and leaves the list.
                grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                string question = null;
                using (WhenShown(m => m.GetType().Name.Contains("MessageBox"), m => { question = m.Text + "|" + string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)); m.DialogResult = DialogResult.Yes; }))
                    ((Button)screen.Controls.Find("btnDeactive", true).Single()).PerformClick();
                Assert.NotNull(question);
                Assert.Equal(new[] { "تمدید قرارداد", "سررسید" }, titles());
                using (var db = new LinqDataBaseDataContext())
                {
                    var done = db.CRMAlarms.Single(a => a.Title == "پیگیری چک");
                    Assert.False(done.Active);
                    Assert.NotNull(done.StatusDate);
                    db.CRMAlarms.DeleteAllOnSubmit(db.CRMAlarms);
                    db.SubmitChanges();
                }
                screen.Close();
            }
        }

        [Fact]
        public void ClubMembersPickerHandsBackTheRowsChosenWithF12()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.tels.InsertOnSubmit(new tel { Name = "مریم صادقی", ClienteleClubGroupID = 72 });
                    db.tels.InsertOnSubmit(new tel { Name = "علی نادری", ClienteleClubGroupID = 72 });
                    db.tels.InsertOnSubmit(new tel { Name = "بدون باشگاه" });
                    db.SubmitChanges();
                }
                main.Show();
                int shown = 0;
                var keyDown = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Collections.Generic.List<TFClienteleClubCustomerResult> picked = null;
                using (WhenShown(f => f is Browse_ClienteleClubCustomer, f =>
                {
                    var grid = (DataGridView)f.Controls.Find("dataGridView_tel_number", true).Single();
                    shown = grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                    // F12 takes the current member, Escape closes the list.
                    grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.F12) });
                    keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.F12) });
                    keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.Escape) });
                    picked = (System.Collections.Generic.List<TFClienteleClubCustomerResult>)f.GetType().GetField("listSelectedTFphonebook", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                }))
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "انتخاب اعضای باشگاه مشتریان").PerformClick();
                Assert.Equal(2, shown);
                Assert.Equal(new[] { "علی نادری " }, picked.Select(p => p.name).ToArray());
                using (var db = new LinqDataBaseDataContext())
                {
                    db.tels.DeleteAllOnSubmit(db.tels);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void TaskInboxListsTheUsersTasksOfTheTickedStatusesBetweenTheDates()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                int admin = Program.User.ID;
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ViewWorkFlowTasks.InsertAllOnSubmit(new[]
                    {
                        new ViewWorkFlowTask { ToDoTitle = "ارسال پیش فاکتور", ToUser_ID = admin, TodoStatus = 1, Date = "2026/12/10", Time = "09:00" },
                        new ViewWorkFlowTask { ToDoTitle = "پیگیری پرداخت", ToUser_ID = admin, TodoStatus = 2, Date = "2026/12/11", Time = "10:00" },
                        new ViewWorkFlowTask { ToDoTitle = "قدیمی", ToUser_ID = admin, TodoStatus = 1, Date = "2026/01/01", Time = "10:00" },
                        new ViewWorkFlowTask { ToDoTitle = "کاربر دیگر", ToUser_ID = admin + 1, TodoStatus = 1, Date = "2026/12/10", Time = "10:00" },
                    });
                    db.SubmitChanges();
                }
                var messages = new System.Collections.Generic.List<string>();
                using (var answer = new Timer { Interval = 50 })
                {
                    // The messages (no status ticked yet as the inbox opens) are noted and closed.
                    answer.Tick += (s, e) =>
                    {
                        foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            messages.Add(string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)));
                            m.Close();
                        }
                    };
                    answer.Start();
                    main.Show();
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "کارتابل").PerformClick();
                    var screen = main.MdiChildren.OfType<BrowseCartable>().Last();
                    Application.DoEvents();
                    var status = screen.Controls.Find("chlStatus", true).OfType<CheckedListBox>().First();
                    status.SetItemChecked(0, true);
                    status.SetItemChecked(1, true);
                    screen.txtFromDate.Text = new Utilities.PersianDate(new DateTime(2026, 12, 1)).ToString();
                    screen.txtToDate.Text = new Utilities.PersianDate(new DateTime(2026, 12, 31)).ToString();
                    screen.Controls.Find("btnShow", true).OfType<Button>().First().PerformClick();
                    var grid = screen.Controls.Find("grdCartable", true).OfType<DataGridView>().First();
                    var titles = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((ViewWorkFlowTask)r.DataBoundItem).ToDoTitle).ToArray();
                    Assert.Equal(new[] { "ارسال پیش فاکتور", "پیگیری پرداخت" }, titles);
                    screen.Close();
                }
                Assert.NotEmpty(messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ViewWorkFlowTasks.DeleteAllOnSubmit(db.ViewWorkFlowTasks);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void ClubTownshipsShowAsTheScreenOpensAndFilterByName()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ClienteleClubTownships.InsertOnSubmit(new ClienteleClubTownship { TownshipName = "شمیرانات", FromMember = 1, untoMember = 50, Cost = 1200 });
                    db.ClienteleClubTownships.InsertOnSubmit(new ClienteleClubTownship { TownshipName = "ری", FromMember = 51, untoMember = 90, Cost = 800 });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "شهرستان های باشگاه مشتریان").PerformClick();
                var screen = main.MdiChildren.OfType<MiriTro.Menu__ClienteleClub.ClienteleClubReport.Browse_ClienteleClubTownship_Buy_Prestige>().Last();
                Application.DoEvents();
                var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewClienteleClubTownship_Buy_Prestige)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "شمیرانات", "ری" }, rows.Select(r => r.TownshipName).ToArray());
                // The name filter and the cost filter pick their rows.
                var byName = screen.filterMethod("TownshipName", "شمیر", Utilities.FilterOperand.StartsWith).Compile();
                var byCost = screen.filterMethod("Cost", "800", Utilities.FilterOperand.Equal).Compile();
                Assert.Equal(new[] { "شمیرانات" }, rows.Where(byName).Select(r => r.TownshipName).ToArray());
                Assert.Equal(new[] { "ری" }, rows.Where(byCost).Select(r => r.TownshipName).ToArray());
                screen.Close();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ClienteleClubTownships.DeleteAllOnSubmit(db.ClienteleClubTownships);
                    db.SubmitChanges();
                }
            }
        }
    }
}
