using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Plain notices and yes/no questions to the user.</summary>
    public static class MessageShow
    {
        const MessageBoxOptions Rtl = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;

        public static void ShowMessage(string text)
        {
            MessageBox.Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, Rtl);
        }

        public static DialogResult ShowQuestion(string text)
        {
            return MessageBox.Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, Rtl);
        }
    }
}
