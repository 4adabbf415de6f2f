using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    /// <summary>
    /// A user of the program (table dbo.user). The company and fiscal-year values are filled by
    /// LinqDataBaseDataContext.Login; the screens read some values under several names.
    /// </summary>
    [Table(Name = "dbo.user")]
    public partial class user
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY")]
        public int ID { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string user_name { get; set; }
        [Column(DbType = "NVarChar(50)")]
        public string password { get; set; }
        [Column(DbType = "NVarChar(50)")]
        public string Name { get; set; }
        [Column(DbType = "NVarChar(50)")]
        public string Family { get; set; }
        [Column(DbType = "Bit NOT NULL")]
        public bool IsAdmin { get; set; }
        /// <summary>The fiscal year the user works in.</summary>
        [Column(DbType = "Int NOT NULL")]
        public int year_id { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int Ostan { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int StoreCode { get; set; }

        public string Moassese_Name { get; set; }
        public string Branch_Name { get; set; }
        public string MKod { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }

        public int User_ID { get { return ID; } }
        public int UserID { get { return ID; } }
        public int Id { get { return ID; } }
        public int IDUser { get { return ID; } }
        public string User_Name { get { return user_name; } }
        public string UserName { get { return user_name; } }
        public string LastName { get { return Family; } }
        public int Sal { get { return year_id; } }
        public int CUserID { get { return ID; } }
        public int CodeUser { get { return ID; } }
        /// <summary>The user's access level: 0 for an administrator, 2 for other users (screens let levels 0
        /// and 1 delete).</summary>
        public int AccessLevel { get { return IsAdmin ? 0 : 2; } }

        /// <summary>All the program's users.</summary>
        public static List<user> SelectAll()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.user.ToList();
        }

        /// <summary>The date and time that records made now carry.</summary>
        public static DateTime Now()
        {
            return DateTime.Now;
        }

        public int User_id { get { return ID; } }

        /// <summary>The date and time records the user makes now carry.</summary>
        public DateTime Date { get { return Now(); } }

        /// <summary>Which vouchers the user works on (all by default).</summary>
        public DorehControlMode DorehControlMode { get; set; }

        /// <summary>The fiscal period the user works in.</summary>
        public int CurrentDorehPeriodId { get { return year_id; } }

        /// <summary>The language zone whose letters the user's texts are written in (0: Persian).</summary>
        public int Zone { get; set; }

        /// <summary>The price group (nerkh) of the user's sales.</summary>
        [Column(DbType = "Int NOT NULL")]
        public int GroupNerkhCode { get; set; }

        /// <summary>The company the user works in, read at login.</summary>
        public company RecordCompany { get; set; }

        public int code { get { return ID; } }

        /// <summary>The user's kind: 1 an administrator, 0 another user.</summary>
        public int user_Enum { get { return IsAdmin ? 1 : 0; } }

        /// <summary>Whether the setting keeps what it guards (the cost columns) from the user: from all but the administrator.</summary>
        public bool get_user_role(global::Utilities.EnDefaultSetting setting, global::Utilities.EnSetrr screenMode)
        {
            return !IsAdmin;
        }

        /// <summary>The month the user works in: the year and month (yyyy/MM) of today's Persian date.</summary>
        public string Month { get { return global::Utilities.PersianDate.ToShamsi(System.DateTime.Now).Substring(0, 7); } }

        /// <summary>Today's Persian date (yyyy/MM/dd).</summary>
        public string DateNow { get { return global::Utilities.PersianDate.ToShamsi(Now()); } }

        /// <summary>The connection string of the database the user works in.</summary>
        public string dataBase { get { return LinqDataBaseDataContext.ConnectionString; } }

        /// <summary>The names of the properties lists of users key and show them by.</summary>
        public const string ColPro_UserID = "UserID", ColPro_UserName = "UserName";

        // scales' invoices: the user's profile ID the invoices are read for, and whether the grid fields dialog opens with each list
        public long UserId
        {
            get { return ID; }
        }

        public bool? Security_DefinitionGridFields_AddShowGrid { get; set; } = false;

        // tax invoices list (govtax): the user's name as the access checks take it, and whether every tool is open to the user
        public string UsName { get { return user_name; } }
        public bool AccessTools { get { return IsAdmin; } }
    }

    /// <summary>The company (table dbo.company): one row, read at login.</summary>
    [Table(Name = "dbo.company")]
    public partial class company
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY")]
        public int ID { get; set; }
        [Column(DbType = "NVarChar(100)")]
        public string Moassese_Name { get; set; }
        [Column(DbType = "NVarChar(100)")]
        public string Branch_Name { get; set; }
        [Column(DbType = "NVarChar(20)")]
        public string MKod { get; set; }

        /// <summary>The branch (shobe) of the company.</summary>
        [Column(DbType = "Int NOT NULL")]
        public int CodeShobe { get; set; }

        /// <summary>Whether the company's reports are made for its accountant (hesabdar).</summary>
        [Column(DbType = "Bit NOT NULL")]
        public bool HesabDar { get; set; }
    }

    /// <summary>A fiscal year (table dbo.salmali), Persian dates as text.</summary>
    [Table(Name = "dbo.salmali")]
    public partial class salmali
    {
        [Column(IsPrimaryKey = true, DbType = "Int NOT NULL")]
        public int year_id { get; set; }
        [Column(DbType = "NVarChar(50)")]
        public string title { get; set; }
        [Column(DbType = "NVarChar(10)")]
        public string StartDate { get; set; }
        [Column(DbType = "NVarChar(10)")]
        public string EndDate { get; set; }
    }

    public partial class LinqDataBaseDataContext
    {
        public Table<user> user { get { return GetTable<user>(); } }
        public Table<company> companies { get { return GetTable<company>(); } }
        public Table<salmali> salmalis { get { return GetTable<salmali>(); } }
    }

    public partial class user
    {
        /// <summary>The company and branch the user works in; a database holds one company of one branch, so 0.</summary>
        public long CompanyID { get; set; }

        // sales2: whether the currency price list shows the goods' stock column (1: it does)
        [Column] public int Access_CalcuateFastMojody { get; set; } = 1;
        public long BranchID { get; set; }

        /// <summary>The user's saved settings of the screens' grids (none kept in the database: null).</summary>
        public object FormSetting { get; set; }

        /// <summary>A programmer of the program (no accounting toolbar on its browse screens); users of a site are not.</summary>
        public bool IsProgrammer { get; set; }
    
        /// <summary>Who did it, as a log line names the user.</summary>
        public string GetuserLog()
        {
            return ID + " " + user_name;
        }

        /// <summary>The person and the organisation of the user, which name the schema of the user's report tables.</summary>
        public long Person_id { get { return ID; } }
        public long Organ_id { get { return CompanyID; } }

        /// <summary>The user, as the screens hand it on.</summary>
        public user pUser => this;

        /// <summary>The company's name, as the reports print it.</summary>
        public string Cchlx_CoName => AppSetting.CompanyName;

        /// <summary>The user's number, as the reports of the users' work list it.</summary>
        public long UserNumber { get { return ID; } }

        public int id { get { return ID; } }

        /// <summary>The decimals the user's amounts show.</summary>
        public int NumberDigits { get; set; }

        /// <summary>The screen use the user works under now.</summary>
        public global::Utilities.EnSetrr pEnSetrr { get; set; }

        /// <summary>The user's rights as a table (screen, right, allowed): the administrator may do all, others look.</summary>
        public System.Data.DataTable CreatePermissionTable()
        {
            var table = new System.Data.DataTable("Permission");
            table.Columns.Add("Setrr");
            table.Columns.Add("Permission");
            table.Columns.Add("Allowed", typeof(bool));
            foreach (global::Utilities.EnPermissionTypes type in System.Enum.GetValues(typeof(global::Utilities.EnPermissionTypes)))
                table.Rows.Add("*", type.ToString(), IsAdmin);
            return table;
        }

        /// <summary>Whether the user has the right on the screen use: the administrator has every right, others none
        /// that edits or adds (the schema holds no permissions table).</summary>
        public bool CheckPermission_2Param(string setrr, global::Utilities.EnPermissionTypes type)
        {
            return IsAdmin;
        }

        /// <summary>The texts the user's company adds to its printed reports: on the cheque receipts report, and under its name.</summary>
        public CustomCompany ECusCo { get; } = new CustomCompany();

        public class CustomCompany
        {
            public string ToRasChek { get; set; } = "";
            public string ToExName { get; set; } = "";
        }

        /// <summary>The user's name, family and access level as the report headers print them.</summary>
        public string user_Name { get { return Name; } }
        public string user_Family { get { return Family; } }
        public int user_Access { get { return AccessLevel; } }

        /// <summary>Where the user's data classes reach the database: the program's connection string.</summary>
        public string uQService
        {
            get { return LinqDataBaseDataContext.ConnectionString; }
        }

        /// <summary>The user's code under the name the goods attribute list uses.</summary>
        public int UserCode
        {
            get { return ID; }
        }
        /// <summary>The database the user works in.</summary>
        public LinqDataBaseDataContext amin8Database
        {
            get { return LinqDataBaseDataContext.CurrentContext; }
        }

        /// <summary>The database schema the user's tables are in.</summary>
        public string Schema_Name
        {
            get { return "dbo"; }
        }

        /// <summary>The user's theme and security level (one theme, and no levels kept: 0).</summary>
        public UserInfoValues UserInfo
        {
            get { return new UserInfoValues(); }
        }

        public class UserInfoValues
        {
            public int Themes_Index { get; set; }
            public int Security_Level { get; set; }
        }


        /// <summary>Whether the user may work in the screen: the administrator may; any other user, or none, is
        /// refused with a message.</summary>
        public static global::Utilities.Results CheckEffectiveAccessUsers(user pUser, IEnumerable<object> services, IEnumerable<control> controls,
            IEnumerable<object> modules, IEnumerable<object> cellPhoneBoxes, IEnumerable<object> netSettings)
        {
            bool ok = pUser != null && pUser.IsAdmin;
            return new global::Utilities.Results
            {
                EnResult = ok ? global::Utilities.EnResult.Ok : global::Utilities.EnResult.Error,
                MessageResults = ok ? "" : "شما به این بخش دسترسی ندارید"
            };
        }

        // goods movement without warehouse: a screen's title kept with the screens the user opened
        /// <summary>The titles of the screens the user opened in this run, latest last.</summary>
        public List<string> OpenedForms { get; } = new List<string>();

        /// <summary>Keeps the screen's title among those the user opened (once, latest last); whether it may open (it may).</summary>
        public bool DefineNewFormAndUpdateMenu(string title)
        {
            OpenedForms.Remove(title);
            OpenedForms.Add(title);
            return true;
        }

        // marketers: the branch the visitor lookups are made for (the user's own)
        public long IDParentBranch => BranchID;

        // customers of a visitor: the user's branch as the reports name it (the company's), and the visitors' invoices to
        // their customers
        public Branch CurrentBranch => new Branch { NameBranch = AppSetting.CompanyName };

        public class Branch
        {
            public string NameBranch { get; set; }
        }

        /// <summary>The visitors' invoices to their customers (clsViewMoshtareyanBazaryab.Select); the screen's handlers
        /// of a change made meanwhile by another user and the printing of sums are not needed to read them.</summary>
        public List<clsViewMoshtareyanBazaryab> GetNewMoshtareyanBazaryab(Action onConflict, Action onConflictLoad, Action checkSync, bool printAllSummery,
            string azTarikh, string taTarikh, int codeAnbar, decimal codeHesab, string titleExpLevelAfloat, List<long> listIDLevel1, List<long> listIDLevel2, List<long> listIDLevel3)
        {
            return clsViewMoshtareyanBazaryab.Select(azTarikh, taTarikh, codeAnbar, codeHesab, listIDLevel1, listIDLevel2, listIDLevel3);
        }

        /// <summary>The user's company number, as a whole number.</summary>
        public int CompanyIDInt { get { return (int)CompanyID; } }

        /// <summary>Tells the user of an error a screen met.</summary>
        public void ShowError(System.Drawing.Point at, global::Utilities.EnVer version, global::Utilities.EnShowErrors then, string text)
        {
            global::Elsanex.ErrorLib.Base.ShowError(at, version, then, text);
        }

        /// <summary>The user's first name and family name.</summary>
        public string fullname { get { return ((Name ?? "") + " " + (Family ?? "")).Trim(); } }

        /// <summary>How many times the user's parameter lists were shown.</summary>
        public int frmCount { get; set; }

        // goods attributes, fish food coefficients: the user's rights as those screens read them (the administrator
        // has every right, other users none, as CheckPermission_2Param gives them), and the log of the user's actions
        /// <summary>The user's role: 1 for the administrator, 2 for other users.</summary>
        public int RoleId { get { return IsAdmin ? 1 : 2; } }

        public bool HaveAdd { get { return IsAdmin; } }
        public bool HaveEdit { get { return IsAdmin; } }
        public bool HaveDelete { get { return IsAdmin; } }

        /// <summary>The user's rights on the screens, by the screens' names.</summary>
        public UserPermissions Permissoin { get { return new UserPermissions(this); } }

        public class UserPermissions
        {
            private readonly user owner;
            public UserPermissions(user owner) { this.owner = owner; }
            public bool Admin { get { return owner.IsAdmin; } }
            public bool GoodsAttribute { get { return owner.IsAdmin; } }
            public bool EditGoodsAttribute { get { return owner.IsAdmin; } }
            public bool DeleteGoodsAttribute { get { return owner.IsAdmin; } }
            public bool PersonalFishingPrices { get { return owner.IsAdmin; } }
            public bool BanSemnetarScales { get { return owner.IsAdmin; } }
        }

        /// <summary>Writes what the user did (the action, the screen's link, the kind, its description, a note) to the program's trace.</summary>
        public void RememberLasrAction(string action, string link, string kind, string description, string note)
        {
            System.Diagnostics.Trace.WriteLine(string.Join(" | ", new[] { DateTime.Now.ToString("s"), GetuserLog(), action, kind, description, link, note }));
        }

        // order payment: who the user is to the orders (none kept in the database: 0), the sales series the
        // user's card payments are marked with, and the currency unit (0: the rial) the user's amounts are in
        public long CodePersonel { get; set; }
        public long CodeCustomer { get; set; }
        public long CodeSrerForosh { get; set; }
        public int CodeCurrency { get; set; }
    }
}
