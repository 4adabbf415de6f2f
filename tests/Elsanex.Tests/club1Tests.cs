using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class club1Tests
    {
        static Form OpenFromClubMenu(frmMainDefualt main, string text)
        {
            var before = main.MdiChildren.ToList();
            main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.Except(before).Single();
        }

        static object Call(object screen, string method)
        {
            return screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null).Invoke(screen, null);
        }

        [Fact]
        public void ArchiveTreeParametersShowUnderTheirParentAndTheTickedOnesAreTaken()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.tbltxtboxtypevalues.InsertOnSubmit(new tbltxtboxtypevalue { TxtBoxTypeID = 7, value1 = 1, value2 = "ایران", parent_code = 0 });
                    db.tbltxtboxtypevalues.InsertOnSubmit(new tbltxtboxtypevalue { TxtBoxTypeID = 7, value1 = 11, value2 = "تهران", parent_code = 1 });
                    db.tbltxtboxtypevalues.InsertOnSubmit(new tbltxtboxtypevalue { TxtBoxTypeID = 7, value1 = 12, value2 = "شیراز", parent_code = 1 });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = (BrowseTreeParam)OpenFromClubMenu(main, "پارامترهای درختی بایگانی");
                var tree = (TreeView)screen.Controls.Find("trvParams", true).Single();
                Assert.Equal(new[] { "ایران" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "تهران", "شیراز" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.Nodes[0].Nodes[1].Checked = true;
                Call(screen, "DoEnter");
                var taken = screen.LstSelected.Single();
                Assert.Equal(12, taken.code22);
                Assert.Equal("شیراز", taken.desc22);
            }
        }

        [Fact]
        public void FormatParameterListShowsTheRowsOfTheFormatsProjectWithoutItsKeyColumn()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var parameters = new System.Data.DataTable();
                parameters.Columns.Add("Code", typeof(int));
                parameters.Columns.Add("Project", typeof(int));
                parameters.Columns.Add("Title");
                parameters.Rows.Add(1, 1, "ساختمان");
                parameters.Rows.Add(2, 2, "جاده");
                parameters.Rows.Add(3, 2, "پل");
                using (var screen = new BrowseSelectParam(Utilities.EnSetrr.Show, Program.User, Utilities.EnTypeParamFormatSanad.Project, 2, parameters))
                {
                    main.Show();
                    main.OpenScreen(screen);
                    Application.DoEvents();
                    var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                    var shown = (System.Data.DataTable)grid.DataSource;
                    Assert.Equal(new[] { "جاده", "پل" }, shown.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Title"]));
                    Assert.False(shown.Columns.Contains("Project"));
                }
            }
        }

        [Fact]
        public void TemplatesHiddenFromAUserAreListedAndGivenBackByDelete()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                int ali;
                using (var db = new LinqDataBaseDataContext())
                {
                    var user = new user { user_name = "ali", Name = "علی", Family = "رضایی" };
                    db.user.InsertOnSubmit(user);
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 1, Title = "قرارداد" });
                    db.SubmitChanges();
                    ali = user.ID;
                    int template = db.tblchktemplates.Single(t => t.Title == "قرارداد").TblChkTemplateId;
                    db.hidentemplates.InsertOnSubmit(new hidentemplate { ID = template, IDUser = ali });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = OpenFromClubMenu(main, "الگوهای مخفی از کاربران");
                var grid = (DataGridView)screen.Controls.Find("dataGridView1", true).Single();
                var users = (UserControls.UCLabel)screen.Controls.Find("labUserName", true).Single();
                Assert.Equal(new[] { "علی رضایی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["fullname"].Value));
                // a user who already has hidden templates is not offered again
                Assert.DoesNotContain(((System.Collections.Generic.List<user>)users.DataSource), u => u.ID == ali);
                // accepting the chosen user twice adds one row of the user alone (no template yet)
                var accept = screen.GetType().GetMethod("btnGhabol_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                accept.Invoke(screen, new object[] { null, null });
                accept.Invoke(screen, new object[] { null, null });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new[] { 0, 1 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["ChkTemplate_ID"].Value).OrderBy(i => i).Select(i => i == 0 ? 0 : 1));
                Call(screen, "DoDelete");
                using (var db = new LinqDataBaseDataContext())
                    Assert.Empty(db.hidentemplates);
                Assert.Equal(0, grid.Rows.Count);
                Assert.Contains(((System.Collections.Generic.List<user>)users.DataSource), u => u.ID == ali);
            }
        }

        [Fact]
        public void SmsTemplateListShowsTheTemplatesAndHandsBackTheCurrentOne()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 11, Title = "تبریک تولد", Text = "تولدت مبارک" });
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 12, Title = "یادآوری قسط", Text = "قسط شما سررسید شد" });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = (BrowseSMSTemplate)OpenFromClubMenu(main, "فهرست الگوهای پیامک");
                var grid = (DataGridView)screen.Controls.Find("grdSMSTemplate", true).Single();
                var names = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Template_Name"].Value)).ToList();
                Assert.Contains("تبریک تولد", names);
                Assert.Contains("قسط شما سررسید شد", grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Template_Text"].Value)));
                grid.CurrentCell = grid.Rows[names.IndexOf("یادآوری قسط")].Cells["Template_Name"];
                Call(screen, "DoEdit");
                Assert.Equal(DialogResult.OK, screen.DialogResult);
                Assert.Equal("یادآوری قسط", screen.LstSelected.Single().Template_Name);

                // the search matches a template's title or its text; another column's search leaves every template
                using (var db = new LinqDataBaseDataContext())
                {
                    var found = db.viewSMSTemplates.Where(screen.filterMethod("btnSearch", "قسط شما", default(Utilities.FilterOperand))).Select(t => t.Template_Name).ToList();
                    Assert.Equal(new[] { "یادآوری قسط" }, found);
                    Assert.Equal(db.viewSMSTemplates.Count(), db.viewSMSTemplates.Where(screen.filterMethod("Template_Name", "سررسید", default(Utilities.FilterOperand))).Count());
                }
            }
        }

        [Fact]
        public void ArchiveFormListShowsTheArchiveTemplates()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = 31, Title = "پرونده پرسنلی" });
                    db.SubmitChanges();
                }
                main.Show();
                var seen = new System.Collections.Generic.List<string>();
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        seen.Add(box.Text + ":" + (text == null ? "" : text.GetValue(box)));
                        box.Close();
                    }
                };
                timer.Start();
                var screen = OpenFromClubMenu(main, "فرمهای بایگانی");
                timer.Dispose();
                Assert.Equal("", string.Join("|", seen));
                Assert.Equal("فرمهای بایگانی", screen.Text);
                var grid = (DataGridView)screen.Controls.Find("grdBayGani", true).Single();
                var rows = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>();
                Assert.Contains(rows, r => (string)r["Title"] == "پرونده پرسنلی" && (int)r["Code"] == 31);

                // the design button opens the template editor; a template added there is listed when it closes
                timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var editor = Application.OpenForms.OfType<BayganiTemplateEditor>().FirstOrDefault(f => f.Visible);
                    if (editor == null)
                        return;
                    timer.Stop();
                    ((BindingSource)((DataGridView)editor.Controls["grid"]).DataSource).Add(new tblchktemplate { Code = 33, Title = "پرونده مالی" });
                    editor.Close();
                };
                timer.Start();
                ((DevComponents.DotNetBar.BubbleButton)screen.GetType().GetField("mbtnDesign", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).PerformClick();
                timer.Dispose();
                rows = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>();
                Assert.Contains(rows, r => (string)r["Title"] == "پرونده مالی" && (int)r["Code"] == 33);
            }
        }

        [Fact]
        public void SmsServicesListTheActiveServicesWithTheirTemplate()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    var template = new tblchktemplate { Code = 41, Title = "یادآوری سررسید" };
                    db.tblchktemplates.InsertOnSubmit(template);
                    db.SubmitChanges();
                    db.smsservices.InsertOnSubmit(new smsservice { Name = "ارسال خودکار سررسید", Template_ID = template.TblChkTemplateId, SendType = 1, Active = true, Valid = true });
                    db.smsservices.InsertOnSubmit(new smsservice { Name = "سرویس حذف شده", Template_ID = template.TblChkTemplateId, Active = false });
                    db.SubmitChanges();
                }
                main.Show();
                var screen = OpenFromClubMenu(main, "سرویس های پیامکی");
                var grid = (DataGridView)screen.Controls.Find("grdSMSTemplate", true).Single();
                var row = grid.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("ارسال خودکار سررسید", row.Cells["Name"].Value);
                Assert.Equal("یادآوری سررسید", row.Cells["Template_Name"].Value);
            }
        }
    }
}
