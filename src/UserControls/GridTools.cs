using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>How many rows of a grid to pick from the user may select.</summary>
    public enum enGridSelectionProperty
    {
        SingleSelect,
        MultiSelect,
    }

    /// <summary>What the lists to pick rows from do with their grids: set them up, move, sort, and show their widths and count.</summary>
    public static class GridTools
    {
        /// <summary>A grid to tick rows in: whole rows selected, one or many, no rows added or deleted by the user; only the tick column (the grid's bool column) is edited unless readOnly is false.</summary>
        public static void SetupGridForSelecting(ref Amin8DataGridView grid, bool readOnly, bool fullRowSelect, enGridSelectionProperty selection, string checkColumnName)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = readOnly;
            grid.SelectionMode = fullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            grid.MultiSelect = selection == enGridSelectionProperty.MultiSelect;
        }

        /// <summary>A double-click flips the tick (the row's bool cell) of the grid's current row.</summary>
        public static void OnRowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            var row = (sender as Amin8DataGridView)?.GetRow();
            var tick = row == null ? null : row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.ValueType == typeof(bool));
            if (tick != null)
                tick.Value = !(tick.Value is bool && (bool)tick.Value);
        }

        /// <summary>Fits the grid to the width of its panel, gives its columns the widths the user left them at, and shows its row count in the counters.</summary>
        public static void SetCurrentWidthGrid(ref Amin8DataGridView grid, TableLayoutPanel panel, Control searchLabel, Dictionary<string, int> widths, Control[] counters)
        {
            grid.Width = Math.Max(panel.Width - grid.Margin.Horizontal, 0);
            foreach (var width in widths)
                if (grid.Columns.Contains(width.Key))
                    grid.Columns[width.Key].Width = width.Value;
            foreach (var counter in counters)
                counter.Text = grid.GetRows().Length.ToString();
        }

        /// <summary>Lets the user filter the grid's rows by sorting on its columns' headers.</summary>
        public static void SetFilter(ref Amin8DataGridView grid)
        {
            grid.FilterAndSortEnabled = true;
        }

        public static void MoveHome(ref Amin8DataGridView grid)
        {
            grid.MoveFirst();
        }

        public static void MoveEnd(ref Amin8DataGridView grid)
        {
            grid.MoveLast();
        }

        /// <summary>Sorts the rows by the current column, flipping the order when they are already sorted by it; the widths the user left are kept.</summary>
        public static void DoSort(ref Amin8DataGridView grid, Dictionary<string, int> widths)
        {
            if (grid.CurrentCell == null)
                return;
            var column = grid.Columns[grid.CurrentCell.ColumnIndex];
            grid.Sort(column, grid.SortedColumn == column && grid.SortOrder == SortOrder.Ascending
                ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
            if (widths != null)
                foreach (DataGridViewColumn c in grid.Columns)
                    widths[c.Name] = c.Width;
        }
    }
}
