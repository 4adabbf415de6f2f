using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Sets up a screen's controls from the class of the rows they show.</summary>
    public static class ClsCont
    {
        /// <summary>Gives the grid a column for each public property of the named class of DataBaseControlers, titled by
        /// its DisplayName where it has one; a property xSelected becomes a check box column.</summary>
        public static void SetGridObjectNameProperty(DataGridView grid, string className, EnSetrr mode)
        {
            Type type = typeof(DataBaseControlers.LinqDataBaseDataContext).Assembly.GetType("DataBaseControlers." + className);
            if (type == null)
                return;
            grid.Columns.Clear();
            foreach (var property in type.GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                DataGridViewColumn column = property.PropertyType == typeof(bool) ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.Name = property.Name;
                column.DataPropertyName = property.Name;
                var display = (DisplayNameAttribute)Attribute.GetCustomAttribute(property, typeof(DisplayNameAttribute));
                column.HeaderText = display != null ? display.DisplayName : property.Name;
                column.SortMode = DataGridViewColumnSortMode.Automatic;
                grid.Columns.Add(column);
            }
        }

        /// <summary>Puts the row's values into the panel's controls named as its properties; no row leaves them as they are.</summary>
        public static void SetCtrlValue<T>(Control panel, T row, EnSetrr mode)
        {
            if (row == null)
                return;
            foreach (var property in typeof(T).GetProperties())
                foreach (Control control in panel.Controls.Find(property.Name, true))
                    control.Text = Convert.ToString(property.GetValue(row, null));
        }
    }
}
