using System.Collections.Generic;
using DevComponents.DotNetBar;

namespace Utilities
{
    /// <summary>The keys of the screens' bar buttons, by the button's menu item name.</summary>
    public static class KeyManagement
    {
        public static readonly Dictionary<string, eShortcut> klst = new Dictionary<string, eShortcut>
        {
            { "MI_Browse_Factor_Type_Add", eShortcut.F6 },
            { "MI_Browse_Factor_Type_Modify", eShortcut.F7 },
            { "MI_Browse_Factor_Type_Delete", eShortcut.F8 },
            { "MI_Browse_Factor_Type_Search", eShortcut.F3 },
            { "MI_Browse_Factor_Type_select", eShortcut.Enter },
            { "MI_Browse_Factor_Type_Exit", eShortcut.Esc },
            { "MI_Browse_Factor_Type_Sort", eShortcut.F5 },
        };
    }

    /// <summary>The screens' roles: the codes their grids' saved column settings (Settings_Grid) are kept under.</summary>
    public enum FormsRoles
    {
        em_Browse_Factor_Type = 3701,
    }
}
