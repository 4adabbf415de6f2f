using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Tables of the warehouse and goods screens (Schema.sql, block "-- warehouse").

    public partial class LinqDataBaseDataContext
    {
        public Table<AdvancedManufactoringFormula> AdvancedManufactoringFormulas { get { return GetTable<AdvancedManufactoringFormula>(); } }
        public Table<GoodsUnit> GoodsUnits { get { return GetTable<GoodsUnit>(); } }
        public Table<GoodsUnitRelation> GoodsUnitRelations { get { return GetTable<GoodsUnitRelation>(); } }
        public Table<CurrencyUnit> CurrencyUnits { get { return GetTable<CurrencyUnit>(); } }
        public Table<AnbarRang> AnbarRangs { get { return GetTable<AnbarRang>(); } }
        public Table<GoodsAttributeType> GoodsAttributeTypes { get { return GetTable<GoodsAttributeType>(); } }
        public Table<LevelsAfloat> LevelsAfloats { get { return GetTable<LevelsAfloat>(); } }

        /// <summary>Reads the goods attribute types with their prices.</summary>
        public Class.F_GoodsAttribute.clsDalGoodsAttributeType DalGoodsAttributeType
        {
            get { return new Class.F_GoodsAttribute.clsDalGoodsAttributeType(this); }
        }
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

    /// <summary>How many of a secondary goods unit make one of a main unit (UnitRelation), under a relation code.</summary>
    [Table(Name = "dbo.GoodsUnitRelation")]
    public partial class GoodsUnitRelation
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int RelationID { get; set; }
        [Column] public int UnitMainID { get; set; }
        [Column] public int UnitSecondaryID { get; set; }
        [Column] public double? UnitRelation { get; set; }
    }

    /// <summary>A currency unit (vahed-e pul) that goods prices may be given in: its code and name.</summary>
    [Table(Name = "dbo.CurrencyUnits")]
    public partial class CurrencyUnit
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string ENTITY { get; set; }
    }

    /// <summary>A colour (rang) that goods are kept in: its code and name, the colour it is drawn in
    /// (Amin8Color, background, foreground), and the goods item and its colour variant it links.</summary>
    [Table(Name = "dbo.AnbarRang")]
    public partial class AnbarRang
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Code { get; set; }
        [Column] public string Name { get; set; }
        [Column] public int Amin8Color { get; set; }
        [Column] public int BGColor { get; set; }
        [Column] public int FGColor { get; set; }
        [Column] public string JandW { get; set; }
        [Column] public decimal CodeKala { get; set; }
        [Column] public int CodeKala2 { get; set; }
    }

    /// <summary>A type of goods attribute (Cod) with the prices that go with it: by area, place of show, colour,
    /// packing ratio, for a cash customer, wholesale for a cash customer and wholesale by the size shown.</summary>
    [Table(Name = "dbo.GoodsAttributeType")]
    public partial class GoodsAttributeType
    {
        [Column(IsPrimaryKey = true)] public int Cod { get; set; }
        [Column] public decimal PriceArea { get; set; }
        [Column] public decimal PriceShowPlace { get; set; }
        [Column] public decimal PriceColor { get; set; }
        [Column] public decimal PricePackingRatio { get; set; }
        [Column] public decimal PriceCustomerCash { get; set; }
        [Column] public decimal WholesalePriceCustomerCash { get; set; }
        [Column] public decimal WholesalePriceSizeShow { get; set; }
    }

    /// <summary>The floating level title a table's records carry, per record type (table dbo.LevelsAfloat).</summary>
    [Table(Name = "dbo.LevelsAfloat")]
    public partial class LevelsAfloat
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string tablename { get; set; }
        [Column] public string type { get; set; }
        [Column] public int code { get; set; }
        [Column] public string name { get; set; }
    }

    /// <summary>The font and colour a screen's label or column is shown in.</summary>
    public partial class Settings_Grid
    {
        [Column(Name = "Column_Font")] public string Column_FontText { get; set; }
        [Column] public int Column_Color { get; set; }

        public System.Drawing.Font Column_Font
        {
            get
            {
                return string.IsNullOrEmpty(Column_FontText) ? System.Drawing.SystemFonts.DefaultFont
                    : (System.Drawing.Font)new System.Drawing.FontConverter().ConvertFromInvariantString(Column_FontText);
            }
        }
    }

    /// <summary>The goods group (third level) a goods item is listed under.</summary>
    public partial class Kala
    {
        [Column] public int CodeGorouh { get; set; }
        /// <summary>The goods item's picture (none when it has no picture), written out by the goods images export.</summary>
        [Column(UpdateCheck = UpdateCheck.Never)] public System.Data.Linq.Binary Pic { get; set; }
    }

    /// <summary>The group one level up (0 for a first-level group).</summary>
    public partial class GorouheKala
    {
        [Column] public int ParentId { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>A store's sale invoices (FactFoSaleh: the invoices whose StoreCode is this store's code).</summary>
    public partial class store
    {
        private System.Data.Linq.EntitySet<FactFoSaleh> factFoSaleh = new System.Data.Linq.EntitySet<FactFoSaleh>();

        [Association(Storage = "factFoSaleh", ThisKey = "Code", OtherKey = "StoreCode")]
        public System.Data.Linq.EntitySet<FactFoSaleh> FactFoSaleh
        {
            get { return factFoSaleh; }
            set { factFoSaleh.Assign(value); }
        }
    }

    /// <summary>A sale invoice and the store it sold from.</summary>
    [Table(Name = "dbo.FactFoSaleh")]
    public partial class FactFoSaleh
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int StoreCode { get; set; }
    }
}
