using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // Tables and views of the management screens (Schema.sql, block "-- management").

    public partial class LinqDataBaseDataContext
    {
        /// <summary>The cash-register terminals, read once into memory, so that a screen may filter and order them by any property.</summary>
        public IQueryable<clsViewPOSSetting> clsViewPOSSettings { get { return GetTable<clsViewPOSSetting>().ToList().AsQueryable(); } }
    }

    /// <summary>A cash-register (POS) terminal: its name, its address and the address of the system it serves, its code and short name (view dbo.ViewPOSSetting).</summary>
    [Table(Name = "dbo.ViewPOSSetting")]
    public partial class clsViewPOSSetting
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string ProName { get; set; }
        [Column] public string POS_IP { get; set; }
        [Column] public string System_IP { get; set; }
        [Column] public int POS_Code { get; set; }
        [Column] public string POS_CodeName { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>The columns of a cash-register terminal (table dbo.possetting).</summary>
    public partial class possetting
    {
        [Column] public string ProName { get; set; }
        [Column] public string POS_IP { get; set; }
        [Column] public string System_IP { get; set; }
        [Column] public int POS_Code { get; set; }
        [Column] public string POS_CodeName { get; set; }
    }
}
