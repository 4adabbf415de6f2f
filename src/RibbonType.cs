using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The ribbons (sets of bar tabs) a screen is made for.</summary>
    public enum RibbonType { Bank187 }

    /// <summary>The hints of a screen's keys shown in its side panel.</summary>
    public enum FormHotkeyName { CloseFrm, Select, PreviewPrint, Exit }

    /// <summary>The program's message to the user, in its message box.</summary>
    public static class dlg
    {
        public static DialogResult show(string text)
        {
            return UserControls.UCMessageBox.Show(text);
        }

        public static DialogResult show(string text, string caption, MessageBoxButtons buttons)
        {
            return UserControls.UCMessageBox.Show(text, caption, buttons);
        }

        /// <summary>A message that may hold &lt;br&gt; line breaks.</summary>
        public static DialogResult NoShowShow(string text)
        {
            return UserControls.UCMessageBox.Show(text.Replace("<br>", System.Environment.NewLine));
        }
    }
}
