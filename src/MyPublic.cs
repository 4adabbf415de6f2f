using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The program's messages in Persian (right to left).</summary>
    public static class MyPublic
    {
        public static DialogResult MessageBoxPersian(string text)
        {
            return UserControls.UCMessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The kinds of message: an error or a notice is acknowledged, a warning asks yes or no.</summary>
        public enum MyMessageBoxTools { Error, Information, Warning }

        public enum MyDialogResult { None, OK, Yes, No }

        public static MyDialogResult MessageBoxPersian(string text, string caption, MyMessageBoxTools tools, IWin32Window owner = null)
        {
            DialogResult result = UserControls.UCMessageBox.Show(text, caption,
                tools == MyMessageBoxTools.Warning ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                tools == MyMessageBoxTools.Error ? MessageBoxIcon.Error : tools == MyMessageBoxTools.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            return result == DialogResult.Yes ? MyDialogResult.Yes : result == DialogResult.No ? MyDialogResult.No : result == DialogResult.OK ? MyDialogResult.OK : MyDialogResult.None;
        }
    }
}
