using System.Drawing;

namespace Utilities
{
    /// <summary>The looks the screens share across the program.</summary>
    public static class GlobalFields
    {
        /// <summary>The back colour of a screen's group panels in the user's theme; the program has one theme, white.</summary>
        public static Color GroupBackColorStyle(int themeIndex)
        {
            return Color.White;
        }
    }
}
