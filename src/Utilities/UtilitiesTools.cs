using System.Windows.Forms;

namespace Utilities
{
    public static class UtilitiesTools
    {
        /// <summary>Gives the combo box the font of the grids' cells, so its items read as the lists beside it.</summary>
        public static void setDgvComboBoxFont(ComboBox combo)
        {
            using (var grid = new DataGridView())
                combo.Font = grid.DefaultCellStyle.Font ?? combo.Font;
        }
    }
}
