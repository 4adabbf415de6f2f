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
        public void GroupSmsPatternsShowOnlyThePatternsChosenForTheGroup()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = 1, GroupName = "طلایی", TypeGroup = 0 });
                    db.smspatterns.InsertOnSubmit(new smspattern { Name = "تبریک تولد", SMSPatternType = 1, PatternMessageReceiverTypeCaption = "مشتری" });
                    db.smspatterns.InsertOnSubmit(new smspattern { Name = "تبریک نوروز", SMSPatternType = 2, PatternMessageReceiverTypeCaption = "مشتری" });
                    db.SubmitChanges();
                    long birthday = db.smspatterns.Single(p => p.Name == "تبریک تولد").ID;
                    db.clienteleclubgroupsmspatterns.InsertOnSubmit(new clienteleclubgroupsmspattern { ClienteleClubGroupID = 1, SMSPatternID = birthday });
                    db.SubmitChanges();
                }
                main.Show();
                var item = main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "الگوهای پیامک تبریک گروه های باشگاه");
                string[] shown = null;
                bool saveEnabled = false;
                using (WhenShown(f => f is frmAddEditSMSPatternToClubGroup, f =>
                {
                    var screen = (frmAddEditSMSPatternToClubGroup)f;
                    screen.GroupID = 1;
                    screen.GetType().GetMethod("txtGroupID_Leave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(screen, new object[] { null, EventArgs.Empty });
                    var grid = (DataGridView)f.Controls.Find("amin8DataGridView1", true).Single();
                    shown = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
                    saveEnabled = f.Controls.Find("BtnSave", true).Single().Enabled;
                    ((Button)f.Controls.Find("btnExit", true).Single()).PerformClick();
                }))
                    item.PerformClick();
                Assert.Equal(new[] { "تبریک تولد" }, shown);
                Assert.True(saveEnabled);
            }
        }
    }
}
