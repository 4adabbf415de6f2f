using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>The cheques falling due from today up to a date (the list of cheques of the coming days).</summary>
    public class BaresiBoItemCBD
    {
        /// <summary>The cheques due, by due date and number.</summary>
        public List<TFViewAmaliatChekResult> VAmaliatChek { get; private set; }

        /// <summary>The cheques of the side (paid or received) whose due date falls from today up to taTarikh (a Persian date) inclusive.</summary>
        public static BaresiBoItemCBD fetch_ByCodeCreateUser2(string taTarikh, EnD_P side)
        {
            DateTime from = DateTime.Today;
            DateTime to = PersianDate.ToMiladi(taTarikh) ?? from;
            using (var db = new LinqDataBaseDataContext())
                return new BaresiBoItemCBD
                {
                    VAmaliatChek = db.GetTable<TFViewAmaliatChekResult>().Where(c => c.Tarikh != null && c.ED_P == side).ToList()
                        .Where(c => c.Tarikh.Value.Date >= from && c.Tarikh.Value.Date <= to)
                        .OrderBy(c => c.Tarikh).ThenBy(c => c.Number).ToList()
                };
        }
    }
}
