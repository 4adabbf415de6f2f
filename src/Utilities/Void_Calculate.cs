using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;

namespace Utilities
{
    /// <summary>Row calculations of the report lists before they are shown.</summary>
    public static class Void_Calculate
    {
        /// <summary>Numbers the item value card's rows 1, 2, ... in the order they are shown.</summary>
        public static void CalculationCurrencyAccountSummary(ref Amin8BindingList<clsViewKartRyaliKala> rows)
        {
            int i = 0;
            foreach (var r in rows)
                r.RowIndex = ++i;
        }
    }
}
