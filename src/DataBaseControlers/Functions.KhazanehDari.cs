using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers
{
    // The treasury's queries.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// Per person: the invoices dated from azTarikh to taTarikh (sales when withSale, purchases when withBuy), what
        /// of them was paid in cash and in cheques, and the rest (Mandeh). Only the accounts listed, all when none is;
        /// only those with something left when showOnlyHavMandeh. Rows numbered from 0, in the order of the accounts.
        /// </summary>
        public List<clsViewVajNagadVaChekAshkhas> GetclsViewVajNagadVaChekAshkhasList(string azTarikh, string taTarikh, List<viewhesab> listViewHesab, bool showOnlyHavMandeh, bool withBuy, bool withSale)
        {
            var codes = listViewHesab == null ? new List<decimal>() : listViewHesab.Select(h => h.code).ToList();
            var rows = ViewVajNagadVaChekAshkhas.ToList()
                .Where(r => string.CompareOrdinal(r.Tarikh, azTarikh) >= 0 && string.CompareOrdinal(r.Tarikh, taTarikh) <= 0)
                .Where(r => (withSale && r.TypeFactor == 1) || (withBuy && r.TypeFactor == 2))
                .Where(r => codes.Count == 0 || codes.Contains(r.CodeHesab));
            var names = GetTable<viewhesab>().ToList().ToDictionary(h => h.code, h => h.onvan);
            var result = rows.GroupBy(r => r.CodeHesab).OrderBy(g => g.Key)
                .Select(g => new clsViewVajNagadVaChekAshkhas
                {
                    CodeHesab = g.Key,
                    NameHesab = names.ContainsKey(g.Key) ? names[g.Key] : "",
                    MablaghFactor = g.Sum(r => r.MablaghFactor),
                    Naghd = g.Sum(r => r.Naghd),
                    Chek = g.Sum(r => r.Chek),
                    Mandeh = g.Sum(r => r.MablaghFactor - r.Naghd - r.Chek),
                })
                .Where(r => !showOnlyHavMandeh || r.Mandeh != 0).ToList();
            for (int i = 0; i < result.Count; i++)
                result[i].Row = i;
            return result;
        }

        /// <summary>The same rows, as the list a grid binds to.</summary>
        public Amin8BindingList<clsViewVajNagadVaChekAshkhas> GetClsViewVajNagadVaChekAshkhasBindingList(string azTarikh, string taTarikh, List<viewhesab> listViewHesab, bool showOnlyHavMandeh, bool withBuy, bool withSale)
        {
            return new Amin8BindingList<clsViewVajNagadVaChekAshkhas>(GetclsViewVajNagadVaChekAshkhasList(azTarikh, taTarikh, listViewHesab, showOnlyHavMandeh, withBuy, withSale));
        }
    }

    public static class VajNagadVaChekAshkhasExtensions
    {
        /// <summary>Reads the rows again into the list, which stays the one the grid is bound to.</summary>
        public static void Fill(this Amin8BindingList<clsViewVajNagadVaChekAshkhas> list, string azTarikh, string taTarikh, List<viewhesab> listViewHesab, bool showOnlyHavMandeh, bool withBuy, bool withSale)
        {
            using (var db = new LinqDataBaseDataContext())
                list.ReplaceAll(db.GetclsViewVajNagadVaChekAshkhasList(azTarikh, taTarikh, listViewHesab, showOnlyHavMandeh, withBuy, withSale));
        }
    }
}
