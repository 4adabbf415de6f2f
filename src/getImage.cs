using System;
using System.Drawing;

namespace Elsanex
{
    /// <summary>The program's colours, as HTML colour texts.</summary>
    public static class ColorElsanex
    {
        /// <summary>The light tint behind the screens' pages.</summary>
        public const string ClearerType = "#DCE8F5";
    }

    /// <summary>The background images the screens draw behind their pages.</summary>
    public static class getImage
    {
        /// <summary>A page's background of the given size: the colour, at the given opacity (percent), over white, so
        /// that the page's texts read over it.</summary>
        public static Image GetBackgroundGroupboxImageRuveyeText(int opacity, int width, int height, Color color)
        {
            var image = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (var g = Graphics.FromImage(image))
            using (var brush = new SolidBrush(Color.FromArgb(Math.Max(0, Math.Min(100, opacity)) * 255 / 100, color)))
            {
                g.Clear(Color.White);
                g.FillRectangle(brush, 0, 0, image.Width, image.Height);
            }
            return image;
        }
    }
}
