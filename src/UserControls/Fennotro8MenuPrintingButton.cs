using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>A list screen's print button: its menu offers the print with a preview and the print straight, run
    /// through the screen's own DoPrint(bool preview).</summary>
    public class Fennotro8MenuPrintingButton : Button
    {
        /// <summary>Shows the print menu of the screen at the place.</summary>
        public void PrintMenuVisible(Form screen, Point location)
        {
            var print = screen.GetType().GetMethod("DoPrint", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);
            var menu = new ContextMenuStrip { RightToLeft = RightToLeft.Yes };
            menu.Items.Add("پیش نمایش چاپ", null, (s, e) => print?.Invoke(screen, new object[] { true }));
            menu.Items.Add("چاپ", null, (s, e) => print?.Invoke(screen, new object[] { false }));
            menu.Show(screen, screen.PointToClient(Parent == null ? location : Parent.PointToScreen(location)));
        }
    }
}
