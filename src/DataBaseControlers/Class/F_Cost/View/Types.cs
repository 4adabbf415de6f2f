/*
 * LINQ to SQL mappings of read-only cost report views. Each has a helper that reads rows through
 * the shared LinqDataBaseDataContext.CurrentContext and wraps them in the binding list a grid
 * binds. clsViewComparCostBetweenDomain puts two regions' cost columns side by side and is read
 * with raw SQL. clsViewCostStoneArea234 holds one region's breakdown and is filtered with an
 * expression the provider turns into SQL. clsViewCostSleepKala keeps its own rows and a position,
 * so Fill must run before FinishRecord, and Seek before ReadingRecord. The instance a helper is
 * called on is apart from the rows it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_Cost.View
{
    /// <summary>A stone's costs side by side for two regions (dbo.ViewComparCostBetweenDomain): each _CostDomain_id_1 column is the chosen region's, each _CostDomain_id_2 the other's.</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewComparCostBetweenDomain")]
    public partial class clsViewComparCostBetweenDomain
    {
        /// <summary>
        /// The key the context tracks rows by. While object tracking is on, reading the same
        /// RecordID twice through CurrentContext gives back the object already held, not a fresh
        /// copy.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long RecordID { get; set; }
        /// <summary>
        /// Held as a string and matched in selectAllComparCostBetweenDomain against the
        /// costDomainId string.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public string CostDomain_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string amount { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Code { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Derivative { get; set; }
        /// <summary>
        /// No Column attribute gives a Name, so each property must be spelled exactly as the view's
        /// column is, including Colot_Name_CostDomain_id_2 on the next line. A rename on either
        /// side breaks reading.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public string Color_Name_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Colot_Name_CostDomain_id_2 { get; set; }
        /// <summary>
        /// From here every measure is a _1 and _2 pair on adjacent lines, so adding a measure means
        /// adding both properties and both view columns. They are decimal?, so a value the view
        /// leaves NULL arrives as null, not zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Pyesh_Takht_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Pyesh_Takht_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Backup_Multi2_Takht_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Backup_Multi2_Takht_CostDomain_id_2 { get; set; }
        /// <summary>
        /// This pair and the Total_ pair below are separate columns; nothing here works the total
        /// out from the parts.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Total_Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Total_Backup_Multi2_Takht_Backup_Multi_Paye_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Vaz_Meter_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Vaz_Meter_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Mioni_Meter_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Mioni_Meter_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Sum_ columns are read as stored; this class neither adds up the Kerf_ pairs nor checks
        /// them against the sum.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Meter_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Meter_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Length_Meter_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Length_Meter_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Stone_01_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Stone_01_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Stone_02_03_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Stone_02_03_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Each Price_ column sits beside the quantity column it is named after as a separate
        /// value; no code here multiplies one by the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Stone_01_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Stone_01_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Stone_02_03_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Stone_02_03_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Mioni_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Mioni_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Mioni_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Mioni_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Chafte_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Chafte_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Chafte_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Chafte_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Sum_All_Diamond pairs come stored from the view, not gathered here from the diamond
        /// pairs above.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Diamond_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Diamond_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Shekaf_Ferad_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Shekaf_Ferad_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Shekaf_Matlabi_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Shekaf_Matlabi_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Part_Polish_01_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Part_Polish_01_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Part_Polish_02_03_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Part_Polish_02_03_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Part_Polish_01_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Part_Polish_01_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Part_Polish_02_03_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Part_Polish_02_03_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Polish_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Polish_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Salfone_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Salfone_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Chesban_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Chesban_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Extratime_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Extratime_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Extratime_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Extratime_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Caparot_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Caparot_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? JoziatMasraf_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? JoziatMasraf_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Rahandazi_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Rahandazi_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Rahandazi_type2_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Rahandazi_type2_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Rahandazi_type2_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Rahandazi_type2_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sharj_Baterry_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sharj_Baterry_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sharj_Baterry_Type2_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sharj_Baterry_Type2_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Sharj_Baterry_Type2_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Sharj_Baterry_Type2_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Sum_All_Price_Sharj_Baterry is its own column, not derived here from Sharj_Baterry and
        /// the Type2 pairs above.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Price_Sharj_Baterry_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Price_Sharj_Baterry_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Line_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Line_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Mehvar_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Mehvar_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Meter_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Meter_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Sum_Price_234 and Sum_Price_Line234 are two separate totals read side by side.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_234_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_234_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Line234_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Line234_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? PriceMateryalMasraf_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? PriceMateryalMasraf_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? PriceKargarMasraf_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? PriceKargarMasraf_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefMaliBaBimeAziz_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefMaliBaBimeAziz_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Water comes as usage and price. Barq, Pool and Karbaraton each come as a Masaref column,
        /// usage and price. All are plain nullable decimals, one per region.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Water_Lit_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Water_Lit_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Water_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Water_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefBarq_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefBarq_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Barq_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Barq_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Barq_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Barq_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefPool_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefPool_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Pool_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Pool_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Pool_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Pool_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefKarbaraton_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefKarbaraton_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Karbaraton_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Karbaraton_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Karbaraton_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Karbaraton_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Masraf_Stonebori_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Masraf_Stonebori_CostDomain_id_2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Stonebori_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Stonebori_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Sum_Price_All is the widest total in the row. Comparing regions means comparing its _1
        /// and _2 values, either of which may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_All_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_All_CostDomain_id_2 { get; set; }
        /// <summary>
        /// Per_Meter closes the row; it is read as stored, not computed here from Sum_Price_All and
        /// a length.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Per_Meter_CostDomain_id_1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Per_Meter_CostDomain_id_2 { get; set; }

        /// <summary>The rows of the region costDomainId, and of the regions that the extra filter (" and CostDomain_ID = 3 or ...") adds, that match the predicate.</summary>
        public Amin8BindingList<clsViewComparCostBetweenDomain> selectAllComparCostBetweenDomain(int userId, global::System.Linq.Expressions.Expression<Func<clsViewComparCostBetweenDomain, bool>> predicate, string costDomainId, string filter)
        {
            // costDomainId goes in as the {0} placeholder, which ExecuteQuery sends as a
            // parameter; filter is pasted as text inside the parentheses after it. With
            // costDomainId "2" and filter "", the condition is WHERE 1 = 1 AND (CostDomain_ID =
            // {0}), and only region 2 comes back. A null filter gives the same text, since
            // concatenating null adds nothing. A non-empty filter must fit after CostDomain_ID =
            // {0} inside the brackets, so it starts with an operator.
            var rows = LinqDataBaseDataContext.CurrentContext.ExecuteQuery<clsViewComparCostBetweenDomain>(
                "SELECT * FROM [dbo].[ViewComparCostBetweenDomain] WHERE 1 = 1 AND (CostDomain_ID = {0}" + filter + ") ORDER BY RecordID", costDomainId);
            // ExecuteQuery gives a sequence that can be read once, and ToList reads it here. The
            // predicate is compiled and tested in memory, so every row of the chosen regions is
            // fetched first. Unlike the expression selectAll sends to SQL, it may call any .NET
            // code.
            return new Amin8BindingList<clsViewComparCostBetweenDomain>(rows.Where(predicate.Compile()).ToList());
        }
    }

    /// <summary>A good of the cost report that lay dormant: its last movement date, unit, quantity and whole cost (dbo.ViewCostSleepKala).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewCostSleepKala")]
    public partial class clsViewCostSleepKala
    {
        /// <summary>
        /// CodeCala is the key and the field Fill sorts by in both directions.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long CodeCala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameCala { get; set; }
        /// <summary>The order the rows are read in, by code: "ASC" or "DESC".</summary>
        public string OrderField { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string SanadDate { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Vahed { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string CostReportRang { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string DtCostReportRang { get; set; }
        /// <summary>
        /// YekhtelafDt and CostKolAvasekDt are plain decimal, unlike the nullable columns elsewhere
        /// in this file. The view must never give NULL for them, or reading the rows fails.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal YekhtelafDt { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal CostKolAvasekDt { get; set; }

        /// <summary>
        /// Starts empty, so FinishRecord before any Fill gives an empty list. Each Fill replaces
        /// this list outright rather than appending to it.
        /// </summary>
        private List<clsViewCostSleepKala> records = new List<clsViewCostSleepKala>();
        /// <summary>
        /// Null until Seek is called; ReadingRecord returns it as is.
        /// </summary>
        private clsViewCostSleepKala current;

        /// <summary>Reads the rows of the view in the order of OrderField.</summary>
        public void Fill()
        {
            var rows = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostSleepKala>();
            // The ordering runs in SQL, because the table is still a query at this point. Any
            // OrderField starting with "DESC", such as "DESC" or "DESCENDING", sorts by CodeCala
            // downward. Null, "ASC", "desc" (the check is case-sensitive) or anything else sorts
            // upward.
            records = (OrderField != null && OrderField.StartsWith("DESC") ? rows.OrderByDescending(r => r.CodeCala) : rows.OrderBy(r => r.CodeCala)).ToList();
        }

        /// <summary>The rows read, as the list the grid binds.</summary>
        public Amin8BindingList<clsViewCostSleepKala> FinishRecord()
        {
            // Wraps the current records field, so call it after Fill. Each Fill puts a new list in
            // that field, and a binding list made earlier does not see it.
            return new Amin8BindingList<clsViewCostSleepKala>(records);
        }

        /// <summary>Puts the position on the record.</summary>
        public void Seek(clsViewCostSleepKala record)
        {
            // Stores the reference only; the record need not be one of records, and null is
            // accepted.
            current = record;
        }

        /// <summary>The record at the position.</summary>
        public clsViewCostSleepKala ReadingRecord()
        {
            return current;
        }
    }

    /// <summary>A stone's cost breakdown in a region: its colour, thickness, cutting, polishing, diamond and energy costs (dbo.ViewCostStoneArea234).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewCostStoneArea234")]
    public partial class clsViewCostStoneArea234
    {
        /// <summary>
        /// One region per row, where the compare view above holds two; CostDomain_ID is again a
        /// string.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long RecordID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string CostDomain_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Code { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Derivative { get; set; }
        /// <summary>
        /// Several values have a NameFaktor_ string column beside them. That text is read next to
        /// the number and never joined to it here.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public string Color_Name { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Color { get; set; }
        /// <summary>
        /// Color_Price and the Thickness_ prices below are nullable, so a missing figure arrives as
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Color_Price { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Thickness_Quantity { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Thickness_Quantity { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Thickness_Quantity_Price { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Thickness_Price { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Thickness_Price { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Pyesh_Takht { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Pyesh_Takht { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Takht_Takht { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Takht_Takht { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Takht_Takhte_Paye { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Takht_Takhte_Paye_By_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Total_Takht_Takhte_Paye_By_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Vaz_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Vaz_Meter_Price { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Mioni_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Kerf_Mioni_Meter_Price { get; set; }
        /// <summary>
        /// Sum_Meter, like the Sum_ and Total_ columns below, comes from the view, not added up
        /// here.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Length_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Stone_01 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Stone_01 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Stone_02_03 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Stone_02_03 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Mioni { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Mioni { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Diamond_Chafte { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Diamond_Chafte { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Diamond { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Shekaf_Ferad { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Shekaf_Ferad { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Shekaf_Matlabi { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Shekaf_Matlabi { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Part_Polish_01 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Part_Polish_01 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Part_Polish_02_03 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Part_Polish_02_03 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Polish { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Salfone { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Salfone { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Chesban { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Chesban { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Extratime { get; set; }
        /// <summary>
        /// Here the price is named Extratime_Price, where the compare view names it
        /// Price_Extratime; each property must match its own view's column.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Extratime_Price { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_Caparot { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Caparot { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_JoziatMasraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? JoziatMasraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Rahandazi { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Rahandazi_type2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Rahandazi_type2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sharj_Baterry { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sharj_Baterry_Type2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Sharj_Baterry_Type2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_All_Price_Sharj_Baterry { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_T234_Line { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Line { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_T234_Mehvar { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Mehvar { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameFaktor_T234_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? T234_Meter { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_234 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Line234 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? PriceMateryalMasraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? PriceKargarMasraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefMaliBaBimeAziz { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Water_Lit { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Water { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefBarq { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Barq { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Barq { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefPool { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Pool { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Pool { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? MasarefKarbaraton { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Amount_Of_Usage_Karbaraton { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Karbaraton { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Price_Masraf_Stonebori { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_Stonebori { get; set; }
        /// <summary>
        /// Sum_Price_All and Per_Meter end the row and, like every cost column here, may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal? Sum_Price_All { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? Per_Meter { get; set; }

        /// <summary>The rows that match the predicate, in record order.</summary>
        public Amin8BindingList<clsViewCostStoneArea234> selectAll(global::System.Linq.Expressions.Expression<Func<clsViewCostStoneArea234, bool>> predicate)
        {
            // Where runs on the table, so the predicate is turned into SQL and may use only
            // members and operations the provider can translate. The database sorts the rows by
            // RecordID, and ToList runs the query at once. With predicate r => r.CostDomain_ID ==
            // "2", only region 2's rows come back in RecordID order; a predicate nothing matches
            // gives an empty list.
            return new Amin8BindingList<clsViewCostStoneArea234>(LinqDataBaseDataContext.CurrentContext
                .GetTable<clsViewCostStoneArea234>().Where(predicate).OrderBy(r => r.RecordID).ToList());
        }
    }

    /// <summary>The stone waste of a cost domain's production line, by block (dbo.ViewZayatStonInLineDomain).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewZayatStonInLineDomain")]
    public partial class clsViewZayatStonInLineDomain
    {
        /// <summary>
        /// The context tracks rows by cls_ID. Because it is marked database-generated, the context
        /// would never send it on an insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public long cls_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CostDomainType_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string ShomarehMogazeh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string TarikhEtmam { get; set; }
        /// <summary>
        /// Ghataat and TolidMojud are nullable, while MasrafTolid, PercentZayat and Zayat are not.
        /// Only the first two may be NULL in the view without the read failing.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public int? Ghataat { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal MasrafTolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Name { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal PercentZayat { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long? TolidMojud { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Zayat { get; set; }
        /// <summary>
        /// Mapped as a plain column without IsVersion, so it is read as a byte array and not used
        /// as a version stamp.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public byte[] RowVersion { get; set; }
        [global::System.Data.Linq.Mapping.Column] public bool IsDeleted { get; set; }

        /// <summary>
        /// LINQ to SQL builds each row with this parameterless constructor before setting the
        /// mapped properties.
        /// </summary>
        public clsViewZayatStonInLineDomain() { }

        /// <summary>A row the user would add (the report adds none).</summary>
        public clsViewZayatStonInLineDomain(user currentUser, DataSet data, LinqDataBaseDataContext db) { }
    }

    /// <summary>The waste of a stone of a cost domain's line, by work station (dbo.ViewZayatStonInLineWorkStation).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewZayatStonInLineWorkStation")]
    public partial class clsViewZayatStonInLineWorkStation
    {
        /// <summary>
        /// Same key rule as the block view above: cls_ID is database-generated, and it orders the
        /// rows GetInLineWorkStation_Zayat returns.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public long cls_ID { get; set; }
        /// <summary>
        /// An int here, so GetInLineWorkStation_Zayat compares it with an int, where the other cost
        /// views hold their domain id as a string.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public int CostDomain_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Name { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long? TolidMojud { get; set; }
        /// <summary>
        /// MasrafTolid, Zayat and PercentZayat are non-nullable, so a NULL from the view in any of
        /// them makes the read fail; only TolidMojud may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column] public decimal MasrafTolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Zayat { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal PercentZayat { get; set; }

        public clsViewZayatStonInLineWorkStation()
        {
        }

        public clsViewZayatStonInLineWorkStation(bool isNew)
        {
        }

        /// <summary>The rows of the cost domain, as the list the grid binds.</summary>
        public Fennotro8BindingList<clsViewZayatStonInLineWorkStation> GetInLineWorkStation_Zayat(global::Utilities.EnSetrr eSetrr, int costDomainId)
        {
            // The filter and the sort by cls_ID both run in SQL, and ToList reads the rows at
            // once. With costDomainId 4, only rows whose CostDomain_ID is 4 come back; an id with
            // no rows gives an empty list rather than null.
            return new Fennotro8BindingList<clsViewZayatStonInLineWorkStation>(LinqDataBaseDataContext.CurrentContext
                .GetTable<clsViewZayatStonInLineWorkStation>().Where(r => r.CostDomain_ID == costDomainId).OrderBy(r => r.cls_ID).ToList());
        }
    }
}
