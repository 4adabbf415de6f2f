using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    // The shareholders' list: the shared captions, the names of its grid's columns and of its bar's buttons,
    // its columns and rows, and the hashtags its search offers.

    /// <summary>Captions the screens share, by PublicResourceName.</summary>
    public static class Amin8Common
    {
        public static readonly string[] PublicResources = { "سهامداران", "جستجو بر اساس {0}" };
    }

    /// <summary>The names of a list's grid columns: the fields of the rows they show.</summary>
    public static class FieldNameGrid
    {
        public const string ID_Stockholder = "ID";
        public const string RowNumber = "RowNumber";
        public const string AddingDate = "Fld_Date";
        public const string SellerName = "Fld_NameMember";
        public const string Description = "Fld_Address";
        public const string Contact = "Fld_PhoneMobile";
    }

    /// <summary>The names of the bubble bar's standard buttons (Amin8BubbleBar.CButton...).</summary>
    public static class BarButtonName
    {
        public const string buttonXExit = "buttonXExit";
        public const string buttonXInfo = "buttonXInfo";
    }

    public static class TableStyleHelper
    {
        /// <summary>A read-only text column of that name and caption.</summary>
        public static DataGridViewColumn GetDataGridViewColumn(string name, string headerText)
        {
            return new DataGridViewTextBoxColumn { Name = name, HeaderText = headerText, ReadOnly = true };
        }
    }

    /// <summary>A column a list adds to its grid.</summary>
    public class NewDataGridViewColumn
    {
        public NewDataGridViewColumn(DataGridViewColumn column)
        {
            DataGridViewColumn = column;
        }

        public DataGridViewColumn DataGridViewColumn { get; set; }
    }

    /// <summary>A row of a list's grid: the row it stands for and the item it shows.</summary>
    public class NewDataGridViewRow : DataGridViewRow
    {
        public NewDataGridViewRow MasterDataGridViewRow => this;
        public DataGridViewRow DataGridViewRow => this;
        public object _MasterDataRow => DataBoundItem;
    }

    /// <summary>A column the search offers (shown as #caption), compared by its operand.</summary>
    public class HashTag
    {
        public HashTag(string columnName, string caption, FilterOperand filterOperand)
        {
            ColumnName = columnName;
            Caption = caption;
            FilterOperand = filterOperand;
        }

        public string ColumnName { get; }
        public string Caption { get; }
        public FilterOperand FilterOperand { get; }
        public override string ToString() => "#" + Caption;
    }

    /// <summary>The choice of the hashtag to search by.</summary>
    public class HashTagComboBox : ComboBox
    {
        public HashTagComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public new HashTag SelectedItem
        {
            get { return (HashTag)base.SelectedItem; }
            set { base.SelectedItem = value; }
        }
    }
}
