using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// What the debtor/creditor lists ask of their grids: column settings by ClsColumnProperties, widths in
    /// percent, rows marked with the mouse (the grid's selected rows), totals of a column, search and print.
    /// </summary>
    public static class GridListSupport
    {
        /// <summary>
        /// The column of the settings takes their format (the first given) and the caption as its title; a caption
        /// that only names the column's field (its property, or "_..."), or "-", leaves the title.
        /// </summary>
        public static void SetColPro(this DataGridView grid, string caption, ClsColumnProperties column, params string[] formats)
        {
            if (!string.IsNullOrEmpty(caption) && caption != "-" && !caption.StartsWith("_") && caption != column.Column.DataPropertyName)
                column.HeaderText = caption;
            if (formats.Length > 0)
                column.Format = formats[0];
        }

        public static void SetCulumnSortMode(this DataGridView grid, DataGridViewColumnSortMode mode)
        {
            foreach (DataGridViewColumn c in grid.Columns)
                c.SortMode = mode;
        }

        /// <summary>Marks the current row as the one chosen.</summary>
        public static void SetInexactRecindexSelected(this DataGridView grid)
        {
            if (grid.CurrentRow == null)
                return;
            grid.ClearSelection();
            grid.CurrentRow.Selected = true;
        }

        /// <summary>Takes from the user the adding (Add) or the deleting (Delete) of rows.</summary>
        public static void CancelPartialEdit(this DataGridView grid, EnMouseState state)
        {
            if (state == EnMouseState.Add)
                grid.AllowUserToAddRows = false;
            else if (state == EnMouseState.Delete)
                grid.AllowUserToDeleteRows = false;
        }

        /// <summary>The shown columns share the grid's width: by the saved widths (percent) where given, else evenly when fill is set.</summary>
        public static void SetPercentWidthForColumnsVisible(this DataGridView grid, bool fill = true, List<int> widths = null)
        {
            var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            if (shown.Count == 0)
                return;
            int[] percents = widths != null && widths.Count >= shown.Count ? widths.Take(shown.Count).ToArray() : null;
            if (percents == null && !fill)
                return;
            SetPercentWidthForColumnsVisible(grid, true, percents ?? shown.Select(c => 1).ToArray(), (percents ?? shown.Select(c => 1).ToArray()).Sum(), grid.ClientSize.Width - grid.RowHeadersWidth, 20);
        }

        /// <summary>The shown columns, in order, take their share (percents out of totalPercent) of totalWidth, at least minWidth.</summary>
        public static void SetPercentWidthForColumnsVisible(this DataGridView grid, bool visibleOnly, int[] percents, int totalPercent, int totalWidth, int minWidth)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => !visibleOnly || c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            for (int i = 0; i < columns.Count && i < percents.Length && totalPercent > 0; i++)
                columns[i].Width = Math.Max(minWidth, totalWidth * percents[i] / totalPercent);
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, int[]> printWidths =
            new System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, int[]>();

        /// <summary>The widths the shown columns take when printed: their share (percent of totalPercent) of the page's width, at least minWidth.</summary>
        public static void SetPrintWidthForColumnsVisible(this DataGridView grid, bool visibleOnly, int[] percents, int totalPercent, int totalWidth, int minWidth)
        {
            printWidths.Remove(grid);
            printWidths.Add(grid, percents.Select(p => totalPercent > 0 ? Math.Max(minWidth * p / Math.Max(totalPercent, 1), totalWidth * p / totalPercent) : 0).ToArray());
        }

        /// <summary>The cells of the rows, in the column (by index), that count: all rows, or those marked.</summary>
        private static IEnumerable<DataGridViewRow> Rows(DataGridView grid, EnMouseState state)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && (state != EnMouseState.Selected || r.Selected));
        }

        private static decimal Total(DataGridView grid, int column, EnMouseState state)
        {
            decimal sum = 0, value;
            foreach (DataGridViewRow row in Rows(grid, state))
                if (decimal.TryParse(Convert.ToString(row.Cells[column].Value).Replace(",", ""), out value))
                    sum += value;
            return sum;
        }

        /// <summary>The total of the column's cells, with thousands separators.</summary>
        public static string Sum(this DataGridView grid, int column)
        {
            return Total(grid, column, EnMouseState.Add).ToString("n0");
        }

        /// <summary>The total of the column's cells in the rows marked (Selected) or in all rows.</summary>
        public static string Sum(this DataGridView grid, int column, EnMouseState state)
        {
            return Total(grid, column, state).ToString("n0");
        }

        /// <summary>Which of the two columns has the greater total: -1 the first, 1 the second, 0 equal.</summary>
        public static int Sum(this DataGridView grid, int first, int second)
        {
            return -Total(grid, first, EnMouseState.Add).CompareTo(Total(grid, second, EnMouseState.Add));
        }

        public static void SelectAllMouse(this DataGridView grid)
        {
            foreach (DataGridViewRow row in Rows(grid, EnMouseState.Add))
                row.Selected = true;
        }

        public static void UnSelectAllMouse(this DataGridView grid)
        {
            grid.ClearSelection();
        }

        /// <summary>The number of rows marked.</summary>
        public static int MarkedCount(DataGridView grid)
        {
            return Rows(grid, EnMouseState.Selected).Count();
        }

        /// <summary>The cells of the columns (by index) of the marked rows, row after row.</summary>
        public static object[] SelectedCellValue(this DataGridView grid, params int[] columns)
        {
            return Rows(grid, EnMouseState.Selected).OrderBy(r => r.Index).SelectMany(r => columns.Select(c => r.Cells[c].Value)).ToArray();
        }

        /// <summary>
        /// Asks for a text (the title names what is searched) and moves to the first row whose cell in the
        /// column (by index) starts with it; false when the user gives none or no row holds it.
        /// </summary>
        public static bool SelectCellwithWChar(this DataGridView grid, int column, string columnName, string title, params string[] defaults)
        {
            string text = Microsoft.VisualBasic.Interaction.InputBox(title, title, defaults.FirstOrDefault(d => !string.IsNullOrEmpty(d)) ?? "");
            if (string.IsNullOrEmpty(text))
                return false;
            DataGridViewRow found = Rows(grid, EnMouseState.Add).FirstOrDefault(r => Convert.ToString(r.Cells[column].FormattedValue).StartsWith(text));
            if (found == null)
                return false;
            grid.CurrentCell = found.Cells[column];
            SearchTexts.Remove(grid);
            SearchTexts.Add(grid, text);
            return true;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, string> SearchTexts =
            new System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, string>();

        /// <summary>The text the last search looked for.</summary>
        public static string SearchText(DataGridView grid)
        {
            string text;
            return SearchTexts.TryGetValue(grid, out text) ? text : "";
        }

        /// <summary>
        /// Prints the columns of the settings given (those of this grid that are shown) of the grid's rows; the texts
        /// after them are the account's name and the report's name, the first flag is preview, and the texts after
        /// the flags are the title and a line of totals.
        /// </summary>
        public static void ToPrint(this DataGridView grid, params object[] parts)
        {
            var columns = parts.OfType<ClsColumnProperties>().Select(p => p.Column).Where(c => c.DataGridView == grid && c.Visible).ToList();
            int firstFlag = Array.FindIndex(parts, p => p is bool);
            bool preview = firstFlag >= 0 && (bool)parts[firstFlag];
            var before = parts.Take(Math.Max(firstFlag, 0)).OfType<string>().ToList();
            var after = parts.Skip(firstFlag + 1).Where(p => !(p is bool)).OfType<string>().ToList();
            var table = new DataTable(before.FirstOrDefault() ?? grid.Name);
            foreach (var c in columns)
                table.Columns.Add(c.HeaderText == "" || table.Columns.Contains(c.HeaderText) ? c.Name : c.HeaderText);
            foreach (DataGridViewRow row in Rows(grid, EnMouseState.Add))
                table.Rows.Add(columns.Select(c => (object)Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            var report = new Stubs.Reports.PlainReport { Title = string.Join(" - ", after.Take(1).Concat(before.Take(1))) };
            if (after.Count > 1)
                report.SetParameter("Sum", after[1]);
            report.AddData(table.TableName, table);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }
    }
}

namespace Elsanex
{
    /// <summary>The filter a screen gives its grid: the condition on its rows for a property, a text and a comparison.</summary>
    public class GridFilterMethod
    {
        public Delegate Method { get; private set; }

        public void SetFilterMethod<T>(Func<string, string, Utilities.FilterOperand, System.Linq.Expressions.Expression<Func<T, bool>>> method)
        {
            Method = method;
        }
    }
}
