using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The customer club's tables.
    public partial class LinqDataBaseDataContext
    {
        public Table<clienteleclubgroup> clienteleclubgroups { get { return GetTable<clienteleclubgroup>(); } }
        public Table<CRM_Email> CRM_Emails { get { return GetTable<CRM_Email>(); } }
        public Table<FieldConfig> FieldConfigs { get { return GetTable<FieldConfig>(); } }
        public Table<tel> tels { get { return GetTable<tel>(); } }
        public Table<telmobile> telmobiles { get { return GetTable<telmobile>(); } }
        public Table<useconcourse> useconcourses { get { return GetTable<useconcourse>(); } }
    }

    /// <summary>A phone book entry's membership of a group (concourse): its number within the group.</summary>
    [Table(Name = "dbo.useconcourse")]
    public partial class useconcourse
    {
        [Column(IsPrimaryKey = true)] public decimal code { get; set; }
        [Column] public long telID { get; set; }
        [Column(IsPrimaryKey = true)] public int concourseID { get; set; }
        [Column] public string code_tel { get; set; }
    }

    /// <summary>A phone book entry: its name, account code and the club group (code) it is a member of, none
    /// when it is no club member.</summary>
    public partial class tel
    {
        [Column] public string Name { get; set; }
        [Column] public decimal? CodeHesab { get; set; }
        [Column] public int? ClienteleClubGroupID { get; set; }
    }

    /// <summary>A mobile number of a phone book entry, with its title.</summary>
    public partial class telmobile
    {
        [Column] public long TelID { get; set; }
        [Column] public string Mobile { get; set; }
        [Column] public string Onvan { get; set; }
    }

    /// <summary>One stored setting of a field type of the club's templates: entry Ordinal of field type Code
    /// (table dbo.FieldConfig).</summary>
    [Table(Name = "dbo.FieldConfig")]
    public partial class FieldConfig
    {
        [Column(IsPrimaryKey = true)] public int Code { get; set; }
        [Column(IsPrimaryKey = true)] public int Ordinal { get; set; }
        [Column] public string Value { get; set; }
    }

    /// <summary>An e-mail sent, or waiting to be sent, to a contact: its sender, receiver, text, Persian date and
    /// time, status (ViewCRMEmail.EnStatus) and the user who wrote it (table dbo.CRM_Email).</summary>
    [Table(Name = "dbo.CRM_Email")]
    public partial class CRM_Email
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Mail { get; set; }
        [Column] public string ToEMail { get; set; }
        [Column] public string Subject { get; set; }
        [Column] public string Message { get; set; }
        [Column] public string Date { get; set; }
        [Column] public string Time { get; set; }
        [Column] public int StatusID { get; set; }
        [Column] public int UserID { get; set; }
    }

    /// <summary>A customer club group: its code, name and kind (table dbo.ClienteleClubGroup).</summary>
    [Table(Name = "dbo.ClienteleClubGroup")]
    public partial class clienteleclubgroup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Code { get; set; }
        [Column(Name = "GroupName")] private string groupName { get { return GroupName; } set { GroupName = value; } }
        [Column] public int TypeGroup { get; set; }
    }

    /// <summary>One prestige pattern of a club group: the rows of a group share its code, one row a pattern.</summary>
    public partial class clienteleclubgrouppattern
    {
        /// <summary>The code of the group the row belongs to.</summary>
        public int clienteleclubgrouppattern_code { get { return code; } }

        /// <summary>The rows of this group (its patterns), as the database holds them.</summary>
        public List<clienteleclubgrouppattern> clienteleclubgrouppattern_clienteleclubprestigepattern
        {
            get { return LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.Where(p => p.code == code).ToList(); }
        }
    }

    public partial class clienteleclubprestigepattern
    {
        /// <summary>Whether the pattern is picked for the group on the screen (not stored).</summary>
        public bool IsDefault { get; set; }

        /// <summary>The codes of the patterns whose code reads as the given text.</summary>
        public static List<long> GetListIDByCode(string code)
        {
            return LinqDataBaseDataContext.CurrentContext.clienteleclubprestigepattern.ToList()
                .Where(p => p.code.ToString() == code).Select(p => (long)p.code).ToList();
        }
    }
}
