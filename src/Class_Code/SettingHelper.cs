using System.Linq;
using System.Windows.Forms;

namespace Elsanex.Class_Code
{
    /// <summary>Key actions that screens share.</summary>
    public static class SettingHelper
    {
        /// <summary>Shows the keys of the active screen with what each does.</summary>
        public static void ShowHelpWindow()
        {
            Form active = Form.ActiveForm;
            if (active != null && active.ActiveMdiChild != null)
                active = active.ActiveMdiChild;
            Amin8Form form = active as Amin8Form;
            if (form == null || form.HotkeyTitles.Count == 0)
                return;
            string text = string.Join("\n", form.HotkeyTitles.Select(k => k.Key + " : " + k.Value));
            MessageBox.Show(form, text, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }
    }
}
