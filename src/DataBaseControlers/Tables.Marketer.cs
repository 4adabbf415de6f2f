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
}
