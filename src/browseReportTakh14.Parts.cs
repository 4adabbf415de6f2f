using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The work the Fennotro8 grids' screens share: their columns from settings rows, and a pause for the screen.</summary>
    public class ProgramFunctions
    {
        /// <summary>
        /// Adds a column of that name (bound to the field of that name) with its caption, width, whether it shows and
        /// may be edited (1 or 0) and its caption's and cells' alignment (Right, Left, Center); a bool column is a tick box.
        /// </summary>
        public void InitialFennotro8DGVCell(DataGridView grid, string colName, string headerText, string colType, int colSize, string defaultValue,
            int codeBuilder, int isVisible, int isReadOnly, string headerAlign, string align)
        {
            DataGridViewColumn column = colType == "bool" ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            column.Name = colName;
            column.DataPropertyName = colName;
            column.HeaderText = headerText;
            column.Width = colSize;
            column.Visible = isVisible == 1;
            column.ReadOnly = isReadOnly == 1;
            column.HeaderCell.Style.Alignment = Alignment(headerAlign);
            column.DefaultCellStyle.Alignment = Alignment(align);
            if (colType == "decimal")
                column.DefaultCellStyle.Format = "#,0.##";
            grid.AutoGenerateColumns = false;
            grid.Columns.Add(column);
        }

        private static DataGridViewContentAlignment Alignment(string align)
        {
            switch ((align ?? "").ToLowerInvariant())
            {
                case "left": return DataGridViewContentAlignment.MiddleLeft;
                case "center": return DataGridViewContentAlignment.MiddleCenter;
                default: return DataGridViewContentAlignment.MiddleRight;
            }
        }

        public void DoEvents()
        {
            Application.DoEvents();
        }

        /// <summary>Makes current the first row after the current one (from the top again) that holds the search label's
        /// text in a shown cell; the label says so when none does.</summary>
        public void DGVSearch(DataGridView grid, Label lblSearch)
        {
            string text = lblSearch.Text.Trim();
            if (text == "" || grid.Rows.Count == 0)
                return;
            int start = grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex + 1;
            for (int n = 0; n < grid.Rows.Count; n++)
            {
                var row = grid.Rows[(start + n) % grid.Rows.Count];
                var cell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible && Convert.ToString(c.FormattedValue).Contains(text));
                if (cell != null)
                {
                    grid.CurrentCell = cell;
                    return;
                }
            }
            lblSearch.Text = text + " ?";
        }

        // preview reports: the grid sorted by its current column, and a search in one column
        /// <summary>Sorts the rows by the current cell's column (the other way when sorted by it already); the label names it.</summary>
        public void DGVSort(DataGridView grid, Label lblSearch)
        {
            if (grid.CurrentCell == null)
                return;
            var column = grid.Columns[grid.CurrentCell.ColumnIndex];
            var direction = grid.SortedColumn == column && grid.SortOrder == SortOrder.Ascending
                ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending;
            grid.Sort(column, direction);
            lblSearch.Text = column.HeaderText;
        }

        /// <summary>Makes current the first row (from the top, else after the current one) whose cell in the column holds the
        /// text; the label shows the text, with " ?" when no row holds it.</summary>
        public void DGVSearch(DataGridView grid, Label lblSearch, string text, DataGridViewColumn column, bool fromTop)
        {
            lblSearch.Text = text;
            if (column == null || string.IsNullOrEmpty(text))
                return;
            int start = fromTop || grid.CurrentCell == null ? 0 : grid.CurrentCell.RowIndex + 1;
            var row = grid.Rows.Cast<DataGridViewRow>().Skip(start).FirstOrDefault(r => Convert.ToString(r.Cells[column.Index].FormattedValue).Contains(text));
            if (row != null)
                grid.CurrentCell = row.Cells[column.Index];
            else
                lblSearch.Text = text + " ?";
        }

        // preview reports
        /// <summary>The number the search label shows (of the rows chosen); throws where it shows none.</summary>
        public int GetSelectedLength(string text)
        {
            return int.Parse(new string(text.Where(char.IsDigit).ToArray()));
        }
    }

    /// <summary>Selects a grid's rows (all of them, or the others) and keeps their places in ProgramData.ListSelectedRows.</summary>
    public static class fennotro8DataGridViewMultiSelect
    {
        public static void SelectAllToGridView(DataGridView grid, Label lblSearch, bool showCount)
        {
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = !row.IsNewRow;
            Keep(grid);
        }

        public static void ReverseSelectToGridView(DataGridView grid, Label lblSearch, bool showCount)
        {
            var selected = ProgramData.ListSelectedRows.ToList();
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = !row.IsNewRow && !selected.Contains(row.Index);
            Keep(grid);
        }

        private static void Keep(DataGridView grid)
        {
            ProgramData.ListSelectedRows.Clear();
            ProgramData.ListSelectedRows.AddRange(grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => r.Index));
        }
    }

    public enum MessageIcon { Information, Warning, Error }

    /// <summary>A message window: its title and text in the colour given, with an OK button.</summary>
    public class frmMessege : Form
    {
        public frmMessege(MessageIcon icon, string title, string text, bool rightToLeft, Color color)
        {
            Text = title;
            RightToLeft = rightToLeft ? RightToLeft.Yes : RightToLeft.No;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 160);
            var ok = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Text = text, ForeColor = color, Dock = DockStyle.Fill });
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
