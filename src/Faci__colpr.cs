using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>Makes a grid's columns from the properties of the class its rows show.</summary>
    public static class Faci__colpr
    {
        /// <summary>
        /// Adds to the grid a column bound to the property the expression names, titled by the property's display
        /// name (its own name when it has none); the column's settings.
        /// </summary>
        public static ClsColumnProperties CP_Static<T>(Expression<Func<T, object>> property, DataGridView grid)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            var member = (MemberExpression)body;
            var title = member.Member.GetCustomAttribute<DisplayNameAttribute>();
            var column = new ClsColumnProperties
            {
                ColumnPropertyName = member.Member.Name,
                DataType = (member.Member as PropertyInfo)?.PropertyType,
                ColumnHeader = title == null ? member.Member.Name : title.DisplayName,
            };
            DataGridViewColumn gridColumn = column;
            gridColumn.Name = member.Member.Name;
            grid.Columns.Add(gridColumn);
            return column;
        }
    }

    /// <summary>The program's short messages.</summary>
    public static class KmessageBox
    {
        public static DialogResult Warning(string text)
        {
            return UserControls.UCMessageBox.Show(text, "هشدار", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
