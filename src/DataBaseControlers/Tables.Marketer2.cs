using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    /// <summary>A detail account a visitor (marketer) sent, awaiting review before it becomes an account: its code,
    /// title, the account it stands under and its review status (Utilities.EnAccountStatus) (view dbo.ViewAccountDetail).</summary>
    [Table(Name = "dbo.ViewAccountDetail")]
    public partial class clsViewAccountDetail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long RecordID { get; set; }
        [Column] public decimal hesabCode { get; set; }
        [Column] public string Onvan { get; set; }
        [Column] public decimal MasterCode { get; set; }
        [Column] public int AccountStatus { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>A rule of a commission pattern (PatternID: ViewPorsantPattern.ID): on a goods group's sales by count,
    /// price or a fixed count (Utilities.EnPorsantPatternType), or on the invoice's total price
    /// (Utilities.EnPorsantPatternTypeKala), over a range, for one visitor or all, a percent or an amount
    /// (Elsanex.PorsantType) (view dbo.ViewPorsantDetail).</summary>
    [Table(Name = "dbo.ViewPorsantDetail")]
    public partial class ViewPorsantDetail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int PatternID { get; set; }
        [Column] public int PorsantPatternType { get; set; }
        [Column] public int PorsantPatternTypeKala { get; set; }
        [Column] public decimal? Code_cala { get; set; }
        [Column] public string Name_cala { get; set; }
        [Column] public double FromValue { get; set; }
        [Column] public double ToValue { get; set; }
        [Column] public decimal? CustomerCode { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public int PorsantType { get; set; }
        [Column] public double? PorsantValue { get; set; }
    }
}
