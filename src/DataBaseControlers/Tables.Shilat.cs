using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Tables of the fishery screens (Schema.sql, block "-- fishery: feed conversion ratios").

    public partial class LinqDataBaseDataContext
    {
        public Table<FoodCoefficient> FoodCoefficients { get { return GetTable<FoodCoefficient>(); } }
        public Table<Food> Foods { get { return GetTable<Food>(); } }
    }

    /// <summary>A feed conversion ratio (FCR) of a fish (goods item) on a food, at a food size, number of feedings and
    /// water temperature, with the goods item it is weighed as (GoodsS2ID).</summary>
    [Table(Name = "dbo.FoodCoefficient")]
    public partial class FoodCoefficient
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int FishID { get; set; }
        [Column] public int FoodID { get; set; }
        [Column] public int GoodsS2ID { get; set; }
        [Column] public double SizeFood { get; set; }
        [Column] public double FeedingCount { get; set; }
        [Column] public double WaterHeat { get; set; }
        [Column] public double FCR { get; set; }
    }

    /// <summary>A fish food, with the feed conversion ratio last written for it.</summary>
    [Table(Name = "dbo.Foods")]
    public partial class Food
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public double FCR { get; set; }
    }
}
