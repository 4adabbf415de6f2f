using System.Linq;

namespace DataBaseControlers
{
    /// <summary>Reads of the program's database for the screens that are handed a list to fill.</summary>
    public static class DataBaseFasads
    {
        /// <summary>
        /// The invoice lines of the goods item in the store from one date to the other (both included), in date and
        /// invoice order, put in place of the list's rows.
        /// </summary>
        public static Amin8BindingList<clsViewTedadAmaliatFactor> GetTedadAmaliatFactorByTarikhKala(Amin8BindingList<clsViewTedadAmaliatFactor> list,
            string azTarikh, string taTarikh, int storeID, int codeCala)
        {
            var rows = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewTedadAmaliatFactor>()
                .Where(r => string.Compare(r.FactorKharidDate, azTarikh) >= 0 && string.Compare(r.FactorKharidDate, taTarikh) <= 0
                    && r.StoreID == storeID && r.Code_cala == codeCala)
                .OrderBy(r => r.FactorKharidDate).ThenBy(r => r.ShomareFactor).ToList();
            list.ReplaceAll(rows);
            return list;
        }
    }
}
