using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The look that the list screens share: their fonts, margins and the program's name.</summary>
    public static class Shared
    {
        public static readonly Font DEFAULT_FONT = new Font("Tahoma", 8.25F);
        public static readonly Font DEFAULT_GRID_FONT = new Font("Tahoma", 8.25F);
        public static readonly Font DEFAULT_FONT_PERSIAN_TAJ = new Font("Tahoma", 9F, FontStyle.Bold);
        public static readonly Padding DEFAULT_MARGIN = new Padding(3);
        public static string PRODUCT_NAME
        {
            get { return Application.ProductName; }
        }
    }

    public static class Amin8Constants
    {
        /// <summary>The locale of the Persian keyboard layout.</summary>
        public const int PERSIAN_LCID = 1065;
    }

    /// <summary>The colour schemes a bar of buttons is given.</summary>
    public static class DotNetBarColor
    {
        public static readonly Color OliverColor = Color.Olive;
    }

    /// <summary>The look that a grid or a panel takes from the program's settings.</summary>
    public class ThemeSetting
    {
        public Font Font { get; set; }
        public Font GridFont { get; set; }
    }

    /// <summary>The program's data access as the list screens name it: its look settings.</summary>
    public static class dbAccess
    {
        public static ThemeSetting mySetting { get; } = new ThemeSetting { Font = Shared.DEFAULT_FONT, GridFont = Shared.DEFAULT_GRID_FONT };
    }

    /// <summary>What a user may do on a screen.</summary>
    public enum EUserAccess
    {
        None,
        Browse,
        Full,
    }

    /// <summary>The screens whose access the users' settings hold.</summary>
    public enum EMenu
    {
        Forms_ProductTreeInformation,
    }
}
