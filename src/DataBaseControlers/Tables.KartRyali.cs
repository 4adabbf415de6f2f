/*
 * Maps each row of the dbo.KartRyaliKala table to one object through LINQ to SQL attributes. The
 * same class also serves FileHelpers as a record whose fields are separated by "|". Only the
 * properties marked Column are read from the table.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers.Class.F_Factor.View
{
    /// <summary>A row of the item value card (table dbo.KartRyaliKala): a goods in a warehouse with its
    /// receipts, issues and balance up to a date, as the warehouse report procedures last filled it.</summary>
    [Table(Name = "dbo.KartRyaliKala")]
    [FileHelpers.DelimitedRecord("|")]
    public partial class clsViewKartRyaliKala
    {
        /// <summary>
        /// RowIndex is the key LINQ to SQL uses to tell rows apart, so two rows with the same index
        /// would be taken as one object within a context.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int RowIndex { get; set; }
        [Column] public string code_cala { get; set; }
        [Column] public string name_cala { get; set; }
        [Column] public string name_anbar { get; set; }
        [Column] public string FactorShomareh { get; set; }
        [Column] public int IndexOverbar { get; set; }
        [Column] public int? InitAnbar { get; set; }
        [Column] public string InitCost { get; set; }
        [Column] public int InitCount { get; set; }
        [Column] public int? InpCount { get; set; }
        [Column] public decimal? InpPrace { get; set; }
        [Column] public string KarwardShomareh { get; set; }
        [Column] public string Name_Factor_Searshi { get; set; }
        [Column] public string NamevahedAsli { get; set; }
        [Column] public string NamevahedFari { get; set; }
        [Column] public decimal? NewForoshAmount { get; set; }
        /// <summary>
        /// Not a Column, so it is never read from the table; FieldHidden keeps it out of the
        /// delimited record as well.
        /// </summary>
        [FileHelpers.FieldHidden] public bool NotActive { get; set; }
        [Column] public int? OutCount { get; set; }
        [Column] public decimal? OutPrace { get; set; }
        [Column] public string Shomareh_Factor { get; set; }
        [Column] public string Shomareh_Sanad { get; set; }
        /// <summary>
        /// Static and unmapped, so a single value is shared by every row rather than held per row.
        /// </summary>
        public static string VSortMethod { get; set; }
        [Column] public int Total { get; set; }
    }
}
