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
