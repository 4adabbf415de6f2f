using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>The moves and search of a list screen's grid.</summary>
    public static class GrideXControler
    {
        /// <summary>Asks for a text and makes current the first row whose cell in the current column holds it.</summary>
        public static void DoSearchEXGrid(DataGridView grid, Amin8Form.ScreenSetrr setrr, Form screen)
        {
            if (grid.CurrentCell == null)
                return;
            using (var form = new Form { Text = "جستجو", Width = 320, Height = 90, StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes })
            {
                var text = new TextBox { Dock = DockStyle.Top };
                var ok = new Button { Text = "جستجو", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(screen) != DialogResult.OK)
                    return;
                int column = grid.CurrentCell.ColumnIndex;
                var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && (System.Convert.ToString(r.Cells[column].Value) ?? "").Contains(text.Text));
                if (row != null)
                    grid.CurrentCell = row.Cells[column];
            }
        }

        /// <summary>Makes the first row current.</summary>
        public static void DoHome(DataGridView grid)
        {
            MoveTo(grid, 0);
        }

        /// <summary>Makes the last row current.</summary>
        public static void DoEnd(DataGridView grid)
        {
            MoveTo(grid, grid.Rows.Count - 1);
        }

        private static void MoveTo(DataGridView grid, int row)
        {
            var column = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (row >= 0 && row < grid.Rows.Count && column != null)
                grid.CurrentCell = grid.Rows[row].Cells[column.Index];
        }
    }
}
