using System.Windows.Forms;

namespace Elsanex
{
    public partial class BrowseFactorHeaderBon
    {
        /// <summary>Binds each column to the contract's value of its name (Radif numbers the rows), then reads the contracts.</summary>
        private void BindingGrid()
        {
            foreach (DataGridViewColumn column in this.grdBon.Columns)
                if (column.Name != "Radif")
                    column.DataPropertyName = column.Name;
            this.grdBon.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && this.grdBon.Columns[e.ColumnIndex].Name == "Radif")
                    e.Value = e.RowIndex + 1;
            };
            this.Fetch();
        }
    }
}
