using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers
{
    public partial class AccountChart
    {
    }

    public partial class AccountFilter
    {
    }

    public partial class AdminTools
    {
    }

    public partial class AppSetting
    {
        public int AgsatDarDay { get; set; }
        public int AgsatDarVamDay { get; set; }
        public int AgsatParDay { get; set; }
        public int AgsatParVamDay { get; set; }
        public bool AlarmBachNumber { get; set; }
        public string AlarmBirthDate { get; set; }
        public bool AlarmFakturModat { get; set; }
        public string AlarmSpouseBirthDate { get; set; }
        public decimal BebexPrice { get; set; }
        public string BirthDate { get; set; }
        public int ChekDarDay { get; set; }
        public int ChekParDay { get; set; }
        public string CompanyName { get; set; }
        public bool IsArzeshAfzoodeActive { get; set; }
        public decimal PriceBuyForbite { get; set; }
        public decimal PriceSaleForbite { get; set; }
        public int RuzModatFactor { get; set; }
        public bool ShowSefaresh { get; set; }
        public string SpouseBirthDate { get; set; }
        public bool UseVolumeLicense { get; set; }
    }

    public partial class ArrayEndOfGrid
    {
        public bool IsNumberRow { get; set; }
        public string Key { get; set; }
        public string ValueType { get; set; }
    }

    public partial class BankHesab
    {
    }

    public partial class BasicInfoController
    {
        public string EnBasicInfoTable { get; set; }
    }

    public partial class BrowseInGridOneValueControl
    {
        public string Left { get; set; }
        public int Top { get; set; }
    }

    public partial class BrowseSortInGridViewControl
    {
        public string Left { get; set; }
        public int Top { get; set; }
        public string txtOnvan { get; set; }
    }

    public partial class BrowseSumGroupByKalaAndItsDetails
    {
        public string Height { get; set; }
        public string Left { get; set; }
        public int Top { get; set; }
        public string Width { get; set; }
    }

    public partial class BrowseSumTedadGroupByKalaDAL
    {
    }

    public partial class ButtonGradientColor
    {
        public string Start { get; set; }
    }

    public partial class Cheque_Daryaftani_Search
    {
    }

    public partial class ClassLibrary1
    {
        public string DebugMemory { get; set; }
        public string DesktopAlert { get; set; }
    }

    public partial class Class_All
    {
    }

    public partial class ClsViewReportSellVisitor
    {
        public string cName { get; set; }
        public string GlGroupName { get; set; }
    }

    public partial class ClsViewStore
    {
        public long ID { get; set; }
    }

    public partial class Constants
    {
        public string BusinessUtilities { get; set; }
        public string ClsMessage { get; set; }
        public string ClsParamUtilitis { get; set; }
        public string ClsUtilitis { get; set; }
        public string CodeColumn { get; set; }
        public string factorTitle { get; set; }
        public string factorType { get; set; }
        public string KeyCtrl { get; set; }
        public string ListMetod { get; set; }
    }

    public partial class CostExtraField
    {
    }

    public partial class CostGroup
    {
    }

    public partial class CurrentUsers
    {
        public string AccessTools { get; set; }
        public string amin8Database { get; set; }
        public string Branch_Name { get; set; }
        public long BranchID { get; set; }
        public string CodeUser { get; set; }
        public long CompanyID { get; set; }
        public long CurrentDorehPeriodId { get; set; }
        public string DataSets { get; set; }
        public string DorehControlMode { get; set; }
        public string Family { get; set; }
        public string id { get; set; }
        public string ID { get; set; }
        public string IDParentBranch { get; set; }
        public long MKod { get; set; }
        public string Moassese_Name { get; set; }
        public string Name { get; set; }
        public string Schema_Name { get; set; }
        public string Security_DefinitionGridFields_AddShowGrid { get; set; }
        public string SeeAllGoodsByStockInvoice { get; set; }
        public string user_name { get; set; }
        public string User_Name { get; set; }
        public string UserCode1 { get; set; }
        public string UserCode2 { get; set; }
        public string UserCode3 { get; set; }
        public long UserId { get; set; }
        public string UserInfo { get; set; }
        public string UserName { get; set; }
        public string UsName { get; set; }
        public long year_id { get; set; }
        public string Zone { get; set; }
    }

    public partial class DB
    {
    }

    public partial class DBSelectContext
    {
    }

    public partial class DataBaseUtilities
    {
    }

    public partial class DataBaseWorker
    {
        public string ErrorMessage { get; set; }
        public bool IsError { get; set; }
    }

    public partial class DataSet1
    {
        public string Tables { get; set; }
    }

    public partial class DevexpressControler
    {
    }

    public partial class DoC_assign_no
    {
    }

    public partial class ESetrr
    {
        public bool AdamAzTarighToTarikh { get; set; }
        public string Database { get; set; }
        public string DateType { get; set; }
        public bool English { get; set; }
        public string Font { get; set; }
        public bool Ins { get; set; }
        public bool IsXwin { get; set; }
        public string listDefaultSetting { get; set; }
        public string LogPath { get; set; }
        public bool MajbooriBuyGoroohKala { get; set; }
        public string MasterSelected { get; set; }
        public string Password { get; set; }
        public string PmnAddAmin8LevelAfloat { get; set; }
        public bool SalamatAddElsanex { get; set; }
        public string Server { get; set; }
        public string ShomareSerialBarname { get; set; }
        public string SortF { get; set; }
        public string TahayeKonande { get; set; }
        public decimal TedadTakhfifHesab { get; set; }
        public decimal TedadTakhfifSatr { get; set; }
        public string TitleFooter { get; set; }
        public string TitleGrid { get; set; }
        public string User { get; set; }
        public double zarib { get; set; }
    }

    public enum EnFormState
    {
        None
    }

    public partial class FormController
    {
    }

    public partial class ItemInfo
    {
    }

    public partial class LevelAfloatType
    {
        public string KalaMostaghim { get; set; }
    }

    public partial class Library
    {
        public string Messages { get; set; }
    }

    public partial class ListComboCode
    {
        public decimal OperationMojodi { get; set; }
        public decimal TypePrice { get; set; }
    }

    public partial class MasterSanadSearch
    {
    }

    public partial class MbtnShowPic
    {
        public string Tag { get; set; }
        public bool Visible { get; set; }
    }

    public partial class Messages
    {
        public string AminMessages { get; set; }
        public string CurrentLanguageValues { get; set; }
        public string ErrorMessages { get; set; }
        public string FMessageInfo { get; set; }
        public string Forms { get; set; }
        public string IconType { get; set; }
        public string MyMessageBox { get; set; }
        public string QuestionMessage { get; set; }
    }

    public partial class MoeinQoroh
    {
    }

    public partial class Moeins
    {
    }

    public partial class MyObject
    {
        public string boItem { get; set; }
        public string cPhotoPath { get; set; }
        public bool ShowData { get; set; }
        public string txtPathImage { get; set; }
        public string txtPrintTarikh { get; set; }
        public string txtTitleGroup { get; set; }
    }

    public partial class Opratinal_Action
    {
    }

    public partial class ParamAccess
    {
        public string CompanyName { get; set; }
    }

    public partial class ParametersName
    {
        public string BranchID { get; set; }
        public string CompanyID { get; set; }
        public string CurrentDate { get; set; }
        public string MyLang { get; set; }
        public string Time { get; set; }
        public string TimeTo { get; set; }
        public string WorkStationID { get; set; }
    }

    public partial class PreviewKeysToDice
    {
    }

    public partial class ProjectTimeSummary
    {
    }

    public partial class ReportViewerForm
    {
        public bool ShowPrintDialog { get; set; }
    }

    public partial class Sanad
    {
    }

    public partial class SanadTitleForm
    {
    }

    public partial class Sanadgozashtan
    {
    }

    public partial class SarfaslLock
    {
    }

    public partial class SendEvent
    {
    }

    public partial class Server
    {
        public string CurrentComLangKey { get; set; }
    }

    public partial class SetrrDataBase
    {
    }

    public partial class StaticListDocType
    {
        public string EnumDocTypeName { get; set; }
    }

    public partial class TableColumnSetting
    {
        public string __ColumnName { get; set; }
        public string _DBColumnDesc { get; set; }
        public string _DBColumnName { get; set; }
        public string ColumnName { get; set; }
        public string DataType { get; set; }
        public string DefaultValueInImport { get; set; }
        public string DisplayName { get; set; }
        public string ImportColumnSetting { get; set; }
        public string IsNullable { get; set; }
        public long KID { get; set; }
        public string Properties { get; set; }
        public string TableColumnSettingID { get; set; }
        public string TableName { get; set; }
    }

    public partial class Utility
    {
        public bool CheckCoReportInCode { get; set; }
        public string DgvFormatCurrency { get; set; }
        public string FieldNameCmNorRep { get; set; }
        public string PG_BrowseSs { get; set; }
    }

    public partial class WorkFlowRule
    {
        public string Report_users { get; set; }
    }

    public partial class ___EditRelationMaliatHoghoghRiz
    {
        public long RecentlyAddCode { get; set; }
    }

    public partial class _parameter
    {
        public long ID { get; set; }
        public string Month { get; set; }
        public string ParameterName { get; set; }
        public bool ParameterSelect { get; set; }
        public string Parent { get; set; }
        public string Year { get; set; }
    }

    public partial class _personalmonth
    {
        public string _DBStatus { get; set; }
        public int Month { get; set; }
        public decimal PersonalAmount1 { get; set; }
        public decimal PersonalAmount10 { get; set; }
        public decimal PersonalAmount2 { get; set; }
        public decimal PersonalAmount3 { get; set; }
        public decimal PersonalAmount4 { get; set; }
        public decimal PersonalAmount7 { get; set; }
        public decimal PersonalAmount8 { get; set; }
        public decimal PersonalAmount9 { get; set; }
        public int PersonalId { get; set; }
        public int Year { get; set; }
    }

    public partial class cls
    {
    }

    public partial class clsAccess
    {
    }

    public partial class clsBrow
    {
    }

    public partial class clsBugTracer
    {
    }

    public partial class clsCBO
    {
        public long LeafId { get; set; }
    }

    public partial class clsChangeSave
    {
    }

    public partial class clsChek
    {
        public partial class EnDBErrChek { }
    }

    public partial class clsClassIncDecAsasiAutomaticDocHeader
    {
    }

    public partial class clsCls
    {
    }

    public partial class clsColumnProperty
    {
    }

    public partial class clsCommonEnum
    {
        public string enuSubSystem { get; set; }
    }

    public partial class clsCompare
    {
        public string Greater { get; set; }
    }

    public partial class clsConPhrmStatic
    {
    }

    public partial class clsConstants
    {
        public string DatabaseType { get; set; }
    }

    public partial class clsConvertor
    {
    }

    public partial class clsCostMahsolats
    {
    }

    public partial class clsCostPlan
    {
    }

    public partial class clsDAL
    {
    }

    public partial class clsData
    {
    }

    public partial class clsDataAndSetting
    {
    }

    public partial class clsDataGridViewSetting
    {
    }

    public partial class clsDataGrideViewRenderer
    {
    }

    public partial class clsDatabase
    {
    }

    public partial class clsDefine
    {
    }

    public partial class clsDirectory
    {
    }

    public partial class clsDravirix
    {
    }

    public partial class clsDynamicProperty
    {
    }

    public partial class clsEnumUti
    {
    }

    public partial class clsEshterak
    {
    }

    public partial class clsExQuery
    {
        public string StrQuery { get; set; }
    }

    public partial class clsFennotroLock
    {
    }

    public partial class clsFilterExpression
    {
    }

    public partial class clsGalvazo
    {
    }

    public partial class clsGeneral
    {
    }

    public partial class clsGetPrice
    {
    }

    public partial class clsHelper
    {
    }

    public partial class clsInitialization
    {
    }

    public partial class clsKala
    {
    }

    public partial class clsKol
    {
        public string Code { get; set; }
        public int Id { get; set; }
        public int LevelAfloatID1 { get; set; }
        public int LevelAfloatID2 { get; set; }
        public int LevelAfloatID3 { get; set; }
        public string MahHesab { get; set; }
        public bool Mali { get; set; }
        public string Onvan { get; set; }
        public int OwnerKol { get; set; }
        public int OwnerN { get; set; }
        public long Saghf_Etbar { get; set; }
        public long Saghf_EtbarMojoodi { get; set; }
        public int TypeClass { get; set; }
    }

    public partial class clsList
    {
    }

    public partial class clsLog
    {
    }

    public partial class clsMahiat
    {
    }

    public partial class clsMainMenu
    {
        public string FromOutCurrentUsers { get; set; }
        public bool IsDoingSaveInClose { get; set; }
    }

    public partial class clsMassageBox
    {
        public string DialogResult { get; set; }
    }

    public partial class clsMessageBoxHolder
    {
    }

    public partial class clsMessageBoxHolders
    {
    }

    public partial class clsMethodCaller
    {
    }

    public partial class clsMojoodySetrresh
    {
    }

    public partial class clsN
    {
        public int MapId { get; set; }
    }

    public partial class clsNoticeBoard
    {
        public int CountUserSee { get; set; }
        public string Date { get; set; }
        public string Deactive { get; set; }
        public string File_ID_Attach { get; set; }
        public string Message { get; set; }
        public long NoticeBoard_ID { get; set; }
        public long Owner_ID { get; set; }
        public int radif { get; set; }
        public string Roles { get; set; }
        public string Subject { get; set; }
        public string Time { get; set; }
        public string User_ID_Sabt { get; set; }
        public string UserRoleName_Sabt { get; set; }
    }

    public partial class clsOk_Cancel
    {
    }

    public partial class clsOrders
    {
        public string CodeCharge { get; set; }
        public string CodeHesabCustomer { get; set; }
        public string CodeTafsiliPerson { get; set; }
        public decimal dberrRoundDarsad { get; set; }
        public string dberrRoundFactor { get; set; }
        public long pric_count { get; set; }
        public long PricRound { get; set; }
        public long sum_price { get; set; }
    }

    public partial class clsOut<T>
    {
        public string Mt { get; set; }
        public string Result { get; set; }
        public string Status { get; set; }
    }

    public partial class clsPic
    {
        public string ArrowRight32 { get; set; }
        public string Exit32 { get; set; }
        public string PayPrint32 { get; set; }
    }

    public partial class clsPrint
    {
        public string PrintViewer { get; set; }
    }

    public partial class clsPrintController
    {
    }

    public partial class clsPrintIQ1
    {
    }

    public partial class clsPublic
    {
    }

    public partial class clsReportKhalaseKharidForoush
    {
    }

    public partial class clsRooz
    {
    }

    public partial class clsSMS
    {
        public string clsSMSPattern { get; set; }
        public string sample { get; set; }
        public string sampleAfter { get; set; }
        public string sampleBefroe { get; set; }
        public string TagMatchEvaluator { get; set; }
    }

    public partial class clsSearch
    {
        public string ControlerFilterOn { get; set; }
    }

    public partial class clsSelection
    {
        public string SelectAll { get; set; }
        public int SelectRow { get; set; }
        public string UnSelectAll { get; set; }
    }

    public partial class clsSendEMmail
    {
        public string attachement { get; set; }
        public string Body { get; set; }
        public string From { get; set; }
        public string lstcnf { get; set; }
        public string Subject { get; set; }
        public string To { get; set; }
    }

    public partial class clsShortcutKey
    {
    }

    public partial class clsShowMessage
    {
        public string DoExit { get; set; }
        public string DoNext { get; set; }
        public string DoPre { get; set; }
        public string EnDeliveryMessage { get; set; }
        public string EnMessage { get; set; }
        public string ListMessage { get; set; }
    }

    public partial class clsStringFormating
    {
    }

    public partial class clsTagFilter
    {
        public partial class clsTagFilterAnbar { }
    }

    public partial class clsTransaction
    {
    }

    public partial class clsUserController
    {
        public bool CheckFilterAs { get; set; }
    }

    public partial class clsValidateNumTel
    {
    }

    public partial class clsValidationControles
    {
        public string ValidationControles { get; set; }
    }

    public partial class clsWhereFields
    {
    }
}
