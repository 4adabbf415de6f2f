using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>
    /// Payroll helpers: turns the cost centres (markaz) of the payroll-day rows into the items of the
    /// level panel (UCShowLevelAfloat), one button a cost centre.
    /// </summary>
    public static class clsHoghough
    {
        public class ShowLevelAfloatDataSource
        {
            public string CodeMarkazHoghough { get; set; }
            public string Title { get; set; }
            public int ShowLevel { get; set; }
            public override string ToString() { return Title; }
        }

        /// <summary>One item for each cost centre of the rows, in the order they first appear, numbered from 1.</summary>
        public static List<ShowLevelAfloatDataSource> TransduceShowLevelAfloatDataSource(clsDB_MarkazRoozHoghough.MarkazRoozHoghoughPropertiesList rows, DameHogh dame)
        {
            var items = new List<ShowLevelAfloatDataSource>();
            if (rows == null)
                return items;
            foreach (var row in rows.Where(r => r != null).GroupBy(r => r.CodeMarkazHoghough).Select(g => g.First()))
                items.Add(new ShowLevelAfloatDataSource { CodeMarkazHoghough = row.CodeMarkazHoghough, Title = string.IsNullOrEmpty(row.NameMarkazHoghough) ? row.CodeMarkazHoghough : row.NameMarkazHoghough, ShowLevel = items.Count + 1 });
            return items;
        }

        /// <summary>The item of the cost centre that the user's read right names (its code), titled as in the rows.</summary>
        public static ShowLevelAfloatDataSource TransduceShowLevelAfloatDataSource(clsDB_MarkazRoozHoghough.MarkazRoozHoghoughPropertiesList rows, object readRight)
        {
            string code = Convert.ToString(readRight);
            var row = rows == null ? null : rows.FirstOrDefault(r => r != null && r.CodeMarkazHoghough == code);
            return new ShowLevelAfloatDataSource { CodeMarkazHoghough = code, Title = row != null && !string.IsNullOrEmpty(row.NameMarkazHoghough) ? row.NameMarkazHoghough : code };
        }
    }
}
