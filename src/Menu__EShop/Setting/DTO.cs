using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>What the screens ask of the user on the way: the password that lets a guarded screen close.</summary>
    public static class DTO
    {
        public static readonly PasswordDialog frmPasswordDialogClose = new PasswordDialog("رمز خروج");

        /// <summary>A small dialog that asks for a password each time its Password is read.</summary>
        public class PasswordDialog
        {
            private readonly string caption;

            public PasswordDialog(string caption)
            {
                this.caption = caption;
            }

            /// <summary>The password typed, or "" when the dialog is cancelled.</summary>
            public string Password
            {
                get
                {
                    using (var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                        ClientSize = new System.Drawing.Size(260, 70), MinimizeBox = false, MaximizeBox = false, RightToLeft = RightToLeft.Yes })
                    {
                        var box = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, Bounds = new System.Drawing.Rectangle(10, 10, 240, 22) };
                        var ok = new Button { Name = "btnOK", Text = "تایید", DialogResult = DialogResult.OK, Bounds = new System.Drawing.Rectangle(10, 38, 80, 24) };
                        form.Controls.Add(box);
                        form.Controls.Add(ok);
                        form.AcceptButton = ok;
                        return form.ShowDialog() == DialogResult.OK ? box.Text : "";
                    }
                }
            }
        }
    }
}
