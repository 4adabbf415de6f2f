using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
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
                ticket.txtDate.Text = "no date";
                Assert.Throws<FormatException>(() => Click(ticket, "btnRegister"));
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("تماس دوم", db.tblTickets.Single(t => t.Comment.StartsWith("تماس")).Comment);
            }
        }
    }
}
