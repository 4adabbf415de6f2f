using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Elsanex.Tests
{
    public static partial class Screens
    {
        /// <summary>Clicks the menu item (or runs the click given) while a timer answers the dialog it opens (of type D).</summary>
        public static void ClickAnswering<D>(ToolStripMenuItem area, string caption, Action<D> answer, Action click = null) where D : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<D>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try { (click ?? (() => area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick()))(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Presses the key on the form, as its key handling receives it.</summary>
        public static void PressKey(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
        }
    }
}
