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
    }
}
