using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The icons of the program's message box.</summary>
    public enum RMessageIcon
    {
        Information,
        Warning,
        Error,
        Question,
    }

    /// <summary>The program's message box: right to left, its title and icon by the kind of message.</summary>
    public static class NewMessageBox
    {
        public static DialogResult Show(string text, RMessageIcon icon)
        {
            switch (icon)
            {
                case RMessageIcon.Error: return MsgBox.Show(text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                case RMessageIcon.Warning: return MsgBox.Show(text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                case RMessageIcon.Question: return MsgBox.Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                default: return MsgBox.Show(text, "پیغام", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

    /// <summary>The actions a screen binds to the program's keys, by number.</summary>
    public enum HotKeyActions
    {
        /// <summary>Closing the screen (Escape).</summary>
        Action_15,
    }

    public delegate void ActionDoExit();
}
