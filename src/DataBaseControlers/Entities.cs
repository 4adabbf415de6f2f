using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    public partial class aBubButtonCaller
    {
    }

    public partial class aTextBoxCaller
    {
    }

    public partial class accountheaderforstockholder
    {
        public decimal Fld_CodeHesab { get; set; }
        public int Fld_EGroup { get; set; }
        public int Fld_EType { get; set; }
        public int Fld_ID { get; set; }
        public bool Fld_IsGroup { get; set; }
        public int Fld_NATURE { get; set; }
        public string Fld_OnvanHesab { get; set; }
        public long Fld_SooratHesabToGroupCode { get; set; }
        public int ItemID { get; set; }
    }

    public partial class active
    {
        public partial class FormManager { }
        public partial class Button { }
        public partial class ToolBarManager { }
        public partial class BubbleButton { }
    }

    public partial class aspnet_Users
    {
    }

    public partial class barcode
    {
        public DataBaseControlers.user CurrentUsers { get; set; }
        public global::Utilities.EnSetrr ESetrr { get; set; }
        public System.Collections.Generic.List<RowValidationMessage> ValidationMessage { get; set; } = new System.Collections.Generic.List<RowValidationMessage>();
    }

    public partial class barcodepattern
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public barcodepattern(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }

        /// <summary>The goods code a label pattern prints: the value of the pattern's "Kala" item, else the pattern's own
        /// number; handed back in codeKala as well.</summary>
        public int ReadKala(int recognition, ref string codeKala)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var item = System.Linq.Enumerable.FirstOrDefault(System.Linq.Queryable.Where(db.barcodepatternitems, p => p.Recognition == recognition && p.Field == "Kala"));
                int code;
                if (item == null || !int.TryParse(item.Value, out code))
                    code = recognition;
                codeKala = code.ToString();
                return code;
            }
        }
    }

    public partial class calendar
    {
        /// <summary>The day, as a Persian date (yyyy/MM/dd).</summary>
        public string Date { get; set; }

        public override string ToString() { return Date; }
    }

    public partial class clDB
    {
    }

    public partial class clienteleclubgroup
    {
        public string GroupName { get; set; }
    }

    public partial class column
    {
        public string ColumnName { get; set; }
        public string TypeName { get; set; }
    }

    public partial class control
    {
        public bool Selected { get; set; }
        public int ServiceID { get; set; }
        public string ControlName { get; set; }
        public int? ControlRefID { get; set; }
    }

    public partial class controls
    {
    }

    public partial class crmcallmobile
    {
    }

    public partial class customReportPrm
    {
    }

    public partial class data_base1
    {
    }

    public partial class database
    {
    }

    public partial class decimaltxt
    {
    }

    /// <summary>An action of the SMS services (add, edit, group send), for the screen's use.</summary>
    public delegate void delegate_EditSMSService(global::Utilities.EnSetrr setrr);

    public partial class dlgOnListChange
    {
    }

    public enum enmKeyNames
    {
        del, exit, jadid, main, preview, preview1, print, sabt, save, search, select_all, select_row, select_row_reverse, sort
    }

    public partial class faceSylerioDataContext
    {
        /// <summary>The change pieces of the workstations, planned against actual use, as the database holds them now
        /// (the change piece dialog saves through its own context).</summary>
        public static System.Linq.IQueryable<Class.F_Cost.clsViewCostChangePiece> CostChangePiece_View
        {
            get { return new LinqDataBaseDataContext { ObjectTrackingEnabled = false }.GetTable<Class.F_Cost.clsViewCostChangePiece>(); }
        }
        /// <summary>The goods used at the workstations, a line per date, goods item and invoice.</summary>
        public static System.Linq.IQueryable<Class.F_Cost.clsViewCostUsedMaterialInMonth> CostUsedMaterialInMonth_View
        {
            get { return LinqDataBaseDataContext.CurrentContext.GetTable<Class.F_Cost.clsViewCostUsedMaterialInMonth>(); }
        }
    }

    public partial class factorchecked
    {
        public long fId { get; set; }
    }

    public partial class financeyear
    {
        public static string CurrentYear_CodeFix { get; set; }
    }

    /// <summary>The standard table style of a list screen's grid.</summary>
    public partial class gleListBond_SatandardTableStyle : Elsanex.Amin8GridTableStyle
    {
    }

    public partial class hesabsaghfetebarmoshtarak
    {
        public decimal Code_Hesab_Moshtarak { get; set; }
        public int Code_Hesab_Mostaghel { get; set; }
        public decimal Code_system_asnad { get; set; }
    }

    /// <summary>A template hidden from a user (table dbo.hidentemplate): the template's ID and the user's.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.hidentemplate")]
    public partial class hidentemplate
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long IDUser { get; set; }

        /// <summary>Gives the user back every template hidden from them.</summary>
        public static void DeleteByUser(int idUser)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.hidentemplates.DeleteAllOnSubmit(db.hidentemplates.Where(h => h.IDUser == idUser));
                db.SubmitChanges();
            }
        }
    }

    public enum idPermission
    {
        Employee, Manager, Programmer
    }

    public partial class keyItem
    {
        public keyItem(System.Windows.Forms.Keys key)
        {
            Key = key;
        }

        /// <summary>A key with a modifier (Alt, Control, Shift) held.</summary>
        public keyItem(System.Windows.Forms.Keys modifier, System.Windows.Forms.Keys key)
        {
            Key = modifier | key;
        }

        public System.Windows.Forms.Keys Key { get; private set; }
    }

    public partial class listex<T>
    {
    }

    public partial class mReSize
    {
    }

    public partial class mtable
    {
        public string Caption { get; set; }
        public string RadifOfTable { get; set; }
    }

    public partial class mtableLogin
    {
        public string LoginDate { get; set; }
    }

    /// <summary>A combo box of a screen's edit panel; DataField names the column of the screen's grid it stands for.</summary>
    public partial class myCombo : System.Windows.Forms.ComboBox
    {
        public string DataField { get; set; }
    }

    /// <summary>A text box of a screen's edit panel; DataField names the column of the screen's grid it stands for.</summary>
    public partial class myTextBox : System.Windows.Forms.TextBox
    {
        public string DataField { get; set; }
    }

    public partial class porsantpattern
    {
    }

    public partial class registryKey
    {
        public static string GaugeFormat { get; set; }
        public static int GaugeMajorTickCount { get; set; }
        public static string GaugeRange { get; set; }
        public static string GaugeRange0Color { get; set; }
        public static string GaugeTickmarkShowText { get; set; }
    }

    public partial class roozannex
    {
    }

    /// <summary>An item (tag) of an SMS pattern: which field, where in the text, and its days before/after a date (table dbo.SMSPatternItem).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.SMSPatternItem")]
    public partial class smspatternitem
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public int? ChangeAfterDayCount { get; set; }
        [System.Data.Linq.Mapping.Column] public int? ChangeBeforeDayCount { get; set; }
        [System.Data.Linq.Mapping.Column] public int IDListItem { get; set; }
        [System.Data.Linq.Mapping.Column] public int Position { get; set; }
        [System.Data.Linq.Mapping.Column] public int Priority { get; set; }
        [System.Data.Linq.Mapping.Column] public int SMSPatternID { get; set; }
        [System.Data.Linq.Mapping.Column] public int SMSPatternItemType { get; set; }
    }

    public partial class ssharh
    {
    }

    public partial class stFactor
    {
    }

    public partial class stHelpMe
    {
    }

    public partial class stTitle
    {
    }

    public partial class stocksetting
    {
    }

    /// <summary>A power substation (post) an account belongs to (table dbo.substation).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.substation")]
    public partial class substation
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long SubstationID { get; set; }
        [System.Data.Linq.Mapping.Column] public string SubstationName { get; set; }
    }

    public partial class surface
    {
    }

    public partial class telrelation
    {
    }

    public partial class usercontroler
    {
        /// <summary>Grants (or takes back) one permission ("Del", "Create", "Edit", "View") on a screen's column to a user.</summary>
        public static void SetPermissionsColumn(int userId, string formName, string columnName, string permission, bool value)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.GetTable<PermissionsColumn>().FirstOrDefault(p => p.UserID == userId && p.FormName == formName
                    && p.ColumnName == columnName && p.Permission == permission);
                if (row == null)
                    db.GetTable<PermissionsColumn>().InsertOnSubmit(row = new PermissionsColumn
                    { UserID = userId, FormName = formName, ColumnName = columnName, Permission = permission });
                row.Value = value;
                db.SubmitChanges();
            }
        }
    }

    public partial class usp_Oftens_TBLsettingOnlinePanel_SelectResult
    {
    }

    public partial class usp_Oftens_TBLsettingOnline_SelectResult
    {
    }

    public partial class workflow
    {
    }

    public partial class xGridCoulmnFormat
    {
        public string ColName { get; set; }
        public string Format { get; set; }
    }

    public partial class zalmerex_financialYearEntity
    {
        public decimal Code { get; set; }
    }
}
