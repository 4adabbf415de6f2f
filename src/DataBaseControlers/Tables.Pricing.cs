using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Pricing: the tables its screens read and write.
    public partial class LinqDataBaseDataContext
    {
        public Table<CurrencyPriceKala> CurrencyPriceKalas { get { return GetTable<CurrencyPriceKala>(); } }
        public Table<viewHistoryCurrencyPrice> viewHistoryCurrencyPrices { get { return GetTable<viewHistoryCurrencyPrice>(); } }
        public Table<TaxSeyadBB> TaxSeyadBBs { get { return GetTable<TaxSeyadBB>(); } }
    }

    /// <summary>A pricing pattern: its number, title, description and kind (the pattern list shows them).</summary>
    [Table(Name = "dbo.PricingPattern")]
    public partial class PricingPattern
    {
        [Column(IsPrimaryKey = true)] public int PricingPattern_GUID { get; set; }
        [Column] public string Caption { get; set; }
        [Column] public string Description { get; set; }
        [Column] public string PricingPatternType { get; set; }
    }

    /// <summary>A tax stuff record: its number, description, date, kind, VAT percentage and the user who kept it.</summary>
    [Table(Name = "dbo.TaxSeyadBB")]
    public partial class TaxSeyadBB
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string DescriptionOfID { get; set; }
        [Column] public DateTime Date { get; set; }
        [Column] public string Type { get; set; }
        [Column] public byte Vat { get; set; }
        [Column] public string UserName { get; set; }
    }

    /// <summary>The currency rates set for the goods (ID: the goods item), each with when it was set.</summary>
    [Table(Name = "dbo.viewHistoryCurrencyPrice")]
    public partial class viewHistoryCurrencyPrice
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int RowID { get; set; }
        [Column] public int ID { get; set; }
        [Column] public DateTime? Date { get; set; }
        [Column] public decimal? Value { get; set; }
    }

    /// <summary>A goods item's sale price at one level (1 to 7), set from a currency rate, a profit percentage and an expense.</summary>
    [Table(Name = "dbo.CurrencyPriceKala")]
    public partial class CurrencyPriceKala
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int CodeCala { get; set; }
        [Column] public int Level { get; set; }
        [Column] public int CurrencyUnitsID { get; set; }
        [Column] public decimal CurrencyPrice { get; set; }
        [Column] public decimal ProfitPercentage { get; set; }
        [Column] public decimal Expense { get; set; }
        [Column] public decimal Price { get; set; }
        [Column] public DateTime DateSet { get; set; }
    }
}
