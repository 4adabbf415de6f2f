using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The SMS services' add, edit, group send and delete, and the archive alarms, opened from the club menu.</summary>
    [Collection("Database")]
    public class h14Tests
    {
        readonly DatabaseFixture database;

        public h14Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static Form OpenFromClubMenu(frmMainDefualt main, string text)
        {
            main.Show();
            main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.Last();
        }

        static IEnumerable<Button> AllButtons(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                foreach (var b in AllButtons(c))
                    yield return b;
            }
        }

        /// <summary>Runs the action, answering Yes to each question and closing each other message box; gives their number.</summary>
        static int AnsweringYes(Action action)
        {
            int shown = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("Message"));
                if (box == null)
                    return;
                shown++;
                var yes = AllButtons(box).FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                if (yes != null)
                    yes.PerformClick();
                else
                    box.Close();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        static string[] Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Name"].Value)).ToArray();
        }

        [Fact]
        public void SmsServiceDeleteRefusesAServiceWithPendingBillsAndSwitchesOffAFreeOne()
        {
            int free, pending;
            using (var db = new LinqDataBaseDataContext())
            {
                var a = new smsservice { Name = "h14 سرویس آزاد", SendType = 1, Active = true, Valid = true };
                var b = new smsservice { Name = "h14 سرویس در صف", SendType = 3, Active = true, Valid = true };
                db.smsservices.InsertAllOnSubmit(new[] { a, b });
                db.SubmitChanges();
                free = a.Id;
                pending = b.Id;
                // A bill already sent twice is no longer pending; one not yet sent keeps its service.
                db.ExecuteCommand("INSERT INTO dbo.billinformation (sendtype, smsservicetemplate_id, sendtimes) VALUES (1, {0}, 2)", free);
                db.ExecuteCommand("INSERT INTO dbo.billinformation (sendtype, smsservicetemplate_id, sendtimes) VALUES (1, {0}, 0)", pending);
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = (BrowseSMSService)OpenFromClubMenu(main, "سرویس های پیامکی");
                var grid = (DataGridView)screen.Controls.Find("grdSMSTemplate", true).Single();
                var delete = typeof(BrowseSMSService).GetMethod("DoDelete", BindingFlags.Instance | BindingFlags.NonPublic);

                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "h14 سرویس در صف").Cells["Name"];
                Assert.Equal(1, AnsweringYes(() => delete.Invoke(screen, null)));
                Assert.Contains("h14 سرویس در صف", Names(grid));

                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "h14 سرویس آزاد").Cells["Name"];
                Assert.Equal(1, AnsweringYes(() => delete.Invoke(screen, null)));
                using (var db = new LinqDataBaseDataContext())
                {
                    var service = db.smsservices.Single(s => s.Id == free);
                    Assert.False(service.Active || service.Valid);
                    Assert.Equal(0L, db.ExecuteQuery<long>("SELECT COUNT(*) FROM dbo.billinformation WHERE sendtype <> 0 AND smsservicetemplate_id = {0}", free).Single());
                }
                Assert.DoesNotContain("h14 سرویس آزاد", Names(grid));

                // The bar's add and edit take a service's name, template and kind of sending in a dialog; its group
                // send hands the template's text for each mobile of the phone book group chosen to the SMS gateway.
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("INSERT INTO dbo.tblchktemplate (Code, Title, Text) VALUES (1414, N'h14 تبریک', N'h14 سال نو مبارک')");
                    db.ExecuteCommand("INSERT INTO dbo.concourse (concourseName) VALUES (N'h14 همکاران')");
                    db.ExecuteCommand("INSERT INTO dbo.tel (Name) VALUES (N'h14 رضا')");
                    db.ExecuteCommand("INSERT INTO dbo.telmobile (TelID, Mobile) SELECT MAX(ID), N'09121414141' FROM dbo.tel");
                    db.ExecuteCommand("INSERT INTO dbo.useconcourse (code, telID, concourseID) SELECT 1414, (SELECT MAX(ID) FROM dbo.tel), MAX(concourseID) FROM dbo.concourse");
                }
                Action<string, Action<Form>> viaDialog = (button, fill) =>
                {
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Controls.ContainsKey("btnOk"));
                        if (dialog == null)
                            return;
                        timer.Stop();
                        fill(dialog);
                        ((Button)dialog.Controls["btnOk"]).PerformClick();
                    };
                    timer.Start();
                    var bar = (DevComponents.DotNetBar.BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
                    try { bar.Tabs.Cast<DevComponents.DotNetBar.BubbleBarTab>().SelectMany(t => t.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>()).Single(x => x.Name == button).PerformClick(); }
                    finally { timer.Dispose(); }
                };
                viaDialog("mbtnAdd", d =>
                {
                    d.Controls.OfType<TextBox>().Single().Text = "h14 سرویس نو";
                    var template = d.Controls.OfType<ComboBox>().Single();
                    template.SelectedIndex = template.Items.Cast<tblchktemplate>().ToList().FindIndex(t => t.Code == 1414);
                });
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "h14 سرویس نو").Cells["Name"];
                viaDialog("mbtnEdit", d => d.Controls.OfType<NumericUpDown>().First().Value = 3);
                using (var db = new LinqDataBaseDataContext())
                {
                    var added = db.smsservices.Single(s => s.Name == "h14 سرویس نو");
                    Assert.Equal(new[] { 1414, 3 }, new[] { db.tblchktemplates.Single(t => t.TblChkTemplateId == added.Template_ID).Code, added.SendType });
                }
                Assert.Equal(1, AnsweringYes(() => viaDialog("mbtnGroupPrint", d => ((ComboBox)d.Controls.OfType<ComboBox>().Single()).Text = "h14 همکاران")));
                Assert.Contains(Stubs.Devices.SmsGateway.Sent, m => m.Number == "09121414141" && m.Text == "h14 سال نو مبارک");
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM dbo.billinformation WHERE smsservicetemplate_id IN ({0}, {1})", free, pending);
                    db.ExecuteCommand("DELETE FROM dbo.SmsService WHERE Id IN ({0}, {1}) OR Name = N'h14 سرویس نو'", free, pending);
                    db.ExecuteCommand("DELETE FROM dbo.useconcourse WHERE code = 1414");
                    db.ExecuteCommand("DELETE FROM dbo.telmobile WHERE Mobile = N'09121414141'");
                    db.ExecuteCommand("DELETE FROM dbo.tel WHERE Name = N'h14 رضا'");
                    db.ExecuteCommand("DELETE FROM dbo.concourse WHERE concourseName = N'h14 همکاران'");
                    db.ExecuteCommand("DELETE FROM dbo.tblchktemplate WHERE Code = 1414");
                }
            }
        }

        [Fact]
        public void ArchiveAlarmsListTheAlarmsByDate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.ViewBayganiAlarm (Baygani_ID, Baygani_Title, AlarmText, DateAlarm) VALUES (1462, N'قرارداد انبار', N'تمدید بیمه', '1405/04/01')");
                db.ExecuteCommand("INSERT INTO dbo.ViewBayganiAlarm (Baygani_ID, Baygani_Title, AlarmText, DateAlarm) VALUES (1461, N'قرارداد اجاره', N'تمدید اجاره', '1405/03/01')");
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = (BrowseBayganiAlarm)OpenFromClubMenu(main, "هشدارهای بایگانی");
                var grid = (DataGridView)screen.Controls.Find("grdBayGani", true).Single();
                Assert.Equal(new[] { "تمدید اجاره", "تمدید بیمه" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(((System.Data.DataRowView)r.DataBoundItem)["AlarmText"])).ToArray());
                Assert.Equal(Utilities.enuRecord.Found, screen.RecordStatus);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.ViewBayganiAlarm WHERE Baygani_ID IN (1461, 1462)");
            }
        }
    }
}
