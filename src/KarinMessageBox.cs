/*
 * Maps two button choices and three picture choices onto the standard WinForms ones and shows the
 * message through UCMessageBox.
 */
using System.Windows.Forms;

namespace Elsanex
{
    // The payroll parameter screens' message box, with its buttons, pictures and captions.

    public enum KMessageBoxButtons { OK, YesNo }

    public enum KMessageBoxPicture { Error, Information, Warning }

    public static class Text_Message
    {
        public const string Error = "خطا";
    }

    public static class KarinMessageBox
    {
        public static DialogResult Show(string text, string caption, KMessageBoxButtons buttons, KMessageBoxPicture picture)
        {
            // YesNo gives Yes and No buttons and every other value gives OK. Error and Warning map
            // to their own icons, and anything else, Information included, maps to the information
            // icon.
            return UserControls.UCMessageBox.Show(text, caption, buttons == KMessageBoxButtons.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                picture == KMessageBoxPicture.Error ? MessageBoxIcon.Error : picture == KMessageBoxPicture.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }
    }
}
