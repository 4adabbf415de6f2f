using System.Collections.Generic;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The program's handling of a screen's keys.</summary>
    public static class EnviromentSetting
    {
        /// <summary>The key combination a pressed key stands for on the screen (key with its modifiers); none where
        /// the screen reads its keys on key up only.</summary>
        public static Keys KeyOut(bool keyDownAndUp, ICollection<Keys> actionKeys, KeyEventArgs e)
        {
            if (!keyDownAndUp)
                return Keys.None;
            return e.KeyData;
        }
    }

    /// <summary>The program's message box: the text, under the company's name.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }
    }
}
