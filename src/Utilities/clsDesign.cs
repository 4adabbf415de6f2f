using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The program's look of its grids and text boxes.</summary>
    public static class clsDesign
    {
        /// <summary>Gives a grid the program's look: rows picked whole, alternate rows shaded; with readOnly the cells
        /// are not edited.</summary>
        public static void StyleGridEX(DataGridView grid, bool readOnly)
        {
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            grid.RightToLeft = RightToLeft.Yes;
            if (readOnly)
                grid.ReadOnly = true;
        }

        /// <summary>Gives a text box the look of its kind: an identifier is a code written left to right.</summary>
        public static void SetStyle(TextBox textBox, EnumStyle style)
        {
            if (style == EnumStyle.Identifier)
            {
                textBox.RightToLeft = RightToLeft.No;
                textBox.TextAlign = HorizontalAlignment.Left;
            }
        }
    }
}
