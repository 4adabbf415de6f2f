using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    public partial class BrowseRasBedBes
    {
        /// <summary>Writes in each row the account's balance after it: the debits less the credits of the rows up to it, in the grid's order.</summary>
        private void CalculateSumMandeh()
        {
            decimal balance = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow)
                    continue;
                balance += row.Cells["ColumnBed"].Value.ToDecimal() - row.Cells["ColumnBes"].Value.ToDecimal();
                row.Cells["ColumnMandehMoin"].Value = balance;
            }
        }
    }
}
