using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The dialog where a user of the program is chosen; after OK, CurrentUser is the one chosen.</summary>
    public class frmSelectOneUser : Form
    {
        private readonly ListBox lstUsers = new ListBox { Name = "lstUsers", Dock = DockStyle.Fill };
        private readonly Button btnOk = new Button { Name = "btnOk", Text = "انتخاب", Dock = DockStyle.Bottom };

        /// <param name="currentUser">The user who chooses.</param>
        /// <param name="withCurrentUser">Whether that user is offered too.</param>
        /// <param name="owner">The screen the dialog is shown over.</param>
        public frmSelectOneUser(user currentUser, bool withCurrentUser, Form owner)
        {
            Owner = owner;
            Text = "انتخاب کاربر";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            using (var db = new LinqDataBaseDataContext())
                lstUsers.DataSource = db.user.ToList().Where(u => withCurrentUser || currentUser == null || u.ID != currentUser.ID).ToList();
            lstUsers.DisplayMember = "UserName";
            Controls.Add(lstUsers);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            btnOk.Click += (s, e) =>
            {
                CurrentUser = lstUsers.SelectedItem as user;
                if (CurrentUser != null)
                    DialogResult = DialogResult.OK;
            };
            lstUsers.DoubleClick += (s, e) => btnOk.PerformClick();
        }

        /// <summary>The user chosen.</summary>
        public user CurrentUser { get; private set; }
    }
}
