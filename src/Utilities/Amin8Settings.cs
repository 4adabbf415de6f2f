using System;
using System.Drawing;

namespace Utilities
{
    /// <summary>The program's settings kept with its data.</summary>
    public static class Amin8Settings
    {
        public static class SettingsDB
        {
            /// <summary>A shareholder's authenticity as it is stored: to two decimals; none stays none.</summary>
            public static double? RoundStockHolder(double? authenticity)
            {
                return authenticity.HasValue ? Math.Round(authenticity.Value, 2) : null;
            }
        }
    }

    public static class SizeExtensions
    {
        /// <summary>A window's size scaled by the height and width factors of the screen settings.</summary>
        public static Size GetSizeWinodw(this Size size, double heightFactor, double widthFactor)
        {
            return new Size((int)(size.Width * widthFactor), (int)(size.Height * heightFactor));
        }
    }
}
