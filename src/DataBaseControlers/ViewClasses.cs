/*
 * Adds members to result and view row classes, and gives some of them LINQ to SQL mappings (Table
 * and Column attributes) and small query methods. Each query method opens its own
 * LinqDataBaseDataContext and runs either a mapped table read or parameterised SQL text through
 * ExecuteQuery. It copies the rows into a list before the context is disposed, so callers only
 * ever get in-memory data. The accounting methods then work in memory on dates held as yyyy/MM/dd
 * text: they group by the month at characters 5-6, sum debit and credit, and carry a running
 * balance of debit less credit in the order the SQL returned. clsViewKartHesabBeRizFactor doubles
 * as the row type for the other voucher-row queries, which fill only the columns they select. Some
 * state is process-wide: every member of ViewWorkflowTask, ViewAminsetting.SuperAdminUserId, and
 * viewSMSService's DB and FilterExpression are static and shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    public partial class TFClienteleClubCustomerResult
    {
        public string address { get; set; }
        public string CityName { get; set; }
        public string CodeCity1 { get; set; }
        public string CodeCity2 { get; set; }
        public string CodeCity3 { get; set; }
        public string CodeCityFax1 { get; set; }
        public string CodeHesab { get; set; }
        public string codePosti { get; set; }
        public string CustomerName { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// groupID is an int, so a GetPName lambda that reads it returns a boxed value, and its
        /// body arrives wrapped in a conversion node; that is the case the unwrap in GetPName
        /// handles.
        /// </summary>
        public int groupID { get; set; }
        public string GroupName { get; set; }
        public string Mobile1 { get; set; }
        public string Mobile2 { get; set; }
        public string Mobile3 { get; set; }
        public string name { get; set; }
        public string onvanMobile1 { get; set; }
        public string onvanMobile2 { get; set; }
        public string onvanMobile3 { get; set; }
        public int PBD_ID { get; set; }
        public int TelID { get; set; }
        public string TownshipName { get; set; }
        public string webSite { get; set; }
        public string ZoneName { get; set; }
    
        /// <summary>The name of the property the expression reads.</summary>
        public static string GetPName(System.Func<System.Linq.Expressions.Expression<System.Func<TFClienteleClubCustomerResult, object>>> property)
        {
            // property is a factory: it is invoked only to obtain the lambda, and only the
            // lambda's Body is inspected. The lambda is never compiled or run against an object,
            // so no TFClienteleClubCustomerResult instance is needed.
            var body = property().Body;
            // A lambda typed to return object wraps value-type members in a Convert node. For x =>
            // x.PBD_ID the body is Convert(x.PBD_ID), and taking its Operand leaves the member
            // access. String members such as CityName need no conversion and skip this step.
            if (body is System.Linq.Expressions.UnaryExpression u)
                body = u.Operand;
            // The cast throws InvalidCastException when the body is anything other than a member
            // access, such as a method call or a constant. For a chain it names the last member: x
            // => x.address.Length gives "Length", not "address".
            return ((System.Linq.Expressions.MemberExpression)body).Member.Name;
        }
}

    public partial class TFListAsnadResult
    {
        public int _HLines { get; set; }
        public int _HRef { get; set; }
    }

    public partial class TFTelResult
    {
        public string TxCreateDate { get; set; }
        public string TxCreateTime { get; set; }
        // the phone book's (tel) columns the import pairs with the sheet's
        public string Name { get; set; }
        /// <summary>
        /// Both are nullable, so an unset account code or group stays null and can be told apart
        /// from a real 0.
        /// </summary>
        public decimal? CodeHesab { get; set; }
        public int? ClienteleClubGroupID { get; set; }
        /// <summary>
        /// The parameterless constructor leaves TypeTel1 to TypeTel4 at 0 and every string member
        /// null.
        /// </summary>
        public TFTelResult() { }

        /// <summary>An account's four phone numbers, each under the kind given (EnTypePhone values).</summary>
        public TFTelResult(int typeTel1, int typeTel2, int typeTel3, int typeTel4)
        {
            // Only the four kinds are set here; Tel1 to Tel4, Name and the dates stay null until
            // assigned, and TypeTelN describes TelN by position.
            TypeTel1 = typeTel1;
            TypeTel2 = typeTel2;
            TypeTel3 = typeTel3;
            TypeTel4 = typeTel4;
        }
        public int TypeTel1 { get; set; }
        public int TypeTel2 { get; set; }
        public int TypeTel3 { get; set; }
        public int TypeTel4 { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Tel3 { get; set; }
        public string Tel4 { get; set; }
    }

    /// <summary>A goods item of a marketer's net performance: its sales and returns (quantity, packs, amounts and discounts)
    /// and the net (dbo.VewKhalesKarkerdBazryab); the p... members are the report's query parameters.</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.VewKhalesKarkerdBazryab")]
    public partial class VewKhalesKarkerdBazryab
    {
        /// <summary>
        /// Column without a Name maps each property to a column of the same name. code_cala is
        /// declared the key, which LINQ to SQL uses to identify rows it reads and tracks.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int code_cala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string name { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal KhalesBasteForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal KhalesTedadForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal multiple { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal SumMablagForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal SumMablagBForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal SumMablagTakhfifForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal SumMablagTakhfifBForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal KhalesMablagForosh { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CalaMode { get; set; }
        /// <summary>
        /// The p... members carry no Column attribute, so rows read through the table keep them at
        /// their defaults (0, null, the enum's zero value) until assigned.
        /// </summary>
        public global::Utilities.ApplyAvamelType pApplyAvamelType { get; set; }
        public long pCode_Hesab { get; set; }
        public string pEndTarikh { get; set; }
        public int pGhate_Masroq { get; set; }
        public global::Utilities.EnRenderTypeMoeen pShowHesab { get; set; }
        public string pStartTarikh { get; set; }
    }

    public partial class ViewAminsetting
    {
        /// <summary>
        /// Static: one value for the whole process, starting at 0.
        /// </summary>
        public static int SuperAdminUserId { get; set; }
        /// <summary>The logged-in user's ID.</summary>
        public static long UserLoginId { get { return global::Elsanex.Program.User == null ? 0 : global::Elsanex.Program.User.ID; } }
    }

    public partial class ViewBarbari
    {
        public string BarbariName { get; set; }
        public int BarbariRadif { get; set; }
    }

    public partial class ViewBayganiAlarm
    {
    }

    public partial class ViewBedBesLevelAfloat
    {
        public int mandeh { get; set; }
        public decimal Code { get; set; }
        public string onvan { get; set; }
        public string Tash { get; set; }
        public int R_number { get; set; }
        /// <summary>
        /// The three level ids are nullable, so a level with no value stays null rather than 0.
        /// </summary>
        public long? IDLevelAfloat_L1 { get; set; }
        public string NameLevelAfloat_L1 { get; set; }
        public string nameTypeLevelAfloat_L1 { get; set; }
        public string Mobile1_Level1 { get; set; }
        public string Mobile2_Level1 { get; set; }
        public string tel_no_Level1 { get; set; }
        public string fax_Level1 { get; set; }
        public string mem_Level1 { get; set; }
        public long? IDLevelAfloat_L2 { get; set; }
        public string NameLevelAfloat_L2 { get; set; }
        public string nameTypeLevelAfloat_L2 { get; set; }
        public long? IDLevelAfloat_L3 { get; set; }
        public string NameLevelAfloat_L3 { get; set; }
        public string nameTypeLevelAfloat_L3 { get; set; }
    }

    public partial class ViewCRMCartable
    {
        /// <summary>
        /// The range is kept as separate date and time strings, not DateTime values, so any
        /// comparison or sort on them works on text.
        /// </summary>
        public string FromDate { get; set; }
        public string FromTime { get; set; }
        public string ToDate { get; set; }
        public string ToTime { get; set; }
    }

    public partial class ViewDataBaseControler<T>
    {
    }

    public partial class ViewFactorAvamel
    {
    }

    public partial class ViewGPSPoint
    {
        public clsViewLBPoint ViewLBPoint { get; set; }
    }

    public partial class ViewHidenTemplate
    {
        public int ChkTemplate_ID { get; set; }
        public string fullname { get; set; }
        public long iduser { get; set; }
        public string UserName { get; set; }
        public ViewHidenTemplate() { }

        /// <summary>The template hidden from the user of that name.</summary>
        public ViewHidenTemplate(int chkTemplateID, int idUser, string fullName)
        {
            // idUser is an int widened into the long iduser. UserName is left null, so on rows
            // built this way only fullname names the user.
            ChkTemplate_ID = chkTemplateID;
            iduser = idUser;
            fullname = fullName;
        }
    }

    public partial class ViewKarkerdKoliBazaryab
    {
        public decimal AverageTedad { get; set; }
        public decimal SumFaktor { get; set; }
        public decimal SumKhalesMablagForosh { get; set; }
        public decimal SumMablagBazaryab { get; set; }
        public decimal SumMablagBForosh { get; set; }
        public decimal SumMablagForosh { get; set; }
        public decimal SumMablagTakhfifBForosh { get; set; }
        public decimal SumMablagTakhfifForosh { get; set; }
        public decimal SumTedad { get; set; }
    }

    public partial class ViewLevelAfloatHesabTitle
    {
        public int Id { get; set; }
        /// <summary>
        /// Each level list starts empty rather than null, so callers can Add or enumerate without a
        /// null check; only an explicit set to null makes one null.
        /// </summary>
        public List<ClsLevelAfloatHesab> lstClsLevelAfloatHesab_Level1 { get; set; } = new List<ClsLevelAfloatHesab>();
        public List<ClsLevelAfloatHesab> lstClsLevelAfloatHesab_Level2 { get; set; } = new List<ClsLevelAfloatHesab>();
        public List<ClsLevelAfloatHesab> lstClsLevelAfloatHesab_Level3 { get; set; } = new List<ClsLevelAfloatHesab>();
        public string Value { get; set; }
    }

    public partial class ViewListAsnad
    {
    }

    /// <summary>The voucher rows' debit and credit by voucher (view dbo.ViewMandehLevelfloat), and a row of the
    /// balance report by floating levels that sums them.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewMandehLevelfloat")]
    public partial class ViewMandehLevelfloat
    {
        /// <summary>
        /// Only the members with Column attributes are read from the view. The level, name, sum and
        /// balance members below are at their defaults on rows that GetQuery returns and stay so
        /// until assigned.
        /// </summary>
        [System.Data.Linq.Mapping.Column] public decimal code { get; set; }
        [System.Data.Linq.Mapping.Column] public int EnumYear { get; set; }
        [System.Data.Linq.Mapping.Column] public string startdoreh { get; set; }
        [System.Data.Linq.Mapping.Column] public string pdoreh { get; set; }
        [System.Data.Linq.Mapping.Column] public int nsanad { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal t_size { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal s_size { get; set; }
        public int afloat_Level1 { get; set; }
        public int afloat_Level2 { get; set; }
        public int afloat_Level3 { get; set; }
        /// <summary>
        /// Code (string, not mapped) and code (decimal, mapped) are separate members that differ
        /// only in case; setting one never changes the other.
        /// </summary>
        public string Code { get; set; }
        public string CodeHesabConcat { get; set; }
        public string ColPro__fax_Level1 { get; set; }
        public string ColPro__mem_Level1 { get; set; }
        public string ColPro__Mobile1_Level1 { get; set; }
        public string ColPro__Mobile2_Level1 { get; set; }
        public string ColPro__tel_no_Level1 { get; set; }
        public string Concat_Level1 { get; set; }
        public int id_Level1 { get; set; }
        public int id_Level2 { get; set; }
        public int id_Level3 { get; set; }
        public decimal MandehBed { get; set; }
        public decimal MandehBes { get; set; }
        public string Name_Level1 { get; set; }
        public string Name_Level2 { get; set; }
        public string Name_Level3 { get; set; }
        public string nameTypeLevel1 { get; set; }
        public string nameTypeLevel2 { get; set; }
        public string nameTypeLevel3 { get; set; }
        public int R_number { get; set; }
        public decimal SumBed { get; set; }
        public decimal SumBes { get; set; }
        public string Tash { get; set; }
        public string y_nameHesab { get; set; }

        /// <summary>The voucher rows, read at once.</summary>
        public IQueryable<ViewMandehLevelfloat> GetQuery()
        {
            // The whole view is read with ToList before the using block disposes the context.
            // AsQueryable then wraps that in-memory list, so any Where or OrderBy a caller adds
            // runs in memory over every row, not as SQL.
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<ViewMandehLevelfloat>().ToList().AsQueryable();
        }
    }

    public partial class ViewMojodiKalaPrice
    {
        public int AnbarCode { get; set; }
        public string CalaName { get; set; }
        public int GroupSelectedDocCode { get; set; }
    }

    public partial class ViewPorsantDetail
    {
    }

    /// <summary>A commission pattern: its code, name and the period its commission is reckoned over.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewPorsantPattern")]
    public partial class ViewPorsantPattern
    {
        /// <summary>
        /// ID is the key column, which LINQ to SQL needs before it will insert, update or delete
        /// rows of this mapping.
        /// </summary>
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public int Code { get; set; }
        [System.Data.Linq.Mapping.Column] public string Name { get; set; }
        [System.Data.Linq.Mapping.Column] public string TypePeriodPorsantName { get; set; }
    }

    public partial class ViewReferFactorDataTable
    {
    }

    public partial class ViewSanadRoozane
    {
        /// <summary>
        /// DateContact is a DateTime while every other member is a string, so only it sorts by time
        /// without parsing.
        /// </summary>
        public DateTime DateContact { get; set; }
        public string NameConcatKol { get; set; }
        public string NameConcatLevel1 { get; set; }
        public string NameConcatLevel2 { get; set; }
        public string NameConcatLevel3 { get; set; }
        public string NameConcatMoin { get; set; }
        public string NameConcatTafzil { get; set; }
        public string NameConcatThrong { get; set; }
        public string NameUserDateTimeController { get; set; }
        public string NameUserDateTimeSabt { get; set; }
        public string NameUserDateTimeSupport { get; set; }
        public string NameUserDateTimeTrenchant { get; set; }
        public string SharhSanad { get; set; }
        public string ValueConcatLevel1 { get; set; }
        public string ValueConcatLevel2 { get; set; }
        public string ValueConcatLevel3 { get; set; }
    }

    public partial class ViewSpeedFactor
    {
    }

    public partial class ViewStockHolderBuy
    {
    }

    public partial class ViewSubCode
    {
    }

    public partial class ViewTakhfifat
    {
        public int PrimKey { get; set; }
    }

    public partial class ViewTreeParam
    {
        public int code22 { get; set; }
        public string desc22 { get; set; }
        public int recindex { get; set; }
        public int type { get; set; }
    }

    public partial class ViewVisitor
    {
    }

    public partial class ViewWorkflowTask
    {
        /// <summary>
        /// Every member of this class is static: one set of task settings for the whole process,
        /// shared by every instance and thread. A value set while one task is edited stays until
        /// something overwrites it.
        /// </summary>
        public static int? DelayDay { get; set; }
        public static int? DelayHour { get; set; }
        public static int? DelayMinute { get; set; }
        public static string Description { get; set; }
        public static bool End1 { get; set; }
        public static bool End2 { get; set; }
        public static bool End3 { get; set; }
        public static bool End4 { get; set; }
        public static bool End5 { get; set; }
        public static int FileSendVoiceUser { get; set; }
        public static string Name { get; set; }
        public static string NameState1 { get; set; }
        public static string NameState2 { get; set; }
        public static string NameState3 { get; set; }
        public static string NameState4 { get; set; }
        public static string NameState5 { get; set; }
        /// <summary>
        /// The next steps, like the Delay values, are nullable, so null can be told apart from a
        /// step or delay of 0.
        /// </summary>
        public static int? NextStep1 { get; set; }
        public static int? NextStep2 { get; set; }
        public static int? NextStep3 { get; set; }
        public static int? NextStep4 { get; set; }
        public static int? NextStep5 { get; set; }
        /// <summary>
        /// ReceiverUser and ReceiverUser2 hold user objects, not ids. Being static, they keep those
        /// objects reachable for the life of the process.
        /// </summary>
        public static DataBaseControlers.user ReceiverUser { get; set; }
        public static DataBaseControlers.user ReceiverUser2 { get; set; }
        public static long? SelectUserSendSmsUser { get; set; }
        public static long? SelectUserSendVoiceUser { get; set; }
        public static bool SendSmsCustomer { get; set; }
        public static bool SendSmsUser { get; set; }
        public static bool SendVoiceUser { get; set; }
        public static int TaskOtherUser { get; set; }
        public static int TemplateSendSmsCustomer { get; set; }
        public static int TemplateSendSmsUser { get; set; }
        public static global::Utilities.EnTypeTask TypeTask { get; set; }
    }

    public partial class View_LevelAfloat
    {
    }

    public partial class clsViewAccountDetail
    {
    }

    public partial class clsViewAdvancedManufactoringFormula
    {
        public string NameFormul { get; set; }
        public long CodeFormul { get; set; }
        public int Code_cala { get; set; }
        public string NameKala { get; set; }
        public bool DefaultFormul { get; set; }
        public decimal Mozd { get; set; }
        public decimal Sarbar { get; set; }
    }

    public partial class clsViewAnalysisBuyClienteleClub
    {
    }

    public partial class clsViewAzKhalighBimarEdit
    {
    }

    public partial class clsViewBalanceKala
    {
        public string BalanceIP { get; set; }
        public string FBalance_IP { get; set; }
        public string FCode { get; set; }
        public int FID { get; set; }
        public int FMemoryNumber { get; set; }
        public string FName { get; set; }
        public string FName2 { get; set; }
        public int FNhajm { get; set; }
        public bool FShow { get; set; }
        public string FType { get; set; }
        public string FVahed { get; set; }
        public long ID { get; set; }
        public string NameBalance { get; set; }
        public int NumberBooth { get; set; }
        [System.ComponentModel.Browsable(false)] public DataBaseControlers.Class.F_Balance.clsBalanceRecord objclsDataBase { get; set; } = new DataBaseControlers.Class.F_Balance.clsBalanceRecord();
        /// <summary>
        /// Unlike objclsDataBase, this has no initializer and is null until assigned.
        /// </summary>
        [System.ComponentModel.Browsable(false)] public DataBaseControlers.Class.F_Balance.clsDBBalanceKala objclsDBBalanceKala { get; set; }
        public int OldID { get; set; }
        /// <summary>
        /// TypePirce is the stored value and is hidden from grids. TypePrice reads and writes the
        /// same value, so the two can never differ and a grid shows the column once.
        /// </summary>
        [System.ComponentModel.Browsable(false)] public decimal TypePirce { get; set; }
        /// <summary>The drawer's price kind, under the name its list's column has.</summary>
        public decimal TypePrice { get { return TypePirce; } set { TypePirce = value; } }
    }

    public partial class clsViewBalanceSetting
    {
        public string FIP { get; set; }
        public long ID { get; set; }
        public string NameBalance { get; set; }
        public DataBaseControlers.Class.F_Balance.clsDBBalanceSetting objclsDBBalanceSetting { get; set; }
    }

    /// <summary>A city (Town 0) or one of a city's townships (Town 1) (view dbo.ViewCityTownship).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewCityTownship")]
    public partial class clsViewCityTownships
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public long CityID { get; set; }
        [System.Data.Linq.Mapping.Column] public string CityName { get; set; }
        [System.Data.Linq.Mapping.Column] public long TownshipID { get; set; }
        [System.Data.Linq.Mapping.Column] public string TownshipName { get; set; }
        [System.Data.Linq.Mapping.Column] public int Town { get; set; }
    }

    public partial class clsViewClienteleClubDossierPrestige
    {
    }

    public partial class clsViewClienteleClubTownship_Buy_Prestige
    {
        public long Id { get; set; }
    }

    public partial class clsViewCostMahsoulatProduction
    {
    }

    public partial class clsViewCustomerClub
    {
        public int CodeBank { get; set; }
        public string ryalName { get; set; }
        public bool Status { get; set; }
        public string Name_Bank { get; set; }
        public string Bank { get; set; }
        public string Sheba { get; set; }
    }

    /// <summary>
    /// A month of an account's general ledger: the month, its debit and credit turnover, the turnover from the
    /// first month shown up to it, and the balance (debit less credit) that leaves.
    /// </summary>
    public partial class clsViewDaftarhKolMonth
    {
        /// <summary>
        /// Mah is the month number taken from characters 5-6 of the voucher date, and NameMah is
        /// the MonthNames entry at Mah - 1.
        /// </summary>
        public int Mah { get; set; }
        public string NameMah { get; set; }
        public decimal Bedeh { get; set; }
        public decimal Bestan { get; set; }
        /// <summary>
        /// JamBedeh and JamBestan accumulate across the rows Select returns, in month order,
        /// starting from the first month present in the range, not from any opening balance.
        /// </summary>
        public decimal JamBedeh { get; set; }
        public decimal JamBestan { get; set; }
        public decimal Mandeh { get; set; }

        /// <summary>
        /// The months of the account's voucher rows, with the rows of the accounts under it, dated from azTarikh
        /// to taTarikh in vouchers numbered from azSanad to taSanad.
        /// </summary>
        public static List<clsViewDaftarhKolMonth> Select(decimal codeHesab, string azTarikh, string taTarikh, decimal azSanad, decimal taSanad)
        {
            // One context per call, disposed when the method returns. Every read of rows,
            // including the grouping below, happens inside this block.
            using (var db = new LinqDataBaseDataContext())
            {
                // ExecuteQuery turns {0}..{4} into SQL parameters, not text. {0} appears twice and
                // both take codeHesab, so the rows are those posted to the account itself or to
                // any account whose Code_Hesab_kol is it. Both date bounds and both voucher-number
                // bounds are inclusive. The dates compare as text, so the bounds must share the
                // stored format. Only the selected aliases fill properties; RowNumber and mandeh
                // stay 0.
                var rows = db.ExecuteQuery<clsViewKartHesabBeRizFactor>(
                    "SELECT h.[Date] AS [Date], h.[san_no] AS [San_no], r.[radif] AS [Radif], r.[code] AS [code], r.[sharh] AS [sharh], " +
                    "r.[bedeh] AS [bedeh], r.[bestan] AS [bestan] " +
                    "FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] " +
                    "LEFT JOIN [dbo].[hesab] m ON m.[code] = r.[code] " +
                    "WHERE (r.[code] = {0} OR m.[Code_Hesab_kol] = {0}) AND h.[Date] >= {1} AND h.[Date] <= {2} " +
                    "AND h.[san_no] >= {3} AND h.[san_no] <= {4}", codeHesab, azTarikh, taTarikh, azSanad, taSanad);
                // The result list also serves as the memory of the previous month for the running
                // totals.
                var months = new List<clsViewDaftarhKolMonth>();
                // The month key is the two characters at index 5 of the date, so a yyyy/MM/dd date
                // in month 07 groups under 7. A date shorter than 7 characters makes Substring
                // throw, and non-digits there make int.Parse throw. Groups are sorted ascending. A
                // month with no rows produces no line and adds nothing to the totals.
                foreach (var month in rows.GroupBy(r => int.Parse(r.Date.Substring(5, 2))).OrderBy(g => g.Key))
                {
                    // last is the previous month's line, or a fresh all-zero line for the first
                    // month, so the first month's totals equal its own turnover.
                    var last = months.Count > 0 ? months[months.Count - 1] : new clsViewDaftarhKolMonth();
                    // NameMah indexes MonthNames with Mah - 1, so a month key of 0, or one past
                    // the array's end, throws IndexOutOfRangeException.
                    var row = new clsViewDaftarhKolMonth
                    {
                        Mah = month.Key,
                        NameMah = global::Utilities.PersianDate.MonthNames[month.Key - 1],
                        Bedeh = month.Sum(r => r.bedeh),
                        Bestan = month.Sum(r => r.bestan),
                    };
                    // Example: month 1 with debit 100 and credit 40 gives JamBedeh 100, JamBestan
                    // 40 and Mandeh 60. Month 2 with debit 50 and credit 120 then gives 150, 160
                    // and Mandeh -10, a credit balance.
                    row.JamBedeh = last.JamBedeh + row.Bedeh;
                    row.JamBestan = last.JamBestan + row.Bestan;
                    row.Mandeh = row.JamBedeh - row.JamBestan;
                    months.Add(row);
                }
                // An empty list when no voucher rows match.
                return months;
            }
        }
    }

    /// <summary>
    /// A line of the monthly journal book: a month and a general account (the account a voucher row's account
    /// stands under, or the row's own account where it stands under none) with the debit and credit of its
    /// voucher rows in that month.
    /// </summary>
    public partial class clsViewDaftarhRooznamehMonth
    {
        public int Mah { get; set; }
        public string NameMah { get; set; }
        /// <summary>
        /// CodeHesab is the account the rows are summed under, as chosen by the COALESCE in the
        /// query, not necessarily the account each row was posted to.
        /// </summary>
        public decimal CodeHesab { get; set; }
        public string NameHesab { get; set; }
        public decimal Bedeh { get; set; }
        public decimal Bestan { get; set; }

        /// <summary>
        /// The voucher rows dated from azTarikh to taTarikh in vouchers numbered from azSanad to taSanad, summed by
        /// month and general account, in month and account order; without withEfEkh only the ordinary vouchers
        /// (Vazz 0), leaving out the opening and closing ones.
        /// </summary>
        public static List<clsViewDaftarhRooznamehMonth> Select(string azTarikh, string taTarikh, decimal azSanad, decimal taSanad, bool withEfEkh)
        {
            // One context per call; ToList below reads every row before it is disposed.
            using (var db = new LinqDataBaseDataContext())
            {
                // COALESCE picks the row's grouping account: m.Code_Hesab_kol when the posted
                // account has one, else the posted code itself. The name falls back from that
                // account's title, to the posted account's title, to the row's own onvan. The
                // parentheses make the conditional choose only the Vazz suffix, which is appended
                // before the parameters are bound. San_no, Radif, mandeh and RowNumber are not
                // selected and stay 0.
                var rows = db.ExecuteQuery<clsViewKartHesabBeRizFactor>(
                    "SELECT h.[Date] AS [Date], COALESCE(m.[Code_Hesab_kol], r.[code]) AS [code], COALESCE(k.[title], m.[title], r.[onvan]) AS [sharh], " +
                    "r.[bedeh] AS [bedeh], r.[bestan] AS [bestan] " +
                    "FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] " +
                    "LEFT JOIN [dbo].[hesab] m ON m.[code] = r.[code] LEFT JOIN [dbo].[hesab] k ON k.[code] = m.[Code_Hesab_kol] " +
                    "WHERE h.[Date] >= {0} AND h.[Date] <= {1} AND h.[san_no] >= {2} AND h.[san_no] <= {3}" +
                    (withEfEkh ? "" : " AND h.[Vazz] = 0"), azTarikh, taTarikh, azSanad, taSanad).ToList();
                // Month parsing follows the same rule as clsViewDaftarhKolMonth.Select: characters
                // 5-6 of the date, throwing on short or non-numeric dates. Groups are ordered by
                // month, then by account code numerically, since code is decimal. NameHesab is the
                // name on the first row of the group. Example: two rows of account 1101 in month
                // 3, with debit 200 and 50, give one line: Mah 3, Bedeh 250.
                return rows.GroupBy(r => new { Mah = int.Parse(r.Date.Substring(5, 2)), r.code }).OrderBy(g => g.Key.Mah).ThenBy(g => g.Key.code)
                    .Select(g => new clsViewDaftarhRooznamehMonth
                    {
                        Mah = g.Key.Mah,
                        NameMah = global::Utilities.PersianDate.MonthNames[g.Key.Mah - 1],
                        CodeHesab = g.Key.code,
                        NameHesab = g.First().sharh,
                        Bedeh = g.Sum(r => r.bedeh),
                        Bestan = g.Sum(r => r.bestan),
                    }).ToList();
            }
        }
    }

    public partial class clsViewDastorVazandebyCalaByMablaghAverage
    {
    }

    public partial class clsViewDastorVazandebyCalaByMablaghKol
    {
    }

    public partial class clsViewExitHesab
    {
    }

    public partial class clsViewFacturInfo
    {
    }

    public partial class clsViewFindParentKala
    {
        public string vNamadKala { get; set; }
        public string vNameKala { get; set; }
        public string vNameVahedAsli { get; set; }
        public decimal vTedad { get; set; }
    }

    /// <summary>
    /// A line of an invoice's edit history: the edit (Event) and the line's place in it (Row, Row_After), the invoice
    /// and account before and after, the goods with its quantity and prices before and after, the colour of the
    /// change (Color_ID: the ARGB of orange edited, blue deleted, red added), when and by whom.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewFishEditedBriz")]
    public partial class clsViewFishEditedBriz
    {
        /// <summary>
        /// ID is generated by the database, so an inserted object receives its ID from the database
        /// on submit rather than from the caller.
        /// </summary>
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public long Event { get; set; }
        [System.Data.Linq.Mapping.Column] public long Event_After { get; set; }
        [System.Data.Linq.Mapping.Column] public int Row { get; set; }
        [System.Data.Linq.Mapping.Column] public int Row_After { get; set; }
        /// <summary>
        /// Color_ID holds a packed ARGB int, which System.Drawing.Color.FromArgb turns back into a
        /// colour.
        /// </summary>
        [System.Data.Linq.Mapping.Column] public int Color_ID { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Code_kf_Before { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Code_kf_After { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Code_Kh_After { get; set; }
        [System.Data.Linq.Mapping.Column] public string Code_kf_Name { get; set; }
        [System.Data.Linq.Mapping.Column] public string Date { get; set; }
        [System.Data.Linq.Mapping.Column] public string UserName { get; set; }
        [System.Data.Linq.Mapping.Column] public int Radif { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameKala { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Tedad { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Price { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal PriceKol { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Tedad_Before { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Tedad_After { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Mablagh_Before { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Mablagh_After { get; set; }

        /// <summary>The history lines of the invoice (before or after the edit), in their order.</summary>
        public static List<clsViewFishEditedBriz> FetchFishEditedBriz(decimal kh_for, decimal factor)
        {
            // Matches rows where kh_for is either the before or the after side of the edit.
            // Sorting by Event, then Row, keeps each edit's lines together and in order. ToList
            // reads them before the context is disposed.
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<clsViewFishEditedBriz>().Where(v => v.Code_kf_Before == kh_for || v.Code_kf_After == kh_for)
                    .OrderBy(v => v.Event).ThenBy(v => v.Row).ToList();
        }
    }

    public partial class clsViewForoushWithTypeService
    {
        public long Khales { get; set; }
    }

    /// <summary>A dormant goods item (of a warehouse, of a serial): its stock and the date it last moved.</summary>
    public partial class clsViewGoodsSleepReport
    {
        public int codeCala { get; set; }
        public string nameCala { get; set; }
        public string NameAnbar { get; set; }
        public string Serial { get; set; }
        public string LastDate { get; set; }
        public decimal Mojodi { get; set; }
    }

    public partial class clsViewHamkaranEdit
    {
    }

    public partial class clsViewHesabLevel
    {
        public decimal? code_hesab { get; set; }
        public string HesabMem { get; set; }
        public string HesabMobile1 { get; set; }
        public string HesabMobile2 { get; set; }
        public string HesabPhon { get; set; }
        public long? levelAfloatL1ID { get; set; }
        public long? levelAfloatL2ID { get; set; }
        public long? levelAfloatL3ID { get; set; }
        public Elsanex.LogicalOperatorString LogicalOperatorString { get; set; }
        public string nameLevelAfloatL1 { get; set; }
        public string nameTypeLevelAfloatL1 { get; set; }
        public string Onvan { get; set; }
        public string nameLevelAfloatL2 { get; set; }
        public string nameTypeLevelAfloatL2 { get; set; }
        public string nameLevelAfloatL3 { get; set; }
        public string nameTypeLevelAfloatL3 { get; set; }
    }

    public partial class clsViewImportExcel
    {
        public int clmNumber { get; set; }
        public string clmType { get; set; }
        public string ColName { get; set; }
        public string ColumnName { get; set; }
        public int ColumnOrder { get; set; }
        public string DataType { get; set; }
        public string DB_ColumnName { get; set; }
        public string ExcelColumnName { get; set; }
        public string FieldNameExcel { get; set; }
        public string Format { get; set; }
        /// <summary>
        /// ImportColumnSetting starts as an empty list for each object. The property shares its
        /// name with its element type, which C# allows and resolves by context.
        /// </summary>
        public System.Collections.Generic.List<ImportColumnSetting> ImportColumnSetting { get; set; } = new System.Collections.Generic.List<ImportColumnSetting>();
        public string ImportID { get; set; }
    }

    public partial class clsViewItemNotExistsInNewDoreh
    {
        public clsViewItemNotExistsInNewDoreh() { }

        public long FactorCode { get; set; }
        public string FactorDate { get; set; }
        public string ItemName { get; set; }
        public int Radif { get; set; }
        public string RadifKala { get; set; }
        public string RadifParvande { get; set; }
        public string SabtDate { get; set; }
        public DataBaseControlers.user CurrentUser { get; set; }
        public global::Utilities.EnSetrr ESetrr { get; set; }
        /// <summary>
        /// This constructor only records the setting and the user; the item and factor members stay
        /// at their defaults until assigned.
        /// </summary>
        public clsViewItemNotExistsInNewDoreh(global::Utilities.EnSetrr eSetrr, DataBaseControlers.user currentUser) { ESetrr = eSetrr; CurrentUser = currentUser; }
    }

    /// <summary>A goods item that had no movement between the dates of the non-moving goods dialog
    /// (dbo.ViewKala2NotGardesh, written by the dialog).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewKala2NotGardesh")]
    public partial class clsViewKala2NotGardesh
    {
        /// <summary>
        /// The key is database-generated, so it is assigned on insert and not by the caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CodeCala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameCala { get; set; }
    }

    /// <summary>A goods item's input and output out of limit, with their discrepancies and the amount of the
    /// difference (dbo.ViewKalaKHDM, a view kept as a plain table with the columns of the out-of-limit goods list).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewKalaKHDM")]
    public partial class clsViewKalaKHDM
    {
        /// <summary>
        /// Index is the generated key. MablagEntekhsbi is a double while the other amounts are
        /// decimal, so values read into it are held in binary floating point.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public long Index { get; set; }
        [global::System.Data.Linq.Mapping.Column] public double MablagEntekhsbi { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int KalaCode { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameKala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Date { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Saat { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Vorodi { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Khorooji { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal DiffVorodi { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal DiffKhorooji { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Est46 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal MaghayerateNarmAfzar { get; set; }
    }

    public partial class clsViewKartHesab
    {
        /// <summary>
        /// Amounts exist both as decimals (bed, bes, mandeh) and as strings (bedeh, bestan,
        /// mandeh_0). The two are independent properties, so setting one does not update the other.
        /// </summary>
        public decimal bed { get; set; }
        public string bedeh { get; set; }
        public decimal bes { get; set; }
        public string bestan { get; set; }
        public decimal? code { get; set; }
        public string codeAgh { get; set; }
        public string codeMeli { get; set; }
        public string date { get; set; }
        public DateTime date2 { get; set; }
        public string dateModat { get; set; }
        public string factor { get; set; }
        public string kh_for { get; set; }
        public decimal mandeh { get; set; }
        public string mandeh_0 { get; set; }
        public string NameLevelAfloatL1 { get; set; }
        public string NameLevelAfloatL2 { get; set; }
        public string NameLevelAfloatL3 { get; set; }
        public string NameTypeLevelAfloatL1 { get; set; }
        public string NameTypeLevelAfloatL2 { get; set; }
        public string NameTypeLevelAfloatL3 { get; set; }
        public string onvan { get; set; }
        public long? radif { get; set; }
        public long recindex { get; set; }
        public long? ridifsan { get; set; }
        public string san_no { get; set; }
        public string sharh { get; set; }
        public string time { get; set; }
        public DataBaseControlers.viewLock viewLock { get; set; }
    }

    /// <summary>
    /// A voucher row of one account in the account's detailed turnover: its place in the list, the voucher's date
    /// and number, the row's number and description, its amounts and the account's balance after it.
    /// </summary>
    public partial class clsViewKartHesabBeRizFactor
    {
        /// <summary>
        /// RowNumber and mandeh are not selected by any of the queries in this file. Select fills
        /// them in memory, and the other methods that reuse this class as a row type leave them at
        /// 0.
        /// </summary>
        public int RowNumber { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// ExecuteQuery maps each selected column by its alias onto the property of that name, so
        /// the aliases in the queries must match these names and types.
        /// </summary>
        public decimal San_no { get; set; }
        public int Radif { get; set; }
        public decimal code { get; set; }
        public string sharh { get; set; }
        public decimal bedeh { get; set; }
        public decimal bestan { get; set; }
        public decimal mandeh { get; set; }

        /// <summary>
        /// The voucher rows of the account (of every account when none is given) dated from az to ta, in date,
        /// voucher and row order, each with the balance (debit less credit) the rows up to it leave.
        /// </summary>
        public static List<clsViewKartHesabBeRizFactor> Select(decimal? code, string az, string ta)
        {
            // One context per call; the List constructor reads every row before it is disposed.
            using (var db = new LinqDataBaseDataContext())
            {
                // The code filter is added only when code has a value, and the argument array is
                // chosen to match: three values when {2} is present, two when it is not, so every
                // placeholder has a value. The ORDER BY matters, because the running balance below
                // depends on rows arriving by date, voucher number and row number. A row without
                // its own description takes the voucher header's.
                var rows = new List<clsViewKartHesabBeRizFactor>(db.ExecuteQuery<clsViewKartHesabBeRizFactor>(
                    "SELECT h.[Date] AS [Date], h.[san_no] AS [San_no], r.[radif] AS [Radif], r.[code] AS [code], " +
                    "COALESCE(r.[sharh], h.[Sharh]) AS [sharh], r.[bedeh] AS [bedeh], r.[bestan] AS [bestan] " +
                    "FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] " +
                    "WHERE h.[Date] >= {0} AND h.[Date] <= {1} " + (code.HasValue ? "AND r.[code] = {2} " : "") +
                    "ORDER BY h.[Date], h.[san_no], r.[radif]", code.HasValue ? new object[] { az, ta, code.Value } : new object[] { az, ta }));
                // Running balance: rows with debit and credit (100, 0), (0, 30), (20, 0) give
                // mandeh 100, 70, 90. Without a code, every account's rows share one running
                // balance. No rows gives an empty list.
                decimal mandeh = 0;
                for (int i = 0; i < rows.Count; i++)
                {
                    mandeh += rows[i].bedeh - rows[i].bestan;
                    rows[i].mandeh = mandeh;
                    // RowNumber is 1-based and follows list order, not Radif.
                    rows[i].RowNumber = i + 1;
                }
                return rows;
            }
        }
    }

    public partial class clsViewKhalaseKharidForoush
    {
    }

    public partial class clsViewKholaseKharidForosh
    {
    }

    public partial class clsViewMandehForoush
    {
    }

    public partial class clsViewMandehForoushPos
    {
    }

    public partial class clsViewMasirEdit
    {
    }

    [System.Data.Linq.Mapping.Table(Name = "dbo.TblTafsili_Masraf_Tajmi")]
    public partial class clsViewMasrafTajmi
    {
        /// <summary>
        /// No member is marked IsPrimaryKey, so LINQ to SQL can read these rows but will not
        /// insert, update or delete them through this mapping.
        /// </summary>
        [System.Data.Linq.Mapping.Column] public string Caption { get; set; }
        [System.Data.Linq.Mapping.Column] public long CodeCostType { get; set; }
        [System.Data.Linq.Mapping.Column] public long codeTafHesabbedNew { get; set; }
        [System.Data.Linq.Mapping.Column] public long codeTafHesabbesNew { get; set; }
        [System.Data.Linq.Mapping.Column] public long codeTafHesabNew { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal DarsadCost { get; set; }
        [System.Data.Linq.Mapping.Column] public long hesabbed { get; set; }
        [System.Data.Linq.Mapping.Column] public long hesabbes { get; set; }
        [System.Data.Linq.Mapping.Column] public string marksign { get; set; }
        [System.Data.Linq.Mapping.Column] public long TafsiliDelKhah { get; set; }
        [System.Data.Linq.Mapping.Column] public string Toziyhat { get; set; }
        [System.Data.Linq.Mapping.Column] public long typekolkol { get; set; }
        [System.Data.Linq.Mapping.Column] public long typekolkolM { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameHesab { get; set; }
    }

    public partial class clsViewMaxPathBazaryab
    {
        public decimal Javayez { get; set; }
        public string Khales { get; set; }
        public decimal MablagForoush { get; set; }
        public decimal TakhfifHF { get; set; }
        public decimal TakhfifRadifi { get; set; }
    }

    public partial class clsViewMojoudiAdvance
    {
        public string Guid_Kala { get; set; }
    }

    public partial class clsViewMojoudiAdvanceBRiz
    {
        public string Name_Cala { get; set; }
        public string Name_gorouh { get; set; }
        public string Name_Level1 { get; set; }
        public string Name_Level2 { get; set; }
        public string Name_Level3 { get; set; }
        public string Serial { get; set; }
    }

    public partial class clsViewMojoudiAnbar
    {
    }

    public partial class clsViewMojoudiSeriallSang
    {
        public string FilterExpression { get; set; }
        /// <summary>
        /// IsSelected has no stored counterpart here; it lives only on the object.
        /// </summary>
        public bool IsSelected { get; set; }
        public string name_kala { get; set; }
    }

    public partial class clsViewMoshtariEdit
    {
    }

    public partial class clsViewMsnmEdit
    {
    }

    public partial class clsViewMsnoEdit
    {
    }

    public partial class clsViewNSnmEdit
    {
    }

    public partial class clsViewNotParentRadif
    {
    }

    public partial class clsViewOftAndKoshtarBRiz
    {
        public clsViewOftAndKoshtarBRiz() { }
    }

    public partial class clsViewOftAndKoshtarBRiz2
    {
        public clsViewOftAndKoshtarBRiz2() { }
    }


    /// <summary>An order row that failed to load: its order, customer, marketer, row and the error found.</summary>
    public partial class clsViewOrdersError
    {
        public long RecordID { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string MarketerName { get; set; }
        public int Radif { get; set; }
        public string Tarikh { get; set; }
        public bool StatusApproved { get; set; }
        public string OrderException { get; set; }
        public string OrderDescription { get; set; }
        public string OrderSaveMessage { get; set; }
    }

    public partial class clsViewPriceKala2
    {
        /// <summary>
        /// Unlike the list members in ViewLevelAfloatHesabTitle and clsViewImportExcel, these lists
        /// have no initializer, so each is null until assigned.
        /// </summary>
        public System.Collections.Generic.List<PriceGroupResult> PriceGroup1s { get; set; }
        public System.Collections.Generic.List<PriceGroupResult> PriceGroup2s { get; set; }
        public System.Collections.Generic.List<PriceGroupResult> PriceGroup3s { get; set; }
        public System.Collections.Generic.List<PriceGroupResult> PriceGroupKalas { get; set; }
        public System.Collections.Generic.List<PriceKala2Result> PriceKalas { get; set; }
    }

    public partial class clsViewProductsProfitSummary
    {
        public string code_Product { get; set; }
        public string groupName { get; set; }
        public string name_Product { get; set; }
    }

    public partial class clsViewReportTalafatSeidKasriAzafi
    {
        public string Code_kkk { get; set; }
        public string CodeKala { get; set; }
        public DateTime Date { get; set; }
        public string Factor { get; set; }
        public int Kh_for { get; set; }
        public string NameKala { get; set; }
        public string NameKh_for { get; set; }
        public double Price { get; set; }
        public double PriceKol { get; set; }
        public decimal Tedad { get; set; }
    }

    public partial class clsViewReportVisitVisitor
    {
        /// <summary>
        /// Price, Weight, TedadFactor and the number fields are strings, so sorting or summing them
        /// needs parsing first; R_F_GP is the only numeric member.
        /// </summary>
        public string CodeHesab { get; set; }
        public string Date { get; set; }
        public string DateOrder { get; set; }
        /// <summary>
        /// IsSelected has no stored counterpart; it lives only on the object.
        /// </summary>
        public bool IsSelected { get; set; }
        public string NameFile { get; set; }
        public string NameHesab { get; set; }
        public string NameLevel1 { get; set; }
        public string Note { get; set; }
        public string NumFactor { get; set; }
        public string NumOrder { get; set; }
        public string Price { get; set; }
        public long R_F_GP { get; set; }
        public string TedadFactor { get; set; }
        public string VisitorNameHesab { get; set; }
        public string Weight { get; set; }
    }

    public partial class clsViewSMSPattern
    {
        public long? ID { get; set; }
        public string Name { get; set; }
        public string SMSPatternType { get; set; }
        public smspattern vSMSPattern { get; set; }
    }

    public partial class clsViewSMSPatternItemProperties
    {
        public string C { get; set; }
        /// <summary>
        /// Both counts are nullable, so an unset count stays null rather than 0.
        /// </summary>
        public int? ChangeAfterDayCount { get; set; }
        public int? ChangeBeforeDayCount { get; set; }
        public string HeaderText { get; set; }
        public string IDListItem { get; set; }
        public int Position { get; set; }
        public int Priority { get; set; }
        public int PropertyType { get; set; }
        public int LenStandar { get; set; }
    }

    public partial class clsViewSMSPatternItems
    {
    }

    public partial class clsViewSaghfeKharid
    {
    }

    /// <summary>One row of the quantity totals screen: the goods, the quantity left, its account, group and date.</summary>
    public partial class clsViewSarJamTedadiKala
    {
        public int Radif { get; set; }
        public string NameKh_for { get; set; }
        public string NameLevel1 { get; set; }
        public string NameLevel2 { get; set; }
        public string NameLevel3 { get; set; }
        public string Date { get; set; }
        public int CodeKala { get; set; }
        public string NameKala { get; set; }
        public string Fanni { get; set; }
        public decimal Tedad { get; set; }
    }

    public partial class clsViewSherkatbimehEdit
    {
    }

    public partial class clsViewSherkatpakhshEdit
    {
    }

    public partial class clsViewSherkatrahbariEdit
    {
    }

    public partial class clsViewSherkatvavatEdit
    {
    }

    /// <summary>An account's balance and credit standing (view dbo.ShowEtebarHesab): its balance (debits less credits of
    /// its voucher rows), credit kind and ceiling.</summary>
    public partial class clsViewShowEtebarHesab
    {
        /// <summary>
        /// Mandeh is decimal while Etebar is long. Comparing the balance with the ceiling converts
        /// Etebar to decimal implicitly, with no loss.
        /// </summary>
        public decimal CodeHesab { get; set; }
        public decimal Code { get; set; }
        public string onvan { get; set; }
        public decimal Mandeh { get; set; }
        public string StrTypeEtebar { get; set; }
        public long Etebar { get; set; }
        public string ShAghtsadi { get; set; }
    }

    public partial class clsViewTafzili1Edit
    {
    }

    public partial class clsViewTafzili2Edit
    {
    }

    public partial class clsViewTafzili3Edit
    {
    }

    public partial class clsViewTafziliCenterEdit
    {
    }

    public partial class clsViewTagPosition
    {
        public int CurrentIndex { get; set; }
        public TagPoint EndTag { get; set; }
        public string IndexItemInText { get; set; }
        public int LenAll { get; set; }
        public int LenStandar { get; set; }
        public string PatternItemNameFa { get; set; }
        public TagPoint StarTag { get; set; }
        /// <summary>
        /// Y has no storage of its own: it reads StarTag's Y on each call, so it follows any change
        /// to StarTag.
        /// </summary>
        public int Y { get { return StarTag.Y; } }
    }

    public partial class clsViewTanin11Edit
    {
    }

    public partial class clsViewTanin12Edit
    {
    }

    public partial class clsViewTanin13Edit
    {
    }

    /// <summary>A line of an invoice for one goods item in one store on its date: the invoice, its kind, its quantity
    /// and cost (dbo.ViewTedadAmaliatFactor).</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewTedadAmaliatFactor")]
    public partial class clsViewTedadAmaliatFactor
    {
        /// <summary>
        /// ID is the key but not database-generated, so an inserted row needs its ID set before it
        /// is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long ID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long FactorKharidID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string FactorKharidTypeName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string jtCalaName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string StoreName { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int StoreID { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Code_cala { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string FactorKharidDate { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int ShomareFactor { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string FactorKharidDesciption { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal FactorTotalToman { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal AsnadQuantity { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal AsnadTotalHazineToman { get; set; }
    }

    /// <summary>A production beside the material consumption it used (dbo.ViewTolidMasraf): the production's invoice,
    /// account, date, goods, quantity, wage, overhead and amounts, the consumption's invoice, account, date and amount,
    /// its warehouse and floating levels.</summary>
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.ViewTolidMasraf")]
    public partial class clsViewTolidMasraf
    {
        /// <summary>
        /// The key is database-generated. Radif, having no Column attribute, stays 0 on rows read
        /// from the view until numbered.
        /// </summary>
        [global::System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>The row's number in the list (not stored).</summary>
        public int Radif { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CodeAnbar { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long ID_Level1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long ID_Level2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public long ID_Level3 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameLevel1 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameLevel2 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameLevel3 { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Factor_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Kh_for_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Kh_for_Name_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Date_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int CodeKala_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string NameKala_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal TedadKala_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Mozd { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal Sarbar { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal PriceVahed_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal PriceKol_Tolid { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Factor_Masraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public int Kh_for_Masraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Kh_for_Name_Masraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public string Date_Masraf { get; set; }
        [global::System.Data.Linq.Mapping.Column] public decimal PriceKol_Masraf { get; set; }
    }

    /// <summary>A goods item with the group (types) it is listed under: the goods tree report's row.</summary>
    public partial class clsViewTreeGoodsReport
    {
        public string Name { get; set; }
        public int PropCodeCala { get; set; }
        public int PropCodeType { get; set; }
        public string PropNameType { get; set; }
        /// <summary>The row's key, in the grid's hidden key column.</summary>
        public int PropHideID { get; set; }
    }

    public partial class clsViewVajNagadVaChekAshkhas
    {
        /// <summary>
        /// DisplayName supplies the header that grids and property grids show through
        /// TypeDescriptor; code still uses xSelected.
        /// </summary>
        [System.ComponentModel.DisplayName("انتخاب")] public bool xSelected { get; set; }
    }

    public partial class clsViewVisitorStreet
    {
    }

    /// <summary>A movement of goods recorded without its warehouse's documents (an invoice's row): its place, the
    /// invoice, customer and date, the goods, quantity and packs, the warehouse named on it and the sale's amount.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewVorodKhorojNotAnbar")]
    public partial class clsViewVorodKhorojNotAnbar
    {
        /// <summary>
        /// Radif is the key of this mapping, so LINQ to SQL identifies a row by Radif alone.
        /// </summary>
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int Radif { get; set; }
        [System.Data.Linq.Mapping.Column] public int Kh_for { get; set; }
        [System.Data.Linq.Mapping.Column] public int Factor { get; set; }
        [System.Data.Linq.Mapping.Column] public string Date { get; set; }
        [System.Data.Linq.Mapping.Column] public int Code_cala { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Tedad { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Baste { get; set; }
        [System.Data.Linq.Mapping.Column] public int Anbar { get; set; }
        [System.Data.Linq.Mapping.Column] public int RadifFactor { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal MablagForoush { get; set; }
        /// <summary>
        /// lstSrcAnbar and lstSrcCode_cala have no Column attribute, so they are null on every row
        /// SelectAll returns.
        /// </summary>
        public string lstSrcAnbar { get; set; }
        public string lstSrcCode_cala { get; set; }

        /// <summary>Every movement, by date and place.</summary>
        public static System.Collections.Generic.List<clsViewVorodKhorojNotAnbar> SelectAll()
        {
            // Sorted in SQL by the Date text, then Radif, and read with ToList before the context
            // is disposed. The date order is chronological only while every date has the same
            // fixed-width format.
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<clsViewVorodKhorojNotAnbar>().OrderBy(v => v.Date).ThenBy(v => v.Radif).ToList();
        }
    }

    public partial class clsViewWorkflow
    {
    }

    public partial class clsViewWorkflowTask
    {
    }

    /// <summary>A visitor's sales invoice as the marketer summary lists it: the visitor, street, customer, what was
    /// sold and paid how, the discount and what is left of the invoice and of the customer's invoices listed.</summary>
    public partial class clsViewkholaseBazaryab
    {
        public int Radif { get; set; }
        public int CodeVisitor { get; set; }
        public string NameVisitor { get; set; }
        public int CodeStreet { get; set; }
        public string NameStreet { get; set; }
        public string Date { get; set; }
        public int Kh_for { get; set; }
        public string Factor { get; set; }
        public long Code_kf { get; set; }
        public string Onvan { get; set; }
        public decimal Foroush { get; set; }
        public decimal Naghd { get; set; }
        public decimal Chek { get; set; }
        public decimal Maliyat { get; set; }
        public decimal Bon { get; set; }
        public decimal Pos { get; set; }
        public decimal DarSadTakhfif { get; set; }
        public decimal Takhfif { get; set; }
        public decimal MandehFactor { get; set; }
        public decimal MandehHesab { get; set; }
    }

    public partial class clsViewkholaseForoushBazaryab
    {
        /// <summary>
        /// The amount members are nullable longs while the discount and counts are decimals, so
        /// sums over the amounts must handle null values.
        /// </summary>
        public long? BargForoush { get; set; }
        public long? BargMaliyat { get; set; }
        public decimal BargTakhfif { get; set; }
        public long? Chek { get; set; }
        public long? Chek2 { get; set; }
        public int CodeVisitor { get; set; }
        public long? Forooshناخالص { get; set; }
        public long? Maliyat { get; set; }
        public long? Naghd { get; set; }
        public long? Naghd2 { get; set; }
        public string NameVisitor { get; set; }
        public long? Pos { get; set; }
        public decimal SumBaste { get; set; }
        public decimal SumTedad { get; set; }
        public decimal Takhfif { get; set; }
        public decimal TedadFactor { get; set; }
    }

    public partial class clsViewtbltxtboxtypevalue
    {
        public long ParentCode { get; set; }
        public long value1 { get; set; }
        public string value2 { get; set; }
        public int recIndex { get; set; }
        public string TypeName { get; set; }
        public int valuetype { get; set; }
        /// <summary>
        /// parent_code is a read-only alias of ParentCode; setting ParentCode changes both.
        /// </summary>
        public long parent_code { get { return ParentCode; } }
        public int pic_index { get; set; }
    }

    public partial class clsviewCostMahsolatInCostDomain
    {
        public string CodeAnbar { get; set; }
        public string CodeGorouh { get; set; }
        public string CodeMahsolat { get; set; }
        public string NameAnbar { get; set; }
        public string nameGorouh { get; set; }
        public string NameMahsolat { get; set; }
    }

    public partial class viewAsnadLevelAfloat
    {
        public decimal co_no { get; set; }
        public string DD { get; set; }
        public string DM { get; set; }
        public decimal forma_no { get; set; }
        public decimal kh_no { get; set; }
        public string namebranch { get; set; }
        public string namecooperation { get; set; }
        public string namekh_for { get; set; }
        public string namelevelafloat_barrasi { get; set; }
        public string namelevelafloat_L1 { get; set; }
        public string namelevelafloat_L2 { get; set; }
        public string namelevelafloat_L3 { get; set; }
        public string nametypelevelafloat_barrasi { get; set; }
        public string nametypelevelafloat_L1 { get; set; }
        public string nametypelevelafloat_L2 { get; set; }
        public string nametypelevelafloat_L3 { get; set; }
        public string nameuserowner { get; set; }
        public decimal op_D { get; set; }
        public decimal op_P { get; set; }
        public decimal owner { get; set; }
        public string Photo { get; set; }
        public decimal san_code { get; set; }
        public string san_desc { get; set; }
        public decimal san_no { get; set; }
        public DesktopPageObj SelectedNodeInfo { get; set; }
        public decimal shobe_no { get; set; }
        public decimal type_no { get; set; }
        /// <summary>
        /// viewLock (string) and ViewLock (a viewLock object) are separate members that differ only
        /// in case; neither is derived from the other.
        /// </summary>
        public string viewLock { get; set; }
        public viewLock ViewLock { get; set; }
    }

    public partial class viewBaresiyeKarKardOnHesab
    {
        /// <summary>
        /// The account's voucher rows up to the date (yyyy/MM/dd), oldest first, with the balance after each row
        /// (mandeh: debits less credits so far). Mode 0 takes every voucher, 1 the final ones, 2 the temporary
        /// ones.
        /// </summary>
        public DataTable fetchByparameter(long codeHesab, string taTarikh, int mode)
        {
            // @p0, @p1 and @p2 take codeHesab, taTarikh and the voucher-type value, in that order.
            // The type filter is added only when mode is not 0. Mode 1 selects Ghatie, and every
            // other non-zero mode selects Movaghat, so 2 and any larger value behave alike. The
            // type value is passed even for mode 0, where the SQL does not reference it. The date
            // bound is inclusive and compared as text.
            DataTable table = DBRoozHeader.Query(
                "SELECT h.[Date] AS [tarikh], h.[san_no], r.[sharh], r.[bedeh] AS [bed], r.[bestan] AS [bes] FROM [dbo].[rooz] r" +
                " INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz]" +
                " WHERE r.[code] = @p0 AND h.[Date] <= @p1" + (mode == 0 ? "" : " AND h.[SanadType] = @p2") +
                " ORDER BY h.[Date], h.[san_no], r.[radif]",
                codeHesab, taTarikh, mode == 1 ? (int)global::Utilities.EnSanadISGhanone.Ghatie : (int)global::Utilities.EnSanadISGhanone.Movaghat);
            // The balance column is added to the returned table after the query, so it is not part
            // of the SQL; its values are filled row by row below.
            table.Columns.Add("mandeh", typeof(decimal));
            decimal mandeh = 0;
            foreach (DataRow row in table.Rows)
            {
                // Example: rows with bed and bes of (500, 0), (0, 200), (0, 400) give mandeh 500,
                // 300, -100. Convert.ToDecimal accepts whichever numeric type the query returns
                // for the two cells.
                mandeh += Convert.ToDecimal(row["bed"]) - Convert.ToDecimal(row["bes"]);
                row["mandeh"] = mandeh;
            }
            return table;
        }
    }

    /// <summary>
    /// A line of the net sheet: a goods (Matead) of a load (Barg) on a date in a warehouse, with what of it went
    /// out by each way (electronic, waybill, print, control, livestock, returned, sold, sold without invoice,
    /// transferred) and the count and weights of its sales.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.viewBargeSafi")]
    public partial class viewBargeSafi
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public long? Matead { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameKala { get; set; }
        [System.Data.Linq.Mapping.Column] public int Barg { get; set; }
        [System.Data.Linq.Mapping.Column] public string Tarikh { get; set; }
        [System.Data.Linq.Mapping.Column] public int CodeAnbar { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal alktronik { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal bijak { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal chap { get; set; }
        /// <summary>
        /// Check has no Column attribute, so it is false on every row read and exists only on the
        /// object.
        /// </summary>
        public bool Check { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal control { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal dam { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal gashte { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Get_sell_TedadVahed { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Get_sell_VazneKhales { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal Get_sell_VaznVahed { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal sell { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal sell_NgND { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal transfer { get; set; }
    }

    public partial class viewBasketFilter
    {
    }

    public partial class viewFactorMarsaleForBargSafi
    {
    }

    public partial class viewGardeshHesabKol
    {
    }

    public partial class viewHadafFrosh
    {
        /// <summary>
        /// Column without a Name maps each property to the column of its own name; recIndex is the
        /// generated key.
        /// </summary>
        [System.Data.Linq.Mapping.Column] public decimal gheymat { get; set; }
        [System.Data.Linq.Mapping.Column] public string kod_cala { get; set; }
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int recIndex { get; set; }
        [System.Data.Linq.Mapping.Column] public string sharh { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal tedad { get; set; }
        [System.Data.Linq.Mapping.Column] public string type_fac { get; set; }
        [System.Data.Linq.Mapping.Column] public string TypeFaktor { get; set; }
        [System.Data.Linq.Mapping.Column] public string vahed { get; set; }
    }

    public partial class viewKartLevelfloat
    {
    }

    public partial class viewListBedBes
    {
        public string bankaccountname { get; set; }
        public long code { get; set; }
        public string LastDateFactorAfterTasvi { get; set; }
        public string LastDateSaleBuy { get; set; }
        public long Level1Code { get; set; }
        public string Level1CodeSelect { get; set; }
        public long Level2Code { get; set; }
        public string Level2CodeSelect { get; set; }
        public long Level3Code { get; set; }
        public string Level3CodeSelect { get; set; }
        public decimal mablaghmbedehkar { get; set; }
        public decimal mablaghmbestankar { get; set; }
        public decimal mablaghmmbedehkar { get; set; }
        public decimal mablaghmmbestankar { get; set; }
        public decimal mablaghmmtasbestankar { get; set; }
        public decimal mablaghmmtashbedehkar { get; set; }
        public decimal mablaghmtasbestankar { get; set; }
        public decimal mablaghmtashbedehkar { get; set; }
        public string name { get; set; }
        public int RNumber { get; set; }
        public string tafzili_FatherName { get; set; }
        public string tafzili_mem { get; set; }
        public string tafzili_tel { get; set; }
        public decimal TasBedBes { get; set; }
    }

    public partial class viewLock
    {
        public string lockbep { get; set; }
        public string lockref { get; set; }
        public string lockref2 { get; set; }
    }

    /// <summary>An outgoing of the net sheet: what went out of a goods (Matead) of a load (Barg), its count, weight and price.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.viewMakharejeBargeSafi")]
    public partial class viewMakharejeBargeSafi
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public long? Matead { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameKala { get; set; }
        [System.Data.Linq.Mapping.Column] public int Barg { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal SumPrice { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal TotalTedad { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal vazn { get; set; }
    }

    public partial class viewMessage
    {
        public global::Utilities.Amin8Resources.EnValuesValidation EValidationCode { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// ListValidation can hold further messages of the same type, so one message can carry
        /// others; it is null until set.
        /// </summary>
        public IEnumerable<viewMessage> ListValidation { get; set; }
        public LocationSelected LocationSelected { get; set; }
        public string Message { get; set; }
        public string MessageCaption { get; set; }
        public string Messages { get; set; }
        public int Result { get; set; }
        public string Source { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public DateTime TM { get; set; }
        public string Type { get; set; }
        public viewMessage() { }

        /// <summary>A message of these lines (a check's findings), each on a line of its own.</summary>
        public viewMessage(IEnumerable<string> lines)
        {
            // Both Message and Messages get the same joined text. A null sequence gives an empty
            // string, and lines "a" and "b" become "a", Environment.NewLine, "b".
            Messages = Message = string.Join(Environment.NewLine, lines ?? new string[0]);
        }
    }

    public partial class viewMojavezSabtVaEslahAsnad
    {
        public decimal amaliat { get; set; }
        public decimal bargozideh { get; set; }
        public decimal co_no { get; set; }
        public decimal darsad { get; set; }
        public string DD { get; set; }
        public string DM { get; set; }
        public decimal factor { get; set; }
        /// <summary>
        /// fields is indexed by fieldsE values. With mojavez_8_0 at 8, the array needs at least
        /// nine entries for every member to be addressable.
        /// </summary>
        public MojavezField[] fields { get; set; }
        public decimal has_avarez { get; set; }
        public decimal kh_factor { get; set; }
        public decimal kh_no { get; set; }
        public string kh_tarikh { get; set; }
        public decimal mojavez_code { get; set; }
        public decimal mojavez_no { get; set; }
        public decimal monasebat { get; set; }
        public decimal mosavab { get; set; }
        public string namebranch { get; set; }
        public string namecooperation { get; set; }
        public string nameKH_For { get; set; }
        public string namelevelafloat_barrasi { get; set; }
        public string namelevelafloat_L1 { get; set; }
        public string namelevelafloat_L2 { get; set; }
        public string namelevelafloat_L3 { get; set; }
        public string nametypelevelafloat_barrasi { get; set; }
        public string nametypelevelafloat_L1 { get; set; }
        public string nametypelevelafloat_L2 { get; set; }
        public string nametypelevelafloat_L3 { get; set; }
        public string nameusersfirst { get; set; }
        public string no_factor { get; set; }
        public string onvan { get; set; }
        public decimal op_D { get; set; }
        public decimal op_P { get; set; }
        public decimal owner { get; set; }
        public string Photo { get; set; }
        public decimal prn_no { get; set; }
        public string san_desc { get; set; }
        public decimal san_no { get; set; }
        public decimal san_type { get; set; }
        public DesktopPageObj SelectedNodeInfo { get; set; }
        public string sharh { get; set; }
        /// <summary>The index of each column in fields (0 is the report's title).</summary>
        public enum fieldsE
        {
            /// <summary>
            /// Members count up from 1: mojavez_2_0 is 2 and mojavez_8_0 is 8.
            /// </summary>
            mojavez_1_0 = 1,
            mojavez_2_0,
            mojavez_3_0,
            mojavez_4_0,
            mojavez_5_0,
            mojavez_6_0,
            mojavez_7_0,
            mojavez_8_0
        }
        public decimal target_co_no { get; set; }
        public decimal target_shobe_no { get; set; }
        public string tedad_no { get; set; }
        public decimal type_change_no { get; set; }
        public decimal us_no { get; set; }
        public string viewLock { get; set; }
        /// <summary>
        /// ViewLock and the string viewLock above are separate members that differ only in case.
        /// </summary>
        public viewLock ViewLock { get; set; }
    }

    public partial class viewReportAmarFactor
    {
    }

    /// <summary>An SMS service (automatic sending) with its template's name and the names of its kinds of sending and
    /// of archive.</summary>
    public partial class viewSMSService
    {
        public int SmsService_ID { get; set; }
        public string BayganiTypeName { get; set; }
        public string name { get; set; }
        public string SendTypeName { get; set; }
        /// <summary>
        /// DB is static and shared by every instance. SelectAll falls back to it when an instance
        /// has no DataContext of its own.
        /// </summary>
        public static DataBaseControlers.LinqDataBaseDataContext DB { get; set; }
        /// <summary>The filter of each column the list is searched on, by the view's property name.</summary>
        public static Dictionary<string, Delegate> FilterExpression { get; } = new Dictionary<string, Delegate>();
        public string Template_Name { get; set; }
        public DataBaseControlers.LinqDataBaseDataContext DataContext { get; set; }
        public viewSMSService() { }
        public viewSMSService(DataBaseControlers.LinqDataBaseDataContext dataContext) { DataContext = dataContext; }

        /// <summary>The view's property of a column's name (any case); the name itself where there is none.</summary>
        public static string PropertyVarNameConvertor(string name)
        {
            // GetProperties returns public instance and static properties alike, so "db" resolves
            // to DB and "TEMPLATE_NAME" to Template_Name. The comparison ignores case but not
            // spaces or underscores, so "TemplateName" comes back unchanged.
            var property = typeof(viewSMSService).GetProperties().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            return property == null ? name : property.Name;
        }

        /// <summary>The active services, with their template's title, by name.</summary>
        public List<viewSMSService> SelectAll()
        {
            // The instance's DataContext wins, then the shared DB; a new context is created only
            // when both are null.
            var db = DataContext ?? DB ?? new LinqDataBaseDataContext();
            // The join into templates with DefaultIfEmpty is a left join, so a service with no
            // matching template still appears, with Template_Name null. Only Active services are
            // read, ordered by Name in SQL. The first ToList runs the query into anonymous rows;
            // the viewSMSService objects are then built in memory, where Convert.ToString turns
            // SendType and BayganiType into text, giving an empty string for null.
            return (from s in db.smsservices
                    where s.Active
                    join t in db.tblchktemplates on s.Template_ID equals t.TblChkTemplateId into templates
                    from t in templates.DefaultIfEmpty()
                    orderby s.Name
                    select new { s.Id, s.Name, Template = t == null ? null : t.Title, s.SendType, s.BayganiType }).ToList()
                .Select(s => new viewSMSService
                {
                    SmsService_ID = s.Id, name = s.Name, Template_Name = s.Template,
                    SendTypeName = Convert.ToString(s.SendType),
                    BayganiTypeName = Convert.ToString(s.BayganiType)
                }).ToList();
        }
    }

    public partial class viewTel
    {
        public string code_tel { get; set; }
    }

    public partial class viewTypeLevelAfloatInCreate
    {
        public string astr_title { get; set; }
        public string bstr_title { get; set; }
        public int id { get; set; }
        /// <summary>
        /// IsSelected has no stored counterpart; it lives only on the object.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>Whether the id or either title holds the text searched for.</summary>
        public bool filterColsVTLAIC(string text)
        {
            // A null search text becomes empty, and Contains of an empty string is true, so null
            // or empty text matches every row. The match is ordinal and case-sensitive; id 125
            // matches "25", and null titles count as empty.
            text = text ?? "";
            return id.ToString().Contains(text) || (bstr_title ?? "").Contains(text) || (astr_title ?? "").Contains(text);
        }
    }

    public partial class viewcnfhesab
    {
        /// <summary>The control accounts of the settings with their kinds.</summary>
        public List<ViewCnfHesab> GetList_()
        {
            // Reads through the shared LinqDataBaseDataContext.CurrentContext instead of opening
            // its own. ToList runs the query at once, so the returned list does not follow later
            // changes to the data.
            return LinqDataBaseDataContext.CurrentContext.ViewCnfHesabs.ToList();
        }
    }

    public partial class viewstockholderPATTERN
    {
        /// <summary>
        /// The two account codes are nullable, so an unset code stays null rather than 0.
        /// </summary>
        public decimal? AccountAndSharesCode { get; set; }
        public decimal? BuyerAccountCode { get; set; }
        public string Fld_Address { get; set; }
        public bool Fld_Archive { get; set; }
        public double? Fld_Authenticity { get; set; }
        public string Fld_DaftarTabtSaham { get; set; }
        public string Fld_Date { get; set; }
        public string Fld_FatherName { get; set; }
        public int Fld_ID { get; set; }
        public string Fld_MelliCode { get; set; }
        public string Fld_NameMember { get; set; }
        public int Fld_oldID { get; set; }
        public string Fld_PersonalCode { get; set; }
        public string Fld_PhoneMobile { get; set; }
        public string Fld_ShenasNameDateIssue { get; set; }
        public string Fld_ShenasNameEmission { get; set; }
    }

    public partial class vwKalaFake
    {
        /// <summary>
        /// PrimKey is an ordinary property here; with no mapping attribute it is not tied to any
        /// stored key.
        /// </summary>
        public int PrimKey { get; set; }
    }
}
