using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Order payment (sabt-e sefaresh): the order's invoice kept under an account, its rows and the cheques given for it.
    public partial class LinqDataBaseDataContext
    {
        public Table<FactorRequest> FactorRequests { get { return GetTable<FactorRequest>(); } }
        public Table<FactorRequestRow> FactorRequestRows { get { return GetTable<FactorRequestRow>(); } }
        public Table<OrderChek> OrderCheks { get { return GetTable<OrderChek>(); } }
    }

    /// <summary>
    /// An order's invoice, kept under the account (CodeHesab) it is settled for: its payable total (kol_price) and,
    /// once settled (Tasvieh), how it was paid: cash (Naghd, into the cash-box account CodeNaghd), card (MablaghPos,
    /// terminal account HesabPos), discounts and the debit/credit left (BedBes).
    /// </summary>
    [Table(Name = "dbo.FactorRequest")]
    public partial class FactorRequest
    {
        [Column(IsPrimaryKey = true)] public long CodeHesab { get; set; }
        [Column] public decimal kol_price { get; set; }
        [Column] public long CodeNaghd { get; set; }
        [Column] public long HesabPos { get; set; }
        [Column] public long Naghd { get; set; }
        [Column] public long MablaghPos { get; set; }
        [Column] public long TakhfifRadifi { get; set; }
        [Column] public long MablaghTakhfif { get; set; }
        [Column] public decimal DarsadTakhfif { get; set; }
        [Column] public long BedBes { get; set; }
        [Column] public bool Tasvieh { get; set; }
    }

    /// <summary>
    /// A row of an order's invoice: its total (KOL_PRICE), its price before the row's discount
    /// (KOL_PRICE_NOT_TAK_SINGLE), the discountable price (KOL_PRICE_TAK_SINGLE), the discount (TAKHFIF_SINGLE) and the
    /// discounted total (KOL_PRICE_TAK, 0 on a row without a discount).
    /// </summary>
    [Table(Name = "dbo.FactorRequestRow")]
    public partial class FactorRequestRow
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public long CodeHesab { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public long KOL_PRICE { get; set; }
        [Column] public long KOL_PRICE_TAK { get; set; }
        [Column] public long KOL_PRICE_TAK_SINGLE { get; set; }
        [Column] public long KOL_PRICE_NOT_TAK_SINGLE { get; set; }
        [Column] public long TAKHFIF_SINGLE { get; set; }
    }

    /// <summary>A cheque given for an order (CodeCharge, the order's code) by a person (CodeTafsiliPerson): its number, due date, bank and amount.</summary>
    [Table(Name = "dbo.OrderChek")]
    public partial class OrderChek
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string CodeCharge { get; set; }
        [Column] public string CodeTafsiliPerson { get; set; }
        [Column] public string Number { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public string NameBank { get; set; }
        [Column] public long Amount { get; set; }
    }
}
