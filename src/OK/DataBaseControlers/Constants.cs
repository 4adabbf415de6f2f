using System.Collections;
using System.Linq;

namespace OK.DataBaseControlers.Constants
{
    /// <summary>Finding an item of a list by one of its members.</summary>
    public static class ListMetod
    {
        /// <summary>The index of the first item whose member (by name) shows the key; -1 when none does or there is no list.</summary>
        public static int IndexInList(object list, object key, string member)
        {
            var items = list as IEnumerable;
            if (items == null)
                return -1;
            int index = 0;
            foreach (object item in items)
            {
                var property = item.GetType().GetProperty(member);
                object value = property == null ? null : property.GetValue(item, null);
                if (value != null && System.Convert.ToString(value) == System.Convert.ToString(key))
                    return index;
                index++;
            }
            return -1;
        }
    }

    public static class BusinessUtilities
    {
        /// <summary>The Gregorian date of a Shamsi date; null when the text is no date.</summary>
        public static System.DateTime? DateShamsiToDateGrigorian(string shamsi)
        {
            return global::Utilities.PersianDate.ToMiladi(shamsi);
        }
    }
}
