using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Small helpers the CRM screens share.</summary>
    public static class Lib
    {
        /// <summary>Gives the control a menu of the items; choosing one runs the action on the item's tag.</summary>
        public static void AdjustToolStrip<T>(Control control, IEnumerable<ToolStripItem> items, Action<T> action)
        {
            var menu = new ContextMenuStrip { RightToLeft = RightToLeft.Yes };
            foreach (ToolStripItem item in items)
            {
                item.Click += (s, e) => action((T)((ToolStripItem)s).Tag);
                menu.Items.Add(item);
            }
            control.ContextMenuStrip = menu;
        }

        /// <summary>Shows the error to the user.</summary>
        public static void ShowException(Exception ex)
        {
            UserControls.UserMessages.ShowErrorMessage(ex.Message);
        }

        /// <summary>Asks the question with Yes and No; OK when the user answers Yes, else Cancel.</summary>
        public static DialogResult MessageBox_QuestionYesNo(string question)
        {
            return UserControls.UCMessageBox.Show(question, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>Stops the converter that turns typed text into Persian as the user types, where one runs (the
        /// reminders screen stops it as it closes); nothing here starts one, so there is nothing to stop.</summary>
        public static void StringConvertorStop()
        {
        }
    }
}
