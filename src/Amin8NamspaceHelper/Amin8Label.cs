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
    }
}
