using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The buttons a message offers.</summary>
    public enum CommandButtonsEnum { Ok, OkCancel, YesNo, YesNoCancel }

    /// <summary>The icon a message shows.</summary>
    public enum MessageBoxIconEnum { None, Information, Warning, Error, Question }

    /// <summary>Messages of the user reports' screens.</summary>
    public static class PubFun
    {
        public static DialogResult ShowMessage(string text, CommandButtonsEnum buttons, MessageBoxIconEnum icon)
        {
            var box = buttons == CommandButtonsEnum.OkCancel ? MessageBoxButtons.OKCancel : buttons == CommandButtonsEnum.YesNo ? MessageBoxButtons.YesNo
                : buttons == CommandButtonsEnum.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
            var image = icon == MessageBoxIconEnum.Information ? MessageBoxIcon.Information : icon == MessageBoxIconEnum.Warning ? MessageBoxIcon.Warning
                : icon == MessageBoxIconEnum.Error ? MessageBoxIcon.Error : icon == MessageBoxIconEnum.Question ? MessageBoxIcon.Question : MessageBoxIcon.None;
            return UserControls.UCMessageBox.Show(text, "", box, image);
        }
    }

    /// <summary>The program's texts in the user's language; the program speaks Persian, so a text stands as written.</summary>
    public static class Trt
    {
        public static string GetString(string text)
        {
            return text;
        }
    }
}
