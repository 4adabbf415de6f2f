using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The cost accounting tables (Schema.sql, block "-- cost").

    public partial class LinqDataBaseDataContext
    {
        public Table<CostRelationHesab> CostRelationHesabs { get { return GetTable<CostRelationHesab>(); } }
        public Table<CostMachineryInteruption> CostMachineryInteruptions { get { return GetTable<CostMachineryInteruption>(); } }
        public Table<anbar> anbars { get { return GetTable<anbar>(); } }
        public Table<CostKalaMasrafi> CostKalaMasrafis { get { return GetTable<CostKalaMasrafi>(); } }
        public Table<AmoodEstimatedKalaMasrafetc> AmoodEstimatedKalaMasrafetcs { get { return GetTable<AmoodEstimatedKalaMasrafetc>(); } }
        public Table<CostProductionVolume> CostProductionVolumes { get { return GetTable<CostProductionVolume>(); } }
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

    /// <summary>
    /// A stoppage of a machine in a cost area: the consumed item and the machine, the shift's start and end
    /// (dates as text), the shift's length and the idle time (table dbo.CostMachineryInteruption).
    /// </summary>
    [Table(Name = "dbo.CostMachineryInteruption")]
    public partial class CostMachineryInteruption
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public long CostDomainID { get; set; }
        [Column] public string KalaMasrafi { get; set; }
        [Column] public string OnvanMachine { get; set; }
        [Column] public string StartDateShift { get; set; }
        [Column] public string FinalDateShift { get; set; }
        [Column] public decimal DurationShift { get; set; }
        [Column] public decimal DurationIde { get; set; }
    }

    /// <summary>
    /// A column of the analysis of a cost area's estimated against actual consumption on a date: a goods group
    /// with its cost account, how its quantity is estimated and measured (with their descriptions), the estimated
    /// and actual unit prices, and the direct and indirect consumption the overhead share is figured from
    /// (table dbo.AmoodEstimatedKalaMasrafetc).
    /// </summary>
    [Table(Name = "dbo.AmoodEstimatedKalaMasrafetc")]
    public partial class AmoodEstimatedKalaMasrafetc
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public long CostDomainID { get; set; }
        [Column] public long WorkStationID { get; set; }
        [Column] public int DirectType { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public long KalaGroupID { get; set; }
        [Column] public string NameKalaGroup { get; set; }
        [Column] public string PersianName { get; set; }
        [Column] public string FFormula { get; set; }
        [Column] public string PredictionQuantity { get; set; }
        [Column] public string DesPredictionQuantity { get; set; }
        [Column] public string RealQuantity { get; set; }
        [Column] public string DesRealQuantity { get; set; }
        [Column] public decimal PredictionUnitPrice { get; set; }
        [Column] public decimal RealUnitPrice { get; set; }
        [Column] public decimal MasrafMostaghimKol { get; set; }
        [Column] public decimal MasrafGheyreMostaghimKol { get; set; }
        [Column] public bool IsVisibleModeF6 { get; set; }
    }

    /// <summary>
    /// A consumable used in a cost domain at a workstation on a date: the unit (machine) and the material, the
    /// use per unit of product, the count used and the unit price (table dbo.CostKalaMasrafi).
    /// </summary>
    [Table(Name = "dbo.CostKalaMasrafi")]
    public partial class CostKalaMasrafi
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public long CostDomainID { get; set; }
        [Column] public long WorkStationID { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public string KalaMasrafiName { get; set; }
        [Column] public string Dastgah { get; set; }
        [Column] public string MavadeMasrafi { get; set; }
        [Column] public decimal TedadHarVahed { get; set; }
        [Column] public decimal TedadMasrofShodeh { get; set; }
        [Column] public decimal BahayeVahed { get; set; }
        [Column] public string GomlekodVazife { get; set; }
        [Column] public decimal AlooRadif { get; set; }
        [Column] public decimal AlooMavad { get; set; }
    }

    /// <summary>
    /// What a workstation could make on a day (Capacity) and what it made (Reales), dates as "yyyy/MM/dd"
    /// (table dbo.CostProductionVolume).
    /// </summary>
    [Table(Name = "dbo.CostProductionVolume")]
    public partial class CostProductionVolume
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public long WorkStationID { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public decimal Capacity { get; set; }
        [Column] public decimal Reales { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<CostSetting> CostSettings { get { return GetTable<CostSetting>(); } }
    }

    /// <summary>A cost setting kept by name (table dbo.CostSetting): the code lengths and each cost kind's code.</summary>
    [Table(Name = "dbo.CostSetting")]
    public partial class CostSetting
    {
        [Column(IsPrimaryKey = true)] public string Name { get; set; }
        [Column] public string Value { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>
    /// A product's stock and least stock in a warehouse, its sale price and its finished production cost in a cost
    /// domain, with the names of its group, warehouse and domain (view viewCostMahsolatInCostDomain, a plain table
    /// here: the first commit names no tables it is built over).
    /// </summary>
    [Table(Name = "dbo.viewCostMahsolatInCostDomain")]
    public partial class viewCostMahsolatInCostDomain
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int CostDomain_ID { get; set; }
        [Column] public string CosstDomainName { get; set; }
        [Column] public string CodeMahsolat { get; set; }
        [Column] public string NameMahsolat { get; set; }
        [Column] public string CodeGorouh { get; set; }
        [Column] public string nameGorouh { get; set; }
        [Column] public string CodeAnbar { get; set; }
        [Column] public string NameAnbar { get; set; }
        [Column] public decimal Mojodi { get; set; }
        [Column] public decimal MinMojodi { get; set; }
        [Column] public decimal GheymatForosh { get; set; }
        [Column] public decimal GheymatTamamShodeTolid { get; set; }
    }
}
