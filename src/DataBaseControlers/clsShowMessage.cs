using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseControlers
{
    /// <summary>
    /// Shows the screens' messages: at once (show, Show, ShowError, OK, ...), or gathered while a job runs
    /// (AddMessage, ListMessage) and shown together at its end (ShowMessage). NotShow writes an error to the
    /// trace log without showing it.
    /// </summary>
    public class clsShowMessage
    {
        public enum EnMessage { Information, Warning, Error }
        public enum EnDeliveryMessage { OneTime }

        private readonly IWin32Window owner;
        private readonly string text;
        private readonly string caption;

        public clsShowMessage() { ListMessage = new List<viewMessage>(); }

        public clsShowMessage(user currentUser) : this() { CurrentUser = currentUser; }

        public clsShowMessage(List<viewMessage> messages) { ListMessage = messages ?? new List<viewMessage>(); }

        public clsShowMessage(IQueryable<viewMessage> messages) : this(messages?.ToList()) { }

        public clsShowMessage(IWin32Window owner) : this() { this.owner = owner; }

        public clsShowMessage(IWin32Window owner, string text) : this(owner, text, "") { }

        public clsShowMessage(IWin32Window owner, string text, string caption) : this(owner)
        {
            this.text = text;
            this.caption = caption;
        }

        /// <summary>The screen's label of messages, and its controls each with the hint that the tool tip shows over it.</summary>
        public clsShowMessage(Label messageLabel, List<ClsControlProperty> controls, ToolTip toolTip) : this()
        {
            foreach (ClsControlProperty c in controls)
                toolTip.SetToolTip(c.Control, c.Text);
        }

        public user CurrentUser { get; set; }

        /// <summary>The messages gathered so far.</summary>
        public List<viewMessage> ListMessage { get; set; }

        /// <summary>What the message window's buttons do (previous, next, close).</summary>
        public Action DoPre { get; set; }
        public Action DoNext { get; set; }
        public Action DoExit { get; set; }

        /// <summary>Shows the message the object was made with.</summary>
        public void show()
        {
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult Show(string title, string message)
        {
            return MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult Show(string title)
        {
            return Show(title, "");
        }

        /// <summary>A question asks Yes or No; the other kinds show OK with their icon.</summary>
        public DialogResult Show(string title, string message, MessagesStatus status)
        {
            if (status == MessagesStatus.Question)
                return MessageBox.Show(owner, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return MessageBox.Show(owner, message, title, MessageBoxButtons.OK,
                status == MessagesStatus.Error ? MessageBoxIcon.Error : status == MessagesStatus.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        public void AddMessage(string title, string message, EnMessage type, EnDeliveryMessage delivery = EnDeliveryMessage.OneTime)
        {
            ListMessage.Add(new viewMessage { Title = title, Message = message, Type = type.ToString(), TM = DateTime.Now });
        }

        public void ClearMessage()
        {
            ListMessage.Clear();
        }

        public int Count()
        {
            return ListMessage.Count;
        }

        /// <summary>Shows the gathered messages in one window.</summary>
        public void ShowMessage()
        {
            if (ListMessage == null || ListMessage.Count == 0)
                return;
            MessageBox.Show(owner, string.Join(Environment.NewLine + Environment.NewLine,
                ListMessage.Select(m => string.IsNullOrEmpty(m.Title) ? m.Message : m.Title + ": " + m.Message)), "پیام ها",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowMessageTimer(string title, bool showEmpty)
        {
            if (showEmpty || (ListMessage != null && ListMessage.Count > 0))
                ShowMessage();
        }

        /// <summary>Writes the error to the trace log without showing it.</summary>
        public void NotShow(Exception ex)
        {
            Trace.WriteLine(DateTime.Now + " " + ex);
        }

        public void NotShow(Exception ex, global::Utilities.TypeLogFile logFile)
        {
            Trace.WriteLine(DateTime.Now + " " + logFile + " " + ex);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(owner, message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ErrorMessage(string message)
        {
            ShowError(message);
        }

        public void SuccessMessage(string message)
        {
            MessageBox.Show(owner, message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult QuestionMessage(string message)
        {
            return MessageBox.Show(owner, message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>A message named by an enum value: its text is the caption stored under that name.</summary>
        public void SuccessMessage(Enum message)
        {
            SuccessMessage(Elsanex.ClsMain.GetResourceStr(message.ToString()));
        }

        public void ShowMessageResult(Enum message)
        {
            SuccessMessage(message);
        }

        /// <summary>Tells the result of an action; with a second text, that text under the first.</summary>
        public void ShowMessageResult(string message, string detail = null)
        {
            SuccessMessage(string.IsNullOrEmpty(detail) ? message : message + Environment.NewLine + detail);
        }

        public DialogResult QuestionMessage(Enum message)
        {
            return QuestionMessage(Elsanex.ClsMain.GetResourceStr(message.ToString()));
        }

        /// <summary>Shows the message and waits until the user closes it.</summary>
        public void WaitForKey(string title, string message)
        {
            MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void OK()
        {
            SuccessMessage("عملیات با موفقیت انجام شد");
        }

        public void NoSave()
        {
            ShowError("اطلاعات ذخیره نشد");
        }

        public void NoEdite()
        {
            ShowError("اطلاعات ویرایش نشد");
        }

        /// <summary>Tells that the list was read as asked.</summary>
        public void ShowSuccessfully()
        {
            OK();
        }

        // phone book import: the messages of a screen's check of its rows
        /// <summary>The messages of the named screen's check of the rows it is about to save (count of them), read at once.</summary>
        public clsShowMessage(LinqDataBaseDataContext db, string screen, int count, global::Utilities.EnMessageAccess access) : this()
        {
            this.screen = screen;
            this.count = count;
            LoadMessage();
        }

        private readonly string screen;
        private readonly int count;

        // barcode import: one message shown under its title
        public void displayScreen(string text, string title)
        {
            MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Reads the messages again: a warning where there are no rows to save.</summary>
        public void LoadMessage()
        {
            ListMessage = new List<viewMessage>();
            if (count <= 0)
                ListMessage.Add(new viewMessage { Source = screen, Title = screen, MessageCaption = "اطلاعاتی جهت ذخیره سازی وجود ندارد",
                    Message = "اطلاعاتی جهت ذخیره سازی وجود ندارد", EnClsColorStatus = global::Utilities.EnClsColorStatus.Warning });
        }

        // fishery menu: a message with the captions of its buttons
        /// <summary>The message with its title (the detail under it): with Ok, one button (its caption the
        /// accepting text); else the accepting and cancelling buttons.</summary>
        public DialogResult ShowMessages(string title, string message, string detail, string okText, global::Utilities.EnFrmShowMessage kind, int icon, string cancelText,
            bool rightToLeft, global::Utilities.EnSetrr mode, bool modal)
        {
            string text = string.IsNullOrEmpty(detail) ? message : message + System.Environment.NewLine + detail;
            return MessageBox.Show(owner, text, title, kind == global::Utilities.EnFrmShowMessage.Ok ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1, rightToLeft ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0);
        }
    }

    /// <summary>The kind of a message that clsShowMessage shows.</summary>
    public enum MessagesStatus { Information, Warning, Error, Question }

    /// <summary>A control of a screen and a text about it.</summary>
    public class ClsControlProperty
    {
        public ClsControlProperty(Control control, string text)
        {
            Control = control;
            Text = text;
        }

        public Control Control { get; private set; }
        public string Text { get; private set; }
    }
}
