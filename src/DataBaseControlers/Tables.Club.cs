using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The customer club's tables.
    public partial class LinqDataBaseDataContext
    {
        public Table<clienteleclubgroup> clienteleclubgroups { get { return GetTable<clienteleclubgroup>(); } }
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
}
