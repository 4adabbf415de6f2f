using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The cost accounting tables (Schema.sql, block "-- cost").

    public partial class LinqDataBaseDataContext
    {
        public Table<CostRelationHesab> CostRelationHesabs { get { return GetTable<CostRelationHesab>(); } }
    }

    /// <summary>
    /// A cost heading of one kind (consumed materials, wages, overhead) with the control, real and offset
    /// accounts its cost is closed through (table dbo.CostRelationHesab).
    /// </summary>
    [Table(Name = "dbo.CostRelationHesab")]
    public partial class CostRelationHesab
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int TypeHazineh { get; set; }
        [Column] public decimal? CodeHesabControl { get; set; }
        [Column] public decimal? CodeHesabReal { get; set; }
        [Column] public decimal? CodeHesabOffset { get; set; }
    }
}
