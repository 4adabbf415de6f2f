using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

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

    public partial class LinqDataBaseDataContext
    {
        public Table<ResidChekAndResidNagdi> ResidChekAndResidNagdis { get { return GetTable<ResidChekAndResidNagdi>(); } }

        /// <summary>The cheque receipts not yet received, dated from azTarikh to taTarikh (yyyy/mm/dd), by subject.</summary>
        public List<ResidChekAndResidNagdiResult> BrowseResidCheckNaShode(string azTarikh, string taTarikh)
        {
            return ResidNaShode(global::Utilities.EnTypeResid.Check, azTarikh, taTarikh);
        }

        /// <summary>The cash receipts not yet done, dated from azTarikh to taTarikh (yyyy/mm/dd), by subject.</summary>
        public List<ResidChekAndResidNagdiResult> BrowseResidNagdiNaShode(string azTarikh, string taTarikh)
        {
            return ResidNaShode(global::Utilities.EnTypeResid.ResidNagdi, azTarikh, taTarikh);
        }

        private List<ResidChekAndResidNagdiResult> ResidNaShode(global::Utilities.EnTypeResid type, string azTarikh, string taTarikh)
        {
            return ResidChekAndResidNagdis.Where(r => r.TypeResid == (int)type && !r.Shode).ToList()
                .Where(r => string.CompareOrdinal(r.Tarikh, azTarikh) >= 0 && string.CompareOrdinal(r.Tarikh, taTarikh) <= 0)
                .OrderBy(r => r.ShMozee)
                .Select(r => new ResidChekAndResidNagdiResult { ShMozee = r.ShMozee, ShHesab = r.ShHesab, ShBank = r.ShBank, Sharh = r.Sharh, Zarib = r.Zarib, Mablagh = r.Mablagh })
                .ToList();
        }
    }

    /// <summary>
    /// A receipt of a subject (table dbo.ResidChekAndResidNagdi): by cheque or in cash (EnTypeResid), its date
    /// (yyyy/mm/dd), the subject's number, the account and bank, the description, the factor (or deduction), the
    /// amount, and whether it has been received.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ResidChekAndResidNagdi")]
    public partial class ResidChekAndResidNagdi
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public int TypeResid { get; set; }
        [System.Data.Linq.Mapping.Column] public string Tarikh { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal ShMozee { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal ShHesab { get; set; }
        [System.Data.Linq.Mapping.Column] public string ShBank { get; set; }
        [System.Data.Linq.Mapping.Column] public string Sharh { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Zarib { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Mablagh { get; set; }
        [System.Data.Linq.Mapping.Column] public bool Shode { get; set; }
    }

    /// <summary>A row of the receipts lists.</summary>
    public class ResidChekAndResidNagdiResult
    {
        public decimal ShMozee { get; set; }
        public decimal ShHesab { get; set; }
        public string ShBank { get; set; }
        public string Sharh { get; set; }
        public decimal Zarib { get; set; }
        public decimal Mablagh { get; set; }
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
