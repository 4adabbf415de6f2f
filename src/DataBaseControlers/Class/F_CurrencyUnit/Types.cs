using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_CurrencyUnit
{
    public partial class clsViewCurrencyUnits
    {
        public static string CurrencyUnitName { get; set; }
    }
}
