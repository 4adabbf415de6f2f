using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // Sales and purchase (second part): the views its reports read.
    public partial class LinqDataBaseDataContext
    {
        public Table<ViewKholaseKharidForosh> ViewKholaseKharidForoshs { get { return GetTable<ViewKholaseKharidForosh>(); } }
    }

    /// <summary>The purchase and sale lines of the goods, with their group, price, discounts and tax (Date: Persian).</summary>
    [Table(Name = "dbo.ViewKholaseKharidForosh")]
    public partial class ViewKholaseKharidForosh
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Date { get; set; }
        [Column] public int CodeGorouhKala { get; set; }
        [Column] public string SharhGorouhKala { get; set; }
        [Column] public string CodeShenasaiKala { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public decimal SumRemain { get; set; }
        [Column] public decimal Fi { get; set; }
        [Column] public decimal mTakhfifKala { get; set; }
        [Column] public decimal Meghdaretakhfif { get; set; }
        [Column] public decimal sumKhalesForoush { get; set; }
        [Column] public decimal sumGheymatKol { get; set; }
        [Column] public decimal sumTakhfifKal { get; set; }
        [Column] public decimal sumTakhfifForo { get; set; }
        [Column] public decimal SumKol { get; set; }
        [Column] public decimal sumMaliyat { get; set; }
        [Column] public decimal SumFooterenKol { get; set; }
        [Column] public decimal SumKharidVstFarsh { get; set; }
    }

    /// <summary>A goods item's purchase and sale summary: its lines' quantities, prices, discounts and tax summed.</summary>
    public partial class clsViewKholaseKharidForosh
    {
        public string SharhGorouhKala { get; set; }
        public string CodeShenasaiKala { get; set; }
        public string NameKala { get; set; }
        public decimal SumRemain { get; set; }
        public decimal Fi { get; set; }
        public decimal mTakhfifKala { get; set; }
        public decimal Meghdaretakhfif { get; set; }
        public decimal sumKhalesForoush { get; set; }
        public decimal sumGheymatKol { get; set; }
        public decimal sumTakhfifKal { get; set; }
        public decimal sumTakhfifForo { get; set; }
        public decimal SumKol { get; set; }
        public decimal sumMaliyat { get; set; }
        public decimal SumFooterenKol { get; set; }
        public decimal SumKharidVstFarsh { get; set; }

        /// <summary>
        /// One row per goods item (in its code's order) of the goods group (0 or less: every group); between the
        /// dates (Persian, both ends included) when azTaTarikh is 1, else over every date. Amounts and quantities
        /// are the lines' sums; the unit price and the discount percentage are the highest of its lines.
        /// </summary>
        public static List<clsViewKholaseKharidForosh> SelectGetKholaseKharidForosh(int codeGorouhKala, string azTarikh, string taTarikh, int azTaTarikh,
            int kmamnd, int emadnm, int kpf, int epkh, int eCalculateMojodiye, List<int> titleList)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var lines = db.ViewKholaseKharidForoshs.Where(v => codeGorouhKala <= 0 || v.CodeGorouhKala == codeGorouhKala).ToList();
                if (azTaTarikh == 1)
                    lines = lines.Where(v => string.CompareOrdinal(v.Date, azTarikh) >= 0 && string.CompareOrdinal(v.Date, taTarikh) <= 0).ToList();
                return lines.GroupBy(v => v.CodeShenasaiKala).OrderBy(g => g.Key).Select(g => new clsViewKholaseKharidForosh
                {
                    SharhGorouhKala = g.First().SharhGorouhKala,
                    CodeShenasaiKala = g.Key,
                    NameKala = g.First().NameKala,
                    SumRemain = g.Sum(v => v.SumRemain),
                    Fi = g.Max(v => v.Fi),
                    mTakhfifKala = g.Max(v => v.mTakhfifKala),
                    Meghdaretakhfif = g.Sum(v => v.Meghdaretakhfif),
                    sumKhalesForoush = g.Sum(v => v.sumKhalesForoush),
                    sumGheymatKol = g.Sum(v => v.sumGheymatKol),
                    sumTakhfifKal = g.Sum(v => v.sumTakhfifKal),
                    sumTakhfifForo = g.Sum(v => v.sumTakhfifForo),
                    SumKol = g.Sum(v => v.SumKol),
                    sumMaliyat = g.Sum(v => v.sumMaliyat),
                    SumFooterenKol = g.Sum(v => v.SumFooterenKol),
                    SumKharidVstFarsh = g.Sum(v => v.SumKharidVstFarsh),
                }).ToList();
            }
        }
    }
}
