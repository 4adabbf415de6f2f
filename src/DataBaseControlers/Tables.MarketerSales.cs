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

namespace DataBaseControlers
{
    /// <summary>The visitors' sales of a goods item: its group, the quantity, the number of invoices it is on and their
    /// amount.</summary>
    public partial class ClsViewReportSellVisitor
    {
        public int GlGroupCode { get; set; }
        public string GlGroupName { get; set; }
        public int cCode { get; set; }
        public string cName { get; set; }
        public decimal Tedad { get; set; }
        public int CountFactor { get; set; }
        public decimal PredictPriceWorkDay { get; set; }

        /// <summary>The sales lines (returns left out) of the days azTarikh..taTarikh, of the account and the goods group
        /// (0: all) and on the floating levels given (none: all), per goods item in the order of its group and code.</summary>
        public static List<ClsViewReportSellVisitor> GetReportSellVisitor(string azTarikh, string taTarikh, decimal codeHesab, string nameHesab, int codeGorouhKala,
            string nameGorouhKala, ViewLevelAfloat level1, ViewLevelAfloat level2, ViewLevelAfloat level3)
        {
            DateTime from = azTarikh.ToDate(), to = taTarikh.ToDate();
            long id1 = level1 == null ? 0 : level1.IDLevelAfloat, id2 = level2 == null ? 0 : level2.IDLevelAfloat, id3 = level3 == null ? 0 : level3.IDLevelAfloat;
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<ForoushBazaryabKala>().ToList()
                    .Where(f => !f.IsBargasht && !string.IsNullOrEmpty(f.Tarikh) && f.Tarikh.ToDate() >= from && f.Tarikh.ToDate() <= to)
                    .Where(f => (codeHesab == 0 || f.CodeHesab == codeHesab) && (codeGorouhKala == 0 || f.CodeGorouhKala == codeGorouhKala))
                    .Where(f => (id1 == 0 || f.IDLevel1 == id1) && (id2 == 0 || f.IDLevel2 == id2) && (id3 == 0 || f.IDLevel3 == id3))
                    .GroupBy(f => f.CodeKala)
                    .Select(g => new ClsViewReportSellVisitor
                    {
                        GlGroupCode = g.First().CodeGorouhKala, GlGroupName = g.First().NameGorouhKala, cCode = g.Key, cName = g.First().NameKala,
                        Tedad = g.Sum(f => f.Tedad), CountFactor = g.Select(f => f.NumFactor).Distinct().Count(), PredictPriceWorkDay = g.Sum(f => f.Mablagh)
                    })
                    .OrderBy(r => r.GlGroupCode).ThenBy(r => r.cCode).ToList();
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>The customer of a visitor's invoice, with the customer's telephones and address, and what was paid by
    /// voucher (bon).</summary>
    public partial class ForoushBazaryab
    {
        [Column] public long CodeHesab { get; set; }
        [Column] public string OnvanHesab { get; set; }
        [Column] public string Tel { get; set; }
        [Column] public string Mobile { get; set; }
        [Column] public string Address { get; set; }
        [Column] public decimal Bon { get; set; }

        /// <summary>What is left of the invoice: its amount less the discount, with the tax, less what was paid (cash,
        /// voucher, cheque, card).</summary>
        public decimal Mandeh
        {
            get { return Mablagh - Takhfif + Maliyat - Naghd - Bon - Chek - Pos; }
        }

        /// <summary>The sales invoices (returns left out) of the days azTarikh..taTarikh, of the warehouse and the customer's
        /// account (0: all) and on the floating levels listed (none: all).</summary>
        public static IEnumerable<ForoushBazaryab> Sales(LinqDataBaseDataContext db, string azTarikh, string taTarikh, int codeAnbar, decimal codeHesab,
            List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3)
        {
            DateTime from = azTarikh.ToDate(), to = taTarikh.ToDate();
            Func<List<long>, long, bool> on = (list, id) => list == null || list.Count == 0 || list.Contains(id);
            return db.GetTable<ForoushBazaryab>().ToList()
                .Where(f => !f.IsBargasht && !string.IsNullOrEmpty(f.Tarikh) && f.Tarikh.ToDate() >= from && f.Tarikh.ToDate() <= to)
                .Where(f => (codeAnbar == 0 || f.CodeAnbar == codeAnbar) && (codeHesab == 0 || f.CodeHesab == codeHesab))
                .Where(f => on(listIDLevel1, f.IDLevel1) && on(listIDLevel2, f.IDLevel2) && on(listIDLevel3, f.IDLevel3));
        }
    }

    /// <summary>A visitor's invoice to a customer: the amounts, what was paid how, what is left of the invoice and of
    /// the customer's invoices listed.</summary>
    public partial class clsViewMoshtareyanBazaryab
    {
        public int Radif { get; set; }
        public int CodeVisitor { get; set; }
        public string DisplayMember { get; set; }
        public int CodeStreet { get; set; }
        public string NameStreet { get; set; }
        public string NameAnbar { get; set; }
        public string Date { get; set; }
        public string ShFactor { get; set; }
        public decimal CodeHesab { get; set; }
        public string OnvanHesab { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public decimal? MablagFactor { get; set; }
        public decimal? Takhfif { get; set; }
        public string DarSadTakhfif { get; set; }
        public decimal? Maliyat { get; set; }
        public decimal? Naghd { get; set; }
        public decimal? Bon { get; set; }
        public decimal? Chek { get; set; }
        public decimal? Pos { get; set; }
        public decimal? MandehFactor { get; set; }
        public decimal? MandehMoshtari { get; set; }

        /// <summary>The visitors' sales invoices (returns left out) of the days azTarikh..taTarikh, of the warehouse and the
        /// customer's account (0: all) and on the floating levels listed (none: all), in the order of the visitor, the
        /// street, the customer and the date. What is left of an invoice is its amount less the discount, with the tax,
        /// less what was paid (cash, voucher, cheque, card); what is left of the customer sums that over the customer's
        /// invoices listed.</summary>
        public static List<clsViewMoshtareyanBazaryab> Select(string azTarikh, string taTarikh, int codeAnbar, decimal codeHesab,
            List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3)
        {
            List<ForoushBazaryab> invoices;
            using (var db = new LinqDataBaseDataContext())
                invoices = ForoushBazaryab.Sales(db, azTarikh, taTarikh, codeAnbar, codeHesab, listIDLevel1, listIDLevel2, listIDLevel3)
                    .OrderBy(f => f.CodeVisitor).ThenBy(f => f.CodeStreet).ThenBy(f => f.CodeHesab).ThenBy(f => f.Tarikh).ToList();
            var customers = invoices.GroupBy(f => f.CodeHesab).ToDictionary(g => g.Key, g => g.Sum(f => f.Mandeh));
            return invoices.Select((f, i) => new clsViewMoshtareyanBazaryab
            {
                Radif = i + 1, CodeVisitor = f.CodeVisitor, DisplayMember = f.NameVisitor, CodeStreet = f.CodeStreet, NameStreet = f.NameStreet,
                Date = f.Tarikh, ShFactor = f.NumFactor, CodeHesab = f.CodeHesab, OnvanHesab = f.OnvanHesab, Tel = f.Tel, Mobile = f.Mobile, Address = f.Address,
                MablagFactor = f.Mablagh, Takhfif = f.Takhfif, DarSadTakhfif = f.Mablagh == 0 ? "0" : Math.Round(f.Takhfif * 100 / f.Mablagh, 2).ToString(System.Globalization.CultureInfo.InvariantCulture),
                Maliyat = f.Maliyat, Naghd = f.Naghd, Bon = f.Bon, Chek = f.Chek, Pos = f.Pos, MandehFactor = f.Mandeh, MandehMoshtari = customers[f.CodeHesab]
            }).ToList();
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A visitor's sales summary on one street: the number of sales invoices, their quantities, packs, gross
    /// amount, discount and tax, the same of the returns (Barg...), what was paid in cash, cheque, second cash and cheque
    /// accounts and card, and what is left of the invoices.</summary>
    public partial class clsViewkholaseForoushBazaryabBtafkik
    {
        public int CodeVisitor { get; set; }
        public string NameVisitor { get; set; }
        public int CodeStreet { get; set; }
        public string NameStreet { get; set; }
        public int TedadFactor { get; set; }
        public decimal SumTedad { get; set; }
        public decimal SumBaste { get; set; }
        public decimal Foroush { get; set; }
        public decimal BargForoush { get; set; }
        public decimal Takhfif { get; set; }
        public decimal BargTakhfif { get; set; }
        public decimal Maliyat { get; set; }
        public decimal BargMaliyat { get; set; }
        public decimal Naghd { get; set; }
        public decimal Chek { get; set; }
        public decimal Naghd2 { get; set; }
        public decimal Chek2 { get; set; }
        public decimal Pos { get; set; }
        public decimal MandehFactor { get; set; }

        /// <summary>Per visitor and street (in that order), the invoices of the days azTarikh..taTarikh from the warehouse
        /// and to the customer's account (0: all) on the floating levels listed (none: all). What is left is the sales net
        /// of discount with their tax, less the returns the same way, less what was paid. The cash account (codeHesabNaghd)
        /// only names where the cash went; the user and titles name the report.</summary>
        public static List<clsViewkholaseForoushBazaryabBtafkik> kholaseForoushBazaryabBtafkik(string azTarikh, string taTarikh, int codeAnbar, decimal codeHesab,
            decimal codeHesabNaghd, List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3, user currentUser, string titleExpLevelAfloat, string title)
        {
            DateTime from = azTarikh.ToDate(), to = taTarikh.ToDate();
            Func<List<long>, long, bool> on = (list, id) => list == null || list.Count == 0 || list.Contains(id);
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<ForoushBazaryab>().ToList()
                    .Where(f => !string.IsNullOrEmpty(f.Tarikh) && f.Tarikh.ToDate() >= from && f.Tarikh.ToDate() <= to)
                    .Where(f => (codeAnbar == 0 || f.CodeAnbar == codeAnbar) && (codeHesab == 0 || f.CodeHesab == codeHesab))
                    .Where(f => on(listIDLevel1, f.IDLevel1) && on(listIDLevel2, f.IDLevel2) && on(listIDLevel3, f.IDLevel3))
                    .GroupBy(f => new { f.CodeVisitor, f.CodeStreet }).OrderBy(g => g.Key.CodeVisitor).ThenBy(g => g.Key.CodeStreet)
                    .Select(g =>
                    {
                        var sales = g.Where(f => !f.IsBargasht).ToList();
                        var returns = g.Where(f => f.IsBargasht).ToList();
                        var row = new clsViewkholaseForoushBazaryabBtafkik
                        {
                            CodeVisitor = g.Key.CodeVisitor, NameVisitor = g.First().NameVisitor, CodeStreet = g.Key.CodeStreet, NameStreet = g.First().NameStreet,
                            TedadFactor = sales.Count, SumTedad = sales.Sum(f => f.Tedad), SumBaste = sales.Sum(f => f.Baste),
                            Foroush = sales.Sum(f => f.Mablagh), BargForoush = returns.Sum(f => f.Mablagh), Takhfif = sales.Sum(f => f.Takhfif),
                            BargTakhfif = returns.Sum(f => f.Takhfif), Maliyat = sales.Sum(f => f.Maliyat), BargMaliyat = returns.Sum(f => f.Maliyat),
                            Naghd = g.Sum(f => f.Naghd), Chek = g.Sum(f => f.Chek), Naghd2 = g.Sum(f => f.Naghd2), Chek2 = g.Sum(f => f.Chek2), Pos = g.Sum(f => f.Pos)
                        };
                        row.MandehFactor = row.Foroush - row.Takhfif + row.Maliyat - (row.BargForoush - row.BargTakhfif + row.BargMaliyat)
                            - row.Naghd - row.Chek - row.Naghd2 - row.Chek2 - row.Pos;
                        return row;
                    }).ToList();
        }
    }
}
