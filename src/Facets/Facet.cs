using System;
using System.Windows.Forms;

namespace Facets
{
    /// <summary>Sizes and places a screen on the desktop: no larger than the working area, in its middle.</summary>
    public static class Facet
    {
        public static int Form_SetWidth(Form form)
        {
            return Math.Min(form.Width, Screen.PrimaryScreen.WorkingArea.Width);
        }

        public static int Form_SetHeight(Form form)
        {
            return Math.Min(form.Height, Screen.PrimaryScreen.WorkingArea.Height);
        }

        public static int Form_SetTop(Form form)
        {
            return Math.Max(0, (Screen.PrimaryScreen.WorkingArea.Height - form.Height) / 2);
        }

        public static int Form_SetLeft(Form form)
        {
            return Math.Max(0, (Screen.PrimaryScreen.WorkingArea.Width - form.Width) / 2);
        }
    }
}
