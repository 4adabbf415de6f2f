using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    /// <summary>
    /// The columns a general account (clsKol) keeps beside its code and title: the account it is merged with and
    /// the merge node, financial or quantity account, its floating levels, its credit and stock ceilings, its
    /// nature and its class (1: general account).
    /// </summary>
    public partial class hesab
    {
        [Column] public int OwnerKol { get; set; }
        [Column] public int OwnerN { get; set; }
        [Column] public bool Mali { get; set; }
        [Column] public int LevelAfloatID1 { get; set; }
        [Column] public int LevelAfloatID2 { get; set; }
        [Column] public int LevelAfloatID3 { get; set; }
        [Column] public long Saghf_Etbar { get; set; }
        [Column] public long Saghf_EtbarMojoodi { get; set; }
        [Column] public string MahHesab { get; set; }
        [Column] public int TypeClass { get; set; }
    }

    /// <summary>A merge node (clsN): an account's title and code mapped onto the general account it is merged with.</summary>
    [Table(Name = "dbo.hesabn")]
    public partial class hesabn
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Id { get; set; }
        [Column] public string Onvan { get; set; }
        [Column] public string Code { get; set; }
        [Column] public int TypeClass { get; set; }
        [Column] public int Level { get; set; }
        [Column] public int OwnerKol { get; set; }
        [Column] public int OwnerN { get; set; }
        [Column] public int MapId { get; set; }
    }
}
