using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Number entry in a grid's cells.</summary>
    public static class NumberFormatSep
    {
        /// <summary>Lets the cell's editing box (of that row and column) take only a number: digits, one decimal point and the editing keys.</summary>
        public static void SetControlL(Control editingControl, int row, int column)
        {
            var box = editingControl as TextBox;
            if (box == null)
                return;
            box.KeyPress -= NumberOnly;
            box.KeyPress += NumberOnly;
        }

        private static void NumberOnly(object sender, KeyPressEventArgs e)
        {
            var box = (TextBox)sender;
            bool point = e.KeyChar == '.' && !box.Text.Contains(".");
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !point;
        }
    }
}
