using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>A button that a key of its screen presses (its Shortcut), wherever the focus is on the screen.</summary>
    public class ButtonX : Button
    {
        private Form form;

        public Shortcut Shortcut { get; set; }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (form != null)
                form.KeyDown -= FormKeyDown;
            form = FindForm();
            if (form != null)
            {
                form.KeyPreview = true;
                form.KeyDown += FormKeyDown;
            }
        }

        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            if (Shortcut != Shortcut.None && e.KeyData == (Keys)Shortcut)
            {
                PerformClick();
                e.Handled = true;
            }
        }
    }
}
