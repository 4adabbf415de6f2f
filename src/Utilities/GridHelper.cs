using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The kind of value a grid column shows.</summary>
    public enum premitive { pInt32, pString, pDecimal, pDateTime, pBoolean }

    /// <summary>Sets up a screen's grid: its standard hidden columns, its text columns and which columns sort.</summary>
    public static class GridHelper
    {
        /// <summary>Empties the grid and gives it the standard hidden columns every list grid has: the row's key
        /// (PropHideID) and its Persian date (clmPersianDate).</summary>
        public static void SetupNewGrid(DataGridView grid)
        {
            grid.DataSource = null;
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "PropHideID", DataPropertyName = "PropHideID", Visible = false });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "clmPersianDate", DataPropertyName = "clmPersianDate", Visible = false });
        }

        /// <summary>Adds a text column bound to the property, with its caption, width and alignment (numbers to the right).</summary>
        public static ClsColumnProperties AddTextColumn2(DataGridView grid, string propertyName, string headerText, bool visible, int width,
            premitive kind, bool readOnly, int maxLength, bool frozen)
        {
            var column = new DataGridViewTextBoxColumn
            {
                Name = propertyName, DataPropertyName = propertyName, HeaderText = headerText, Visible = visible, Width = width,
                ReadOnly = readOnly, MaxInputLength = maxLength, Frozen = frozen, SortMode = DataGridViewColumnSortMode.Programmatic
            };
            if (kind == premitive.pInt32 || kind == premitive.pDecimal)
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns.Add(column);
            return new ClsColumnProperties(column);
        }

        /// <summary>Hides the grid's columns of these names (those it has).</summary>
        public static void HideColumns(DataGridView grid, string[] names)
        {
            foreach (string name in names)
                if (grid.Columns.Contains(name))
                    grid.Columns[name].Visible = false;
        }

        /// <summary>The properties the screen offers the user to sort its list on. An Amin8BindingList sorts on any of its
        /// properties (a grid's header click and a screen's own sort alike), so there is nothing to mark.</summary>
        public static void FixSortableAttributeOnColumns<T>(string[] propertyNames, DataBaseControlers.Amin8BindingList<T> list)
        {
        }
    }

    /// <summary>Sorts a grid's rows on a column.</summary>
    public static class GridSort
    {
        /// <summary>Sorts on the column at the index, by its values as numbers (the other way round each time).</summary>
        public static void SortByNumber(DataGridView grid, int column)
        {
            if (column < 0 || column >= grid.Columns.Count || grid.Rows.Count == 0)
                return;
            var direction = grid.SortedColumn == grid.Columns[column] && grid.SortOrder == SortOrder.Ascending
                ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending;
            grid.Sort(grid.Columns[column], direction);
        }
    }
}
