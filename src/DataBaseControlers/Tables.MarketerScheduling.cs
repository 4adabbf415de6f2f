using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;

namespace DataBaseControlers
{
    /// <summary>A visitor's (floating level's) visiting schedule: whether it is active, the days it does not visit, how
    /// often it reports its presence and the least time between two of its visits (table dbo.levelafloatscheduling).
    /// The schedule of level 0 holds the default times of the days.</summary>
    [Table(Name = "dbo.levelafloatscheduling")]
    public partial class levelafloatscheduling
    {
        private EntitySet<levelafloatschedulingdetail> details = new EntitySet<levelafloatschedulingdetail>();

        [Column(IsPrimaryKey = true)] public int IDLevel { get; set; }
        [Column] public bool DoesActive { get; set; }
        [Column] public string DayNoneVisit { get; set; }
        [Column] public byte NOCDVisitorPresenceInterval { get; set; }
        [Column] public int NOCDMinTimeBetweenVisitors { get; set; }

        [Association(Storage = "details", ThisKey = "IDLevel", OtherKey = "IDLevel")]
        public EntitySet<levelafloatschedulingdetail> levelafloatschedulingdetails
        {
            get { return details; }
            set { details.Assign(value); }
        }
    }

    /// <summary>The visiting hours of a schedule on one day of the week (0: Saturday .. 6: Friday) (table
    /// dbo.levelafloatschedulingdetail).</summary>
    [Table(Name = "dbo.levelafloatschedulingdetail")]
    public partial class levelafloatschedulingdetail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDLevel { get; set; }
        [Column] public byte DayOfWeek { get; set; }
        [Column] public string StartTime { get; set; }
        [Column] public string EndTime { get; set; }
    }

    /// <summary>A visitor with its schedule's settings, as the scheduling screen reads them.</summary>
    public class clsVLevelAfloat
    {
        public int IDLevel { get; set; }
        public string NameVisitor { get; set; }
        public bool DoesActive { get; set; }
        public string DayNoneVisit { get; set; }
        public byte NOCDVisitorPresenceInterval { get; set; }
        public int NOCDMinTimeBetweenVisitors { get; set; }
    }

    public partial class ViewLevelAfloat
    {
        /// <summary>The visitor with its schedule's settings (null until read by clsDBLevelAfloatScheduling.Get).</summary>
        public clsVLevelAfloat vLevelAfloat { get; set; }
    }

    /// <summary>A day of a visitor's schedule: its hours, and the visitor's name and settings; the columns of the days
    /// show the hours of their day.</summary>
    public partial class clsViewVisitorScheduling
    {
        public long IDLevelAfloat { get; set; }
        public string NameVisitor { get; set; }
        public string NameVisitorAdmin { get; set; }
        public bool DoesActive { get; set; }
        public string DayNoneVisit { get; set; }
        public byte DayOfWeek { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }

        private string On(byte day, string time) { return DayOfWeek == day ? time : null; }
        public string StartTimeShanbe => On(0, StartTime);
        public string EndTimeShanbe => On(0, EndTime);
        public string StartTimeYeshanbe => On(1, StartTime);
        public string EndTimeYeshanbe => On(1, EndTime);
        public string StartTimeDoshanbe => On(2, StartTime);
        public string EndTimeDoshanbe => On(2, EndTime);
        public string StartTimeSeshanbe => On(3, StartTime);
        public string EndTimeSeshanbe => On(3, EndTime);
        public string StartTimeChaharshanbe => On(4, StartTime);
        public string EndTimeChaharshanbe => On(4, EndTime);
        public string StartTimePanjshanbe => On(5, StartTime);
        public string EndTimePanjshanbe => On(5, EndTime);
        public string StartTimeEjome => On(6, StartTime);
        public string EndTimeEjome => On(6, EndTime);

        public const string IDLevelAfloatColumnName = "IDLevelAfloat", NameVisitorColumnName = "NameVisitor", NameVisitorAdminColumnName = "NameVisitorAdmin",
            DoesActiveColumnName = "DoesActive", DayNoneVisitColumnName = "DayNoneVisit",
            StartTimeShanbeColumnName = "StartTimeShanbe", EndTimeShanbeColumnName = "EndTimeShanbe",
            StartTimeYeshanbeColumnName = "StartTimeYeshanbe", EndTimeYeshanbeColumnName = "EndTimeYeshanbe",
            StartTimeDoshanbeColumnName = "StartTimeDoshanbe", EndTimeDoshanbeColumnName = "EndTimeDoshanbe",
            StartTimeSeshanbeColumnName = "StartTimeSeshanbe", EndTimeSeshanbeColumnName = "EndTimeSeshanbe",
            StartTimeChaharshanbeColumnName = "StartTimeChaharshanbe", EndTimeChaharshanbeColumnName = "EndTimeChaharshanbe",
            StartTimePanjshanbeColumnName = "StartTimePanjshanbe", EndTimePanjshanbeColumnName = "EndTimePanjshanbe",
            StartTimeEjomeColumnName = "StartTimeEjome", EndTimeEjomeColumnName = "EndTimeEjome";
    }

    /// <summary>The visitors' schedules (tables dbo.levelafloatscheduling and its details).</summary>
    public partial class clsDBLevelAfloatScheduling
    {
        public user CurrentUser { get; set; }
        public clsDBLevelAfloatScheduling(user currentUser) { CurrentUser = currentUser; }

        /// <summary>The visitor (floating level) of that id with its schedule's settings; a visitor with no schedule yet
        /// is active and visits every day. Null when there is no such floating level.</summary>
        public ViewLevelAfloat Get(long idLevelAfloat, long idParentBranch)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var level = db.ViewLevelAfloats.FirstOrDefault(v => v.IDLevelAfloat == idLevelAfloat);
                if (level == null)
                    return null;
                var schedule = db.GetTable<levelafloatscheduling>().FirstOrDefault(s => s.IDLevel == idLevelAfloat);
                level.vLevelAfloat = new clsVLevelAfloat
                {
                    IDLevel = (int)level.IDLevelAfloat, NameVisitor = level.NameLevel,
                    DoesActive = schedule == null || schedule.DoesActive, DayNoneVisit = schedule == null ? "" : schedule.DayNoneVisit,
                    NOCDVisitorPresenceInterval = schedule == null ? (byte)0 : schedule.NOCDVisitorPresenceInterval,
                    NOCDMinTimeBetweenVisitors = schedule == null ? 0 : schedule.NOCDMinTimeBetweenVisitors
                };
                return level;
            }
        }

        /// <summary>Saves the schedule with its days.</summary>
        public void Insert(levelafloatscheduling schedule)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var day in schedule.levelafloatschedulingdetails)
                    day.IDLevel = schedule.IDLevel;
                db.GetTable<levelafloatscheduling>().InsertOnSubmit(schedule);
                db.SubmitChanges();
            }
        }

        /// <summary>Removes the visitor's schedule (its days are removed first, by clsDBLevelAfloatSchedulingDetail).</summary>
        public void Delete(long idLevelAfloat, LinqDataBaseDataContext db)
        {
            var table = db.GetTable<levelafloatscheduling>();
            table.DeleteAllOnSubmit(table.Where(s => s.IDLevel == idLevelAfloat).ToList());
            db.SubmitChanges();
        }

        /// <summary>Whether the visitor, other than the default schedule's level 0, has a schedule.</summary>
        public static bool ExistsLevelAfloatExceptOfZero(long idLevelAfloat, global::Utilities.ChekMode mode)
        {
            if (idLevelAfloat == 0)
                return false;
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<levelafloatscheduling>().Any(s => s.IDLevel == idLevelAfloat);
        }

        /// <summary>The days of the saved schedules (level 0's are the default times), with the visitor's name, in the
        /// order of the visitor and the day; the filter, where given, picks among them. Schedules keep no date of their
        /// own, so every schedule is later than the earliest date given.</summary>
        public IEnumerable<clsViewVisitorScheduling> GetViewVisitorScheduling(Expression<Func<clsViewVisitorScheduling, bool>> filter, DateTime from)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var names = db.ViewLevelAfloats.ToList().GroupBy(v => v.IDLevelAfloat).ToDictionary(g => g.Key, g => g.First().NameLevel);
                var schedules = db.GetTable<levelafloatscheduling>().ToList().ToDictionary(s => s.IDLevel);
                var rows = db.GetTable<levelafloatschedulingdetail>().ToList()
                    .Where(d => schedules.ContainsKey(d.IDLevel))
                    .Select(d => new clsViewVisitorScheduling
                    {
                        IDLevelAfloat = d.IDLevel, NameVisitor = names.TryGetValue(d.IDLevel, out var name) ? name : "",
                        DoesActive = schedules[d.IDLevel].DoesActive, DayNoneVisit = schedules[d.IDLevel].DayNoneVisit,
                        DayOfWeek = d.DayOfWeek, StartTime = d.StartTime, EndTime = d.EndTime
                    })
                    .OrderBy(r => r.IDLevelAfloat).ThenBy(r => r.DayOfWeek);
                return filter == null ? rows.ToList() : rows.Where(filter.Compile()).ToList();
            }
        }
    }

    /// <summary>The days of the visitors' schedules (table dbo.levelafloatschedulingdetail).</summary>
    public partial class clsDBLevelAfloatSchedulingDetail
    {
        public user CurrentUser { get; set; }
        public clsDBLevelAfloatSchedulingDetail(user currentUser) { CurrentUser = currentUser; }

        /// <summary>Removes the days of the visitor's schedule.</summary>
        public void DeleteByIDLevelAfloat(long idLevelAfloat, LinqDataBaseDataContext db)
        {
            var table = db.GetTable<levelafloatschedulingdetail>();
            table.DeleteAllOnSubmit(table.Where(d => d.IDLevel == idLevelAfloat).ToList());
            db.SubmitChanges();
        }
    }
}
