using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers
{
    public partial class ClsDBMakseds
    {
    }

    public partial class ClsDBSelects
    {
        public DataBaseControlers.LinqDataBaseDataContext DataContext { get; set; }
        public ClsDBSelects() { }
        public ClsDBSelects(DataBaseControlers.LinqDataBaseDataContext dataContext) { DataContext = dataContext; }
    }

    public partial class ClsDBSelectsLevel
    {
        private DataSet dsSelectSettingsLevel;

        /// <summary>
        /// The level settings the level picker shows at first (table SelectSettingsLevel): the code
        /// of each level (CodeHesab10/20/30) and its floating level's name (NameLevelAfloat1/2/3).
        /// No row until a screen puts one in.
        /// </summary>
        public DataSet DsSelectSettingsLevel
        {
            get
            {
                if (dsSelectSettingsLevel == null)
                {
                    dsSelectSettingsLevel = new DataSet("DsSelectSettingsLevel");
                    DataTable table = dsSelectSettingsLevel.Tables.Add("SelectSettingsLevel");
                    foreach (string column in new[] { "CodeHesab10", "CodeHesab20", "CodeHesab30" })
                        table.Columns.Add(column, typeof(long));
                    foreach (string column in new[] { "NameLevelAfloat1", "NameLevelAfloat2", "NameLevelAfloat3" })
                        table.Columns.Add(column, typeof(string));
                }
                return dsSelectSettingsLevel;
            }
        }
    }

    public partial class ClsDBcalendar
    {
        public partial class CalendarPropertiesSet { }
        public partial class CalendarPropertiesList { }
    }

    public partial class clsDBAccountDetail
    {
    }

    public partial class clsDBAshkhas
    {
    }

    public partial class clsDBChart
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public global::Utilities.EnSetrr ESetrr { get; set; }
        public clsDBChart(global::Utilities.EnSetrr eSetrr, DataBaseControlers.user currentUser) { ESetrr = eSetrr; CurrentUser = currentUser; }
    }

    public partial class clsDBChekAmaliat
    {
    }

    public partial class clsDBChekAmaliatHesab
    {
    }

    public partial class clsDBChekHeader
    {
    }

    public partial class clsDBChekLevel
    {
    }

    public partial class clsDBChekRooz
    {
    }

    public partial class clsDBClienteleClubGroup
    {
    }

    public partial class clsDBCnfHesab
    {
    }

    public partial class clsDBCommon
    {
        /// <summary>
        /// The fiscal years up to the given one, as the ID/Name table a year choice lists (ID the year,
        /// Name its title).
        /// </summary>
        public System.Data.DataTable GetYears(int salmali, string expressionTable)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            using (var db = new LinqDataBaseDataContext())
                foreach (var y in System.Linq.Enumerable.ToList(System.Linq.Queryable.OrderBy(System.Linq.Queryable.Where(db.salmalis, p => p.year_id <= salmali), p => p.year_id)))
                    dt.Rows.Add(y.year_id.ToString(), y.title);
            return dt;
        }

        /// <summary>
        /// Which of the three floating levels are switched on, and their titles: settings HESAB_LEVEL1..3
        /// ("1" or "True" is on) and LEVEL1..3 of dbo.cnf. A level without a setting is off.
        /// </summary>
        public void GetActiveLevelAfloat(out bool HESAB_LEVEL1, out string LEVEL1, out bool HESAB_LEVEL2, out string LEVEL2,
            out bool HESAB_LEVEL3, out string LEVEL3, global::Utilities.EnSetrr ESetrr)
        {
            System.Collections.Generic.Dictionary<string, string> c;
            using (var db = new LinqDataBaseDataContext())
                c = System.Linq.Enumerable.ToDictionary(System.Linq.Queryable.Where(db.cnfs, p => p.code.StartsWith("HESAB_LEVEL") || p.code.StartsWith("LEVEL")), p => p.code.ToUpper(), p => p.txt ?? "");
            System.Func<string, string> get = k => c.ContainsKey(k) ? c[k] : "";
            System.Func<string, bool> on = k => get(k) == "1" || get(k).ToLower() == "true";
            HESAB_LEVEL1 = on("HESAB_LEVEL1"); LEVEL1 = get("LEVEL1");
            HESAB_LEVEL2 = on("HESAB_LEVEL2"); LEVEL2 = get("LEVEL2");
            HESAB_LEVEL3 = on("HESAB_LEVEL3"); LEVEL3 = get("LEVEL3");
        }
    }

    public partial class clsDBCurrentUserCreator
    {
    }

    public partial class clsDBDailyStatus
    {
        public partial class DailyStatusPropertiesSet { }
    }

    public partial class clsDBDorehShilat
    {
        public string idb { get; set; }
    }

    public partial class clsDBFactor
    {
        public enum EnDBErrFactor { Succsess, FactorClosed, FactorRowsDeleted, ChkKolMablagh }
    }

    public partial class clsDBFactorRoozH
    {
    }

    public partial class clsDBFeedingStructure
    {
        public partial class FeedingStructurePropertiesSet { }
        public partial class FeedingStructuresDateRangePropertiesList { }
    }

    public partial class clsDBFishery
    {
        public partial class ObjectType { }
    }

    public partial class clsDBFisheryReports
    {
        public static class ReportType
        {
            public const string Factor = "Factor";
        }
    }

    public partial class clsDBGroups
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBGroups(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBHadafFrosh
    {
    }

    public partial class clsDBHesab
    {
        public static string objManager { get; set; }
    }

    public partial class clsDBHidenTemplate
    {
    }

    public partial class clsDBLevelAfloatPoint
    {
    }

    public partial class clsDBLevelAfloatRelation
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBLevelAfloatRelation(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBLevelAfloatScheduling
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBLevelAfloatScheduling(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBLevelAfloatSchedulingDetail
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBLevelAfloatSchedulingDetail(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBLevelAfloats
    {
    }

    public partial class clsDBLevels
    {
        public static string LevelHesabDictionary { get; set; }
    }

    public partial class clsDBOtherControler
    {
    }

    public partial class clsDBParameter
    {
        public string FieldsName { get; set; }
        public string FieldsValue { get; set; }
        public string SympolInEquality { get; set; }
    }

    public partial class clsDBRasChek
    {
    }

    public partial class clsDBRooz
    {
    }

    public partial class clsDBRoozAnnex
    {
    }

    public partial class clsDBRoozHeader
    {
        public List<clsDBRooz> fk_DBRoozBody { get; set; } = new List<clsDBRooz>();
        public long UserId { get; set; }
    }

    public partial class clsDBRoozUser
    {
    }

    public partial class clsDBSMSPattern
    {
        public int ID { get; set; }
        public string LinqDB { get; set; }
        public string Setrr { get; set; }
        public string SMSPattern { get; set; }
    }

    public partial class clsDBSMSPatternItems
    {
        public string Setrr { get; set; }
        public DataBaseControlers.smspatternitem smspatternitem { get; set; }
    }

    public partial class clsDBSSharh
    {
        /// <summary>The titles whose column compares with the value as the parameter says (such as Sharh_Group = 2), by code.</summary>
        public System.Collections.Generic.List<ssharh> fetchlist(clsDBParameter parameter, string title, int code)
        {
            using (var db = new LinqDataBaseDataContext())
                return System.Linq.Enumerable.ToList(db.ExecuteQuery<ssharh>(
                    "SELECT * FROM [dbo].[ssharh] WHERE [" + parameter.FieldsName + "] " + parameter.SympolInEquality + " {0} ORDER BY [Code]",
                    parameter.FieldsValue));
        }
    }

    public partial class clsDBStockHolder
    {
    }

    public partial class clsDBStockHolderBuy
    {
    }

    public partial class clsDBStockSetting
    {
    }

    public partial class clsDBStore
    {
    }

    public partial class clsDBSubAgent
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBSubAgent(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBTel
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBTel(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBTelDetails
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBTelDetails(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBTelMobile
    {
    }

    public partial class clsDBTelPhone
    {
    }

    public partial class clsDBTitle
    {
    }

    public partial class clsDBUseConcourse
    {
        public DataBaseControlers.LinqDataBaseDataContext DataContext { get; set; }
        public clsDBUseConcourse(DataBaseControlers.LinqDataBaseDataContext dataContext) { DataContext = dataContext; }
    }

    public partial class clsDB_Column
    {
        public string CDORG { get; set; }
    }

    public partial class clsDB_MarkazRoozHoghough
    {
        public static string We_Cr { get; set; }
        public partial class MarkazRoozHoghoughPropertiesList { }
    }

    public partial class clsDB_Relation_Hoghough_Riz
    {
        public static class T_Relation_Hoghough_Riz
        {
            public const string ColumnNamesMatching = "ColumnNamesMatching";
        }
        public partial class Relation_Hoghough_Riz_PropertiesSet { }
    }

    public partial class clsDB_SettingDailyFunction
    {
        public partial class SettingDailyFunctionPropertiesList { }
    }

    public partial class clsDB_Shakhs
    {
    }

    public partial class clsDB_parameter
    {
        public enum ParameterCode { All, Elat_Mamooriat, Jalase, Olgo_Mamoriat, Sayer, Settings111, TarifSal9, Ezafat, Morakhasi, GupPezeshki, Morekhasi, Nobat, Pezeshki, Kasri, Tatil, Mamoriat }
    }

    public partial class clsDB_settingsanadhoghough
    {
        public partial class SettingsanadhoghoughPropertiesList { }
    }

    public partial class clsDBstockholderHesab
    {
    }
}
