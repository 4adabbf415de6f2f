/*
 * Shows a caught exception in a fixed-size right-to-left dialog: the exception's message in a
 * label at the top, its full text in a scrollable read-only box, and a close button.
 */
using System;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Shows an error that a control caught: its message, and its details below.</summary>
    public class frmError : Form
    {
        public frmError(Exception ex)
        {
            Text = "خطا";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Width = 500;
            Height = 300;
            // The box is set left-to-right so the exception text and stack trace keep their own
            // order inside the right-to-left form.
            var details = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = ex.ToString(), RightToLeft = RightToLeft.No };
            var message = new Label { Dock = DockStyle.Top, Height = 40, Text = ex.Message };
            var close = new Button { Dock = DockStyle.Bottom, Text = "بستن", DialogResult = DialogResult.OK };
            // The Fill box is added first because docking is laid out from the last-added control
            // back, so the bottom button and top label claim their strips and the box takes the
            // rest.
            Controls.Add(details);
            Controls.Add(message);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
