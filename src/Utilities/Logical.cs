using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    // The conditions and orders a data class's list is read with (the scales' drawers).

    public enum LogicalOperators { equalS, notEqual }

    /// <summary>A condition on a field: its value by the operator, joined to the next by the operand.</summary>
    public class LogicalParameters
    {
        public LogicalParameters(string field, object value, LogicalOperators logicalOperator, Operand next)
        {
            Field = field;
            Value = value;
            Operator = logicalOperator;
            Next = next;
        }

        public string Field { get; private set; }
        public object Value { get; private set; }
        public LogicalOperators Operator { get; private set; }
        public Operand Next { get; private set; }

        /// <summary>Whether the record meets the condition; a field the record lacks sets no condition.</summary>
        public bool Holds(object record)
        {
            var property = record.GetType().GetProperty(Field);
            if (property == null)
                return true;
            bool equal = Convert.ToString(property.GetValue(record, null)) == Convert.ToString(Value);
            return Operator == LogicalOperators.equalS ? equal : !equal;
        }

        /// <summary>The rows whose records meet every condition, ordered by the orders (by the field's text or number).</summary>
        public static List<T> Apply<T>(IEnumerable<T> rows, Func<T, object> record, IEnumerable<LogicalParameters> where, IEnumerable<Elsanex.Menu__Modiriyati.Balance.Orders> orders)
        {
            var result = rows.Where(r => (where ?? Enumerable.Empty<LogicalParameters>()).All(c => c.Holds(record(r))));
            IOrderedEnumerable<T> ordered = null;
            foreach (var order in orders ?? Enumerable.Empty<Elsanex.Menu__Modiriyati.Balance.Orders>())
            {
                Func<T, object> key = r =>
                {
                    var property = record(r).GetType().GetProperty(order.Field);
                    object value = property == null ? null : property.GetValue(record(r), null);
                    return order.Type == OrderType.String ? Convert.ToString(value) : Convert.ToDecimal(value ?? 0);
                };
                ordered = ordered == null
                    ? (order.Direction == OrderDirection.ASC ? result.OrderBy(key) : result.OrderByDescending(key))
                    : (order.Direction == OrderDirection.ASC ? ordered.ThenBy(key) : ordered.ThenByDescending(key));
            }
            return (ordered ?? result).ToList();
        }
    }

    public enum OrderType { String, Number }

    public enum OrderDirection { ASC, DESC }

    public static class ControlerHelperExtensions
    {
        /// <summary>Brings forward the open screen of that kind, or opens one in the main window, and hands it the values.</summary>
        public static void OpenOrFocuseFrom<T>(this DataBaseControlers.general.clsControlerHelper helper, Action<T> set) where T : Form, new()
        {
            T screen = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed);
            if (screen == null)
            {
                screen = new T();
                set(screen);
                if (Elsanex.Global.gMainForm != null)
                    Elsanex.Global.gMainForm.OpenScreen(screen);
                else
                    screen.Show();
            }
            else
                set(screen);
            screen.Activate();
        }
    }
}
