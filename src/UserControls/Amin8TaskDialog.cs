/*
 * Asks the user a question through a standard Windows message box, translating the program's
 * button flags, icon kinds and results to and from the WinForms types. The full show maps the
 * flags to the nearest MessageBoxButtons set, appends the footer to the text and maps the pressed
 * button back. The short show supplies the exit question and takes its buttons from
 * subCommandButtons, using yes and cancel when none are set.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// The members are bit values, so several buttons combine with | into one argument; none is 0.
    /// </summary>
    [Flags]
    public enum eTaskDialogButton
    {
        none = 0,
        ok = 1,
        yes = 2,
        no = 4,
        cancel = 8
    }

    public enum eTaskDialogIcon
    {
        None,
        Information,
        Question,
        Warning,
        DeleteWarning,
        Error
    }

    public enum eTaskDialogResult
    {
        none,
        ok,
        yes,
        no,
        cancel
    }

    /// <summary>A question to the user with its caption, text, footnote, buttons and icon; the button pressed.</summary>
    public class Amin8TaskDialog
    {
        public eTaskDialogResult show(string caption, string text, string footer, eTaskDialogButton buttons, eTaskDialogIcon icon, object database)
        {
            bool yes = (buttons & eTaskDialogButton.yes) != 0;
            bool no = (buttons & eTaskDialogButton.no) != 0;
            bool cancel = (buttons & eTaskDialogButton.cancel) != 0;
            // The flags map to the closest button set. Yes+no+cancel gives YesNoCancel, yes+no
            // gives YesNo and yes+cancel gives OKCancel. Without yes, no wins over cancel, and ok
            // alone or an empty set gives OK.
            MessageBoxButtons shown = yes ? (no && cancel ? MessageBoxButtons.YesNoCancel : no ? MessageBoxButtons.YesNo : cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK)
                : (no ? MessageBoxButtons.YesNo : cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK);
            // DeleteWarning shows the same warning icon as Warning.
            MessageBoxIcon shownIcon = icon == eTaskDialogIcon.Information ? MessageBoxIcon.Information : icon == eTaskDialogIcon.Question ? MessageBoxIcon.Question
                : icon == eTaskDialogIcon.Error ? MessageBoxIcon.Error : icon == eTaskDialogIcon.None ? MessageBoxIcon.None : MessageBoxIcon.Warning;
            string message = string.IsNullOrEmpty(footer) ? text : text + Environment.NewLine + footer;
            // The second button is the default, so in a YesNo box pressing Enter answers no.
            switch (MessageBox.Show(message, caption, shown, shownIcon, MessageBoxDefaultButton.Button2))
            {
                case DialogResult.Yes: return eTaskDialogResult.yes;
                // When yes was asked for but the box shows OK (yes+cancel shows OKCancel), the OK
                // button stands for yes.
                case DialogResult.OK: return yes ? eTaskDialogResult.yes : eTaskDialogResult.ok;
                case DialogResult.No: return eTaskDialogResult.no;
                case DialogResult.Cancel: return eTaskDialogResult.cancel;
                default: return eTaskDialogResult.none;
            }
        }

        // marketers' visiting schedules: the question of leaving a screen, with the standard buttons
        /// <summary>The buttons the next question offers.</summary>
        public eTaskDialogButton[] subCommandButtons { get; set; }

        /// <summary>The standard buttons: yes and cancel.</summary>
        public eTaskDialogButton[] getStandardCommandButtonsArray()
        {
            return new[] { eTaskDialogButton.yes, eTaskDialogButton.cancel };
        }

        /// <summary>Asks whether to leave the screen, with the buttons set in subCommandButtons.</summary>
        public eTaskDialogResult show(object database)
        {
            // The array is folded with | starting from none. The default yes|cancel shows OK and
            // Cancel, and OK comes back as yes. An empty array shows OK alone, and pressing it
            // returns ok.
            var buttons = (subCommandButtons ?? getStandardCommandButtonsArray()).Aggregate(eTaskDialogButton.none, (all, b) => all | b);
            return show("خروج", "آیا مایل به خروج هستید؟", "", buttons, eTaskDialogIcon.Question, database);
        }
    }
}
