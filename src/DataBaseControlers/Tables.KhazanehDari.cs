using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The treasury's tables (Schema.sql, block "-- treasury").

    public partial class LinqDataBaseDataContext
    {
        public Table<ssharh> ssharhs { get { return GetTable<ssharh>(); } }
    }

    /// <summary>A title of a list of titles (table dbo.ssharh): Sharh_Group 2 holds the banks, 3 their branches.</summary>
    [Table(Name = "dbo.ssharh")]
    public partial class ssharh
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Code { get; set; }
        [Column] public string Sharh { get; set; }
        [Column] public int Sharh_Group { get; set; }
    }

    /// <summary>The column names of ssharh, for the queries that name a column.</summary>
    public static class ssharh_Fields
    {
        public const string Code = "Code";
        public const string Sharh = "Sharh";
        public const string Sharh_Group = "Sharh_Group";
    }
}
