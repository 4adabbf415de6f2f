using System;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The program's message box: the system one, read right to left as Persian is, over the window
    /// in front. The screens' other names for a message box call this one.
    /// </summary>
    public static class UCMessageBox
    {
        public enum Icons
        {
            None,
            Information,
            Warning,
            Error,
            Question,
        }

        private const MessageBoxOptions RightToLeftOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;

        public static DialogResult Show(string text)
        {
            return Show(text, "");
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, Icons icon)
        {
            return Show(text, caption, buttons, ToMessageBoxIcon(icon));
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            Form owner = Form.ActiveForm;
            if (owner != null && owner.ActiveMdiChild != null)
                owner = owner.ActiveMdiChild;
            return owner != null && !owner.IsDisposed && owner.Visible
                ? MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, RightToLeftOptions)
                : MessageBox.Show(text, caption, buttons, icon, defaultButton, RightToLeftOptions);
        }

        /// <summary>The answer given as the default is the button chosen when Enter is pressed.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            DialogResult defaultResult, MessageBoxOptions options)
        {
            return Show(text, caption, buttons, icon, DefaultButton(buttons, defaultResult));
        }

        public static DialogResult Information(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowMess(string text)
        {
            return Information(text);
        }

        public static DialogResult ShowQXYesNO()
        {
            return Show("آیا مطمئن هستید؟", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult DialogtResultCustomer(string text)
        {
            return Show(string.IsNullOrEmpty(text) ? "آیا مطمئن هستید؟" : text, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static MessageBoxIcon ToMessageBoxIcon(Icons icon)
        {
            switch (icon)
            {
                case Icons.Information: return MessageBoxIcon.Information;
                case Icons.Warning: return MessageBoxIcon.Warning;
                case Icons.Error: return MessageBoxIcon.Error;
                case Icons.Question: return MessageBoxIcon.Question;
                default: return MessageBoxIcon.None;
            }
        }

        /// <summary>Which button of the set gives the answer; the first when none does.</summary>
        public static MessageBoxDefaultButton DefaultButton(MessageBoxButtons buttons, DialogResult result)
        {
            DialogResult[] order;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: order = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: order = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                case MessageBoxButtons.YesNoCancel: order = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: order = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.RetryCancel: order = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                default: order = new[] { DialogResult.OK }; break;
            }
            int index = Array.IndexOf(order, result);
            return index == 1 ? MessageBoxDefaultButton.Button2 : index == 2 ? MessageBoxDefaultButton.Button3 : MessageBoxDefaultButton.Button1;
        }

        // order payment: a question whose answers are the screen's own items (the first item the first button, ...)
        /// <summary>Asks the question of the parameters; the answer, with the item of the button chosen.</summary>
        public static ResultMessageBox Show(IWin32Window owner, ParamMessageBox param, MessageBoxItem[] items)
        {
            DialogResult answer = Show(param.Text, (owner as Form)?.Text ?? "", param.Buttons, param.Icon, param.DefaultButton);
            int index = answer == DialogResult.Cancel || answer == DialogResult.No ? 1 : 0;
            return new ResultMessageBox { DialogResult = answer, ButtonChoice = items != null && index < items.Length ? items[index].Item : null };
        }
    }

    /// <summary>The screens' messages of information, warning and error, over the given window.</summary>
    public static class UserMessages
    {
        public static DialogResult SETInformationMessage(string text, string caption, IWin32Window owner)
        {
            return UCMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult SETWarningMessage(string text, string caption, IWin32Window owner)
        {
            return UCMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowErrorMessage(string text)
        {
            return UCMessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowInfoMessage(string text)
        {
            return UCMessageBox.Information(text);
        }

        /// <summary>Lays the buttons' panel as wide as the panel above it.</summary>
        public static void TableLayoutControlPanelSizeion(Control buttons, Control above)
        {
            buttons.Width = above.Width;
        }
    }

    public enum EMessageBoxButtons { OK, OKCancel, YesNo }

    public enum EMessageBoxIcon { None, Hand, Information, Warning, Question, Stop }

    /// <summary>The message box under the name the marketer screens use.</summary>
    public static class EMessageBox
    {
        public static DialogResult Show(string text, EMessageBoxButtons buttons, EMessageBoxIcon icon)
        {
            return UCMessageBox.Show(text, "", buttons == EMessageBoxButtons.OK ? MessageBoxButtons.OK
                : buttons == EMessageBoxButtons.OKCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.YesNo);
        }
    }
}

namespace UserControls
{
    /// <summary>A screen's message box that keeps the answer to its last question (Result).</summary>
    public class ScreenMessageBox
    {
        public DialogResult Result { get; private set; }

        public void Information(string text)
        {
            Result = UCMessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Error(string text)
        {
            Result = UCMessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Asks the question; Result is Yes or No.</summary>
        public void Question(string text)
        {
            Result = UCMessageBox.Show(text, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}

namespace UserControls
{
    /// <summary>A question to ask: its text, icon, buttons and default button (the display options are the standard box's own).</summary>
    public class ParamMessageBox
    {
        public ParamMessageBox(string text, bool rightToLeft, bool showCaption, bool showIcon, bool showHelp, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, MessageBoxButtons buttons)
        {
            Text = text;
            Icon = icon;
            DefaultButton = defaultButton;
            Buttons = buttons;
        }

        public string Text { get; }
        public MessageBoxIcon Icon { get; }
        public MessageBoxDefaultButton DefaultButton { get; }
        public MessageBoxButtons Buttons { get; }
    }

    /// <summary>An answer of a question: the screen's item (a menu item) that names it.</summary>
    public class MessageBoxItem
    {
        public MessageBoxItem(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    /// <summary>The answer to a question, with the item of the button chosen.</summary>
    public class ResultMessageBox
    {
        public DialogResult DialogResult { get; set; }
        public object ButtonChoice { get; set; }
    }
}
