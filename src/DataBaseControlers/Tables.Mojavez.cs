using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    /// <summary>
    /// A permission to register or edit vouchers (table dbo.mojavez): its request number and state, whose bits
    /// mark its steps (8: granted).
    /// </summary>
    [Table(Name = "dbo.mojavez")]
    public partial class mojavez
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public decimal mojavez_no { get; set; }
        [Column] public int state { get; set; }
    }

    /// <summary>The desk page a permission request or a voucher was made on, kept as JSON beside the row.</summary>
    public class DesktopPageObj
    {
        public string type { get; set; }
        public string header { get; set; }
        public string AccountCode { get; set; }
        public string SubAccountCode { get; set; }
        public string DetailsAccountCode { get; set; }
    }
}
