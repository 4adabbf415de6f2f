using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_CurrencyUnit
{
    public partial class clsViewCurrencyUnits
    {
        /// <summary>The column the currency unit list shows: the unit's name.</summary>
        public static string CurrencyUnitName { get; set; } = "ENTITY";

        public int ID { get; set; }

        /// <summary>The unit's name.</summary>
        public string ENTITY { get; set; }
    }

    /// <summary>Reads the currency units table.</summary>
    public static class CurrencyUnits
    {
        /// <summary>Every currency unit with its name, in code order.</summary>
        public static Fennotro8BindingList<clsViewCurrencyUnits> FillNameCurrencyUnits()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var list = new Fennotro8BindingList<clsViewCurrencyUnits>();
                foreach (var unit in db.CurrencyUnits.OrderBy(u => u.ID).ToList())
                    list.Add(new clsViewCurrencyUnits { ID = unit.ID, ENTITY = unit.ENTITY });
                return list;
            }
        }
    }
}
