using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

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
        /// <summary>The points of the visitor (filter.IDLevelAfloat) on the date (filter.PointDate), in the order of their time.</summary>
        public List<ViewGPSPoint> GetList(TbMarketerPoint filter)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<TbMarketerPoint>().Where(p => p.IDLevelAfloat == filter.IDLevelAfloat && p.PointDate == filter.PointDate).ToList()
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
}
