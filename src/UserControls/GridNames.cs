using System.Diagnostics;
using System.Drawing;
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
            int column = CurrentCell != null ? CurrentCell.ColumnIndex : -1;
            if (column < 0 || !Columns[column].Visible)
            {
                column = -1;
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible && (column < 0 || c.DisplayIndex < Columns[column].DisplayIndex))
                        column = c.Index;
            }
            if (column >= 0)
                CurrentCell = Rows[rowIndex].Cells[column];
        }

        /// <summary>
        /// The grid's total for a summary call: the number of rows when no column is named, else the sum of
        /// that column over the rows; it is kept in <see cref="SummaryValue"/>.
        /// </summary>
        public decimal GridCalc(Utilities.EnGridSummaryCall callAs, string columnName)
        {
            decimal total = 0;
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow)
                    continue;
                if (string.IsNullOrEmpty(columnName))
                    total++;
                else if (row.Cells[columnName].Value != null && row.Cells[columnName].Value != System.DBNull.Value)
                    total += System.Convert.ToDecimal(row.Cells[columnName].Value);
            }
            SummaryValue = total;
            return total;
        }

        /// <summary>The total that GridCalc computed last.</summary>
        public decimal SummaryValue { get; private set; }
    }

    public partial class Fennotro8DataGridView : DataGridView
    {
    }

    public class NewAmin8DataGridView : NewFennotro8DataGridView
    {
    }

    public class Amin8DataGridView : Fennotro8DataGridView
    {
    }
}
