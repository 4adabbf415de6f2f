/*
 * Dialog for writing a notice-board entry. Assigning Properties loads an existing notice into the
 * fields. Save then updates that notice by its NoticeBoard_ID, or inserts a new one when
 * Properties was never set. Either way it stamps the current user, today's date and the time, and
 * closes with OK.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The dialog where a notice of the notice board is written: a new one, or the one given as
    /// Properties. Its subject is required; OK saves it as the user's, dated now.</summary>
    public class frmAddEditNoticeBoardProperties : Form
    {
        private readonly user currentUser;
        private readonly TextBox txtSubject = new TextBox { Name = "txtSubject", Dock = DockStyle.Top };
        private readonly TextBox txtMessage = new TextBox { Name = "txtMessage", Dock = DockStyle.Fill, Multiline = true };
        private readonly CheckBox chkDeactive = new CheckBox { Name = "chkDeactive", Text = "غیرفعال", Dock = DockStyle.Bottom };
        private readonly Button btnRegister = new Button { Name = "btnRegister", Text = "ثبت", Dock = DockStyle.Bottom };
        private ViewCRMNoticeBoard properties;

        public frmAddEditNoticeBoardProperties(user currentUser, Form owner)
        {
            this.currentUser = currentUser;
            Owner = owner;
            Text = "اعلان";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            // WinForms docks controls from the last one added back to the first, so the order of
            // these Add calls sets the layout. Each label is added after its box and lands above
            // it, btnRegister ends up lowest, and txtMessage, added first, fills the space left
            // over.
            Controls.Add(txtMessage);
            Controls.Add(new Label { Text = "شرح", Dock = DockStyle.Top });
            Controls.Add(txtSubject);
            Controls.Add(new Label { Text = "موضوع", Dock = DockStyle.Top });
            Controls.Add(chkDeactive);
            Controls.Add(btnRegister);
            btnRegister.Click += (s, e) => Save();
        }

        /// <summary>The notice edited; none for a new one.</summary>
        public ViewCRMNoticeBoard Properties
        {
            get { return properties; }
            set
            {
                // A null value throws at value.Subject, so a new notice is made by leaving
                // Properties unset rather than assigning null.
                properties = value;
                txtSubject.Text = value.Subject;
                txtMessage.Text = value.Message;
                chkDeactive.Checked = value.DL.Deactive;
            }
        }

        private void Save()
        {
            // A subject made only of spaces counts as empty.
            if (txtSubject.Text.Trim().Length == 0)
            {
                MessageShow.ShowMessage("موضوع اعلان را وارد کنید");
                txtSubject.Focus();
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // Single throws if no notice, or more than one, has the stored NoticeBoard_ID.
                NoticeBoard notice = properties == null ? new NoticeBoard() : db.NoticeBoards.Single(n => n.NoticeBoard_ID == properties.DL.NoticeBoard_ID);
                // Only a new notice is queued for insert. An existing one was loaded through this
                // context and is tracked, so the assignments below become an update.
                if (properties == null)
                    db.NoticeBoards.InsertOnSubmit(notice);
                notice.Subject = txtSubject.Text.Trim();
                notice.Message = txtMessage.Text;
                notice.Deactive = chkDeactive.Checked;
                // Both the recorder and the owner are set to the current user on every save,
                // including when an existing notice is edited.
                notice.User_ID_Sabt = notice.Owner_ID = currentUser.ID;
                notice.Date = Utilities.PersianDate.TodayString;
                // The time is stored in 24-hour HH:mm form, for example 14:05.
                notice.Time = System.DateTime.Now.ToString("HH:mm");
                db.SubmitChanges();
            }
            // Setting DialogResult closes the modal form. This line is reached only if
            // SubmitChanges did not throw.
            DialogResult = DialogResult.OK;
        }
    }
}
