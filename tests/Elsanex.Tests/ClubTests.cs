using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.MiriTro.Menu__ClienteleClub;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class ClubTests
    {
        /// <summary>Opens a screen through its item under the club menu, as a user does.</summary>
        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption);
            item.PerformClick();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Runs the action on the first shown form of that type (a dialog, a message box) once the
        /// message loop that shows it runs; the returned timer stops when disposed.</summary>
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

        static string Texts(Control c)
        {
            return c.Text + "|" + string.Join("|", c.Controls.Cast<Control>().Select(Texts));
        }

        /// <summary>The text of a message box (Mono's message box keeps it in a field).</summary>
        static string MessageText(Form box)
        {
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field == null ? Texts(box) : Convert.ToString(field.GetValue(box));
        }

        static bool IsMessageBox(Form f)
        {
            return f.GetType().Name.Contains("MessageBox");
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void CallTicketIsSavedWithThePersianDateAndAWrongDateIsRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var ticket = OpenFromMenu<frmCRMTicket>(main, "ثبت تماس");
                Assert.Equal(PersianDate.TodayString, ticket.txtDate.Text);
                ticket.txtDate.Text = "1405/02/10";
                ticket.txtSendComment.Text = "تماس برای پیگیری";
                Click(ticket, "btnRegister");
                using (var db = new LinqDataBaseDataContext())
                {
                    var row = db.tblTickets.Single(t => t.Comment == "تماس برای پیگیری");
                    Assert.Equal(new PersianDate(1405, 2, 10).ToDateTime(), row.SendDateTime);
                    Assert.Equal(Program.User.ID, row.User_ID);
                }
                // A second save edits the same ticket instead of adding one.
                ticket.txtSendComment.Text = "تماس دوم";
                Click(ticket, "btnRegister");
                // A wrong date is refused with a message, and the ticket keeps what it had.
                ticket.txtDate.Text = "1405/13/45";
                ticket.txtSendComment.Text = "تماس سوم";
                string refusal = null;
                using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                    Click(ticket, "btnRegister");
                Assert.Contains("تاریخ", refusal);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("تماس دوم", db.tblTickets.Single(t => t.Comment.StartsWith("تماس")).Comment);
            }
        }
    
        [Fact]
        public void EmailSettingsAreSavedAndAWrongPortIsRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "تنظیمات ایمیل");
                string shownServer = null;
                using (WhenShown(f => f is frmSettingEmail, f =>
                {
                    var setting = (frmSettingEmail)f;
                    shownServer = setting.txtSMPTServer.Text;
                    setting.txtSMPTServer.Text = "127.0.0.1";
                    setting.txtSMPTPort.Text = "2525";
                    setting.txtSMPTUsername.Text = "club";
                    setting.txtSMPTPassword.Text = "secret";
                    Click(setting, "btnRegister");
                }))
                    item.PerformClick();
                Assert.Equal("localhost", shownServer);
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal("127.0.0.1", db.cnfs.Single(c => c.code == "SMTP").txt);
                    Assert.Equal("2525", db.cnfs.Single(c => c.code == "SMTPPort").txt);
                    Assert.Equal("club", db.cnfs.Single(c => c.code == "SMTPUsername").txt);
                }
                Assert.Equal("secret", GeneralData.SmptPass);

                // A port that is no number is refused with a message, and nothing is saved.
                bool refused = false;
                using (WhenShown(f => f is frmSettingEmail, f =>
                {
                    var setting = (frmSettingEmail)f;
                    setting.txtSMPTPort.Text = "port";
                    using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                        Click(setting, "btnRegister");
                    Click(setting, "btnCancel");
                }))
                    item.PerformClick();
                Assert.True(refused);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("2525", db.cnfs.Single(c => c.code == "SMTPPort").txt);
            }
        }
    
        [Fact]
        public void ClubGroupIsAddedWithTheNextCodeEditedAndDeletedAndARepeatedCodeOrEmptyNameIsRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "گروه های باشگاه مشتریان");
                // The menu lists the groups first: its first line adds a group, a group's line edits (or deletes) it.
                Func<int, Timer> pick = line => WhenShown(f => f is frmBrowser, f =>
                {
                    f.Controls.OfType<ListBox>().Single().SelectedIndex = line;
                    f.DialogResult = DialogResult.OK;
                });
                string proposed = null;
                int messages = 0, selected = -1;
                using (pick(0))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    var group = (frmAddEditClienteleClubGroup)f;
                    proposed = group.txtID.Text;
                    group.txtName.Text = "مشتریان طلایی";
                    var type = (ComboBox)group.Controls.Find("CmBoxTypeGroup", true).Single();
                    selected = Convert.ToInt32(type.SelectedValue);
                    type.SelectedValue = (int)EnTypeGroupClienteleClubGroup.Normal5;
                    using (WhenShown(IsMessageBox, m => { messages++; m.Close(); }))
                        Click(group, "btnShow");
                }))
                    item.PerformClick();
                Assert.Equal("1", proposed);
                Assert.Equal((int)EnTypeGroupClienteleClubGroup.GroupA, selected);
                Assert.Equal(1, messages);
                using (var db = new LinqDataBaseDataContext())
                {
                    var row = db.clienteleclubgroups.Single();
                    Assert.Equal(1, row.Code);
                    Assert.Equal("مشتریان طلایی", row.GroupName);
                    Assert.Equal((int)EnTypeGroupClienteleClubGroup.Normal5, row.TypeGroup);
                }

                // The next group is offered code 2; code 1 again, or no name, is refused and nothing is added.
                bool stayedOpen = false;
                using (pick(0))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    var group = (frmAddEditClienteleClubGroup)f;
                    proposed = group.txtID.Text;
                    group.txtID.Text = "1";
                    group.txtName.Text = "تکراری";
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(group, "btnShow");
                    group.txtID.Text = "5";
                    group.txtName.Text = "";
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(group, "btnShow");
                    stayedOpen = group.Visible;
                    group.Close();
                }))
                    item.PerformClick();
                Assert.Equal("2", proposed);
                Assert.True(stayedOpen);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(1, db.clienteleclubgroups.Count());

                // The group chosen opens with its code and name; a save renames it, Delete (once confirmed) takes it out.
                string shown = null;
                using (pick(1))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    var group = (frmAddEditClienteleClubGroup)f;
                    shown = group.txtID.Text + " " + group.txtName.Text;
                    group.txtName.Text = "مشتریان ویژه";
                    using (WhenShown(IsMessageBox, m => m.Close()))
                        Click(group, "btnShow");
                }))
                    item.PerformClick();
                Assert.Equal("1 مشتریان طلایی", shown);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("مشتریان ویژه", db.clienteleclubgroups.Single().GroupName);
                using (pick(1))
                using (WhenShown(f => f is frmAddEditClienteleClubGroup, f =>
                {
                    using (WhenShown(IsMessageBox, m => m.DialogResult = DialogResult.Yes))
                        Click(f, "btnDelete");
                }))
                    item.PerformClick();
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(0, db.clienteleclubgroups.Count());
            }
        }
    
        [Fact]
        public void CustomerBasketsShowTheirNameAndTheirCountsOfContactsAndADeletedOneLeaves()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.viewCRMBaskets.InsertOnSubmit(new viewCRMBasket { Basket_Name = "سبد نمایشگاه", EMail = 4, SMS = 7, Fax = 2 });
                db.viewCRMBaskets.InsertOnSubmit(new viewCRMBasket { ID = 2, Basket_Name = "سبد عید" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var basket = OpenFromMenu<BrowseCRMBasket>(main, "سبدهای مشتریان");
                var grid = (DataGridView)basket.Controls.Find("grdCRMBasket", true).Single();
                Func<string, DataGridViewColumn> column = p => grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == p);
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[column("Basket_Name").Index].Value == "سبد نمایشگاه");
                Assert.Equal(new object[] { 4, 7, 2 }, new[] { "EMail", "SMS", "Fax" }.Select(c => row.Cells[column(c).Index].Value));
                Assert.Equal("تعداد با همراه", column("SMS").HeaderText);

                // The bar's delete (once confirmed) marks the current basket deleted, and the list leaves it out.
                var bar = (Amin8BubbleBar)basket.Controls.Find("amin8BubbleBar1", true).Single();
                Action<string> press = text => bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Text == text).PerformClick();
                grid.CurrentCell = row.Cells[column("Basket_Name").Index];
                using (WhenShown(IsMessageBox, m => m.DialogResult = DialogResult.Yes))
                    press("حذف");
                using (var db = new LinqDataBaseDataContext())
                    Assert.True(db.viewCRMBaskets.Single(b => b.Basket_Name == "سبد نمایشگاه").Basket_IsDelete);
                basket.Close();
                basket = OpenFromMenu<BrowseCRMBasket>(main, "سبدهای مشتریان");
                grid = (DataGridView)basket.Controls.Find("grdCRMBasket", true).Single();
                Assert.Equal(new[] { "سبد عید" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((viewCRMBasket)r.DataBoundItem).Basket_Name).ToArray());
                // انتخاب hands back the baskets selected and closes the list.
                grid.Rows[0].Selected = true;
                bar = (Amin8BubbleBar)basket.Controls.Find("amin8BubbleBar1", true).Single();
                bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Text == "انتخاب").PerformClick();
                Assert.Equal(new[] { "سبد عید" }, basket.LstSelected.Select(b => b.Basket_Name).ToArray());
                Assert.True(basket.IsDisposed);
            }
        }

        [Fact]
        public void SentEmailsOfTheDatesAreListedWithTheirStatusAndAWrongDateIsRefused()
        {
            string today = PersianDate.TodayString, old = new PersianDate(DateTime.Now.AddYears(-3)).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                int admin = db.user.Single(u => u.user_name == "admin").ID;
                db.CRM_Emails.InsertAllOnSubmit(new[]
                {
                    new CRM_Email { Name = "فروش", Mail = "sale@club.test", ToEMail = "a@club.test", Subject = "تخفیف", Date = today, Time = "10:00", StatusID = 1, UserID = admin },
                    new CRM_Email { Name = "فروش", Mail = "sale@club.test", ToEMail = "b@club.test", Subject = "تخفیف", Date = today, Time = "11:00", StatusID = 2, UserID = admin },
                    new CRM_Email { Name = "فروش", Mail = "sale@club.test", ToEMail = "c@club.test", Subject = "قدیمی", Date = old, Time = "09:00", StatusID = 1, UserID = admin },
                });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var browse = OpenFromMenu<BrowseCRMEmail>(main, "ایمیل های ارسال شده");
                Application.DoEvents();
                var grid = (DataGridView)browse.Controls.Find("grdEmail", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewCRMEmail)r.DataBoundItem).ToList();
                Assert.Equal(new[] { "a@club.test", "b@club.test" }, rows.Select(r => r.ToEMail));
                Assert.Equal(new[] { "ارسال شده", "ناموفق" }, rows.Select(r => r.StatusName));

                // A from-date that is no date is refused with a message, and the list stays as it was.
                browse.txtFromDate.Text = "date";
                bool refused = false;
                using (WhenShown(IsMessageBox, m => { refused = true; m.Close(); }))
                    Click(browse, "btnShow");
                Assert.True(refused);
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
        }

        [Fact]
        public void NoticeBoardListsTheNoticesOfTheTickedStatusesAndSharesOneWithAUser()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                int admin = db.user.Single(u => u.user_name == "admin").ID;
                db.NoticeBoards.InsertAllOnSubmit(new[]
                {
                    new NoticeBoard { Subject = "جلسه ماهانه", Message = "ساعت ده", User_ID_Sabt = admin, Date = PersianDate.TodayString, Time = "08:00" },
                    new NoticeBoard { Subject = "اعلان قدیمی", User_ID_Sabt = admin, Date = PersianDate.TodayString, Time = "09:00", Deactive = true },
                });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var board = OpenFromMenu<BrowseNoticeBoard>(main, "تابلو اعلانات");
                var status = (CheckedListBox)board.Controls.Find("chlStatus", true).Single();
                status.SetItemChecked(0, true);
                var bar = (Amin8BubbleBar)board.Controls.Find("amin8BubbleBar1", true).Single();
                bar.Buttons["btnSearch"].PerformClick();
                var grid = (DataGridView)board.Controls.Find("grdNoticeBoard", true).Single();
                var shown = grid.Rows.Cast<DataGridViewRow>().Select(r => (ViewCRMNoticeBoard)r.DataBoundItem).ToList();
                Assert.DoesNotContain(shown, n => n.Subject == "اعلان قدیمی");
                int index = shown.FindIndex(n => n.Subject == "جلسه ماهانه");
                Assert.Equal("فعال", shown[index].DeactiveName);
                Assert.Equal("جلسه ماهانه", grid.Rows[index].Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Subject").Index].Value);

                // The first column shares the notice with the user chosen.
                grid.CurrentCell = grid.Rows[index].Cells[1];
                using (WhenShown(f => f is frmSelectOneUser, f => Click(f, "btnOk")))
                    grid.GetType().GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, index) });
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(0, db.NoticeBoardUsers.Single(u => u.NoticeBoard_ID == shown[index].ColID).Status);
            }
        }

        [Fact]
        public void ANoticeEditedFromTheBoardIsRefusedWithoutSubjectAndListedAgainWithTheNewOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.NoticeBoards.InsertOnSubmit(new NoticeBoard { Subject = "پیش نویس", User_ID_Sabt = db.user.Single(u => u.user_name == "admin").ID, Date = PersianDate.TodayString, Time = "07:00" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var board = OpenFromMenu<BrowseNoticeBoard>(main, "تابلو اعلانات");
                ((CheckedListBox)board.Controls.Find("chlStatus", true).Single()).SetItemChecked(0, true);
                var bar = (Amin8BubbleBar)board.Controls.Find("amin8BubbleBar1", true).Single();
                bar.Buttons["btnSearch"].PerformClick();
                var grid = (DataGridView)board.Controls.Find("grdNoticeBoard", true).Single();
                var draft = grid.Rows.Cast<DataGridViewRow>().Single(r => ((ViewCRMNoticeBoard)r.DataBoundItem).Subject == "پیش نویس");
                grid.CurrentCell = draft.Cells[1];

                bool refused = false;
                using (WhenShown(f => f is frmAddEditNoticeBoardProperties, f =>
                {
                    f.Controls.Find("txtSubject", true).Single().Text = " ";
                    using (WhenShown(m => m != f && !(m is frmMainDefualt) && !(m is BrowseNoticeBoard), m => { refused = true; m.Close(); }))
                        Click(f, "btnRegister");
                    f.Controls.Find("txtSubject", true).Single().Text = "جلسه نهایی";
                    Click(f, "btnRegister");
                }))
                    bar.Buttons["btnEdit"].PerformClick();
                Assert.True(refused);
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => ((ViewCRMNoticeBoard)r.DataBoundItem).Subject == "جلسه نهایی");
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => ((ViewCRMNoticeBoard)r.DataBoundItem).Subject == "پیش نویس");
            }
        }

        [Fact]
        public void PhoneRelationOfAPairAlreadyRelatedInEitherOrderIsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.CRM_Relations.InsertOnSubmit(new CRM_Relation { TelIDA = 5, TelIDB = 9, Comment = "همکار" });
                db.SubmitChanges();
            }
            using (var db = new LinqDataBaseDataContext())
            using (var relation = new frmCRMRelation("ارتباط", FormState.Add, 0, new user { ID = 1 }, EnSetrr.Record, 9, 5, db))
            {
                relation.Show();
                relation.txtComment.Text = "تکراری";
                string shown = null;
                using (WhenShown(IsMessageBox, m => { shown = Texts(m); m.Close(); }))
                    Click(relation, "btnRegister");
                Assert.NotNull(shown);
                Assert.NotEqual(DialogResult.OK, relation.DialogResult);
                Assert.False(db.TelRelationship.Any(t => t.TelID1 == 9 && t.TelID2 == 5));
            }
        }

        [Fact]
        public void NewPhoneRelationIsSavedInItsTransaction()
        {
            using (var db = new LinqDataBaseDataContext())
            using (var relation = new frmCRMRelation("ارتباط", FormState.Add, 0, new user { ID = 1 }, EnSetrr.Record, 3, 4, db))
            {
                relation.Show();
                relation.txtComment.Text = "برادر";
                string shown = null;
                using (WhenShown(IsMessageBox, m => { shown = Texts(m); m.Close(); }))
                    Click(relation, "btnRegister");
                Assert.Null(shown);
                Assert.Equal(DialogResult.OK, relation.DialogResult);
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal("برادر", db.TelRelationship.Single(t => t.TelID1 == 3 && t.TelID2 == 4).Comment);
        }
            [Fact]
        public void PrestigePatternTickedForTheClubGroupIsLinkedOnceAndNoneTickedIsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.clienteleclubprestigepattern.DeleteAllOnSubmit(db.clienteleclubprestigepattern);
                db.clienteleclubgrouppattern.DeleteAllOnSubmit(db.clienteleclubgrouppattern.Where(p => p.code == 1000 && p.clienteleclubprestigepattern_code != 0));
                db.SubmitChanges();
                db.clienteleclubprestigepattern.InsertOnSubmit(new clienteleclubprestigepattern { code = 1, name = "خرید ماهانه" });
                db.clienteleclubprestigepattern.InsertOnSubmit(new clienteleclubprestigepattern { code = 2, name = "معرفی دوست" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "الگوهای باشگاه مشتریان دارای الگوی گروهی");
                string groupLabel = null, refusal = null;
                var saved = new System.Collections.Generic.List<string>();
                int rows = 0;
                using (WhenShown(f => f is FrmAddEditClienteleClubPatternToClubGroup, f =>
                {
                    var grid = (DataGridView)f.Controls.Find("amin8DataGridView1", true).Single();
                    groupLabel = f.Controls.Find("LabGroupName", true).Single().Text;
                    rows = grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                    using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                        Click(f, "BtnSave");
                    grid.Rows.Cast<DataGridViewRow>().Select(r => (clienteleclubprestigepattern)r.DataBoundItem).Single(p => p.code == 2).IsDefault = true;
                    // The question (titled "ثبت") is answered yes, what follows is read and closed.
                    var handled = new System.Collections.Generic.HashSet<Form>();
                    using (var answer = new Timer { Interval = 50 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && IsMessageBox(m) && handled.Add(m)).ToList())
                            {
                                saved.Add(MessageText(m));
                                if (m.Text == "ثبت")
                                    m.DialogResult = DialogResult.Yes;
                                else
                                    m.Close();
                            }
                        };
                        answer.Start();
                        Click(f, "BtnSave");
                        // The save empties the group code; saved again for the group with the same pattern ticked, it
                        // is not linked a second time.
                        f.Controls.Find("txtGroupID", true).Single().Text = "1000";
                        Click(f, "BtnSave");
                    }
                    f.Close();
                }))
                    item.PerformClick();
                Assert.Contains("گروه الگوی باشگاه مشتریان", groupLabel);
                Assert.Equal(2, rows);
                Assert.Contains("یک الگو را انتخاب کنید", refusal);
                Assert.Equal(4, saved.Count);
                Assert.Contains("موفقیت", saved[1]);
                Assert.Contains("موفقیت", saved[3]);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(new[] { 2 }, db.clienteleclubgrouppattern.Where(p => p.code == 1000 && p.clienteleclubprestigepattern_code != 0).Select(p => p.clienteleclubprestigepattern_code).ToArray());
            }
        }
            [Fact]
        public void ClubMembersAreListedWithTheirGroupAndOneIsTakenOutOfTheClub()
        {
            long member;
            using (var db = new LinqDataBaseDataContext())
            {
                db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = 71, GroupName = "نقره ای", TypeGroup = 0 });
                var t = new tel { Name = "مریم احمدی", CodeHesab = 10101, ClienteleClubGroupID = 71 };
                db.tels.InsertOnSubmit(t);
                db.tels.InsertOnSubmit(new tel { Name = "نه عضو", CodeHesab = 10102 });
                db.SubmitChanges();
                member = t.ID;
                db.telmobiles.InsertOnSubmit(new telmobile { TelID = member, Mobile = "09121234567", Onvan = "همراه" });
                db.SubmitChanges();
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<frmRemoveCustomerInClub>(main, "حذف مشتری از باشگاه مشتریان");
                var grid = (DataGridView)screen.Controls.Find("fennotro8DataGridView1", true).Single();
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.DoesNotContain(rows, r => ((TFClienteleClubCustomerResult)r.DataBoundItem).CustomerName == "نه عضو");
                var row = rows.Single(r => ((TFClienteleClubCustomerResult)r.DataBoundItem).Mobile1 == "09121234567");
                var shown = (TFClienteleClubCustomerResult)row.DataBoundItem;
                Assert.Equal(new[] { "مریم احمدی", "نقره ای", "10101" }, new[] { shown.CustomerName, shown.GroupName, shown.CodeHesab });

                grid.CurrentCell = row.Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
                Click(screen, "fennotro8Button3");
                using (var db = new LinqDataBaseDataContext())
                {
                    var t = db.tels.Single(x => x.ID == member);
                    Assert.Null(t.ClienteleClubGroupID);
                    Assert.Equal("مریم احمدی", t.Name);
                    // The group test counts the groups from the first code.
                    db.clienteleclubgroups.DeleteAllOnSubmit(db.clienteleclubgroups.Where(g => g.Code == 71));
                    db.SubmitChanges();
                }
            }
        }
            [Fact]
        public void BirthdayReportTakesADateRangeAndRefusesOneThatEndsBeforeItStarts()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "تاریخ تولد و مناسبت های اعضای باشگاه");
                string refusal = null, from = null, shownFrom = null;
                DialogResult result = DialogResult.None;
                using (WhenShown(f => f is Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport.frmGet_ClienteleClubBirthDateReport, f =>
                {
                    var dialog = (Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport.frmGet_ClienteleClubBirthDateReport)f;
                    shownFrom = dialog.FromBirthDate;
                    // Month and day only: the range spans the whole year.
                    dialog.WithMonth = true;
                    dialog.BirthDate = true;
                    dialog.FromBirthDate = "05/01";
                    dialog.ToBirthDate = "02/01";
                    using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                        Click(dialog, "btnPresent");
                    Assert.True(dialog.Visible);
                    dialog.ToBirthDate = "06/31";
                    Click(dialog, "btnPresent");
                    result = dialog.DialogResult;
                    from = dialog.FromBirthDate;
                }))
                    item.PerformClick();
                Assert.Equal(PersianDate.TodayString, shownFrom);
                Assert.Contains("نباید بیشتر از تا تاریخ باشد", refusal);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("05/01", from);
            }
        }
            [Fact]
        public void SmsTemplateIsSavedAndOneWithoutTitleOrWithTheDefaultCodeIsRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "الگوهای پیامک");
                var refusals = new System.Collections.Generic.List<string>();
                string afterSave = null;
                using (WhenShown(f => f is frmSMSTemplate, f =>
                {
                    var form = (frmSMSTemplate)f;
                    Action<string, string, string> enter = (code, title, text) =>
                    {
                        form.txtTemplate_ID.Text = code;
                        form.txtTitle.Text = title;
                        form.Controls.Find("txtText", true).Single().Text = text;
                        form.ValidateChildren();
                    };
                    enter("1", "پیش فرض", "سلام");
                    using (WhenShown(IsMessageBox, m => { refusals.Add(MessageText(m)); m.Close(); }))
                        Click(form, "btnRegister");
                    enter("5", " ", "سلام");
                    using (WhenShown(IsMessageBox, m => { refusals.Add(MessageText(m)); m.Close(); }))
                        Click(form, "btnRegister");
                    enter("5", "تبریک تولد", "تولدتان مبارک");
                    Click(form, "btnRegister");
                    afterSave = form.txtTitle.Text + "|" + form.txtTemplate_ID.Text;
                    // The next entry is a new template, saved beside the first.
                    enter("6", "تبریک نوروز", "نوروز مبارک");
                    Click(form, "btnRegister");
                    form.Close();
                }))
                    item.PerformClick();
                Assert.Equal(2, refusals.Count);
                Assert.Contains("پیش فرض", refusals[0]);
                Assert.Contains("عنوان الگو", refusals[1]);
                Assert.Equal("|6", afterSave);
                using (var db = new LinqDataBaseDataContext())
                {
                    var row = db.tblchktemplates.Single(t => t.Code == 5);
                    Assert.Equal(new[] { "تبریک تولد", "تولدتان مبارک" }, new[] { row.Title, row.Text });
                    Assert.False(db.tblchktemplates.Any(t => t.Code == 1));
                    Assert.Equal("تبریک نوروز", db.tblchktemplates.Single(t => t.Code == 6).Title);
                }
            }
        }
            [Fact]
        public void PhoneBookEntryJoinsTheTickedGroupsAndTheLastOneWithTheNextNumberOfEachGroup()
        {
            long entry;
            int first, last;
            using (var db = new LinqDataBaseDataContext())
            {
                var a = new concourse { concourseName = "همکاران " };
                var b = new concourse { concourseName = "خانواده" };
                db.concourses.InsertAllOnSubmit(new[] { a, b });
                var other = new tel { Name = "دیگری" };
                var t = new tel { Name = "رضا کریمی" };
                db.tels.InsertAllOnSubmit(new[] { other, t });
                db.SubmitChanges();
                first = a.concourseID;
                last = db.concourses.Max(c => c.concourseID);
                entry = t.ID;
                db.useconcourses.InsertOnSubmit(new useconcourse { code = 7007, telID = other.ID, concourseID = first });
                db.useconcourses.InsertOnSubmit(new useconcourse { code = 1, telID = other.ID, concourseID = first });
                db.SubmitChanges();
            }
            using (var form = new frmTelAddToGroup(EnSetrr.Add, new user { ID = 1 }, entry))
            {
                form.Show();
                var groups = (CheckedListBox)form.Controls.Find("ChListBoxConcourse", true).Single();
                int index = groups.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "همکاران");
                groups.SetItemChecked(index, true);
                Click(form, "btnAdd");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            using (var db = new LinqDataBaseDataContext())
            {
                var joined = db.useconcourses.Where(u => u.telID == entry).OrderBy(u => u.concourseID).ToList();
                Assert.Equal(new[] { first, last }, joined.Select(u => u.concourseID));
                // Each group numbers its members: the other group's first member is 1 whatever the first holds.
                Assert.Equal(new[] { 7008m, 1m }, joined.Select(u => u.code));
                Assert.Equal(entry.ToString(), joined[0].code_tel);
            }
        }
            [Fact]
        public void StartUpRemindersAreEditedAndKeptAndRefusedWhileTheBasePriceIsNotBelowTheBuyPrice()
        {
            AppSetting.ChekDarDay = 3;
            AppSetting.IsArzeshAfzoodeActive = false;
            AppSetting.BebexPrice = "10";
            AppSetting.PriceBuyForbite = "5";
            try
            {
                using (var main = Program.Start("admin", "admin"))
                {
                    main.Show();
                    var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "هشدارهای شروع برنامه");
                    string shown = null, refusal = null;
                    bool lockedAtFirst = false;
                    DialogResult result = DialogResult.None;
                    using (WhenShown(f => f is frmStartAlarm, f =>
                    {
                        var days = f.Controls.Find("TxtChekDarDay", true).Single();
                        shown = days.Text;
                        lockedAtFirst = !days.Enabled;
                        Click(f, "BtnEdit");
                        days.Text = "5";
                        using (WhenShown(IsMessageBox, m => { refusal = MessageText(m); m.Close(); }))
                            Click(f, "btnSave");
                        AppSetting.PriceBuyForbite = "20";
                        Click(f, "btnSave");
                        result = f.DialogResult;
                    }))
                        item.PerformClick();
                    Assert.Equal("3", shown);
                    Assert.True(lockedAtFirst);
                    Assert.Contains("مبلغ پایه", refusal);
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(5, AppSetting.ChekDarDay);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal("5", db.cnfs.Single(c => c.code == "ChekDarDay").txt);
                    // With no prices set (as on a fresh database) nothing is compared and the settings are kept.
                    AppSetting.BebexPrice = AppSetting.PriceBuyForbite = null;
                    using (WhenShown(f => f is frmStartAlarm, f =>
                    {
                        Click(f, "BtnEdit");
                        f.Controls.Find("TxtChekDarDay", true).Single().Text = "6";
                        Click(f, "btnSave");
                    }))
                        item.PerformClick();
                    Assert.Equal(6, AppSetting.ChekDarDay);
                }
            }
            finally
            {
                AppSetting.ChekDarDay = 0;
                AppSetting.BebexPrice = AppSetting.PriceBuyForbite = null;
            }
        }
    }
}
