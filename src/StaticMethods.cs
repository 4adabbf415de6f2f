using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Utilities;

namespace Elsanex
{
    /// <summary>Names and filters of a row class's properties, for the screens that sort and filter their grids by name.</summary>
    public static class StaticMethods
    {
        /// <summary>The filter on the named property (prefix: a path to it, empty for the row itself).</summary>
        public static Expression<Func<T, bool>> GetExpression<T>(string prefix, string propertyName, FilterOperand operand, string filterString)
        {
            return ServiceControlers.FilterDynamically.filterMethod<T>(GetpropertyName<T>(prefix, propertyName), filterString, operand);
        }

        /// <summary>The property's name, the prefix before it when there is one.</summary>
        public static string GetpropertyName<T>(string prefix, string propertyName)
        {
            return string.IsNullOrEmpty(prefix) ? propertyName : prefix + "." + propertyName;
        }

        /// <summary>The property a grid column is bound to: the one of that name, or the one whose DisplayName or
        /// Description is that text.</summary>
        public static string GetexplicitColumnFromPropertyDescription<T>(string prefix, string column)
        {
            var property = typeof(T).GetProperties().FirstOrDefault(p => p.Name == column)
                ?? typeof(T).GetProperties().FirstOrDefault(p =>
                    (Attribute.GetCustomAttribute(p, typeof(DisplayNameAttribute)) as DisplayNameAttribute)?.DisplayName == column
                    || (Attribute.GetCustomAttribute(p, typeof(DescriptionAttribute)) as DescriptionAttribute)?.Description == column);
            return property == null ? column : property.Name;
        }
    }
}

namespace Elsanex
{
    public static class SendKeysExtensions
    {
        /// <summary>Sends the keys to the control of the screen that has the focus, waiting for them to be handled or not.</summary>
        public static void SendKeys(this System.Windows.Forms.Form form, string keys, bool wait)
        {
            if (wait)
                System.Windows.Forms.SendKeys.SendWait(keys);
            else
                System.Windows.Forms.SendKeys.Send(keys);
        }
    }
}
