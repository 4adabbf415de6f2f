using System.Windows.Forms;

namespace UserControls
{
    /// <summary>The value kind of the grids' text columns.</summary>
    public class textboxString
    {
    }

    /// <summary>A column of numbers read in Persian (whole numbers with thousands separators).</summary>
    public class DataGridViewPerDoColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewPerDoColumn()
        {
            DefaultCellStyle.Format = "N0";
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A column of amounts, with their decimals.</summary>
    public class DataGridViewDecimalColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewDecimalColumn()
        {
            DefaultCellStyle.Format = "#,##0.##";
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A column of whole numbers.</summary>
    public class DataGridViewNumColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewNumColumn()
        {
            DefaultCellStyle.Format = "N0";
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
    }
}
