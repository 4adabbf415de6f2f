/*
 * Maps rows of many tables and views for LINQ to SQL through attributes and adds Table<T>
 * accessors for most of them to the partial data context. A query on a type selects only the
 * columns it declares, and SubmitChanges writes only those, so other columns of a table are never
 * read or changed here. Members without [Column] live only in memory: aliases over mapped fields,
 * figures screens fill in, or lists and flags for grids. Most types are plain rows, while user,
 * goodsattribute and ViewLevelAfloat add associations or load themselves.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    // The tables and views the screens read through LinqDataBaseDataContext, with the columns they use
    // (attribute mapping as SqlMetal writes it). Schema.sql creates them.

    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// GetTable returns the one table object the context holds for a type, so every call on the
        /// same context shares its tracked rows. No SQL runs until a query on the table is
        /// enumerated, and pending inserts or deletes wait for SubmitChanges.
        /// </summary>
        public Table<Anbar_Detail> Anbar_Details { get { return GetTable<Anbar_Detail>(); } }
        public Table<IO_Anbar> IO_Anbar { get { return GetTable<IO_Anbar>(); } }
        public Table<KHADAMATDETAIL> KHADAMATDETAILs { get { return GetTable<KHADAMATDETAIL>(); } }
        public Table<ViewAllGoodsTankhah> ViewAllGoodsTankhahs { get { return GetTable<ViewAllGoodsTankhah>(); } }
        public Table<ViewTankhah> ViewTankhahs { get { return GetTable<ViewTankhah>(); } }
        public Table<ViewFactorAmaliat> ViewFactorAmaliats { get { return GetTable<ViewFactorAmaliat>(); } }
        public Table<Anbar> Anbars { get { return GetTable<Anbar>(); } }
        public Table<Kala> Kalas { get { return GetTable<Kala>(); } }
        public Table<GorouheKala> GorouheKalas { get { return GetTable<GorouheKala>(); } }
        public Table<MojodyKala> MojodyKalas { get { return GetTable<MojodyKala>(); } }
        public Table<barcodepatternitem> barcodepatternitems { get { return GetTable<barcodepatternitem>(); } }
        public Table<balancesetting> balancesettings { get { return GetTable<balancesetting>(); } }
        public Table<cashrequest> cashrequests { get { return GetTable<cashrequest>(); } }
        public Table<levelafloatrelation> levelafloatrelations { get { return GetTable<levelafloatrelation>(); } }
        public Table<cnf> cnfs { get { return GetTable<cnf>(); } }
        public Table<concourse> concourses { get { return GetTable<concourse>(); } }
        public Table<viewUseConcourse> viewUseConcourses { get { return GetTable<viewUseConcourse>(); } }
        public Table<codetropic> codetropic { get { return GetTable<codetropic>(); } }
        public Table<hesab> hesabs { get { return GetTable<hesab>(); } }
        public Table<viewhesab> viewhesabs { get { return GetTable<viewhesab>(); } }
        public Table<potential> potentials { get { return GetTable<potential>(); } }
        public Table<NoticeBoard> NoticeBoards { get { return GetTable<NoticeBoard>(); } }
        public Table<NoticeBoardUser> NoticeBoardUsers { get { return GetTable<NoticeBoardUser>(); } }
        public Table<tblchktemplate> tblchktemplates { get { return GetTable<tblchktemplate>(); } }
        public Table<tblTickets> tblTickets { get { return GetTable<tblTickets>(); } }
        public Table<TelRelationship> TelRelationship { get { return GetTable<TelRelationship>(); } }
        public Table<CRM_Relation> CRM_Relations { get { return GetTable<CRM_Relation>(); } }
        public Table<Settings_Grid> Settings_Grids { get { return GetTable<Settings_Grid>(); } }
        public Table<type> types { get { return GetTable<type>(); } }
        public Table<Seyri> Seyris { get { return GetTable<Seyri>(); } }
        public Table<ViewLevelAfloat> ViewLevelAfloats { get { return GetTable<ViewLevelAfloat>(); } }
        public Table<SubAdvancedManufactoringFormula> SubAdvancedManufactoringFormulas { get { return GetTable<SubAdvancedManufactoringFormula>(); } }
        public Table<ViewCalaFilter> ViewCalaFilter { get { return GetTable<ViewCalaFilter>(); } }
        /// <summary>
        /// The accessor's name differs from its type's: queries name Pro_ViewPremia, while the type
        /// keeps ViewPremium and maps to dbo.Pro_ViewPremium.
        /// </summary>
        public Table<ViewPremium> Pro_ViewPremia { get { return GetTable<ViewPremium>(); } }
        public Table<dorehshilat> dorehshilats { get { return GetTable<dorehshilat>(); } }
        public Table<dactor> dactors { get { return GetTable<dactor>(); } }
        public Table<viewCRMBasket> viewCRMBaskets { get { return GetTable<viewCRMBasket>(); } }
        public Table<viewCRMParameter> viewCRMParameters { get { return GetTable<viewCRMParameter>(); } }
        public Table<viewSMSTemplate> viewSMSTemplates { get { return GetTable<viewSMSTemplate>(); } }
        public Table<viewSMSTemplate> viewSMSTemplate { get { return GetTable<viewSMSTemplate>(); } }
        public Table<headerfactor> headerfactor { get { return GetTable<headerfactor>(); } }
        public Table<bank> bank { get { return GetTable<bank>(); } }
        public Table<dastechek> dastechek { get { return GetTable<dastechek>(); } }
        public Table<clienteleclubgrouppattern> clienteleclubgrouppattern { get { return GetTable<clienteleclubgrouppattern>(); } }
        public Table<clienteleclubprestigepattern> clienteleclubprestigepattern { get { return GetTable<clienteleclubprestigepattern>(); } }
        public Table<clsGroup> clsGroup { get { return GetTable<clsGroup>(); } }
        public Table<clsViewGroup> clsViewGroup { get { return GetTable<clsViewGroup>(); } }
        public Table<CostEstimateKalaMasrafi> CostEstimateKalaMasrafis { get { return GetTable<CostEstimateKalaMasrafi>(); } }
        public Table<ViewCnfHesab> ViewCnfHesabs { get { return GetTable<ViewCnfHesab>(); } }
        public Table<clsPriceRoozanehOlgo> clsPriceRoozanehOlgo { get { return GetTable<clsPriceRoozanehOlgo>(); } }
        public Table<drsubagent> drsubagents { get { return GetTable<drsubagent>(); } }
        /// <summary>
        /// Accessor and type differ only in letter case; the type goodsattribute maps to
        /// dbo.GoodsAttribute.
        /// </summary>
        public Table<goodsattribute> GoodsAttributes { get { return GetTable<goodsattribute>(); } }
    }

    [Table(Name = "dbo.Anbar_Details")]
    public partial class Anbar_Detail
    {
        /// <summary>
        /// An identity key: LINQ to SQL leaves it out of the INSERT, and SubmitChanges reads the
        /// new value back into the object, so a value set before insert is ignored. The other
        /// identity keys below work the same way.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        /// <summary>
        /// These are non-nullable ints, so a NULL in one of these columns makes reading the row
        /// throw, and every row must hold a number in each.
        /// </summary>
        [Column] public int Sh_F { get; set; }
        [Column] public int FLAG { get; set; }
        [Column] public int R_G { get; set; }
    }

    [Table(Name = "dbo.IO_Anbar")]
    public partial class IO_Anbar
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Sh_F { get; set; }
        [Column] public int R_A { get; set; }
    }

    [Table(Name = "dbo.KHADAMATDETAIL")]
    public partial class KHADAMATDETAIL
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Sh_Factor { get; set; }
        [Column] public int R_KHADAMAT { get; set; }
        [Column] public int R_A { get; set; }
    }

    [Table(Name = "dbo.ViewAllGoodsTankhah")]
    public partial class ViewAllGoodsTankhah
    {
        /// <summary>
        /// No member is marked as key, so LINQ to SQL reads rows of this view without tracking them
        /// and throws if one is inserted, updated or deleted. The same holds for the other keyless
        /// view types below.
        /// </summary>
        [Column] public int R_G { get; set; }
        [Column] public int FirstCode { get; set; }
    }

    [Table(Name = "dbo.ViewTankhah")]
    public partial class ViewTankhah
    {
        [Column] public int R_KHADAMAT { get; set; }
        [Column] public int FirstCode { get; set; }
    }

    /// <summary>A sale or purchase invoice with its account and totals (view dbo.ViewFactorAmaliat).</summary>
    [Table(Name = "dbo.ViewFactorAmaliat")]
    public partial class ViewFactorAmaliat
    {
        /// <summary>
        /// R_F is the key used to track rows. With tracking on, two rows of the view sharing an R_F
        /// come back as one object holding the values first read.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int R_F { get; set; }
        [Column] public int yearkotaz { get; set; }
        [Column] public string sh_F { get; set; }
        [Column] public string Sh_San_f { get; set; }
        [Column] public string Date_Factor { get; set; }
        /// <summary>
        /// The only nullable value-type member here; a NULL in any of the other number columns of
        /// the view makes the read throw.
        /// </summary>
        [Column] public DateTime? DATE_SYS { get; set; }
        [Column] public int kts { get; set; }
        [Column] public int N_P { get; set; }
        [Column] public string Name_P_N { get; set; }
        [Column] public decimal Hs_C { get; set; }
        [Column] public string NameHesab { get; set; }
        [Column] public decimal Price_Factor { get; set; }
        /// <summary>
        /// A double, unlike the decimal amounts beside it, so its value carries binary
        /// floating-point rounding.
        /// </summary>
        [Column] public double C_Total_B { get; set; }
        [Column] public decimal price_factor_weight { get; set; }
        [Column] public long TitleLevel1R_Tanzimat_Hesab_Kol { get; set; }
        [Column] public long TitleLevel2R_Tanzimat_Hesab_Kol { get; set; }
        [Column] public long TitleLevel3R_Tanzimat_Hesab_Kol { get; set; }
        /// <summary>
        /// These are unmapped, read-only aliases. They cannot appear inside a LINQ to SQL query,
        /// which throws because they have no translation to SQL.
        /// </summary>
        public string DATE_FACTOR { get { return Date_Factor; } }
        public int recIndex { get { return R_F; } }
    }

    /// <summary>A warehouse's number and name, read from dbo.anbar.</summary>
    [Table(Name = "dbo.anbar")]
    public partial class Anbar
    {
        /// <summary>
        /// Name maps the differently named properties onto the ID and name columns, so a query on
        /// idAnbar becomes SQL on ID. The anbar type below maps the same table with other columns.
        /// </summary>
        [Column(Name = "ID", IsPrimaryKey = true, IsDbGenerated = true)] public int idAnbar { get; set; }
        [Column(Name = "name")] public string NameAnbar { get; set; }
    }

    [Table(Name = "dbo.Kala")]
    public partial class Kala
    {
        /// <summary>
        /// The key is not generated, so a new Kala needs idKala set before it is inserted.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int idKala { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public string Barcod { get; set; }
        [Column] public decimal PriceForush { get; set; }
    }

    [Table(Name = "dbo.GorouheKala")]
    public partial class GorouheKala
    {
        [Column(IsPrimaryKey = true)] public int idGorouheKala { get; set; }
        [Column] public string NameGorouheKala { get; set; }
        [Column] public string Barcod { get; set; }
    }

    [Table(Name = "dbo.MojodyKala")]
    public partial class MojodyKala
    {
        [Column(IsPrimaryKey = true)] public int idMojodyKala { get; set; }
        [Column] public decimal ArzeKala { get; set; }
    }

    [Table(Name = "dbo.barcodepatternitem")]
    public partial class barcodepatternitem
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Recognition { get; set; }
        [Column] public string Field { get; set; }
        [Column] public bool Checked { get; set; }
        [Column] public string Value { get; set; }
    }

    /// <summary>A shop scale's settings (table dbo.balancesetting), added through the user who made it.</summary>
    [Table(Name = "dbo.balancesetting")]
    public partial class balancesetting
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        /// <summary>
        /// This is the foreign key behind user.balancesettings; adding a setting to that set fills
        /// it from the user's ID.
        /// </summary>
        [Column] public int User_ID { get; set; }
        [Column] public string ScaleName { get; set; }
        [Column] public string ScaleTCPAddress { get; set; }
        [Column] public int PortNumber { get; set; }
        [Column] public int ProductionCode { get; set; }
        [Column] public bool isActive { get; set; }
        /// <summary>
        /// GUID is held as a string, not a Guid, so queries compare it as text.
        /// </summary>
        [Column] public string GUID { get; set; }
        [Column] public DateTime? WeightTime { get; set; }
    }

    public partial class user
    {
        /// <summary>
        /// The association below names this field as its storage, so LINQ to SQL fills it directly
        /// when it loads a user's settings.
        /// </summary>
        private EntitySet<balancesetting> _balancesettings;
        /// <summary>
        /// The first argument is the add action: adding a setting to the set writes into its
        /// User_ID the value ID holds at that moment. The remove action is null, so removing a
        /// setting leaves its User_ID unchanged.
        /// </summary>
        public user() { _balancesettings = new EntitySet<balancesetting>(p => p.User_ID = ID, null); }
        /// <summary>
        /// ThisKey ID and OtherKey User_ID make the set hold the balancesetting rows whose User_ID
        /// equals this user's ID. The set loads on first access, so the context that read the user
        /// must still be undisposed.
        /// </summary>
        [Association(Storage = "_balancesettings", ThisKey = "ID", OtherKey = "User_ID")]
        public EntitySet<balancesetting> balancesettings { get { return _balancesettings; } set { _balancesettings.Assign(value); } }
    }

    [Table(Name = "dbo.cashrequest")]
    public partial class cashrequest
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int IDCashRequest { get; set; }
        [Column] public int IDLevelAFloat { get; set; }
    }

    /// <summary>A marketer's (visitor's) link to a street or area (table dbo.levelafloatrelation).</summary>
    [Table(Name = "dbo.levelafloatrelation")]
    public partial class levelafloatrelation
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        /// <summary>
        /// Both links are plain ints with no association declared, so reaching the linked rows
        /// takes a join in the query.
        /// </summary>
        [Column] public int IDLevelAFloat { get; set; }
        [Column] public int IDLevel { get; set; }
    }

    /// <summary>A program setting by code, its value as text (table dbo.cnf).</summary>
    [Table(Name = "dbo.cnf")]
    public partial class cnf
    {
        /// <summary>
        /// The key is text the caller sets, not a generated number. CanBeNull false marks it as
        /// never null, and as the key each code names at most one row.
        /// </summary>
        [Column(IsPrimaryKey = true, DbType = "NVarChar(50) NOT NULL", CanBeNull = false)] public string code { get; set; }
        /// <summary>
        /// txt is a plain string column and may be null.
        /// </summary>
        [Column] public string txt { get; set; }
    }

    [Table(Name = "dbo.concourse")]
    public partial class concourse
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int concourseID { get; set; }
        [Column] public string concourseName { get; set; }
        [Column] public string ConcourseRegCode { get; set; }
        [Column] public string ConcourseOwnerName { get; set; }
        [Column] public int ConcourseToOshareCode { get; set; }
    }

    [Table(Name = "dbo.viewUseConcourse")]
    public partial class viewUseConcourse
    {
        /// <summary>
        /// code is a nullable decimal, so a row with no code reads as null instead of throwing,
        /// while the int and long members need a value in every row.
        /// </summary>
        [Column] public decimal? code { get; set; }
        [Column] public long telID { get; set; }
        [Column] public int concourseID { get; set; }
        [Column] public string concourseName { get; set; }
    }

    /// <summary>A log line of the year closing (table dbo.codetropic).</summary>
    [Table(Name = "dbo.codetropic")]
    public partial class codetropic
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public decimal adad { get; set; }
        [Column] public decimal adad1 { get; set; }
        /// <summary>
        /// Date and Time are stored as text, so ordering or comparing them in queries is by string.
        /// That matches time order only when every value has the same fixed-width form.
        /// </summary>
        [Column] public string Date { get; set; }
        [Column] public string Time { get; set; }
        [Column] public int Rsan_no { get; set; }
        [Column] public string Sharh { get; set; }
        [Column] public string strmark { get; set; }
        [Column] public string username { get; set; }
    }

    /// <summary>An account of the chart of accounts (table dbo.hesab).</summary>
    [Table(Name = "dbo.hesab")]
    public partial class hesab
    {
        /// <summary>
        /// The account code is a decimal key that the caller sets; it is not generated.
        /// </summary>
        [Column(IsPrimaryKey = true)] public decimal code { get; set; }
        [Column] public string title { get; set; }
        [Column] public decimal? Code_Hesab_kol { get; set; }
    }

    /// <summary>
    /// An account with its title (view dbo.viewhesab over dbo.hesab); bed, bes, date and LayerLen carry a
    /// screen's figures for the account.
    /// </summary>
    [Table(Name = "dbo.viewhesab")]
    public partial class viewhesab
    {
        [Column(IsPrimaryKey = true)] public decimal code { get; set; }
        [Column] public string onvan { get; set; }
        [Column] public decimal Code_hesab { get; set; }
        [Column] public decimal? Code_Hesab_kol { get; set; }
        [Column] public string Name_Hesab { get; set; }
        /// <summary>
        /// Code casts the decimal code to long, dropping any fraction, so 1010.5 reads as 1010;
        /// setting it widens the long back. Neither Code nor Onvan is mapped, so queries must
        /// filter on code and onvan.
        /// </summary>
        public long Code { get { return (long)code; } set { code = value; } }
        public string Onvan { get { return onvan; } set { onvan = value; } }
        /// <summary>
        /// These are not columns. On each row read, bed, bes and LayerLen start at zero and date at
        /// null until screen code fills them.
        /// </summary>
        public decimal bed { get; set; }
        public decimal bes { get; set; }
        public string date { get; set; }
        public int LayerLen { get; set; }

        /// <summary>The accounts this object holds, as a screen's account box reads them.</summary>
        public System.Collections.Generic.List<tblhesabRow> tblhesab { get; set; } = new System.Collections.Generic.List<tblhesabRow>();

        /// <summary>An account's code and name.</summary>
        public class tblhesabRow
        {
            public long CodeHesab { get; set; }
            public string Value { get; set; }
        }

        /// <summary>Whether an account of this code is held; the one found is put first.</summary>
        public bool FindByCodeHesab(long codeHesab)
        {
            // Takes the first row whose CodeHesab matches, removes it and inserts it at index 0,
            // so the others keep their order: codes 5, 7, 9 searched for 9 become 9, 5, 7. Of
            // duplicate codes only the first moves. With no match or an empty list, the list is
            // left as it is.
            var found = tblhesab.FirstOrDefault(h => h.CodeHesab == codeHesab);
            if (found == null)
                return false;
            // Remove matches by reference, since tblhesabRow keeps the default equality, so it
            // drops the very object FirstOrDefault returned.
            tblhesab.Remove(found);
            tblhesab.Insert(0, found);
            return true;
        }
        /// <summary>The account's contact fields (of hesab_kf), whose names the column list of the reports gives.</summary>
        public string mem { get; set; }
        public string CodeCity1 { get; set; }
        public string tel { get; set; }
        public string CodeCity2 { get; set; }
        public string phone2 { get; set; }
        public string CodeCity3 { get; set; }
        public string phone3 { get; set; }
        public string CodeCityfax { get; set; }
        public string fax { get; set; }
        public string Mobile1 { get; set; }
        public string Mobile2 { get; set; }
        public string Mobile3 { get; set; }
    }

    /// <summary>An opening balance line carried into a new year (table dbo.potential).</summary>
    [Table(Name = "dbo.potential")]
    public partial class potential
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Dateg { get; set; }
        [Column] public int san_no { get; set; }
        /// <summary>
        /// substation is a nullable byte, so it holds 0 to 255 or null.
        /// </summary>
        [Column] public byte? substation { get; set; }
        /// <summary>
        /// The amounts are nullable, so a missing amount reads as null rather than zero; Sum over
        /// them ignores nulls.
        /// </summary>
        [Column] public decimal? bed { get; set; }
        [Column] public decimal? bes { get; set; }
        [Column] public decimal? Ost { get; set; }
    }

    [Table(Name = "dbo.NoticeBoard")]
    public partial class NoticeBoard
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int NoticeBoard_ID { get; set; }
        [Column] public string Subject { get; set; }
        [Column] public string Message { get; set; }
        [Column] public int User_ID_Sabt { get; set; }
        [Column] public string UserRoleName_Sabt { get; set; }
        [Column] public string Date { get; set; }
        [Column] public string Time { get; set; }
        /// <summary>
        /// File_ID_Attach is the only nullable number here, so a notice may lack it while the other
        /// numbers must hold a value.
        /// </summary>
        [Column] public int? File_ID_Attach { get; set; }
        /// <summary>
        /// Deactive is a stored bool; nothing in the mapping filters deactivated notices out of
        /// queries.
        /// </summary>
        [Column] public bool Deactive { get; set; }
        [Column] public string Roles { get; set; }
        [Column] public int Owner_ID { get; set; }
    }

    [Table(Name = "dbo.NoticeBoardUser")]
    public partial class NoticeBoardUser
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int NoticeBoardUser_ID { get; set; }
        /// <summary>
        /// Rows link to a notice and a user by plain ints with no association declared, so the link
        /// is followed with a join.
        /// </summary>
        [Column] public int NoticeBoard_ID { get; set; }
        [Column] public int User_ID { get; set; }
        [Column] public int Sharer_ID { get; set; }
        [Column] public int Status { get; set; }
    }

    /// <summary>An SMS template (table dbo.tblchktemplate).</summary>
    [Table(Name = "dbo.tblchktemplate")]
    public partial class tblchktemplate
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int TblChkTemplateId { get; set; }
        [Column] public int Code { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Text { get; set; }
    
        /// <summary>The template as a log line tells it, with the user who changed it.</summary>
        public string gettbllog(string userLog, LinqDataBaseDataContext db)
        {
            // Joins the key, code, title and userLog, and concatenation treats null as empty, so a
            // null Title or userLog adds nothing. Example: key 3, code 12, title Welcome and
            // userLog "by admin" give "tblchktemplate 3 (12 Welcome) by admin".
            return "tblchktemplate " + TblChkTemplateId + " (" + Code + " " + Title + ") " + userLog;
        }
}

    /// <summary>An SMS sent or to send to a contact (table dbo.tblTickets).</summary>
    [Table(Name = "dbo.tblTickets")]
    public partial class tblTickets
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Telephone_Code { get; set; }
        /// <summary>
        /// SendDateTime is not nullable, so every row needs a value; Client_ID alone among the
        /// numbers may be null.
        /// </summary>
        [Column] public DateTime SendDateTime { get; set; }
        [Column] public string Comment { get; set; }
        [Column] public int? Client_ID { get; set; }
        [Column] public int ArchivesState_ID { get; set; }
        [Column] public int User_ID { get; set; }
        [Column] public int Template_ID { get; set; }
    }

    [Table(Name = "dbo.TelRelationship")]
    public partial class TelRelationship
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int RelationID { get; set; }
        /// <summary>
        /// TelID1 and TelID2 are long, the same type as the bigint keys of tel and its related
        /// types below.
        /// </summary>
        [Column] public long TelID1 { get; set; }
        [Column] public long TelID2 { get; set; }
        [Column] public int TelRelationTypeID { get; set; }
        [Column] public string Comment { get; set; }
        [Column] public int Creator { get; set; }
        [Column] public DateTime CreationDate { get; set; }
    }

    [Table(Name = "dbo.CRM_Relation")]
    public partial class CRM_Relation
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int RelationCode { get; set; }
        [Column] public long TelIDA { get; set; }
        [Column] public long TelIDB { get; set; }
        [Column] public string Comment { get; set; }
    }

    /// <summary>A grid column's saved layout (table dbo.Settings_Grid).</summary>
    [Table(Name = "dbo.Settings_Grid")]
    public partial class Settings_Grid
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Grid_Code { get; set; }
        [Column] public string Column_Name { get; set; }
        [Column] public int Column_Visible_Width { get; set; }
    }

    /// <summary>A coded name (item type, group, level title) of the program's lists (table dbo.type).</summary>
    [Table(Name = "dbo.type")]
    public partial class type
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int idtype { get; set; }
        [Column] public int code { get; set; }
        [Column] public int codetype { get; set; }
        /// <summary>
        /// parentId is nullable, so a row may have no value in it, while the other numbers must
        /// hold one.
        /// </summary>
        [Column] public int? parentId { get; set; }
        [Column] public string name { get; set; }
        [Column] public string name2 { get; set; }
        /// <summary>
        /// Binary wraps the column's bytes and is null when the column holds NULL.
        /// </summary>
        [Column] public System.Data.Linq.Binary image { get; set; }
        [Column] public string Level1 { get; set; }
        [Column] public string Level2 { get; set; }
        [Column] public string Level3 { get; set; }
    }

    [Table(Name = "dbo.Seyri")]
    public partial class Seyri
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public DateTime? tarikh { get; set; }
    }

    /// <summary>A floating level (cost centre, project, marketer ...) with its type and account (view dbo.ViewLevelAfloat).</summary>
    [Table(Name = "dbo.ViewLevelAfloat")]
    public partial class ViewLevelAfloat
    {
        /// <summary>
        /// No key is marked, so rows of this view are read untracked and cannot be written back.
        /// The ID constructor below reads one row by itself.
        /// </summary>
        [Column] public int code { get; set; }
        [Column] public string codeLevelAfloat { get; set; }
        [Column] public string name { get; set; }
        [Column] public string title { get; set; }
        [Column] public long IDLevelAfloat { get; set; }
        [Column] public string nameLevelAfloat { get; set; }
        [Column] public string codeConcat { get; set; }
        [Column] public long CodeHesab { get; set; }
        [Column] public int CodeAfloat { get; set; }
        [Column] public int TAfloat { get; set; }
        [Column] public byte IDTypeAfloat { get; set; }
        [Column] public string nameTypeLevelAfloat { get; set; }
        [Column] public string onvanTypeAfloat { get; set; }
        [Column] public string CodeTitle { get; set; }
        [Column] public string OnvanHT { get; set; }
        [Column] public string Level1 { get; set; }
        [Column] public string Level2 { get; set; }
        [Column] public string Level3 { get; set; }

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to build the rows it reads, and once the
        /// ID constructor is declared C# no longer supplies one.
        /// </summary>
        public ViewLevelAfloat() { }

        /// <summary>The floating level whose ID is given, read from the view; its fields stay empty when there is none.</summary>
        public ViewLevelAfloat(long IDLevelAfloat)
        {
            // Set before the lookup, so the object carries the requested ID even when no row
            // matches and every other member keeps its default.
            this.IDLevelAfloat = IDLevelAfloat;
            // Opens and disposes a context of its own, so the object is not tracked by any
            // caller's context and each construction costs a query.
            using (var db = new LinqDataBaseDataContext())
            {
                // The query runs now; if several rows share the ID, FirstOrDefault keeps just one
                // of them.
                var row = db.ViewLevelAfloats.FirstOrDefault(v => v.IDLevelAfloat == IDLevelAfloat);
                if (row == null)
                    return;
                // Copies each property carrying ColumnAttribute from the row read into this
                // object, while unmapped members such as ESetrr keep their defaults. IsDefined
                // with false checks only attributes declared on the property itself, which is
                // where these [Column] attributes sit.
                foreach (var property in typeof(ViewLevelAfloat).GetProperties())
                    if (property.IsDefined(typeof(ColumnAttribute), false))
                        property.SetValue(this, property.GetValue(row, null), null);
            }
        }

        /// <summary>The kind of document the level is picked for.</summary>
        public global::Utilities.EnSetrr ESetrr { get; set; }
        /// <summary>
        /// A read-only alias; being unmapped, it cannot be used inside a query.
        /// </summary>
        public string NameLevelAfloat { get { return nameLevelAfloat; } }
        /// <summary>The account code of the level, as the level checks take it.</summary>
        public decimal? CodeSpecial { get { return CodeHesab; } }
    }

    [Table(Name = "dbo.SubAdvancedManufactoringFormula")]
    public partial class SubAdvancedManufactoringFormula
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public long CodeFormul { get; set; }
        [Column] public int CodeCala_a { get; set; }
        [Column] public int CodeCala_b { get; set; }
    }

    /// <summary>An item kept from a customer (table dbo.ViewCalaFilter).</summary>
    [Table(Name = "dbo.ViewCalaFilter")]
    public partial class ViewCalaFilter
    {
        /// <summary>
        /// The identity key lets rows of this type be tracked, written and given database-made IDs,
        /// unlike the keyless views.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int id { get; set; }
        [Column] public int code_cala { get; set; }
        [Column] public decimal code_hesab { get; set; }
        [Column] public int code_yektaShobe { get; set; }
        [Column] public int CalafGoroupCode { get; set; }
    }

    /// <summary>A premium rule: buying an amount of an item gives an amount of another (table dbo.Pro_ViewPremium).</summary>
    [Table(Name = "dbo.Pro_ViewPremium")]
    public partial class ViewPremium
    {
        /// <summary>
        /// A decimal identity key, unlike the int keys elsewhere; the database assigns it and
        /// SubmitChanges copies it back.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Decimal(18,0) NOT NULL IDENTITY")] public decimal ID { get; set; }
        [Column] public string Pro_CodeConcat { get; set; }
        [Column] public string Pro_NameConcat { get; set; }
        [Column] public decimal Pro_CodeHesab { get; set; }
        [Column] public string Pro_NameHesab { get; set; }
        [Column] public int Pro_MainCodeCala { get; set; }
        [Column] public string Pro_MainNameCala { get; set; }
        [Column] public int Pro_PremiumCodeCala { get; set; }
        [Column] public string Pro_PremiumNameCala { get; set; }
        [Column] public decimal Pro_FromValue { get; set; }
        [Column] public decimal Pro_ToValue { get; set; }
        [Column] public decimal Pro_PremiumValue { get; set; }
    }

    /// <summary>A fishery period (table dbo.dorehshilat); Preamble is its dotted tree path.</summary>
    [Table(Name = "dbo.dorehshilat")]
    public partial class dorehshilat
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int IDManage { get; set; }
        [Column] public string codedoreh { get; set; }
        [Column] public string name { get; set; }
        [Column] public string Preamble { get; set; }
        [Column] public int codelevelafloat { get; set; }
        /// <summary>
        /// fromdate and todate are text, so ordering them in a query is by string.
        /// </summary>
        [Column] public string fromdate { get; set; }
        [Column] public string todate { get; set; }
        [Column] public string accessname { get; set; }
        [Column] public bool updated { get; set; }
    }

    [Table(Name = "dbo.dactor")]
    public partial class dactor
    {
        /// <summary>
        /// Here IDManage is a key the caller sets, not an identity as in dorehshilat.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int IDManage { get; set; }
        /// <summary>
        /// update is text and updated a nullable bool, so null, true and false are three distinct
        /// states.
        /// </summary>
        [Column] public string update { get; set; }
        [Column] public bool? updated { get; set; }
    }

    [Table(Name = "dbo.viewCRMBasket")]
    public partial class viewCRMBasket
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public bool Basket_IsDelete { get; set; }
        [Column] public string Basket_Name { get; set; }
        [Column] public int EMail { get; set; }
        [Column] public int SMS { get; set; }
        [Column] public int Fax { get; set; }
    }

    [Table(Name = "dbo.viewCRMParameter")]
    public partial class viewCRMParameter
    {
        public enum EnTypeFeild { all }
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int TemplateID { get; set; }
        [Column] public string ParameterName { get; set; }
        [Column] public string strType { get; set; }
    }

    [Table(Name = "dbo.viewSMSTemplate")]
    public partial class viewSMSTemplate
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Title { get; set; }
        [Column] public int Template_Id { get; set; }
        [Column] public string Template_Name { get; set; }
        [Column] public string Template_Text { get; set; }
    }

    /// <summary>An invoice header with its tax-office bill (table dbo.headerfactor).</summary>
    [Table(Name = "dbo.headerfactor")]
    public partial class headerfactor
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int? TaxBillParentID { get; set; }
    }

    [Table(Name = "dbo.bank")]
    public partial class bank
    {
        /// <summary>
        /// The bank code is a key the caller sets; it is not generated.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int code { get; set; }
        [Column] public string name { get; set; }
    }

    /// <summary>A cheque book (table dbo.dastechek).</summary>
    [Table(Name = "dbo.dastechek")]
    public partial class dastechek
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int codeBank { get; set; }
    }

    [Table(Name = "dbo.clienteleclubgrouppattern")]
    public partial class clienteleclubgrouppattern
    {
        /// <summary>
        /// code and clienteleclubprestigepattern_code together form the key. So one code can appear
        /// once under each prestige pattern code, and updates and deletes match on both values.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int code { get; set; }
        [Column] public string name { get; set; }
        [Column] public bool IsActive { get; set; }
        [Column(IsPrimaryKey = true)] public int clienteleclubprestigepattern_code { get; set; }
    }

    [Table(Name = "dbo.clienteleclubprestigepattern")]
    public partial class clienteleclubprestigepattern
    {
        [Column(IsPrimaryKey = true)] public int code { get; set; }
        [Column] public string name { get; set; }
    }

    /// <summary>A warehouse or showroom (table dbo.store).</summary>
    [Table(Name = "dbo.store")]
    public partial class store
    {
        [Column(IsPrimaryKey = true)] public int Code { get; set; }
        [Column] public string Name { get; set; }
        [Column] public int Type { get; set; }
        [Column] public bool AnbardariAddam { get; set; }
    }

    /// <summary>An item's stock line in a warehouse (table dbo.anbar).</summary>
    [Table(Name = "dbo.anbar")]
    public partial class anbar
    {
        /// <summary>
        /// Maps dbo.anbar with an identity ID and three more columns, alongside Anbar above, which
        /// reads the same table's ID and name.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int code_cala { get; set; }
        [Column] public string name { get; set; }
        [Column] public string fanni { get; set; }

        /// <summary>The table a list's warehouse column takes the warehouses' names from.</summary>
        public const string pcode = "anbar";
    }

    /// <summary>An invoice (table dbo.factor): its number and whether it is a purchase or a sale (kh_for).</summary>
    [Table(Name = "dbo.factor")]
    public partial class factor
    {
        /// <summary>
        /// C# forbids a member named like its class, so the property is factor1 and Name maps it to
        /// the factor column. With kh_for it forms a composite key, so one number can exist once
        /// for each kh_for value.
        /// </summary>
        [Column(Name = "factor", IsPrimaryKey = true)] public int factor1 { get; set; }
        [Column(IsPrimaryKey = true)] public int kh_for { get; set; }
    }

    /// <summary>A group of the program's users or items (table dbo.clsGroup).</summary>
    [Table(Name = "dbo.clsGroup")]
    public partial class clsGroup
    {
        [Column(IsPrimaryKey = true)] public int codeGroup { get; set; }
        [Column] public string NameGroup { get; set; }
    }

    [Table(Name = "dbo.clsViewGroup")]
    public partial class clsViewGroup
    {
        [Column(IsPrimaryKey = true)] public int codeGroup { get; set; }
        [Column] public string NameGroup { get; set; }
    }

    /// <summary>A material a product uses at a workstation, for the cost estimate (table dbo.CostEstimateKalaMasrafi).</summary>
    [Table(Name = "dbo.CostEstimateKalaMasrafi")]
    public partial class CostEstimateKalaMasrafi
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public long CostWorkStation_ID { get; set; }
        [Column] public long CostProduct_ID { get; set; }
        [Column] public long Code_Kala { get; set; }
        [Column] public decimal Count_useBar { get; set; }
        [Column] public decimal BuyPrice { get; set; }
        [Column] public int DirectType { get; set; }
    }

    /// <summary>A control account of the settings with its kind (view dbo.ViewCnfHesab).</summary>
    [Table(Name = "dbo.ViewCnfHesab")]
    public partial class ViewCnfHesab
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public decimal CodeHesab { get; set; }
        [Column] public int HesabType { get; set; }
    }

    /// <summary>A daily price pattern (table dbo.clsPriceRoozanehOlgo).</summary>
    [Table(Name = "dbo.clsPriceRoozanehOlgo")]
    public partial class clsPriceRoozanehOlgo
    {
        [Column(IsPrimaryKey = true)] public int code { get; set; }
        [Column] public string name { get; set; }
    }

    [Table(Name = "dbo.drsubagent")]
    public partial class drsubagent
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string codeafloat { get; set; }
    }

    /// <summary>A floating level (cost centre, project, marketer ...) in its tree (table dbo.levelafloat).</summary>
    [Table(Name = "dbo.levelafloat")]
    public partial class levelafloat
    {
        /// <summary>
        /// A long key set by the caller, not generated.
        /// </summary>
        [Column(IsPrimaryKey = true)] public long IDLevelafloat { get; set; }
        [Column] public long IDUniqeKeyLevelAfloat { get; set; }
        [Column] public int IDManage { get; set; }
        [Column] public string f_name { get; set; }
        [Column] public string f_code { get; set; }
        [Column] public string f_levelafloat { get; set; }
        [Column] public byte typeafloat { get; set; }
        [Column] public int Flag { get; set; }
        /// <summary>
        /// Read-only aliases over mapped fields; TypeAfloatCode widens the byte typeafloat to an
        /// int from 0 to 255. Being unmapped, none of them can be used inside a query.
        /// </summary>
        public long ID { get { return IDLevelafloat; } }
        public string Name { get { return f_name; } }
        public int TypeAfloatCode { get { return typeafloat; } }
    }

    /// <summary>An account's increase or decrease line, in rials or a currency (table dbo.accountdetail).</summary>
    [Table(Name = "dbo.accountdetail")]
    public partial class accountdetail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public long ItemID { get; set; }
        [Column] public decimal HesabCode { get; set; }
        [Column] public bool IsArz { get; set; }
        [Column] public int CodeCurrency { get; set; }
        [Column] public decimal Currency { get; set; }
        /// <summary>
        /// Every amount here is a non-nullable decimal, so a NULL in any of them makes reading the
        /// row throw.
        /// </summary>
        [Column] public decimal Increase { get; set; }
        [Column] public decimal Decrease { get; set; }
        [Column] public decimal IncreaseValueCurrencyPays { get; set; }
        [Column] public decimal DecreaseValueCurrencyPays { get; set; }
        [Column] public decimal CashCurrency1Liri { get; set; }
        [Column] public decimal CashCurrencyDollar { get; set; }
        [Column] public decimal CashCurrencyEuro { get; set; }
        [Column] public int CuserCode { get; set; }
        /// <summary>
        /// EditDate and EditTime are text, so they order as strings.
        /// </summary>
        [Column] public string EditDate { get; set; }
        [Column] public string EditTime { get; set; }
    }

    /// <summary>An attribute of goods (table dbo.GoodsAttribute) with its values.</summary>
    [Table(Name = "dbo.GoodsAttribute")]
    public partial class goodsattribute
    {
        /// <summary>
        /// Created empty with no add or remove actions, unlike the user set, so adding a detail
        /// here does not itself write ID_AttributGood.
        /// </summary>
        private EntitySet<goodsattributedetail> _goodsattributedetails = new EntitySet<goodsattributedetail>();
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        /// <summary>
        /// RecordID is a non-nullable Guid, so every row must hold one.
        /// </summary>
        [Column] public Guid RecordID { get; set; }
        [Column] public string NameGoodsAttrib { get; set; }
        [Column] public string Title { get; set; }
        [Column] public int Type { get; set; }
        /// <summary>
        /// The set holds the detail rows whose ID_AttributGood equals this attribute's ID. It loads
        /// on first access, while the context that read the row is still open.
        /// </summary>
        [Association(Storage = "_goodsattributedetails", ThisKey = "ID", OtherKey = "ID_AttributGood")]
        public EntitySet<goodsattributedetail> goodsattributedetails { get { return _goodsattributedetails; } set { _goodsattributedetails.Assign(value); } }
    }

    /// <summary>A value of a goods attribute (table dbo.goodsattribdetail); ranges are Value1-Value2.</summary>
    [Table(Name = "dbo.goodsattribdetail")]
    public partial class goodsattributedetail
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int ID_AttributGood { get; set; }
        [Column] public Guid RecordID { get; set; }
        [Column] public string Title { get; set; }
        [Column] public int Value1 { get; set; }
        [Column] public int Value2 { get; set; }
        [Column] public string DescriptionAttribut { get; set; }
    }

    /// <summary>A price list (table dbo.pricelist); select marks the rows picked in a grid.</summary>
    [Table(Name = "dbo.pricelist")]
    public partial class pricelist
    {
        [Column(IsPrimaryKey = true)] public int code { get; set; }
        [Column] public string title { get; set; }
        [Column] public decimal price { get; set; }
        [Column] public bool status { get; set; }
        /// <summary>
        /// select is not stored: it is false on every row read and lost when rows are read again.
        /// </summary>
        public bool select { get; set; }
    }

    [Table(Name = "dbo.stockholder")]
    public partial class stockholder
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public decimal OwnerPercentage { get; set; }
    }

    /// <summary>A car or machine of an account holder, with the owner's national id and mobile (table dbo.tblMashin).</summary>
    [Table(Name = "dbo.tblMashin")]
    public partial class tblMashin
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int? ParentId { get; set; }
        [Column] public string Shenase_Meli { get; set; }
        [Column] public string Mobile { get; set; }
    }

    /// <summary>An item's stock in a warehouse (view dbo.viewMojodi).</summary>
    [Table(Name = "dbo.viewMojodi")]
    public partial class viewMojodi
    {
        /// <summary>
        /// No key, so rows are read untracked and cannot be written back. Input, Output and Tedad
        /// come as the view gives them, and nothing here derives Tedad from the other two.
        /// </summary>
        [Column] public int Anbar_Code { get; set; }
        [Column] public int Code_Kala { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Kala { get; set; }
        [Column] public string Kala2 { get; set; }
        [Column] public string Kala_Code_Fanni { get; set; }
        [Column] public string Kala_Code_Ghati { get; set; }
        [Column] public string Sharh { get; set; }
        [Column] public decimal Input { get; set; }
        [Column] public decimal Output { get; set; }
        [Column] public decimal Tedad { get; set; }

        // an account with a negative balance at the transfer to the new period: its code, its title under the
        // titles of the accounts above it, its balance, and its general, subsidiary and parent accounts
        public string StrHesabCode { get; set; }
        public string StrHesabNameConcat { get; set; }
        public decimal dcMandeh { get; set; }
        public long ingShenaseMoein { get; set; }
        public long ingShenaseKol { get; set; }
        public long ingShenaseMadi { get; set; }
    }

    [Table(Name = "dbo.title")] public partial class title { [Column(IsPrimaryKey = true)] public int Code { get; set; } }
    [Table(Name = "dbo.guild")] public partial class guild { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }
    [Table(Name = "dbo.hesabbankaccount")] public partial class hesabbankaccount { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }
    [Table(Name = "dbo.tozih")] public partial class tozih { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }

    // Types the screens name for rows of tables they pass along but don't read here.
    [Table(Name = "dbo.tel")] public partial class tel { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; } }
    [Table(Name = "dbo.teldetail")] public partial class teldetail { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; } }
    [Table(Name = "dbo.telmobile")] public partial class telmobile { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; } }
    [Table(Name = "dbo.telphone")] public partial class telphone { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; } }
    [Table(Name = "dbo.crmcalltel")] public partial class crmcalltel { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }
    [Table(Name = "dbo.crmticket")] public partial class crmticket { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }
    [Table(Name = "dbo.crmrelation")] public partial class crmrelation { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }
    [Table(Name = "dbo.crmattach")] public partial class crmattach { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }
    [Table(Name = "dbo.possetting")] public partial class possetting { [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; } }
}
