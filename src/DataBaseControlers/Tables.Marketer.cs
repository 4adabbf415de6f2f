using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>A point a marketer's (visitor's) GPS device sent: where and when, its speed and battery (table dbo.TbMarketerPoint).</summary>
    [Table(Name = "dbo.TbMarketerPoint")]
    public partial class TbMarketerPoint
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public long IDLevelAfloat { get; set; }
        /// <summary>yyyy/mm/dd</summary>
        [Column] public string PointDate { get; set; }
        /// <summary>hh:mm or hh:mm:ss</summary>
        [Column] public string PointTime { get; set; }
        [Column] public double Lat { get; set; }
        [Column] public double Lng { get; set; }
        [Column] public double Speed { get; set; }
        [Column] public int BattryLevel { get; set; }
    }

    /// <summary>A marketer's point as the map shows it.</summary>
    public class clsViewLBPoint
    {
        public clsViewLBPoint(TbMarketerPoint point)
        {
            IDLevelAfloat = point.IDLevelAfloat;
            PointDate = point.PointDate;
            TimeSpan time;
            PointTime = TimeSpan.TryParse(point.PointTime, out time) ? time : TimeSpan.Zero;
            PointGeo = new GeoPoint { Lat = point.Lat, Lng = point.Lng };
            PointLBMeter = new LBMeter { SpeedLBMeterCount = point.Speed };
            PowerData = new LBPower { PtBattryLevel = point.BattryLevel };
        }

        public long IDLevelAfloat { get; set; }
        public string PointDate { get; set; }
        public TimeSpan PointTime { get; set; }
        public GeoPoint PointGeo { get; set; }
        public LBMeter PointLBMeter { get; set; }
        public LBPower PowerData { get; set; }

        public class GeoPoint
        {
            public double Lat { get; set; }
            public double Lng { get; set; }
        }

        public class LBMeter
        {
            public double SpeedLBMeterCount { get; set; }
        }

        public class LBPower
        {
            public int PtBattryLevel { get; set; }
        }
    }

    /// <summary>A floating level (a visitor) as the map screens name it.</summary>
    public class LevelAfloat
    {
        public long IDLevelAfloat { get; set; }
        public string NameLevelAfloat { get; set; }
        public string FamilyLevelAfloat { get; set; }
    }

    public partial class ViewLevelAfloat
    {
        /// <summary>The visitor the map screen shows.</summary>
        public LevelAfloat CurrentLevelAfloat { get; set; }
    }

    public partial class clsDBLevelAfloatPoint
    {
        /// <summary>The points of the visitor (filter.IDLevelAfloat; 0: all) on the date (filter.PointDate), in the order of their time.</summary>
        public List<ViewGPSPoint> GetList(TbMarketerPoint filter)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<TbMarketerPoint>().Where(p => (filter.IDLevelAfloat == 0 || p.IDLevelAfloat == filter.IDLevelAfloat) && p.PointDate == filter.PointDate).ToList()
                    .Select(p => new clsViewLBPoint(p)).OrderBy(p => p.PointTime).Select(p => new ViewGPSPoint { ViewLBPoint = p }).ToList();
        }

        /// <summary>The visitor's last point on the date; null when it sent none.</summary>
        public clsViewLBPoint GetLastPoint(TbMarketerPoint filter)
        {
            return GetList(filter).Select(p => p.ViewLBPoint).LastOrDefault();
        }
    }
    /// <summary>A visitor's visit of a customer on a day, with the sales invoice written there if any (table dbo.VisitVisitor).</summary>
    [Table(Name = "dbo.VisitVisitor")]
    public partial class VisitVisitor
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long R_F_GP { get; set; }
        /// <summary>yyyy/mm/dd</summary>
        [Column] public string Date { get; set; }
        /// <summary>The customer's account.</summary>
        [Column] public string CodeHesab { get; set; }
        [Column] public string NameHesab { get; set; }
        [Column] public string VisitorNameHesab { get; set; }
        [Column] public string NameLevel1 { get; set; }
        [Column] public string NameFile { get; set; }
        /// <summary>The floating levels (visitor, area, route) of the visit.</summary>
        [Column] public long IDLevel1 { get; set; }
        [Column] public long IDLevel2 { get; set; }
        [Column] public long IDLevel3 { get; set; }
        /// <summary>Whether the visitor was there (else only an invoice came in).</summary>
        [Column] public bool IsVisit { get; set; }
        [Column] public string TedadFactor { get; set; }
        [Column] public string Weight { get; set; }
        [Column] public string Price { get; set; }
        [Column] public string NumOrder { get; set; }
        [Column] public string DateOrder { get; set; }
        /// <summary>The sales invoice; empty when the visit sold nothing.</summary>
        [Column] public string NumFactor { get; set; }
        [Column] public string Note { get; set; }
    }

    public partial class LinqDataBaseDataContext
    {
        /// <summary>The visits of the dates azTarikh..taTarikh (yyyy/mm/dd or yyyymmdd): only visits without a sale
        /// (onlyVisit), else those with a sale (havSale) and those where the visitor was (havVisit); of the account
        /// (0: all) and the floating levels listed (none listed: all); in the order of their date.</summary>
        public IEnumerable<clsViewReportVisitVisitor> GetViewReportVisitVisitor(string azTarikh, string taTarikh, bool onlyVisit, bool havSale, bool havVisit, decimal codeHesab,
            string titleExpLevelAfloat, string expLevelAfloat, List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3)
        {
            Func<string, string> day = d => (d ?? "").Replace("/", "");
            string from = day(azTarikh), to = day(taTarikh), code = codeHesab.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Func<List<long>, long, bool> inLevels = (list, id) => list == null || list.Count == 0 || list.Contains(id);
            return GetTable<VisitVisitor>().ToList()
                .Where(v => string.CompareOrdinal(day(v.Date), from) >= 0 && string.CompareOrdinal(day(v.Date), to) <= 0)
                .Where(v => onlyVisit ? v.IsVisit && string.IsNullOrEmpty(v.NumFactor)
                    : (!havSale || !string.IsNullOrEmpty(v.NumFactor)) && (!havVisit || v.IsVisit))
                .Where(v => codeHesab == 0 || v.CodeHesab == code)
                .Where(v => inLevels(listIDLevel1, v.IDLevel1) && inLevels(listIDLevel2, v.IDLevel2) && inLevels(listIDLevel3, v.IDLevel3))
                .OrderBy(v => day(v.Date)).ThenBy(v => v.R_F_GP)
                .Select(v => new clsViewReportVisitVisitor
                {
                    R_F_GP = v.R_F_GP, Date = v.Date, CodeHesab = v.CodeHesab, NameHesab = v.NameHesab, VisitorNameHesab = v.VisitorNameHesab,
                    NameLevel1 = v.NameLevel1, NameFile = v.NameFile, TedadFactor = v.TedadFactor, Weight = v.Weight, Price = v.Price,
                    NumOrder = v.NumOrder, DateOrder = v.DateOrder, NumFactor = v.NumFactor, Note = v.Note
                }).ToList();
        }
    }
    /// <summary>A visitor's sales invoice (or return, IsBargasht) with its quantities, amounts and what was paid how (table dbo.ForoushBazaryab).</summary>
    [Table(Name = "dbo.ForoushBazaryab")]
    public partial class ForoushBazaryab
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        /// <summary>yyyy/mm/dd</summary>
        [Column] public string Tarikh { get; set; }
        [Column] public int CodeAnbar { get; set; }
        [Column] public long IDLevel1 { get; set; }
        [Column] public long IDLevel2 { get; set; }
        [Column] public long IDLevel3 { get; set; }
        [Column] public int CodeVisitor { get; set; }
        [Column] public string NameVisitor { get; set; }
        [Column] public string NumFactor { get; set; }
        [Column] public bool IsBargasht { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Baste { get; set; }
        /// <summary>The gross amount, before discount and tax.</summary>
        [Column] public decimal Mablagh { get; set; }
        [Column] public decimal Takhfif { get; set; }
        [Column] public decimal Maliyat { get; set; }
        [Column] public decimal Naghd { get; set; }
        [Column] public decimal Chek { get; set; }
        [Column] public decimal Naghd2 { get; set; }
        [Column] public decimal Chek2 { get; set; }
        [Column] public decimal Pos { get; set; }
        /// <summary>The street (route) the customer is on.</summary>
        [Column] public int CodeStreet { get; set; }
        [Column] public string NameStreet { get; set; }
        /// <summary>The prizes given, and the discounts of products (beside the row discounts, Takhfif).</summary>
        [Column] public decimal Javayez { get; set; }
        [Column] public decimal TakhfifHF { get; set; }
    }

    /// <summary>The fields of the street sales rows, as the grid's columns name them.</summary>
    public static class b_ViewMaxPathBazaryab
    {
        public const string Radif = "Radif", CodeStreet = "CodeStreet", NameStreet = "NameStreet", MablagForoush = "MablagForoush",
            TakhfifRadifi = "TakhfifRadifi", Javayez = "Javayez", TakhfifHF = "TakhfifHF", Khales = "Khales";
    }

    /// <summary>A street's sales: gross, row discounts, prizes, product discounts and what is left (Khales).</summary>
    public partial class clsViewMaxPathBazaryab
    {
        private readonly user currentUser;

        public clsViewMaxPathBazaryab() { }

        public clsViewMaxPathBazaryab(user currentUser)
        {
            this.currentUser = currentUser;
        }

        public int Radif { get; set; }
        public int CodeStreet { get; set; }
        public string NameStreet { get; set; }

        /// <summary>Per street, the sales invoices (returns aside) of the days azTarikh..taTarikh (yyyy/mm/dd) from the
        /// warehouse (0: all); byKhales: the streets that sold most first, else in the order of their code; numbered from 1.</summary>
        public IEnumerable<clsViewMaxPathBazaryab> FillSchShatPath(string azTarikh, string taTarikh, int codeAnbar, bool byKhales)
        {
            DateTime from = azTarikh.ToDate(), to = taTarikh.ToDate();
            using (var db = new LinqDataBaseDataContext())
            {
                var streets = db.GetTable<ForoushBazaryab>().ToList()
                    .Where(f => !f.IsBargasht && !string.IsNullOrEmpty(f.Tarikh) && f.Tarikh.ToDate() >= from && f.Tarikh.ToDate() <= to)
                    .Where(f => codeAnbar == 0 || f.CodeAnbar == codeAnbar)
                    .GroupBy(f => f.CodeStreet)
                    .Select(g => new { Code = g.Key, Name = g.First().NameStreet, Mablagh = g.Sum(f => f.Mablagh), Takhfif = g.Sum(f => f.Takhfif),
                        Javayez = g.Sum(f => f.Javayez), TakhfifHF = g.Sum(f => f.TakhfifHF) })
                    .Select(g => new { g.Code, g.Name, g.Mablagh, g.Takhfif, g.Javayez, g.TakhfifHF, Khales = g.Mablagh - g.Takhfif - g.Javayez - g.TakhfifHF });
                streets = byKhales ? streets.OrderByDescending(g => g.Khales) : streets.OrderBy(g => g.Code);
                return streets.Select((g, i) => new clsViewMaxPathBazaryab
                {
                    Radif = i + 1, CodeStreet = g.Code, NameStreet = g.Name, MablagForoush = g.Mablagh, TakhfifRadifi = g.Takhfif,
                    Javayez = g.Javayez, TakhfifHF = g.TakhfifHF, Khales = g.Khales.ToString(System.Globalization.CultureInfo.InvariantCulture)
                }).ToList();
            }
        }
    }

    /// <summary>A visitor's sales summary row.</summary>
    public class sp_rpRFK_KholaseForoushBazaryabResult
    {
        public int? CodeVisitor { get; set; }
        public string NameVisitor { get; set; }
        public decimal? TedadFactor { get; set; }
        public decimal? SumTedad { get; set; }
        public decimal? SumBaste { get; set; }
        public long? Forooshناخالص { get; set; }
        public long? BargForoush { get; set; }
        public decimal? Takhfif { get; set; }
        public decimal? BargTakhfif { get; set; }
        public long? Maliyat { get; set; }
        public long? BargMaliyat { get; set; }
        public long? Naghd { get; set; }
        public long? Chek { get; set; }
        public long? Naghd2 { get; set; }
        public long? Chek2 { get; set; }
        public long? Pos { get; set; }
    }

    public partial class LinqDataBaseDataContext
    {
        /// <summary>Per visitor, the invoices of the days azTarikh..taTarikh from the warehouse (0: all) and the floating
        /// levels listed (ids joined by commas; empty: all): the number of sales invoices, their quantities, packs,
        /// gross amount, discount and tax, the same amounts of the returns (Barg...), and what was paid in cash,
        /// cheque, second cash and cheque accounts and card; in the order of the visitor's code.</summary>
        public IEnumerable<sp_rpRFK_KholaseForoushBazaryabResult> sp_rpRFK_KholaseForoushBazaryab(DateTime azTarikh, DateTime taTarikh, int codeAnbar, string idsLevel1, string idsLevel2, string idsLevel3)
        {
            Func<string, List<long>> ids = text => (text ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToList();
            List<long> level1 = ids(idsLevel1), level2 = ids(idsLevel2), level3 = ids(idsLevel3);
            return GetTable<ForoushBazaryab>().ToList()
                .Where(f => !string.IsNullOrEmpty(f.Tarikh) && f.Tarikh.ToDate() >= azTarikh.Date && f.Tarikh.ToDate() <= taTarikh.Date)
                .Where(f => codeAnbar == 0 || f.CodeAnbar == codeAnbar)
                .Where(f => (level1.Count == 0 || level1.Contains(f.IDLevel1)) && (level2.Count == 0 || level2.Contains(f.IDLevel2)) && (level3.Count == 0 || level3.Contains(f.IDLevel3)))
                .GroupBy(f => f.CodeVisitor).OrderBy(g => g.Key)
                .Select(g =>
                {
                    var sales = g.Where(f => !f.IsBargasht).ToList();
                    var returns = g.Where(f => f.IsBargasht).ToList();
                    return new sp_rpRFK_KholaseForoushBazaryabResult
                    {
                        CodeVisitor = g.Key, NameVisitor = g.First().NameVisitor, TedadFactor = sales.Count,
                        SumTedad = sales.Sum(f => f.Tedad), SumBaste = sales.Sum(f => f.Baste),
                        Forooshناخالص = (long)sales.Sum(f => f.Mablagh), BargForoush = (long)returns.Sum(f => f.Mablagh),
                        Takhfif = sales.Sum(f => f.Takhfif), BargTakhfif = returns.Sum(f => f.Takhfif),
                        Maliyat = (long)sales.Sum(f => f.Maliyat), BargMaliyat = (long)returns.Sum(f => f.Maliyat),
                        Naghd = (long)g.Sum(f => f.Naghd), Chek = (long)g.Sum(f => f.Chek), Naghd2 = (long)g.Sum(f => f.Naghd2),
                        Chek2 = (long)g.Sum(f => f.Chek2), Pos = (long)g.Sum(f => f.Pos)
                    };
                }).ToList();
        }

        /// <summary>The rows of the printed summary: those of the screen's.</summary>
        public IEnumerable<sp_rpRFK_KholaseForoushBazaryabResult> sp_rtRFK_KholaseForoushBazaryab(DateTime azTarikh, DateTime taTarikh, int codeAnbar, string idsLevel1, string idsLevel2, string idsLevel3)
        {
            return sp_rpRFK_KholaseForoushBazaryab(azTarikh, taTarikh, codeAnbar, idsLevel1, idsLevel2, idsLevel3);
        }
    }

    public partial class LinqDataBaseDataContext
    {
        /// <summary>The visitors' sales invoices (returns left out) of the days azTarikh..taTarikh (yyyy/mm/dd), to the
        /// customer's account (0: all) and on the floating levels listed (none listed: all), in the order of the visitor,
        /// the street, the date and the invoice, numbered from 1. They are all sales (Kh_for 1, the sale side as the
        /// invoices number it). What is left of an invoice is its amount less the discount, with the tax, less what was
        /// paid (cash, cheque, voucher, card); what is left of the customer sums that over the customer's invoices
        /// listed. The cash account (codeHesabNaghd) and the level titles only name the report.</summary>
        public IEnumerable<clsViewkholaseBazaryab> GetViewkholaseBazaryab(string azTarikh, string taTarikh, decimal codeHesab, decimal codeHesabNaghd,
            string titleExpLevelAfloat, string expLevelAfloat, List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3)
        {
            var invoices = ForoushBazaryab.Sales(this, azTarikh, taTarikh, 0, codeHesab, listIDLevel1, listIDLevel2, listIDLevel3)
                .OrderBy(f => f.CodeVisitor).ThenBy(f => f.CodeStreet).ThenBy(f => f.Tarikh.ToDate()).ThenBy(f => f.ID).ToList();
            var customers = invoices.GroupBy(f => f.CodeHesab).ToDictionary(g => g.Key, g => g.Sum(f => f.Mandeh));
            return invoices.Select((f, i) => new clsViewkholaseBazaryab
            {
                Radif = i + 1, CodeVisitor = f.CodeVisitor, NameVisitor = f.NameVisitor, CodeStreet = f.CodeStreet, NameStreet = f.NameStreet,
                Date = f.Tarikh, Kh_for = 1, Factor = f.NumFactor, Code_kf = f.CodeHesab, Onvan = f.OnvanHesab, Foroush = f.Mablagh,
                Naghd = f.Naghd, Chek = f.Chek, Maliyat = f.Maliyat, Bon = f.Bon, Pos = f.Pos,
                DarSadTakhfif = f.Mablagh == 0 ? 0 : Math.Round(f.Takhfif * 100 / f.Mablagh, 2), Takhfif = f.Takhfif,
                MandehFactor = f.Mandeh, MandehHesab = customers[f.CodeHesab]
            }).ToList();
        }
    }
}
