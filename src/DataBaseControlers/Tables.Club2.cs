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
            get { return ((global::Utilities.EnSMSPatternType)SMSPatternType).ToString(); }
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
