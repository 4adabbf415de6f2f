/*
 * Two key actions work on whichever screen is in front: one fits every grid's columns to their
 * cells, the other lists the screen's hotkeys in a message box. Both take the active MDI child
 * when the active form has one, and both do nothing when no form is active.
 */
using System.Linq;
using System.Windows.Forms;

namespace Elsanex.Class_Code
{
    /// <summary>Key actions that screens share.</summary>
    public static class SettingHelper
    {
        /// <summary>Fits the columns of the active screen's grids to what they show.</summary>
        public static void SetSettting()
        {
            Form active = Form.ActiveForm;
            if (active != null && active.ActiveMdiChild != null)
                active = active.ActiveMdiChild;
            if (active == null)
                return;
            // Grids nested at any depth inside panels are reached through AllControls, not only
            // the form's direct children.
            foreach (var grid in AllControls(active).OfType<DataGridView>())
                grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Walks the control tree depth first and yields each control before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in AllControls(c))
                    yield return child;
            }
        }

        /// <summary>Shows the keys of the active screen with what each does.</summary>
        public static void ShowHelpWindow()
        {
            Form active = Form.ActiveForm;
            if (active != null && active.ActiveMdiChild != null)
                active = active.ActiveMdiChild;
            Amin8Form form = active as Amin8Form;
            // A screen that is not an Amin8Form, or has no hotkey titles, gets no window.
            if (form == null || form.HotkeyTitles.Count == 0)
                return;
            string text = string.Join("\n", form.HotkeyTitles.Select(k => k.Key + " : " + k.Value));
            MessageBox.Show(form, text, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }
    }
}
