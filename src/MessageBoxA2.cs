/*
 * Turns a message kind into a right-to-left MessageBox over the given owner, with its text and
 * icon chosen by the kind.
 */
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The program's standard messages, each shown by its kind over the screen that asks.</summary>
    public static class MessageBoxA2
    {
        public static DialogResult Show(user currentUser, IWin32Window owner, string caption, EnMsg message, MessageBoxButtons buttons)
        {
            string text;
            // Every kind other than Changes and Delete, SuccessDelete included, gets the default
            // text.
            switch (message)
            {
                case EnMsg.Changes: text = "تغییرات ذخیره شود؟"; break;
                case EnMsg.Delete: text = "آیا از حذف اطمینان دارید؟"; break;
                default: text = "حذف با موفقیت انجام شد"; break;
            }
            // Only SuccessDelete shows the information icon; every other kind gets the question
            // icon.
            MessageBoxIcon icon = message == EnMsg.SuccessDelete ? MessageBoxIcon.Information : MessageBoxIcon.Question;
            return MessageBox.Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }
    }
}
