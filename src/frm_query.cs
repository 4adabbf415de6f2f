using System;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The query dialog of a list: the user writes what to look for and confirms (OK) or leaves (Cancel);
    /// the list reads its rows again on OK. Name_Tab_Page names the list and the record it was opened on.
    /// </summary>
    public class frm_query : Form
    {
        private readonly TextBox txtQuery = new TextBox { Name = "txtQuery", Dock = DockStyle.Top };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };

        public frm_query(Amin8Form.ScreenSetrr setrr, user currentUser, bool accessEnabled)
        {
            Text = "جستجو";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            Width = 300;
            Height = 130;
            Controls.Add(txtQuery);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>The list and record the query was opened on ("list-record").</summary>
        public string Name_Tab_Page { get; set; }
    }
}
