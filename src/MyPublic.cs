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
    }
}
