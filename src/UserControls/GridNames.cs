using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Elsanex
{
    // The program's two grids, NewFennotro8DataGridView and Fennotro8DataGridView (their members are in
    // their own files), and the names most screens know them by.
    public partial class NewFennotro8DataGridView : DataGridView
    {
        /// <summary>Cells draw their text from the right edge, as Persian reads.</summary>
        private readonly StringFormat gridStringFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);

        /// <summary>The size of the grid's normal font, which headers and cells are drawn in.</summary>
        public float normalFontHeightPercent
        {
            get { return Font.Size; }
        }

        private Encoding getEncoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>The name of the method that asks, for the error log.</summary>
        private string getCallingMethod()
        {
            var method = new StackFrame(1).GetMethod();
            return method == null ? "" : method.DeclaringType + "." + method.Name;
        }

        /// <summary>The row above the current one; the current row when it is the first.</summary>
        public DataGridViewRow RowBefore()
        {
            if (CurrentRow == null)
                return Rows.Count > 0 ? Rows[0] : null;
            return CurrentRow.Index > 0 ? Rows[CurrentRow.Index - 1] : CurrentRow;
        }

        /// <summary>The row below the current one; the current row when it is the last.</summary>
        public DataGridViewRow RowAfter()
        {
            if (CurrentRow == null)
                return Rows.Count > 0 ? Rows[0] : null;
            return CurrentRow.Index + 1 < Rows.Count ? Rows[CurrentRow.Index + 1] : CurrentRow;
        }

        /// <summary>The number of rows with data (the new-row line not counted).</summary>
        public int RowsCount()
        {
            return Rows.Count - (AllowUserToAddRows && Rows.Count > 0 ? 1 : 0);
        }

        /// <summary>The index of the current row (-1 when there is none); setting it moves to that row.</summary>
        public int CurrentRowIndex
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
            set
            {
                if (value < 0 || value >= Rows.Count)
                    return;
                int column = CurrentCell != null ? CurrentCell.ColumnIndex : FirstShownColumn();
                if (column >= 0)
                    CurrentCell = Rows[value].Cells[column];
            }
        }

        /// <summary>The width the shown columns and the row headers take.</summary>
        public int TotalWidth
        {
            get { return Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (RowHeadersVisible ? RowHeadersWidth : 0); }
        }

        /// <summary>Moves the focus to the grid, on its first cell when none is current.</summary>
        public void SetFocus()
        {
            Focus();
            if (CurrentCell == null && Rows.Count > 0 && FirstShownColumn() >= 0)
                CurrentCell = Rows[0].Cells[FirstShownColumn()];
        }

        /// <summary>The rows' items of that type that match, in the order the grid shows them.</summary>
        public List<T> GetSelectedRows<T>(Func<T, bool> match)
        {
            return Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().Where(match).ToList();
        }

        /// <summary>Adds a text column that shows the property of that name.</summary>
        public DataGridViewTextBoxColumn CreateTextBoxColumn(string name, int width)
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = name, Width = width };
            Columns.Add(column);
            return column;
        }

        private int FirstShownColumn()
        {
            DataGridViewColumn first = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return first == null ? -1 : first.Index;
        }

        public void GoFirst()
        {
            GoTo(0);
        }

        public void GoEnd()
        {
            GoTo(Rows.Count - 1);
        }

        public void GoNext()
        {
            GoTo(CurrentRow == null ? 0 : CurrentRow.Index + 1);
        }

        /// <summary>Makes the cell of the current column in the row current, when there is such a row.</summary>
        private void GoTo(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count)
                return;
            int column = CurrentCell != null && Columns[CurrentCell.ColumnIndex].Visible ? CurrentCell.ColumnIndex : FirstShownColumn();
            if (column >= 0)
                CurrentCell = Rows[rowIndex].Cells[column];
        }
    }

    public partial class Fennotro8DataGridView : DataGridView
    {

        /// <summary>The number of rows with data (the new-row line not counted).</summary>
        public int RowsCount()
        {
            return Rows.Count - (AllowUserToAddRows && Rows.Count > 0 ? 1 : 0);
        }

        /// <summary>The index of the current row (-1 when there is none); setting it moves to that row.</summary>
        public int CurrentRowIndex
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
            set
            {
                if (value < 0 || value >= Rows.Count)
                    return;
                int column = CurrentCell != null ? CurrentCell.ColumnIndex : FirstShownColumn();
                if (column >= 0)
                    CurrentCell = Rows[value].Cells[column];
            }
        }

        /// <summary>The width the shown columns and the row headers take.</summary>
        public int TotalWidth
        {
            get { return Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (RowHeadersVisible ? RowHeadersWidth : 0); }
        }

        /// <summary>Moves the focus to the grid, on its first cell when none is current.</summary>
        public void SetFocus()
        {
            Focus();
            if (CurrentCell == null && Rows.Count > 0 && FirstShownColumn() >= 0)
                CurrentCell = Rows[0].Cells[FirstShownColumn()];
        }

        /// <summary>The rows' items of that type that match, in the order the grid shows them.</summary>
        public List<T> GetSelectedRows<T>(Func<T, bool> match)
        {
            return Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().Where(match).ToList();
        }

        /// <summary>Adds a text column that shows the property of that name.</summary>
        public DataGridViewTextBoxColumn CreateTextBoxColumn(string name, int width)
        {
            var column = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = name, Width = width };
            Columns.Add(column);
            return column;
        }

        private int FirstShownColumn()
        {
            DataGridViewColumn first = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return first == null ? -1 : first.Index;
        }

        /// <summary>The grid's columns, one text column for each property named, in that order.</summary>
        public void SetStructure(Utilities.ClsColumnProperties[] structure)
        {
            AutoGenerateColumns = false;
            Columns.Clear();
            foreach (Utilities.ClsColumnProperties p in structure)
            {
                var column = CreateTextBoxColumn(p.Name, p.Width > 0 ? p.Width : 100);
                column.DataPropertyName = string.IsNullOrEmpty(p.DataPropertyName) ? p.Name : p.DataPropertyName;
                column.HeaderText = p.HeaderText ?? p.Name;
            }
        }

        /// <summary>Shows the rows of the data source that was just set, from the first.</summary>
        public void DrawData()
        {
            Refresh();
            SelectFirstRow();
        }

        public void SelectFirstRow()
        {
            CurrentRowIndex = 0;
        }

        public void SelectLastRow()
        {
            CurrentRowIndex = RowsCount() - 1;
        }
    }

    public class NewAmin8DataGridView : NewFennotro8DataGridView
    {
    }

    public class Amin8DataGridView : Fennotro8DataGridView
    {
    }
}
