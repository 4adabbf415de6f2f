using System.Drawing;
using System.Globalization;

namespace Elsanex
{
    /// <summary>Fonts that stay as the user set them: the font a description names, in the size given.</summary>
    public static class Managers
    {
        public static Font PersistentFont(string font, float size)
        {
            string name = font;
            int at = font.IndexOf("Name=");
            if (at >= 0)
            {
                name = font.Substring(at + 5);
                int end = name.IndexOf(',');
                if (end >= 0)
                    name = name.Substring(0, end);
            }
            return new Font(name.Trim(), size);
        }
    }

    /// <summary>The Persian culture the screens format dates and numbers with.</summary>
    public static class PersianCulture
    {
        public static readonly CultureInfo Instance = new CultureInfo("fa-IR");
    }
}
