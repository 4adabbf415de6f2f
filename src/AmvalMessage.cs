namespace Elsanex
{
    /// <summary>The texts of the browse screens' messages and dialogs.</summary>
    public static class AmvalMessage
    {
        /// <summary>The title of the sort dialog.</summary>
        public const string MessageSort = "مرتب سازی";

        /// <summary>Shows a warning: its title and its text.</summary>
        public static void Warning(string title, string text)
        {
            UserControls.UCMessageBox.Show(text, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>The day of a Persian date (yyyy/MM/dd), as a caption names it: "1403/03/07" gives "7".</summary>
        public static string YratlKhordad(string date)
        {
            return Utilities.PersianDate.Parse(date).Day.ToString();
        }
    }
}
