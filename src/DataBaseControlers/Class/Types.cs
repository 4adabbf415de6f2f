/*
 * Holds a static goods-attribute string and a reader that lists the salary-tax parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class
{
    public partial class FV
    {
        public static string GoodsAttribute { get; set; }
    }

    public partial class Hoghough
    {
        /// <summary>The salary-tax parameters (table dbo.ParameterMaliatHoghough).</summary>
        public static class ViewParameterMaliatHoghough
        {
            /// <summary>
            /// Reads the whole table ordered by ID inside a context that is disposed afterwards.
            /// ToList runs the query first, so the constructor runs in memory on each record, with
            /// IDType cast to EnDskmType. An empty table gives an empty list.
            /// </summary>
            public static List<Elsanex.Menu__Hoghoug.F_Maliat.ClsViewParameterMaliatHoghough> GetListByCodeCarStat()
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.GetTable<ParameterMaliatHoghough>().OrderBy(p => p.ID).ToList()
                        .Select(p => new Elsanex.Menu__Hoghoug.F_Maliat.ClsViewParameterMaliatHoghough(p.ID, (global::Utilities.EnDskmType)p.IDType, p.OnvanParameter, p.DataType, p.Description))
                        .ToList();
            }
        }
    }
}
