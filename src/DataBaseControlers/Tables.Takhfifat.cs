using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Discounts: the discount codes (Browse_HesabDefault and its add/edit dialog AxTakhfifat) and the goods prices of the
    // tiered discounts (Browse_TakhfifatCapillary's price list).
    public partial class LinqDataBaseDataContext
    {
        public Table<Takhfifat> Takhfifats { get { return GetTable<Takhfifat>(); } }
        public Table<GheymatCapillary> GheymatCapillaries { get { return GetTable<GheymatCapillary>(); } }
    }

    /// <summary>A discount code: its date, how many times and for how many people it may be used, the original amount,
    /// the amount after the discount and the discount (the difference) paid in cash.</summary>
    [Table(Name = "dbo.Takhfifat")]
    public partial class Takhfifat
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int PrimKey { get; set; }
        [Column] public string CodeTakhfifat { get; set; }
        [Column] public string dt { get; set; }
        [Column] public int AmountTekrar { get; set; }
        [Column] public int AmountNafar { get; set; }
        [Column] public decimal AmountAsli { get; set; }
        [Column] public decimal AmountBadAzTakhfif { get; set; }
        [Column] public decimal AmountTakhfifBdNeghdi { get; set; }
    }

    /// <summary>The prices of a goods (Code) that the tiered discounts take from the goods price list
    /// (Browse_CodeBaGheymatCapillary): the count in a unit and the unit, the unit price, the counts packed without and with
    /// vacuum and the price differences of each packing; the date and a description of the prices.</summary>
    [Table(Name = "dbo.GheymatCapillary")]
    public partial class GheymatCapillary
    {
        [Column(IsPrimaryKey = true)] public int Code { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public string Sharh { get; set; }
        [Column] public decimal TedadYek { get; set; }
        [Column] public string Vahed { get; set; }
        [Column] public decimal GhymatYek { get; set; }
        [Column] public decimal TedadNotVaccume { get; set; }
        [Column] public decimal TedadVaccume { get; set; }
        [Column] public decimal GhymatTafNotVaccume { get; set; }
        [Column] public decimal GhymatTafVaccume { get; set; }
    }

    /// <summary>The outcome of a data class's action: ErrNo 0 when it was done, else the error's number and text.</summary>
    public class MyResult
    {
        public int ErrNo { get; set; }
        public string ErrMsg { get; set; }
    }
}
