using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The settings a user saved for a screen's grid.</summary>
    public static class clsUTSetting
    {
        /// <summary>Gives the grid the column widths the user saved under the setting's name.</summary>
        public static void SetSetting(DataGridView grid, Form screen, string settingName)
        {
            GeneralFun.SetGridSize(grid, settingName, Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID);
        }
    }
}
