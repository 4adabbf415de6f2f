using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>A grid's text column of a field: its name, caption and width, its cells aligned as given.</summary>
    public class ColumnTextBox : DataGridViewTextBoxColumn
    {
        public ColumnTextBox(string name, string headerText, int width, DataGridViewContentAlignment datatype = DataGridViewContentAlignment.MiddleCenter)
        {
            Name = name;
            DataPropertyName = name;
            HeaderText = headerText;
            Width = width;
            DefaultCellStyle.Alignment = datatype;
        }

        /// <summary>The style of the column's header cell.</summary>
        public DataGridViewCellStyle RowHeadersDefaultCellStyle
        {
            get { return HeaderCell.Style; }
        }
    }
}
