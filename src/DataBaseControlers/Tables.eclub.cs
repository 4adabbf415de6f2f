using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    /// <summary>A club member's purchases of one goods item on a day: the member, the goods, the member's club group, the
    /// number of purchases, the quantity and the price paid (view dbo.ViewAnalysisBuyClienteleClub).</summary>
    [Table(Name = "dbo.ViewAnalysisBuyClienteleClub")]
    public partial class clsViewAnalysisBuyClienteleClub
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long Id { get; set; }
        [Column] public decimal CodeCustomer { get; set; }
        [Column] public string NameCustomer { get; set; }
        [Column] public decimal Code_cala { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public int GroupID { get; set; }
        [Column] public string GroupName { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public int BuyCount { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Price { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>A guild (trade) of the club's customers, by name.</summary>
    public partial class guild
    {
        [Column] public string Name { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>A record of a club member's points dossier: the member, its date, its title (why the points were given
    /// or spent), the points and a note (view dbo.ViewClienteleClubDossierPrestige).</summary>
    [Table(Name = "dbo.ViewClienteleClubDossierPrestige")]
    public partial class clsViewClienteleClubDossierPrestige
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long Id { get; set; }
        [Column] public long CodeCustomer { get; set; }
        [Column] public string NameCustomer { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public string Title { get; set; }
        [Column] public double Prestige { get; set; }
        [Column] public string Description { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>A phone book customer as the club group's members screen lists it: the entry, its name, first mobile
    /// number and the club group (code and name) it is in, 0 when none.</summary>
    public partial class clsViewCustomerClub
    {
        public long TelID { get; set; }
        public string CustomerName { get; set; }
        public string Mobile { get; set; }
        public int GroupID { get; set; }
        public string GroupName { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>A reward rule of a prestige pattern for an occasion (birthday, a child's or the spouse's birthday,
    /// marriage anniversary, gift): the day range it covers and the percentage of the price it gives.</summary>
    [Table(Name = "dbo.ClienteleClubPrestigePatternDetail")]
    public partial class ClienteleClubPrestigePatternDetail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int PatternID { get; set; }
        [Column] public int PatternType { get; set; }
        [Column] public int FromDay { get; set; }
        [Column] public int ToDay { get; set; }
        [Column] public double PercentPriceValue { get; set; }
    }
}
