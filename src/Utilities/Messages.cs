/*
 * Shows the program's messages through Windows Forms message boxes, all read right to left with
 * right alignment. Most helpers funnel into MsgBox.Show, which supplies the title, icon and
 * buttons. UtilityPrint maps an EMessageType onto that same call, and the error helpers pass on
 * only the exception's message. WinException shows its error as soon as it is constructed.
 * FrmMessage builds a fixed dialog around a read-only text box for long text. Amin8Message picks a
 * standard button set from the requested buttons and maps the answer back to eMessageResult.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    public enum EMessageType { Information, Warning, Error, YesNo }

    /// <summary>The program's plain message boxes: right to left, with a Persian title.</summary>
    public static class MsgBox
    {
        /// <summary>
        /// Both flags are needed: RtlReading orders the text right to left, and RightAlign aligns
        /// it to the right edge.
        /// </summary>
        private const MessageBoxOptions Rtl = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;

        /// <summary>
        /// Convert.ToString accepts any object, and a null text becomes an empty string. Button1 is
        /// the default, so Enter picks OK, or Yes in a YesNo box.
        /// </summary>
        internal static DialogResult Show(object text, string title, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(Convert.ToString(text), title, buttons, icon, MessageBoxDefaultButton.Button1, Rtl);

        public static void MsgWarning(object text) => Show(text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        public static void MsgInformation(object text) => Show(text, "پیغام", MessageBoxButtons.OK, MessageBoxIcon.Information);

        public static void ShowError(object text) => Show(text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);

        /// <summary>True when the user answers yes.</summary>
        public static bool MsgQuestion(object text) =>
            Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        /// <summary>Shows an error with the form and the step it came from.</summary>
        public static void MyErrorHandler(Exception error, string formName, string step) =>
            ShowError(error.Message + Environment.NewLine + formName + " : " + step);

        // machinery stoppage reasons: a question and a notice under the screen's own titles
        public static DialogResult ShowQuestion(string text, string title, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(text, title, buttons, icon);

        public static void ShowInformation(string text, string title) => Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public static class UtilityPrint
    {
        /// <summary>A message; <see cref="EMessageType.YesNo"/> asks and returns the answer.</summary>
        public static DialogResult ShowMessage(string text, EMessageType type = EMessageType.Information)
        {
            // Only YesNo returns a meaningful answer; the other kinds always return OK. The
            // default branch also covers any value outside the enum.
            switch (type)
            {
                case EMessageType.YesNo: return MsgBox.Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                case EMessageType.Warning: return MsgBox.Show(text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                case EMessageType.Error: return MsgBox.Show(text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                default: return MsgBox.Show(text, "پیغام", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

    public static class NormalTools
    {
        /// <summary>The text shown for a failed operation, with the error's message.</summary>
        public static string WrongMassage(string message) => "عملیات با خطا مواجه شد" + Environment.NewLine + message;
    }

    public static class SystemHelper
    {
        /// <summary>
        /// Neither the stack trace nor any inner exception's text is shown.
        /// </summary>
        public static void NotifyError(Exception error) => MsgBox.ShowError(error.Message);
    }

    namespace Other
    {
        public static class MyMsgBox
        {
            public static void ShowMessage(Exception error) => MsgBox.ShowError(error.Message);
        }
    }

    /// <summary>An error of a screen: made where the screen catches it, and shown to the user at once.</summary>
    public class WinException : Exception
    {
        public WinException(Exception inner) : this(inner, null) { }

        /// <summary>
        /// The message is copied from the inner exception, which is kept as InnerException. A null
        /// inner leaves Exception's default message. The box appears during construction, even if
        /// the exception is never thrown.
        /// </summary>
        public WinException(Exception inner, Control owner) : base(inner?.Message, inner)
        {
            // Adds a line naming where the error came from: the form's title, or the control's
            // Name when it sits on no form. It adds nothing without an owner.
            string where = owner == null ? "" : Environment.NewLine + (owner.FindForm()?.Text ?? owner.Name);
            MsgBox.ShowError(Message + where);
        }
    }

    /// <summary>A message window: the text (an error's full report, say) in a read-only box, with an icon and OK.</summary>
    public class FrmMessage : Form
    {
        public FrmMessage(EnSetrr setrr, string text, string title, bool rightToLeft, MessageBoxIcon icon)
        {
            Text = title;
            RightToLeft = rightToLeft ? RightToLeft.Yes : RightToLeft.No;
            RightToLeftLayout = rightToLeft;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(480, 260);
            var ok = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 32 };
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text };
            var pic = new PictureBox { Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage, Image = IconOf(icon)?.ToBitmap() };
            // Docking is laid out from the last control added, so the OK button takes the bottom,
            // the picture the left, and the text box fills the rest.
            Controls.Add(box);
            Controls.Add(pic);
            Controls.Add(ok);
            // Enter closes the dialog with OK.
            AcceptButton = ok;
        }

        /// <summary>
        /// None or any other icon value yields null, leaving the picture empty.
        /// </summary>
        private static System.Drawing.Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return System.Drawing.SystemIcons.Error;
                case MessageBoxIcon.Warning: return System.Drawing.SystemIcons.Warning;
                case MessageBoxIcon.Question: return System.Drawing.SystemIcons.Question;
                case MessageBoxIcon.Information: return System.Drawing.SystemIcons.Information;
                default: return null;
            }
        }
    }

    /// <summary>A question with the buttons given, answered as an eMessageResult.</summary>
    public static class Amin8Message
    {
        public static eMessageResult Message(string title, string text, ShowButton[] buttons)
        {
            // Yes wins over Cancel, so {Cancel, Yes} gives YesNo; only a set without Yes but with
            // Cancel gives OKCancel.
            var kind = buttons.Contains(ShowButton.Yes) ? System.Windows.Forms.MessageBoxButtons.YesNo
                : buttons.Contains(ShowButton.Cancel) ? System.Windows.Forms.MessageBoxButtons.OKCancel : System.Windows.Forms.MessageBoxButtons.OK;
            var answer = System.Windows.Forms.MessageBox.Show(text, title, kind, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                System.Windows.Forms.MessageBoxOptions.RtlReading | System.Windows.Forms.MessageBoxOptions.RightAlign);
            // Any answer other than Yes, No or Cancel counts as OK.
            return answer == System.Windows.Forms.DialogResult.Yes ? eMessageResult.Yes : answer == System.Windows.Forms.DialogResult.No ? eMessageResult.No
                : answer == System.Windows.Forms.DialogResult.Cancel ? eMessageResult.Cancel : eMessageResult.OK;
        }
    }
}
