// The program's look: the background image of its controls' panels, a blank placeholder as the first commit holds
// none. Named in README.
using System.Drawing;

namespace UserControls
{
    /// <summary>The images the screens' panels draw behind their controls (blank placeholders).</summary>
    public static class Amin8MasterPage
    {
        public static Bitmap bmpBkControl { get { return new Bitmap(16, 16); } }
    }
}
