using System.Data.Linq.Mapping;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>
    /// A goods item used at a workstation (view dbo.CostUsedMaterialInMonth_View): the date, invoice and line, the
    /// goods item, the plan and action it was used for and by whom, the use per piece by default and in fact, what the
    /// pieces used and wasted, the cost per piece and the difference.
    /// </summary>
    [Table(Name = "dbo.CostUsedMaterialInMonth_View")]
    public partial class clsViewCostUsedMaterialInMonth
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int CostUsedMaterialInMonthID { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public long WorkStationId { get; set; }
        [Column] public decimal KalaCode { get; set; }
        [Column] public int Satr { get; set; }
        [Column] public int FactorNumber { get; set; }
        [Column] public int PlanTypeID { get; set; }
        [Column] public string PlanTypeName { get; set; }
        [Column] public int CostActionTypeId { get; set; }
        [Column] public string CostActionTypeName { get; set; }
        [Column] public int CostPersonalCode { get; set; }
        [Column] public string CostPersonalName { get; set; }
        [Column] public decimal DefaultUseInPieces { get; set; }
        [Column] public decimal RealUsePieces { get; set; }
        [Column] public decimal MasrafEstemal { get; set; }
        [Column] public decimal MasrafEstemalPieces { get; set; }
        [Column] public decimal MasrafEstemalWastage { get; set; }
        [Column] public decimal MasrafWastagePieces { get; set; }
        [Column] public decimal EstemalWastagePieces { get; set; }
        [Column] public decimal CostPerPieces { get; set; }
        [Column] public decimal Tafavot { get; set; }
    }
}
