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

        /// <summary>Shows the rows in a window of their own (no print): read only or editable, sortable, with resizable
        /// columns, with a row number column when asked; the window is named after the query.</summary>
        public static Form ViewResultWIthOutPrint(object rows, bool isReadOnly, bool isSortable, bool isResizable, bool isEditable,
            bool isAddRowno = true, string queryName = "", bool isSupportFilter = true)
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = isReadOnly && !isEditable, AllowUserToAddRows = false,
                AllowUserToResizeColumns = isResizable, RightToLeft = RightToLeft.Yes, DataSource = rows };
            if (isAddRowno)
                grid.RowPostPaint += (s, e) => grid.Rows[e.RowIndex].HeaderCell.Value = (e.RowIndex + 1).ToString();
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in grid.Columns)
                    column.SortMode = isSortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            };
            var form = new Form { Name = queryName, Text = queryName, Width = 800, Height = 500, RightToLeft = RightToLeft.Yes };
            form.Controls.Add(grid);
            if (Global.gMainForm != null && Global.gMainForm.IsMdiContainer)
                form.MdiParent = Global.gMainForm;
            form.Show();
            return form;
        }

        private static void MoveTo(DataGridView grid, int row)
        {
            var column = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (row >= 0 && row < grid.Rows.Count && column != null)
                grid.CurrentCell = grid.Rows[row].Cells[column.Index];
        }
    }
}
