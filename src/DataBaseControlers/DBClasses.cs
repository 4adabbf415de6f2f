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
    }

    public partial class ClsDBSelectsLevel
    {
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
        public static string EnDBErrFactor { get; set; }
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
        public static string ReportType { get; set; }
    }

    public partial class clsDBGroups
    {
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
    }

    public partial class clsDBLevelAfloatScheduling
    {
    }

    public partial class clsDBLevelAfloatSchedulingDetail
    {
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
        public string smspatternitem { get; set; }
    }

    public partial class clsDBSSharh
    {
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
    }

    public partial class clsDBTel
    {
    }

    public partial class clsDBTelDetails
    {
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
        public static string T_Relation_Hoghough_Riz { get; set; }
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
        public partial class ParameterCode { }
    }

    public partial class clsDB_settingsanadhoghough
    {
        public partial class SettingsanadhoghoughPropertiesList { }
    }

    public partial class clsDBstockholderHesab
    {
    }
}
