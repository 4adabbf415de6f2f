using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public Table<Mojoudi> Mojoudis { get { return GetTable<Mojoudi>(); } }
    }

    /// <summary>A goods movement into (Input) or out of (Output) a warehouse on a date (table dbo.Mojoudi); stock on hand sums them.</summary>
    [Table(Name = "dbo.Mojoudi")]
    public partial class Mojoudi
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Id_Mojoudi { get; set; }
        [Column] public int Id_Gorouh { get; set; }
        [Column] public int Anbar_Code { get; set; }
        [Column] public int Code_Kala { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public decimal Input { get; set; }
        [Column] public decimal Output { get; set; }
    }
}
