using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DataBaseControlers;

namespace clsControler
{
    /// <summary>
    /// Values the report dialogs start from: the user's fiscal-year dates and the number of
    /// accounts on each of the three account levels (header, general, subsidiary).
    /// </summary>
    public static class MyFunctions
    {
        /// <summary>The first day of the user's fiscal year.</summary>
        public static DateTime GetAzTarikh(user currentUser)
        {
            return FromPersian(currentUser.StartDate ?? YearOf(currentUser).StartDate);
        }

        /// <summary>The last day of the user's fiscal year.</summary>
        public static DateTime GetTaTarikh(user currentUser)
        {
            return FromPersian(currentUser.EndDate ?? YearOf(currentUser).EndDate);
        }

        /// <summary>The number of header accounts (accounts with no parent).</summary>
        public static string GetLevel1() { return CountLevel(1).ToString(); }

        /// <summary>The number of general accounts (children of header accounts).</summary>
        public static string GetLevel2() { return CountLevel(2).ToString(); }

        /// <summary>The number of subsidiary accounts (children of general accounts).</summary>
        public static string GetLevel3() { return CountLevel(3).ToString(); }

        static int CountLevel(int level)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var all = db.hesabs.Select(p => new { p.code, p.Code_Hesab_kol }).ToList();
                var codes = all.Where(p => (p.Code_Hesab_kol ?? 0) == 0).Select(p => p.code).ToList();
                for (int i = 1; i < level; i++)
                {
                    var parents = new HashSet<decimal>(codes);
                    codes = all.Where(p => p.Code_Hesab_kol.HasValue && parents.Contains(p.Code_Hesab_kol.Value)).Select(p => p.code).ToList();
                }
                return codes.Count;
            }
        }

        static salmali YearOf(user currentUser)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.salmalis.FirstOrDefault(p => p.year_id == currentUser.year_id) ?? new salmali();
        }

        /// <summary>A Persian date written yyyy/mm/dd as a DateTime; today when it is empty.</summary>
        static DateTime FromPersian(string date)
        {
            if (string.IsNullOrEmpty(date))
                return DateTime.Today;
            string[] parts = date.Split('/', '-');
            return new PersianCalendar().ToDateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), 0, 0, 0, 0);
        }
    }
}
