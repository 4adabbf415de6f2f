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
    }
}
