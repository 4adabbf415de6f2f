using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The user's answer to a question.</summary>
    public enum Answer
    {
        Yes,
        No,
    }

    /// <summary>The questions the screens ask.</summary>
    public static class messages
    {
        public const string AskForPrint = "آیا مایل به چاپ هستید؟";
    }

    /// <summary>Asks the user a question with Yes and No.</summary>
    public static class Information
    {
        public static Answer Question(string text)
        {
            return UserControls.UCMessageBox.Show(text, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? Answer.Yes : Answer.No;
        }
    }
}
