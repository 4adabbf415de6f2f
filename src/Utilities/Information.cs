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
        public const string AskForDeleteAll = "آیا همه ردیف ها حذف شوند؟";
        public const string DeleteAllIsSuccessful = "همه ردیف ها حذف شد";
        public const string EmptyData = "اطلاعاتی برای نمایش نیست";
    }

    /// <summary>Asks the user a question with Yes and No.</summary>
    public static class Information
    {
        public static Answer Question(string text)
        {
            return UserControls.UCMessageBox.Show(text, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? Answer.Yes : Answer.No;
        }

        /// <summary>Tells the user the text.</summary>
        public static void Message(string text)
        {
            UserControls.UCMessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
