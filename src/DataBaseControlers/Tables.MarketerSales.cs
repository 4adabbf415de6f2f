using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>A goods line of a visitor's sales invoice (or return, IsBargasht): the goods, its group and unit, the
    /// quantity and its packs, the amount, the row discount, prizes and product discount (table dbo.ForoushBazaryabKala).</summary>
    [Table(Name = "dbo.ForoushBazaryabKala")]
    public partial class ForoushBazaryabKala
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        /// <summary>yyyy/mm/dd</summary>
        [Column] public string Tarikh { get; set; }
        [Column] public string NumFactor { get; set; }
        [Column] public bool IsBargasht { get; set; }
        [Column] public int CodeAnbar { get; set; }
        [Column] public long CodeHesab { get; set; }
        [Column] public long IDLevel1 { get; set; }
        [Column] public long IDLevel2 { get; set; }
        [Column] public long IDLevel3 { get; set; }
        [Column] public int CodeVisitor { get; set; }
        [Column] public string NameVisitor { get; set; }
        [Column] public int CodeStreet { get; set; }
        [Column] public string NameStreet { get; set; }
        [Column] public int CodeGorouhKala { get; set; }
        [Column] public string NameGorouhKala { get; set; }
        [Column] public int CodeKala { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public string Vahed { get; set; }
        /// <summary>How many units a pack holds.</summary>
        [Column] public decimal TedadInBaste { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Mablagh { get; set; }
        [Column] public decimal Takhfif { get; set; }
        [Column] public decimal Javayez { get; set; }
        [Column] public decimal TakhfifHF { get; set; }
    }

    /// <summary>A visitor's sales of a goods item on a street: packs and units sold, the amount, the discounts and
    /// prizes, and what is left (Khales).</summary>
    public partial class clsViewForoushBazaryab
    {
        public decimal IDForoush { get; set; }
        public int Radif { get; set; }
        public int CodeVisitor { get; set; }
        public string NameVisitor { get; set; }
        public int CodeStreet { get; set; }
        public string NameSref { get; set; }
        public int CodeKala { get; set; }
        public string NameKala { get; set; }
        public string Vahed { get; set; }
        public decimal TedadInBaste { get; set; }
        public decimal BasteForoush { get; set; }
        public decimal TedadForoush { get; set; }
        public decimal MablagForoush { get; set; }
        public decimal TakhfifRadifi { get; set; }
        public decimal Javayez { get; set; }
        public decimal TakhfifHF { get; set; }
        public decimal Khales { get; set; }
    }

    public partial class clsConPhrmStatic
    {
        /// <summary>The visitors' sales lines (returns left out) of the days azTarikh..taTarikh, of the goods group, the
        /// warehouse and the account (0: all) and on the floating levels listed (none listed: all), summed per visitor,
        /// street and goods item in that order: the units, the whole packs they make, the amount, discounts, prizes and
        /// what is left. IDForoush is the last line of the row.</summary>
        public static List<clsViewForoushBazaryab> View_ForoushBazaryab_UglyUpdate_Procedure(string azTarikh, string taTarikh, int codeGorouhKala, int codeAnbar,
            decimal codeHesab, string expLevelAfloat, List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3)
        {
            DateTime from = azTarikh.ToDate(), to = taTarikh.ToDate();
            Func<List<long>, long, bool> on = (list, id) => list == null || list.Count == 0 || list.Contains(id);
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<ForoushBazaryabKala>().ToList()
                    .Where(f => !f.IsBargasht && !string.IsNullOrEmpty(f.Tarikh) && f.Tarikh.ToDate() >= from && f.Tarikh.ToDate() <= to)
                    .Where(f => (codeGorouhKala == 0 || f.CodeGorouhKala == codeGorouhKala) && (codeAnbar == 0 || f.CodeAnbar == codeAnbar) && (codeHesab == 0 || f.CodeHesab == codeHesab))
                    .Where(f => on(listIDLevel1, f.IDLevel1) && on(listIDLevel2, f.IDLevel2) && on(listIDLevel3, f.IDLevel3))
                    .GroupBy(f => new { f.CodeVisitor, f.CodeStreet, f.CodeKala })
                    .OrderBy(g => g.Key.CodeVisitor).ThenBy(g => g.Key.CodeStreet).ThenBy(g => g.Key.CodeKala)
                    .Select((g, i) =>
                    {
                        var first = g.First();
                        decimal tedad = g.Sum(f => f.Tedad), mablagh = g.Sum(f => f.Mablagh), takhfif = g.Sum(f => f.Takhfif), javayez = g.Sum(f => f.Javayez), hf = g.Sum(f => f.TakhfifHF);
                        return new clsViewForoushBazaryab
                        {
                            IDForoush = g.Max(f => f.ID), Radif = i + 1, CodeVisitor = first.CodeVisitor, NameVisitor = first.NameVisitor, CodeStreet = first.CodeStreet,
                            NameSref = first.NameStreet, CodeKala = first.CodeKala, NameKala = first.NameKala, Vahed = first.Vahed, TedadInBaste = first.TedadInBaste,
                            BasteForoush = first.TedadInBaste > 0 ? Math.Floor(tedad / first.TedadInBaste) : 0, TedadForoush = tedad, MablagForoush = mablagh,
                            TakhfifRadifi = takhfif, Javayez = javayez, TakhfifHF = hf, Khales = mablagh - takhfif - javayez - hf
                        };
                    }).ToList();
        }
    }
}
