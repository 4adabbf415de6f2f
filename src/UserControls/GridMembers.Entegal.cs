using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    // The members the permanent closing of accounts (frmBastanHesabDaem) uses on its grid of accounts
    // and amounts.
    public partial class Fennotro8DataGridView
    {
        /// <summary>What a column of the grid holds.</summary>
        public enum ColumnProperties
        {
            Code,
            Title,
        }

        /// <summary>The settings of the code, title and amount columns (by position).</summary>
        public ClsColumnProperties[] CodeTitleEx { get; } = new ClsColumnProperties[6];

        /// <summary>The columns summed under the grid, as ";index;index;".</summary>
        public string BottomTotalCols { get; set; }

        /// <summary>Whether every filled row carries an account code (column 0) and an amount (column 3).</summary>
        public bool isValid()
        {
            foreach (DataGridViewRow row in Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
            {
                bool hasCode = ColumnCount > 0 && row.Cells[0].Value.ToDecimal() != 0;
                bool hasAmount = ColumnCount > 3 && row.Cells[3].Value.ToDecimal() != 0;
                if (hasCode != hasAmount)
                {
                    CurrentCell = row.Cells[hasCode ? 3 : 0];
                    return false;
                }
            }
            return true;
        }

        /// <summary>The settings of an amount column holding value (a debit).</summary>
        public ClsColumnProperties SetColPro(decimal value, CancellationToken token)
        {
            return new ClsColumnProperties("Value") { Ex = true, Format = "N0", DefaultValue = value };
        }

        /// <summary>The settings of an amount column holding the debit value against the credit bes.</summary>
        public ClsColumnProperties SetColProBedehkar(decimal value, decimal bes, CancellationToken token)
        {
            return new ClsColumnProperties("Value") { Ex = true, Format = "N0", DefaultValue = value - bes };
        }

        /// <summary>The settings of the cell's column.</summary>
        public ClsColumnProperties SetColPro(DataGridViewCell cell)
        {
            DataGridViewColumn column = Columns[cell.ColumnIndex];
            return new ClsColumnProperties(column.Name) { Ex = true, DefaultValue = cell.RowIndex < 0 ? null : cell.Value };
        }
    }
}
