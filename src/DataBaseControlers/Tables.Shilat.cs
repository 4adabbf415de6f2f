using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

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

namespace DataBaseControlers
{
    // the feeding plan (frmBarnameGhazadehi): its saved periods
    public partial class LinqDataBaseDataContext
    {
        public Table<FeedingStructure> FeedingStructures { get { return GetTable<FeedingStructure>(); } }
    }

    /// <summary>A period of the feeding plan (table dbo.FeedingStructure): from and to (Persian dates) and the water
    /// temperature whose feed conversion ratios (FoodCoefficient) give the plan's foods, sizes and feedings a day.</summary>
    [Table(Name = "dbo.FeedingStructure")]
    public partial class FeedingStructure
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string FromDate { get; set; }
        [Column] public string ToDate { get; set; }
        [Column] public double WaterHeat { get; set; }
    }

    public partial class clsDBFeedingStructure
    {
        public partial class FeedingStructuresDateRangePropertiesList : System.Collections.Generic.List<FeedingStructure> { }

        /// <summary>The saved periods of the plan, by their start.</summary>
        public static FeedingStructuresDateRangePropertiesList GetDateRanges()
        {
            var list = new FeedingStructuresDateRangePropertiesList();
            using (var db = new LinqDataBaseDataContext())
                list.AddRange(db.FeedingStructures.OrderBy(f => f.FromDate).ThenBy(f => f.ID).ToList());
            return list;
        }

        /// <summary>Saves a period of the plan at that water temperature.</summary>
        public static void Insert(string fromDate, string toDate, double waterHeat)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.FeedingStructures.InsertOnSubmit(new FeedingStructure { FromDate = fromDate, ToDate = toDate, WaterHeat = waterHeat });
                db.SubmitChanges();
            }
        }

        /// <summary>Deletes the period of that ID.</summary>
        public static void Delete(int id)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.FeedingStructures.DeleteAllOnSubmit(db.FeedingStructures.Where(f => f.ID == id));
                db.SubmitChanges();
            }
        }
    }
}

namespace DataBaseControlers
{
    // the food/medicine picking dialog (frmEntekhabeGhaza): the items picked into a plan or a day's record
    public partial class clsDBFishery
    {
        public partial class ObjectType
        {
            public static readonly ObjectType Food = new ObjectType(), Medicine = new ObjectType();
        }

        /// <summary>A food or medicine picked from a warehouse (dbo.Anbar), the goods item (dbo.Kala) and its weight.</summary>
        public class FoodOrMedicineProperties
        {
            public int CodeAnbar { get; set; }
            public string NameAnbar { get; set; }
            public decimal CodeCala { get; set; }
            public string NameCala { get; set; }
            public double Weight { get; set; }
        }
    }

    public partial class clsDBFeedingStructure
    {
        public partial class FeedingStructurePropertiesSet
        {
            public System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties> Foods { get; } = new System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties>();
            public System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties> Medicines { get; } = new System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties>();
        }
    }

    public partial class clsDBDailyStatus
    {
        public partial class DailyStatusPropertiesSet
        {
            public System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties> Foods { get; } = new System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties>();
            public System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties> Medicines { get; } = new System.ComponentModel.BindingList<clsDBFishery.FoodOrMedicineProperties>();
        }
    }
}
