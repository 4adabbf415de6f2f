using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The kind of control of a screen that a key is handed to.</summary>
    public enum CurControl
    {
        DataGridView,
    }

    /// <summary>The control kinds as the screens name them.</summary>
    public static class curControl
    {
        public const CurControl DataGridView = CurControl.DataGridView;
    }

    /// <summary>Hands the keys of a screen to one of its controls.</summary>
    public class KeyHandler
    {
        /// <summary>The key pressed on the screen goes to its first control of that kind.</summary>
        public void DefineKey(Keys key, Form screen, CurControl target)
        {
            screen.KeyPreview = true;
            screen.KeyDown += (s, e) =>
            {
                if (e.KeyData != key || target != CurControl.DataGridView)
                    return;
                var grid = AllControls(screen).OfType<DataGridView>().FirstOrDefault();
                if (grid != null && !grid.Focused)
                    grid.Focus();
            };
        }

        static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in AllControls(c))
                    yield return child;
            }
        }
    }
}
