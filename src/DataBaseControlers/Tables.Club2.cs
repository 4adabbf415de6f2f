using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The club's SMS greeting patterns and the patterns chosen for each club group.
    public partial class LinqDataBaseDataContext
    {
        public Table<smspattern> smspatterns { get { return GetTable<smspattern>(); } }
        public Table<clienteleclubgroupsmspattern> clienteleclubgroupsmspatterns { get { return GetTable<clienteleclubgroupsmspattern>(); } }
    }

    /// <summary>An SMS greeting pattern: its name, text, kind (before, after an occasion, general) and who receives it.</summary>
    [Table(Name = "dbo.smspattern")]
    public partial class smspattern
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string PatternText { get; set; }
        [Column] public int SMSPatternType { get; set; }
        [Column] public string PatternMessageReceiverTypeCaption { get; set; }

        public string SMSPatternTypeCaption
        {
            get { return global::Utilities.EnumManager.GetEnumDesc((global::Utilities.EnSMSPatternType)SMSPatternType); }
        }
    }

    /// <summary>An SMS pattern chosen for a club group (table dbo.clienteleclubgroupsmspattern).</summary>
    [Table(Name = "dbo.clienteleclubgroupsmspattern")]
    public partial class clienteleclubgroupsmspattern
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public long ClienteleClubGroupID { get; set; }
        [Column] public long SMSPatternID { get; set; }

        /// <summary>A new, unsaved row for the user.</summary>
        public static clienteleclubgroupsmspattern BuildInstance(user pCurrentUser)
        {
            return new clienteleclubgroupsmspattern();
        }

        /// <summary>Writes the row into the database.</summary>
        public void Save()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.clienteleclubgroupsmspatterns.InsertOnSubmit(this);
                db.SubmitChanges();
            }
        }

        /// <summary>Takes out the patterns chosen for the group.</summary>
        public static void Remove(long group)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.clienteleclubgroupsmspatterns.DeleteAllOnSubmit(db.clienteleclubgroupsmspatterns.Where(p => p.ClienteleClubGroupID == group));
                db.SubmitChanges();
            }
        }

        /// <summary>The patterns chosen for every group.</summary>
        public static List<clienteleclubgroupsmspattern> List(user pCurrentUser)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.clienteleclubgroupsmspatterns.ToList();
        }
    }

    public partial class clsViewSMSPattern
    {
        public string SMSPatternTypeCaption { get { return vSMSPattern == null ? null : vSMSPattern.SMSPatternTypeCaption; } }
        public string PatternMessageReceiverTypeCaption { get { return vSMSPattern == null ? null : vSMSPattern.PatternMessageReceiverTypeCaption; } }

        /// <summary>Every SMS pattern, as the pattern lists show it.</summary>
        public static List<clsViewSMSPattern> List(user pCurrentUser)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.smspatterns.ToList().Select(p => new clsViewSMSPattern
                {
                    ID = p.ID,
                    Name = p.Name,
                    SMSPatternType = p.SMSPatternTypeCaption,
                    vSMSPattern = p
                }).ToList();
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A CRM parameter's template title, shown beside the parameter.</summary>
    public partial class viewCRMParameter
    {
        [Column] public string TemplateName { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<CRMAlarm> CRMAlarms { get { return GetTable<CRMAlarm>(); } }
    }

    /// <summary>A reminder (CRM alarm) of a user: whom it is for (a phone book entry and its account), its subject,
    /// start, end and reminder times, priority, whether it is active, and the result saved when it came due.</summary>
    [Table(Name = "dbo.CRMAlarm")]
    public partial class CRMAlarm
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int TypeID { get; set; }
        [Column] public int AccountNumber { get; set; }
        [Column] public long AccountID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Title { get; set; }
        [Column] public int StartDate { get; set; }
        [Column] public string StartTime { get; set; }
        [Column] public string EndDate { get; set; }
        [Column] public string EndTime { get; set; }
        [Column] public string ReminderDate { get; set; }
        [Column] public string ReminderTime { get; set; }
        [Column] public string Priority { get; set; }
        [Column] public int user_id { get; set; }
        [Column] public bool Active { get; set; }
        [Column] public System.DateTime? StatusDate { get; set; }
        [Column] public string Result { get; set; }
        [Column] public string Phone { get; set; }
        [Column] public int? ResultUserID { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<ViewWorkFlowTask> ViewWorkFlowTasks { get { return GetTable<ViewWorkFlowTask>(); } }
    }

    /// <summary>A task of a workflow sent from one user to another (the task inbox's row): its flow, title, users,
    /// dates (Gregorian "yyyy/MM/dd") and times, comments, status and priority, and its delays.</summary>
    [Table(Name = "dbo.ViewWorkFlowTask")]
    public partial class ViewWorkFlowTask
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string TicketTaskDescription { get; set; }
        [Column] public int Flow_ID { get; set; }
        [Column] public string ToDoTitle { get; set; }
        [Column] public int FromUser_ID { get; set; }
        [Column] public string FromUser_Name { get; set; }
        [Column] public int ToUser_ID { get; set; }
        [Column] public string ToUser_Name { get; set; }
        [Column] public string Date { get; set; }
        [Column] public string Time { get; set; }
        [Column] public string DoDate { get; set; }
        [Column] public string DoTime { get; set; }
        [Column] public string CommentOldTask { get; set; }
        [Column] public string Comment { get; set; }
        [Column] public int TodoStatus { get; set; }
        [Column] public string TodoStatusName { get; set; }
        [Column] public int Priority { get; set; }
        [Column] public string Operation { get; set; }
        [Column] public string Factor { get; set; }
        [Column] public string Delay { get; set; }
        [Column] public int DelayDay { get; set; }
        [Column] public int DelayHour { get; set; }
        [Column] public int DelayMinute { get; set; }
        [Column] public int TotalDelayDay { get; set; }
        [Column] public int TotalDelayHour { get; set; }
        [Column] public int TotalDelayMinute { get; set; }
    }

    /// <summary>The task inbox's search: the tasks sent to the users given, of the statuses ticked, between the dates.</summary>
    public partial class ViewCRMCartable
    {
        public bool Error { get; set; }
        public string Messages { get; set; }
        public List<ViewWorkFlowTask> L { get; set; }

        /// <summary>The tasks sent to the users (their IDs) whose status is ticked (flags in the order of
        /// ListCombo.SelectToDoStatus), dated from..to (Gregorian "yyyy/MM/dd", either may be empty); L is null when
        /// there are none; Error, with the message, when no status is ticked.</summary>
        public ViewCRMCartable SelectViewCRMCartable(List<int> statusFlags, List<string> userIds, string fromDate, string toDate, user currentUser)
        {
            var result = new ViewCRMCartable { FromDate = fromDate, ToDate = toDate };
            if (statusFlags == null || !statusFlags.Contains(1))
            {
                result.Error = true;
                result.Messages = "حداقل یک وضعیت باید تیک زده شود";
                return result;
            }
            var statuses = new global::Utilities.ListCombo().SelectToDoStatus().Select(s => System.Convert.ToInt32(s.ID))
                .Where((id, i) => i < statusFlags.Count && statusFlags[i] == 1).ToList();
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.ViewWorkFlowTasks.ToList().Where(t => userIds.Contains(t.ToUser_ID.ToString()) && statuses.Contains(t.TodoStatus)
                    && (string.IsNullOrEmpty(fromDate) || string.CompareOrdinal(t.Date, fromDate) >= 0)
                    && (string.IsNullOrEmpty(toDate) || string.CompareOrdinal(t.Date, toDate) <= 0))
                    .OrderBy(t => t.Date).ThenBy(t => t.Time).ToList();
                result.L = rows.Count == 0 ? null : rows;
            }
            return result;
        }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<ClienteleClubTownship> ClienteleClubTownships { get { return GetTable<ClienteleClubTownship>(); } }

        /// <summary>The club's townships with their member range, cost and notes, by ID.</summary>
        public List<clsViewClienteleClubTownship_Buy_Prestige> mGetAllClienteleClubTownship_Buy_Prestige()
        {
            return ClienteleClubTownships.OrderBy(t => t.ID).ToList().Select(t => new clsViewClienteleClubTownship_Buy_Prestige
            {
                Id = t.ID, TownshipName = t.TownshipName, FromMember = t.FromMember, untoMember = t.untoMember, Cost = t.Cost,
                Text1 = t.Text1, Text2 = t.Text2, Text3 = t.Text3, Text4 = t.Text4, Text5 = t.Text5, Text6 = t.Text6
            }).ToList();
        }
    }

    /// <summary>A township of the customer club: the range of members (from, to) it covers, its cost (purchase) and
    /// six notes.</summary>
    [Table(Name = "dbo.ClienteleClubTownship")]
    public partial class ClienteleClubTownship
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public string TownshipName { get; set; }
        [Column] public int FromMember { get; set; }
        [Column] public int untoMember { get; set; }
        [Column] public decimal Cost { get; set; }
        [Column] public string Text1 { get; set; }
        [Column] public string Text2 { get; set; }
        [Column] public string Text3 { get; set; }
        [Column] public string Text4 { get; set; }
        [Column] public string Text5 { get; set; }
        [Column] public string Text6 { get; set; }
    }

    public partial class clsViewClienteleClubTownship_Buy_Prestige
    {
        public string TownshipName { get; set; }
        public int FromMember { get; set; }
        public int untoMember { get; set; }
        public decimal Cost { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
    }
}
