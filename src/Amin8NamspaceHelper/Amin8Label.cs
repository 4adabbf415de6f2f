using System.Windows.Forms;

namespace Amin8NamspaceHelper
{
    /// <summary>A field of an archive template laid on its picture: what it holds, whether it may be edited, printed
    /// or filled from the profile, and in how many columns.</summary>
    public class Amin8Label : Label
    {
        public bool ToolTipRightLeft { get; set; }
        public bool EditebleBayganiValue { get; set; }
        public bool PrintValue { get; set; }
        public bool AutoValueFromprofile { get; set; }
        public string DescriptionBayganiValue { get; set; }
        public string IdTXTBOX { get; set; }
        public int NumberColumns { get; set; }

        /// <summary>A field takes the focus (the dialog selects it and tabs through it) and what the user types.</summary>
        public Amin8Label()
        {
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Select();
            base.OnMouseDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b' && Text.Length > 0)
                Text = Text.Substring(0, Text.Length - 1);
            else if (!char.IsControl(e.KeyChar))
                Text += e.KeyChar;
            e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
