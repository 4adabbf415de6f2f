using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The lists the pickers read, loaded from the database once and kept: the description texts (ssharh).
    /// ssharh_GetActiveBy narrows the kept list to the rows that pass; Refresh loads it again.
    /// </summary>
    public static class DataLoad
    {
        private static List<ssharh> listssharh;

        /// <summary>The description texts kept (all of them until a call narrows them).</summary>
        public static List<ssharh> Listssharh
        {
            get { return listssharh ?? (listssharh = Loadssharh()); }
        }

        /// <summary>Keeps, and returns, the description texts that pass.</summary>
        public static List<ssharh> ssharh_GetActiveBy(Func<ssharh, bool> active)
        {
            listssharh = Loadssharh().Where(active).ToList();
            return listssharh;
        }

        /// <summary>The kept description texts that pass.</summary>
        public static List<ssharh> ssharh_GetByActiveBy(Func<ssharh, bool> active)
        {
            return Listssharh.Where(active).ToList();
        }

        /// <summary>Loads the named list from the database again.</summary>
        public static void Refresh(string table)
        {
            if (table == "ssharh")
                listssharh = Loadssharh();
        }

        private static List<ssharh> Loadssharh()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ssharhs.OrderBy(s => s.Code).ToList();
        }
    }
}
