using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The buttons and icons of DesktopMessageBox (as those of MessageBox).</summary>
    public enum DesktopMessageBoxButtons
    {
        OK = MessageBoxButtons.OK,
        OKCancel = MessageBoxButtons.OKCancel,
        YesNo = MessageBoxButtons.YesNo,
        YesNoCancel = MessageBoxButtons.YesNoCancel,
    }

    public enum DesktopMessageBoxIcon
    {
        None = MessageBoxIcon.None,
        Information = MessageBoxIcon.Information,
        Warning = MessageBoxIcon.Warning,
        Error = MessageBoxIcon.Error,
        Question = MessageBoxIcon.Question,
        Stop = MessageBoxIcon.Stop,
    }

    /// <summary>A message box given its title first, then its text (the program's message box).</summary>
    public static class DesktopMessageBox
    {
        public static DialogResult Show(string title, string text, DesktopMessageBoxButtons buttons)
        {
            return Show(title, text, buttons, buttons == DesktopMessageBoxButtons.OK ? DesktopMessageBoxIcon.Information : DesktopMessageBoxIcon.Question);
        }

        public static DialogResult Show(string title, string text, DesktopMessageBoxButtons buttons, DesktopMessageBoxIcon icon)
        {
            return UserControls.UCMessageBox.Show(text, title, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }
    }

    /// <summary>The sentences of the program's common messages.</summary>
    public static class MsgSentencenMaker
    {
        /// <summary>Asks whether the item named is to be deleted.</summary>
        public static string AreYouSureDelete(string item)
        {
            return string.Format("آیا از حذف «{0}» مطمئن هستید؟", item);
        }

        /// <summary>Tells that the record the screen works on is no longer in the database.</summary>
        public static string ItemIsNotFound(EnFormType formType)
        {
            return "رکورد مورد نظر یافت نشد";
        }
    }
}
