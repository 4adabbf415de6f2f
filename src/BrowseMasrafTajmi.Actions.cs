using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The grid's actions of the cost allocation screen: the rows it fetches, moving a row up or down, and
    /// writing the edited rows back into the caller's table (row i of the grid is column i + 1 of the table,
    /// and the table's rows 0 to 7 hold the debit and credit accounts, the two detail group types, the chosen
    /// detail account, -, the cost type and the percentage, as the show button reads them).
    /// </summary>
    public partial class BrowseMasrafTajmi
    {
        /// <summary>The rows Fetch reads: all of them.</summary>
        private Expression<Func<clsViewMasrafTajmi, bool>> Exp = c => true;

        /// <summary>Rows are given by the screen; none is added or deleted in the grid.</summary>
        private void ReadOnlyGrid(List<DataGridView> grids)
        {
            foreach (var grid in grids)
            {
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
            }
        }

        private void AutoGenerateColumn(List<DataGridView> grids, bool generate)
        {
            foreach (var grid in grids)
                grid.AutoGenerateColumns = generate;
        }

        /// <summary>The cells that can be edited show on a light background.</summary>
        private void ChangeStyleCellOfGrid(List<DataGridView> grids)
        {
            foreach (var grid in grids)
                grid.CellFormatting += (s, e) =>
                {
                    if (e.ColumnIndex >= 0 && !grid.Columns[e.ColumnIndex].ReadOnly)
                        e.CellStyle.BackColor = Color.LightYellow;
                };
        }

        private void DatagridView_Sorting(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
                column.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>Moves the current row one place up (or down) in the list the grid shows.</summary>
        private void RadifUp(DataGridView grid, BindingSource source)
        {
            MoveRow(source, -1);
        }

        private void RadifDown(DataGridView grid, BindingSource source)
        {
            MoveRow(source, 1);
        }

        private static void MoveRow(BindingSource source, int step)
        {
            if (source == null || source.Current == null)
                return;
            int from = source.Position, to = from + step;
            if (to < 0 || to >= source.Count)
                return;
            object row = source.Current;
            source.List.RemoveAt(from);
            source.List.Insert(to, row);
            source.ResetBindings(false);
            source.Position = to;
        }

        private void DoUp()
        {
            RadifUp(dgv, dgv.DataSource as BindingSource);
        }

        private void DoDown()
        {
            RadifDown(dgv, dgv.DataSource as BindingSource);
        }

        /// <summary>Ends the edit of the current cell; false when its value is refused.</summary>
        private bool CheckDataGrid(DataGridView grid)
        {
            return grid.EndEdit();
        }

        private void Edit_DataTable(DataGridView grid, DataTable table)
        {
            for (int i = 0; i < lda.Count && i + 1 < table.Columns.Count && table.Rows.Count > 7; i++)
            {
                clsViewMasrafTajmi row = lda[i];
                int column = i + 1;
                table.Rows[0][column] = row.hesabbed;
                table.Rows[1][column] = row.hesabbes;
                table.Rows[2][column] = row.typekolkol;
                table.Rows[3][column] = row.typekolkolM;
                table.Rows[4][column] = row.TafsiliDelKhah;
                table.Rows[6][column] = row.CodeCostType;
                table.Rows[7][column] = row.DarsadCost;
            }
        }
    }
}
