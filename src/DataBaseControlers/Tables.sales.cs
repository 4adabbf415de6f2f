using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace DataBaseControlers
{
    public partial class user
    {
        /// <summary>The team whose saved column layouts the user's grids take (none kept in the database: 0).</summary>
        public int eTeam { get; set; }

        /// <summary>The user's key, under which the screens keep the user's settings of their bars.</summary>
        public long prim_key1 { get { return ID; } }
    }

    public partial class title
    {
        /// <summary>The kind of invoice the operation is for (an EN_Factor name).</summary>
        [Column] public string FactorKind { get; set; }

        /// <summary>The kind of operation title (an EnTitleType; none: null).</summary>
        [Column] public int? TitleType { get; set; }
    }

    public partial class clsDBTitle
    {
        /// <summary>The operation titles of those invoice kinds and that title type, by code; a list of codes given
        /// (not empty) keeps only those. The other conditions the callers pass none of.</summary>
        public List<title> GetTitles(List<EN_Factor> factorKinds, EnTypeUseNFactor use, List<decimal> codes, EnTitleType titleType, int fromCode, int toCode,
            List<decimal> listCodes, object a, EnTolidMasraf tolidMasraf, object b, object c, object d, object e, object f, object g)
        {
            var kinds = factorKinds.Select(k => k.ToString()).ToList();
            int type = (int)titleType;
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.GetTable<title>().Where(t => kinds.Contains(t.FactorKind) && t.TitleType == type).OrderBy(t => t.Code).ToList();
                foreach (var only in new[] { codes, listCodes }.Where(l => l != null && l.Count > 0))
                    rows = rows.Where(t => only.Contains(t.Code)).ToList();
                return rows;
            }
        }
    }

    public partial class clsDBFishery
    {
        /// <summary>The date of the first invoice of a fishery operation title; today's when there is none.</summary>
        public static string GetFirstFactorDate()
        {
            int stocking = (int)EnTitleType.Fishery, sale = (int)EnTitleType.FisheryForoosh;
            using (var db = new LinqDataBaseDataContext())
            {
                var titles = db.GetTable<title>().Where(t => t.TitleType == stocking || t.TitleType == sale).Select(t => t.Code).ToList();
                return db.ViewFactorAmaliats.Where(f => titles.Contains(f.N_P)).Select(f => f.Date_Factor).ToList().Where(d => !string.IsNullOrEmpty(d))
                    .OrderBy(d => d).FirstOrDefault() ?? PersianDate.TodayString;
            }
        }
    }
}
