using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Prepares a window before its controls are laid out.</summary>
    public class DXOpenWindows
    {
        /// <summary>Removes the controls the window holds, so its layout starts empty.</summary>
        public void ClearControls(Control window)
        {
            window.Controls.Clear();
        }
    }
}
