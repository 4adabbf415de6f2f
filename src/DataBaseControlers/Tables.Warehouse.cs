using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Tables of the warehouse and goods screens (Schema.sql, block "-- warehouse").

    public partial class LinqDataBaseDataContext
    {
        public Table<AdvancedManufactoringFormula> AdvancedManufactoringFormulas { get { return GetTable<AdvancedManufactoringFormula>(); } }
        public Table<GoodsUnit> GoodsUnits { get { return GetTable<GoodsUnit>(); } }
    }

    /// <summary>A manufacturing formula of a goods item: its name, whether it is the item's default, wage and overhead.</summary>
    [Table(Name = "dbo.AdvancedManufactoringFormula")]
    public partial class AdvancedManufactoringFormula
    {
        [Column(IsPrimaryKey = true)] public long CodeFormul { get; set; }
        [Column] public string NameFormul { get; set; }
        [Column] public int Code_cala { get; set; }
        [Column] public bool DefaultFormul { get; set; }
        [Column] public decimal Mozd { get; set; }
        [Column] public decimal Sarbar { get; set; }
    }

    /// <summary>
    /// A unit goods are counted in, and the unit it depends on (CodeGoodsUnitMain); the main unit is the one that
    /// depends on itself.
    /// </summary>
    [Table(Name = "dbo.GoodsUnit")]
    public partial class GoodsUnit
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public long CodeGoodsUnit { get; set; }
        [Column] public long CodeGoodsUnitMain { get; set; }
        [Column] public string NameGoodsUnit { get; set; }
        [Column] public string EnNameGoodsUnit { get; set; }
    }
}
