// Placeholder images of the receipts list, which the first commit lacks: blank bitmaps. Named in README.
using System.Drawing;

namespace Resources
{
    /// <summary>The images of the receipts list (background and panel): blank placeholders, as the first commit holds none.</summary>
    public static class ImageRes
    {
        public static Bitmap Bground { get { return new Bitmap(16, 16); } }
        public static Bitmap fs2 { get { return new Bitmap(16, 16); } }
    }
}
