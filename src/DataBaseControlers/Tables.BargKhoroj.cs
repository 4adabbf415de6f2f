/*
 * Maps one report view and four invoice tables to LINQ to SQL entity classes through Table and
 * Column attributes, and gives the partial data context a Table property for each, so queries
 * written over those properties run as SQL on the named view or table. The slip report class sits
 * in its own namespace, so the context names it through that namespace. The header, operation and
 * warehouse classes carry Factor_Header_Id and Factor_Amaliat_ID with the same decimal type, which
 * lets a query join an invoice to its lines and a line to its warehouse rows.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers.Class.F_Factor.View
{
    /// <summary>A line of an invoice put on goods exit slips (view dbo.ViewReportBargKhorojFactor): the slip reports of its
    /// goods and services, its invoice, visitor and driver, its goods' group, subgroup and master, and its packs and count.</summary>
    [Table(Name = "dbo.ViewReportBargKhorojFactor")]
    public partial class clsViewReportBargKhorojFactor
    {
        /// <summary>
        /// Marked as generated by the database, so LINQ to SQL leaves it out of an insert and reads
        /// the value back afterwards; it is also the key the data context tracks these rows by.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int ReportBargKhorojKalaID { get; set; }
        [Column] public int ReportBargKhorojKhadamatID { get; set; }
        [Column] public decimal FactorHeaderID { get; set; }
        [Column] public long FactorVisitorCode { get; set; }
        [Column] public string FactorVisitorName { get; set; }
        [Column] public long FactorRanandeCode { get; set; }
        [Column] public string FactorRanandName { get; set; }
        [Column] public long StuffGroupID { get; set; }
        [Column] public long StuffGroupCode { get; set; }
        [Column] public string StuffGroupName { get; set; }
        [Column] public long StuffSubGroupID { get; set; }
        [Column] public long MasterID { get; set; }
        [Column] public string MasterName { get; set; }
        [Column] public int ReportBargKhorojKalaSortIndex { get; set; }
        [Column] public decimal BesteCount { get; set; }
        /// <summary>
        /// Count1 is a double while BesteCount is a decimal, so C# arithmetic that combines them
        /// needs an explicit cast.
        /// </summary>
        [Column] public double Count1 { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>An invoice's header (table dbo.F_Factor_Header).</summary>
    [Table(Name = "dbo.F_Factor_Header")]
    public partial class F_Factor_Header
    {
        /// <summary>
        /// Not generated by the database: the caller sets the id before inserting, and the data
        /// context keeps one object per key value.
        /// </summary>
        [Column(IsPrimaryKey = true)] public decimal Factor_Header_Id { get; set; }
        [Column] public string Factor_Code { get; set; }
        [Column] public string Factor_Date { get; set; }
        [Column] public decimal Factor_Hesab { get; set; }
        [Column] public decimal Factor_Price { get; set; }
    }

    /// <summary>An operation (line) of an invoice (table dbo.F_Factor__Amaliat).</summary>
    [Table(Name = "dbo.F_Factor__Amaliat")]
    public partial class F_Factor__Amaliat
    {
        [Column(IsPrimaryKey = true)] public decimal Factor_Amaliat_ID { get; set; }
        [Column] public decimal Factor_Header_Id { get; set; }
    }

    /// <summary>The warehouse an invoice line leaves from (table dbo.Warhouse).</summary>
    [Table(Name = "dbo.Warhouse")]
    public partial class Warhouse
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public decimal Factor_Amaliat_ID { get; set; }
        [Column] public decimal WarhouseCode { get; set; }
    }

    /// <summary>A goods subgroup under the second and third level groups (table dbo.SubGroupOfSubGroup).</summary>
    [Table(Name = "dbo.SubGroupOfSubGroup")]
    public partial class SubGroupOfSubGroup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public long StuffSubGroupID { get; set; }
        [Column] public long SubGroupID { get; set; }
        [Column] public long SubSubGroupID { get; set; }
    }

    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// Each property only returns the context's table; no rows are read until a query over it
        /// is enumerated.
        /// </summary>
        public Table<Class.F_Factor.View.clsViewReportBargKhorojFactor> ViewReportBargKhorojFactors { get { return GetTable<Class.F_Factor.View.clsViewReportBargKhorojFactor>(); } }
        public Table<F_Factor_Header> F_Factor_Headers { get { return GetTable<F_Factor_Header>(); } }
        public Table<F_Factor__Amaliat> F_Factor__Amaliats { get { return GetTable<F_Factor__Amaliat>(); } }
        public Table<Warhouse> Warhouses { get { return GetTable<Warhouse>(); } }
        public Table<SubGroupOfSubGroup> SubGroupOfSubGroups { get { return GetTable<SubGroupOfSubGroup>(); } }
    }
}
