using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Puts a form in the program's look: right to left, the boxes and labels of its panels laid from the right.</summary>
    public static class StyleControl
    {
        public static void StyleForm(Form form, bool mirror)
        {
            form.RightToLeft = RightToLeft.Yes;
            form.RightToLeftLayout = mirror;
        }
    }
}
