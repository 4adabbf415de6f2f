using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Utilities
{
    public static class UtilityLinqGeneral
    {
        /// <summary>The name of the property the expression reads (z => z.Name gives "Name").</summary>
        public static string GetPropertyName<T>(Expression<Func<T, object>> property)
        {
            Expression body = property.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>The value of the row's field of that name: its bound item's property, else its cell.</summary>
        public static T get_Field<T>(this DataGridViewRow row, string name)
        {
            object item = row.DataBoundItem;
            var property = item == null ? null : item.GetType().GetProperty(name);
            object value = property != null ? property.GetValue(item) : row.Cells[name].Value;
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
