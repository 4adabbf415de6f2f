using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>The sum a grid's footer shows under a column.</summary>
    public enum summary { None, Sum }

    /// <summary>A column of a grid's footer: the column's name and the sum shown under it.</summary>
    public partial class abridge
    {
        public string Name { get; set; }
        public summary Summary { get; set; }
    }

    /// <summary>A column a grid is made with: its caption, bound property (Name), type, alignment, format, width and state.</summary>
    public class Field
    {
        public string Title { get; set; }
        public string Name { get; set; }
        public Type DataType { get; set; }
        public System.Windows.Forms.DataGridViewContentAlignment TextAlign { get; set; }
        public string Format { get; set; }
        public bool Visible { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>Whether the column takes part in the grid's search.</summary>
        public bool setStatus { get; set; }
        public int Width { get; set; }
    }

    /// <summary>The order the rows of a grid start in: by the property, ascending or descending.</summary>
    public class DefultSort
    {
        public string Property { get; set; }
        public System.ComponentModel.ListSortDirection Direction { get; set; }
    }

    /// <summary>A machinery stoppage reason as its add dialog fills it: its name and its two accounts.</summary>
    public partial class clsAmin8CostMachineryInteruptionReason
    {
        public int costmachineryinteruptionreason_id { get; set; }
        public string costmachineryinteruptionreason_toghofname { get; set; }
        public int costmachineryinteruptionreason_toghofhesabdari { get; set; }
        public int costmachineryinteruptionreason_toghofBHesabdari { get; set; }
    }

    public partial class clsCnfPrintList
    {
    }

    public partial class clsDBCostReportMachinerInteruption
    {
        public string Factor { get; set; }
        public bool Is_Selected { get; set; }
        public double LineBreakTime { get; set; }
    }

    public partial class clsDBSelectCost
    {
    }

    /// <summary>Writes a grid's shown columns and rows to a Word or Excel file (named after the grid, in the temporary folder).</summary>
    public partial class clsExportData
    {
        private readonly System.Windows.Forms.DataGridView grid;

        public clsExportData(System.Windows.Forms.DataGridView grid)
        {
            this.grid = grid;
        }

        public string ToWord()
        {
            return global::UserControls.GridExport.ToWord(grid, global::UserControls.GridExport.FileName(grid, "", ".docx"));
        }

        public string ToExcel()
        {
            return global::UserControls.GridExport.ToExcel(grid, global::UserControls.GridExport.FileName(grid, "", ".xlsx"));
        }
    }

    /// <summary>
    /// A row of the analysis of a cost area's estimated against actual consumption (AmoodEstimatedKalaMasrafetc),
    /// numbered in its order (Radif).
    /// </summary>
    public partial class clsViewAnalyzeEstimatedKalaMasrafi
    {
        private readonly user currentUser;

        public clsViewAnalyzeEstimatedKalaMasrafi() { }

        public clsViewAnalyzeEstimatedKalaMasrafi(user currentUser, bool forView)
        {
            this.currentUser = currentUser;
        }

        public int Radif { get; set; }
        public decimal AmoodEstimatedKalaMasrafetcID { get; set; }
        public long KalaGroupID { get; set; }
        public string NameKalaGroup { get; set; }
        public string PersianName { get; set; }
        public string FFormula { get; set; }
        public string PredictionQuantity { get; set; }
        public string DesPredictionQuantity { get; set; }
        public string RealQuantity { get; set; }
        public string DesRealQuantity { get; set; }
        public decimal PredictionUnitPrice { get; set; }
        public decimal RealUnitPrice { get; set; }
        public decimal MasrafMostaghimKol { get; set; }
        public decimal MasrafGheyreMostaghimKol { get; set; }
        public bool IsVisibleModeF6 { get; set; }

        /// <summary>The property names of the row, as the grid's columns are named.</summary>
        public static class MCons
        {
            public const string RADIF = "Radif", NAMEHASTE = "NameKalaGroup";
        }

        /// <summary>The captions of the row's columns.</summary>
        public static class MCaption
        {
            public const string RADIF = "ردیف";
        }

        /// <summary>
        /// The analysis rows of the cost area (every area for 0) and workstation (every one for 0) of the direct
        /// type, dated within the range (yyyy/MM/dd), numbered from 1 in date and entry order.
        /// </summary>
        public Amin8BindingList<clsViewAnalyzeEstimatedKalaMasrafi> FetchAnalyzeFloat(long costDomainID, string azTarikh, string taTarikh, global::Utilities.EnDirectType directType, long workStationID)
        {
            int type = (int)directType;
            var rows = LinqDataBaseDataContext.CurrentContext.AmoodEstimatedKalaMasrafetcs
                .Where(a => (costDomainID == 0 || a.CostDomainID == costDomainID) && (workStationID == 0 || a.WorkStationID == workStationID) && a.DirectType == type)
                .ToList()
                .Where(a => string.CompareOrdinal(a.Tarikh ?? "", azTarikh ?? "") >= 0 && string.CompareOrdinal(a.Tarikh ?? "", taTarikh ?? "") <= 0)
                .OrderBy(a => a.Tarikh).ThenBy(a => a.ID);
            int radif = 0;
            return new Amin8BindingList<clsViewAnalyzeEstimatedKalaMasrafi>(rows.Select(a => new clsViewAnalyzeEstimatedKalaMasrafi
            {
                Radif = ++radif, AmoodEstimatedKalaMasrafetcID = a.ID, KalaGroupID = a.KalaGroupID, NameKalaGroup = a.NameKalaGroup,
                PersianName = a.PersianName, FFormula = a.FFormula, PredictionQuantity = a.PredictionQuantity,
                DesPredictionQuantity = a.DesPredictionQuantity, RealQuantity = a.RealQuantity, DesRealQuantity = a.DesRealQuantity,
                PredictionUnitPrice = a.PredictionUnitPrice, RealUnitPrice = a.RealUnitPrice, MasrafMostaghimKol = a.MasrafMostaghimKol,
                MasrafGheyreMostaghimKol = a.MasrafGheyreMostaghimKol, IsVisibleModeF6 = a.IsVisibleModeF6,
            }).ToList());
        }
    }

    /// <summary>
    /// A change piece of a workstation in a cost domain: its period, the goods it is made of, the use planned for it
    /// and the use found, and their difference (dbo.CostChangePiece_View).
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.CostChangePiece_View")]
    public partial class clsViewCostChangePiece
    {
        public string CodeCala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Description { get; set; }
        public string NameCala { get; set; }
        public string NameWorkstation { get; set; }
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long CostDomainValueForHahsableID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long ChangePieceId { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CostDomainID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long WorkStationID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CodeGorouhKala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal? TedadKalaa { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string AzTarikh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string TaTarikh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string DomainName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string WorkStationName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string calaName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal DefaultUse { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal RealUse { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal differ { get; set; }
        public bool Cheked { get; set; }
    }

    /// <summary>
    /// A cost time domain: a period of a workstation's cost area with its days and hours and the costs gathered in
    /// it, direct, non-operating, vital, labour, overhead and night staffing, and its night staff count (view
    /// dbo.clsViewCostDomain over dbo.CostDomain).
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.clsViewCostDomain")]
    public partial class clsViewCostDomain
    {
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string CostDomain { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long? CostDomainID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int DomainDayCount { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string DomainName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int DomainTimeCount { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Factor { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal HazinehGayreAmaliati { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal HazinehHayati { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Hazinehlstekhdam_shabane { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal HazinehMostaghim { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal HazinehNemodar { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal HazinehNeyroudastie { get; set; }
        [global::System.Data.Linq.Mapping.Column] public bool IsFrevardin { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Kh_forName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Name { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string STREndTime { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string STRStartTime { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal TedadNafarateNahaee_shabane_Domain { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long WorkStationID { get; set; }
    }

    /// <summary>
    /// A material of a product's cost estimate at a workstation: its yearly consumption (Count_useBar) spread
    /// over the working days (DailyConsume) and hours (TimeConsume), and the price of each at the buy price.
    /// </summary>
    public partial class clsViewCostEstimateKalaMasrafi
    {
        private decimal count_useBar;
        public int CostEstimateKalaMasrafi_ID { get; set; }
        public long Code_cala { get; set; }
        public string Name_cala { get; set; }
        public decimal? CodeHesabControl { get; set; }
        public string OnvanHesabControl { get; set; }
        public int DirectType { get; set; }
        public decimal BuyPrice { get; set; }
        public int CountWorkDay { get; set; }
        public decimal DailyWorkTime { get; set; }
        public decimal YearlyCapacity { get; set; }
        public int UsingUnitTime { get; set; }
        public decimal YearConsume { get; set; }
        public decimal DailyConsume { get; set; }
        public decimal TimeConsume { get; set; }
        public decimal TotalYearConsumePrice { get; set; }
        public decimal TotalDailyConsumePrice { get; set; }
        public decimal TotalTimeConsumePrice { get; set; }
        public decimal SumAllPriceEstimate { get; set; }
        /// <summary>The material used for one unit of the product: the yearly consumption over the yearly capacity.</summary>
        public decimal use_cala2_forVahed_in_cala1 { get; set; }
        public decimal count_use_cala2_forVahed_in_cala1 { get { return use_cala2_forVahed_in_cala1; } }
        public string zayat_cala2 { get; set; }
        public string UseCala2ForVahed { get; set; }
        public string UseCountCala2ForVahed { get { return UseCala2ForVahed; } }

        /// <summary>The yearly consumption; setting it computes the rest of the row.</summary>
        public decimal Count_useBar
        {
            get { return count_useBar; }
            set { count_useBar = value; Update_Visible_Always(); }
        }

        /// <summary>Computes the daily and hourly consumption and the prices from the yearly consumption and the buy price.</summary>
        public void Update_Visible_Always()
        {
            YearConsume = count_useBar;
            DailyConsume = CountWorkDay == 0 ? 0 : YearConsume / CountWorkDay;
            TimeConsume = DailyWorkTime == 0 ? 0 : DailyConsume / DailyWorkTime;
            use_cala2_forVahed_in_cala1 = YearlyCapacity == 0 ? 0 : YearConsume / YearlyCapacity;
            TotalYearConsumePrice = YearConsume * BuyPrice;
            TotalDailyConsumePrice = DailyConsume * BuyPrice;
            TotalTimeConsumePrice = TimeConsume * BuyPrice;
        }
    }

    /// <summary>
    /// A consumable used in a cost domain (CostKalaMasrafi): the unit and the material, the use per unit and the
    /// count used, the unit price, and what follows from them: the whole cost (count × price), its value per day
    /// of the period and its one percent. The ...Prop properties hold the same values under the names the
    /// screen's filter and footer use.
    /// </summary>
    public partial class clsViewCostKalaMasrafi
    {
        public string KalaMasrafiName { get; set; }
        public string Dastgah { get; set; }
        public string MavadeMasrafi { get; set; }
        public decimal TedadHarVahed { get; set; }
        public decimal TedadMasrofShodeh { get; set; }
        public decimal BahayeVahed { get; set; }
        public string GomlekodVazife { get; set; }
        public decimal ValueCost { get; set; }
        public decimal HazinehKol { get; set; }
        public decimal price { get; set; }
        public decimal AlooRadif { get; set; }
        public decimal AlooMavad { get; set; }

        public string KalaMasrafiNameProp { get { return KalaMasrafiName; } set { KalaMasrafiName = value; } }
        public string DastgahProp { get { return Dastgah; } set { Dastgah = value; } }
        public string MavadeMasrafiProp { get { return MavadeMasrafi; } set { MavadeMasrafi = value; } }
        public decimal TedadHarVahedProp { get { return TedadHarVahed; } set { TedadHarVahed = value; } }
        public decimal TedadMasrofShodehProp { get { return TedadMasrofShodeh; } set { TedadMasrofShodeh = value; } }
        public decimal BahayeVahedProp { get { return BahayeVahed; } set { BahayeVahed = value; } }
        public decimal ValueCostProp { get { return ValueCost; } set { ValueCost = value; } }
        public decimal HazinehKolProp { get { return HazinehKol; } set { HazinehKol = value; } }
        public decimal priceProp { get { return price; } set { price = value; } }
    }

    public partial class clsViewCostMachineryInteruption
    {
        public long ID { get; set; }
        public decimal DurationIde { get; set; }
        public decimal DurationShift { get; set; }
        public global::Utilities.EnumEditState EditStateSelect { get; set; }
        public bool Select { get; set; }
        public string FinalDateShift { get; set; }
        public string KalaMasrafi { get; set; }
        public string OnvanMachine { get; set; }
        public string StartDateShift { get; set; }

        /// <summary>The property names of the row, as the grid's columns are named.</summary>
        public static class MCons
        {
            public const string ID = "ID", KALAMASRAFI = "KalaMasrafi", ONVANMACHINE = "OnvanMachine", STARTSHIFT = "StartDateShift",
                FINALSHIFT = "FinalDateShift", DURATIONSHIFT = "DurationShift", DURATIDE = "DurationIde";
        }

        /// <summary>The captions of the row's columns.</summary>
        public static class MCaption
        {
            public const string LENDDATESHIFT = "پایان شیفت";
        }
    }

    /// <summary>A machinery stoppage reason as the list shows it, with the names of its two accounts; task_name is its name.</summary>
    public partial class clsViewCostMachineryInteruptionReason
    {
        public int costmachineryinteruptionreason_id { get; set; }
        public string costmachineryinteruptionreason_toghofname { get; set; }
        public int costmachineryinteruptionreason_toghofhesabdari { get; set; }
        public string cnfhesabPName { get; set; }
        public int costmachineryinteruptionreason_toghofBHesabdari { get; set; }
        public string cnfhesabBName { get; set; }
        public string task_name { get { return costmachineryinteruptionreason_toghofname; } set { costmachineryinteruptionreason_toghofname = value; } }
    }

    public partial class clsViewCostRelationHesab
    {
    }

    public partial class clsViewCostStonInDomain
    {
        public string CostDomain { get; set; }
        public long? CostDomainID { get; set; }
        public decimal HazinehGayreAmaliati { get; set; }
        public decimal HazinehHayati { get; set; }
        public decimal Hazinehlstekhdam_shabane { get; set; }
        public decimal HazinehMostaghim { get; set; }
        public decimal HazinehNemodar { get; set; }
        public decimal HazinehNeyroudastie { get; set; }
        public string Name { get; set; }
        public decimal TedadNafarateNahaee_shabane_Domain { get; set; }
        public long WorkStationID { get; set; }
    }

    /// <summary>A sub-workstation's shares of its parent's wages, overhead and consumables.</summary>
    /// <summary>A sub-workstation's shares of wages, overhead and consumed goods (view dbo.ViewCostSubworkstationSetting).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewCostSubworkstationSetting")]
    public partial class clsViewCostSubworkstationSetting
    {
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public string IDSub { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long ParentWorkStationCode { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string WorkStationName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal MozdRatio { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal SarbarRatio { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal KalamasrafiRatio { get; set; }

        /// <summary>The names of the properties, as the columns take them.</summary>
        public static class __p
        {
            public const string prIDSub = "IDSub", prWorkStationName = "WorkStationName", prmMozdRatio = "MozdRatio", prmSarbarRatio = "SarbarRatio",
                prmKalamasrafiRatio = "KalamasrafiRatio";
        }
    }

    public partial class clsViewCostUsedMaterialInMonth
    {
        public string BBActualEfficiency { get; set; }
        public string BBActualExistence { get; set; }
        public string BBCodeCala { get; set; }
        public string BBCodeCoorasheNaghsh { get; set; }
        public string BBCountBackForUse { get; set; }
        public decimal BBEqivalentUseAmount { get; set; }
        public decimal BBEstimatedUseAmount { get; set; }
        public string BBMinimumInventory { get; set; }
        public string BBNameCala { get; set; }
        public string BBNameCoorasheNaghsh { get; set; }
        public string BBRequftment { get; set; }
        public string BBStandardUseForPlan { get; set; }
        public decimal BBUseAmountOfMonth { get; set; }
        public decimal BBUseAmountOfThirtyDay { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string KalaName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string WorkStationName { get; set; }
    }

    /// <summary>A cost workstation with its parent's name and its type's name (view dbo.ViewCostWorkStation).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewCostWorkStation")]
    public partial class clsViewCostWorkStation
    {
        public long CostWorkStation_ID { get; set; }
        public decimal DarsadZayat { get; set; }
        public string Field_WorkStationCode { get; set; }
        public decimal MasrafMostanim { get; set; }
        public RequestInfo MoreInfo { get; } = new RequestInfo();
        [global::System.Data.Linq.Mapping.Column] public long ParentWorkStationCode { get; set; }
        public decimal Tedad { get; set; }
        public decimal TedadNafarateNahaee_shabane_WorkStation { get; set; }
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long WorkStationCode { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string WorkStationName { get; set; }
        public decimal Zayat { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string ParentWorkStationName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CostWorkStationTypeID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string WorkStationTypeName { get; set; }

        readonly user currentUser;
        readonly CommandType command;

        public clsViewCostWorkStation() { }

        /// <summary>A request on the workstation of WorkStationCode, by the user.</summary>
        public clsViewCostWorkStation(user currentUser, CommandType command)
        {
            this.currentUser = currentUser;
            this.command = command;
        }

        /// <summary>Runs the request (a delete removes the workstation); its error, if any, is in MoreInfo.</summary>
        public bool Execute()
        {
            MoreInfo.Error = "";
            if (command == CommandType.dgDoDelete)
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[CostWorkStation] WHERE [WorkStationCode] = {0}", WorkStationCode);
            return true;
        }

        /// <summary>The date of the costing (Persian, yyyy/MM/dd) and its cost year, named in a cost report's caption.</summary>
        public string Date { get; set; }
        public int CostYear { get; set; }
    }

    /// <summary>What a grid's request on a record does.</summary>
    public enum CommandType { dgDoDelete }

    /// <summary>The error a request ended with ("" when none).</summary>
    public class RequestInfo
    {
        public string Error { get; set; } = "";
    }

    public partial class clsViewCostWorkStationMasrafKup
    {
    }

    /// <summary>
    /// A line of the coupon efficiency report of a workstation in a cost domain (dbo.ViewEfflciencyKup): the customer,
    /// invoice and goods, the base card and Manabar figures, the output, the consumption for it and its price.
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewEfflciencyKup")]
    public partial class clsViewEfflciencyKup
    {
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CostDomain_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long Cost_WorkStation_ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int kh_forosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string nameKhForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int FactorCode { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Tarikh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string FullKala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string FullGroup { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string CommentName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal AccountNum { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Manabar { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Tull { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Count { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Price { get; set; }
        public decimal PriceSum { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string UserName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Udate { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Uhour { get; set; }
    }

    /// <summary>
    /// A goods item consumed at a workstation on a date, with the price estimated for it and the price it was
    /// consumed at (dbo.ViewMoghayeratGheymatMasraf); the report's columns show the code, name and estimated price
    /// under their column names.
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewMoghayeratGheymatMasraf")]
    public partial class clsViewMoghayeratGheymatMasraf
    {
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long WorkStationID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Tarikh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string CodeKooteh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal GheymatPishbin { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameKooteh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal RealPrice { get; set; }
        public string CalaCode { get { return CodeKooteh; } }
        public string CalaName { get { return NameKooteh; } }
        public decimal PredictedPrice { get { return GheymatPishbin; } }

        /// <summary>The goods consumed at the workstation from one date to the other (both included), by code.</summary>
        public List<clsViewMoghayeratGheymatMasraf> SelectByCostDomainID(string azTarikh, string taTarikh, long workStationID)
        {
            return DataBaseControlers.LinqDataBaseDataContext.CurrentContext.GetTable<clsViewMoghayeratGheymatMasraf>()
                .Where(r => r.WorkStationID == workStationID && r.Tarikh.CompareTo(azTarikh) >= 0 && r.Tarikh.CompareTo(taTarikh) <= 0)
                .OrderBy(r => r.CodeKooteh).ToList();
        }
    }

    public partial class clsViewSortedKalaByLevelFloat
    {
        public long CostDomainID { get; set; }
        public long ID { get; set; }
        public int Masvat { get; set; }
        public decimal RealPrice { get; set; }
    }

    public partial class costdomain
    {
    }
}
