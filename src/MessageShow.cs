/*
 * Shows right-to-left MessageBoxes: an error's text through an instance, and notices and yes/no
 * questions through static calls.
 */
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Plain notices and yes/no questions to the user.</summary>
    public class MessageShow
    {
        private readonly System.Exception error;

        /// <summary>A notice of the error, shown by ShowDialog.</summary>
        public MessageShow(System.Exception error)
        {
            // Kept until ShowDialog, which reads only its Message, so a null error throws there.
            this.error = error;
        }

        public DialogResult ShowDialog()
        {
            // Only the message text is shown, under a fixed caption, with OK alone.
            return MessageBox.Show(error.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Rtl);
        }

        const MessageBoxOptions Rtl = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;

        public static void ShowMessage(string text)
        {
            MessageBox.Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, Rtl);
        }

        public static DialogResult ShowQuestion(string text)
        {
            // Button2 is the default, so pressing Enter answers No.
            return MessageBox.Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, Rtl);
        }
    }
}
