using System.Drawing;
using System.IO;

namespace Utilities
{
    /// <summary>Where a picture sits in the area it is drawn into.</summary>
    public enum ImageAlign { TopLeft, Center }

    /// <summary>Pictures and files kept in the database as bytes.</summary>
    public static class Amin8Files
    {
        public static byte[] LoadDataFromFile(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>The picture of the bytes drawn, at its own size, into an area of that width and height (a blank one
        /// without bytes).</summary>
        public static Image LoadImageFromByteArray(byte[] data, int width, int height, ImageAlign align)
        {
            var area = new Bitmap(System.Math.Max(1, width), System.Math.Max(1, height));
            if (data == null || data.Length == 0)
                return area;
            using (var stream = new MemoryStream(data))
            using (var picture = Image.FromStream(stream))
            using (var g = Graphics.FromImage(area))
            {
                var at = align == ImageAlign.Center ? new Point((area.Width - picture.Width) / 2, (area.Height - picture.Height) / 2) : Point.Empty;
                g.DrawImage(picture, new Rectangle(at, picture.Size));
            }
            return area;
        }
    }

    /// <summary>The date the program works on.</summary>
    public class UDate
    {
        /// <summary>Today's Persian date, as the program writes it.</summary>
        public string SystemDate
        {
            get { return PersianDate.Today.ToString(); }
        }
    }
}
