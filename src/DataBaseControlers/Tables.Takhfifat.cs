using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Discounts: the discount codes (Browse_HesabDefault and its add/edit dialog AxTakhfifat).
    public partial class LinqDataBaseDataContext
    {
        public Table<Takhfifat> Takhfifats { get { return GetTable<Takhfifat>(); } }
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

    /// <summary>The outcome of a data class's action: ErrNo 0 when it was done, else the error's number and text.</summary>
    public class MyResult
    {
        public int ErrNo { get; set; }
        public string ErrMsg { get; set; }
    }
}
