using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Helpers the screens share for their controls.</summary>
    public static class UtilityElsanex
    {
        /// <summary>The panel made to hold only this control (its frame), or null when it sits among others.</summary>
        public static Control GetControlContainer(Control control)
        {
            var parent = control.Parent as Panel;
            return parent != null && parent.Controls.Count == 1 ? parent : null;
        }
    }
}
