using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    public partial class AdminTools
    {
    }

    public partial class AppSetting
    {
        public static int AgsatDarDay { get; set; }
        public static int AgsatDarVamDay { get; set; }
        public static int AgsatParDay { get; set; }
        public static int AgsatParVamDay { get; set; }
        public static bool AlarmBachNumber { get; set; }
        public static bool AlarmBirthDate { get; set; }
        public static bool AlarmFakturModat { get; set; }
        public static bool AlarmSpouseBirthDate { get; set; }
        public static string BebexPrice { get; set; }
        public static string BirthDate { get; set; }
        public static int ChekDarDay { get; set; }
        public static int ChekParDay { get; set; }
        public static string CompanyName { get; set; }
        public static bool IsArzeshAfzoodeActive { get; set; }
        public static string PriceBuyForbite { get; set; }
        public static string PriceSaleForbite { get; set; }
        public static int RuzModatFactor { get; set; }
        public static bool ShowSefaresh { get; set; }
        public static string SpouseBirthDate { get; set; }
        public static bool UseVolumeLicense { get; set; }
        /// <summary>Report filters: whether the to-date must be given, and the goods group.</summary>
        public static bool AdamAzTarighToTarikh { get; set; }
        public static bool MajbooriBuyGoroohKala { get; set; }
        /// <summary>Whether the organisational levels are in use, and offered on the report filters.</summary>
        public static bool SalamatAddElsanex { get; set; }
        public static bool PmnAddAmin8LevelAfloat { get; set; }
        /// <summary>The report headers: who prepared them, the telephone, the waybill serial and the discount counts.</summary>
        public static string TahayeKonande { get; set; }
        public static string Telephone1 { get; set; }
        public static string ShomareSerialBarname { get; set; }
        public static int TedadTakhfifHesab { get; set; }
        public static int TedadTakhfifSatr { get; set; }
    }

    public partial class ArrayEndOfGrid
    {
        public bool IsNumberRow { get; set; }
        public string Key { get; set; }
        public global::Utilities.ValueType ValueType { get; set; }
    }

    public partial class BasicInfoController
    {
        public enum EnBasicInfoTable { ParaMonth, ParaDayType }
    }

    public partial class BrowseSumTedadGroupByKalaDAL
    {
    }

    public enum ButtonGradientColor
    {
        Start
    }

    public partial class ClassLibrary1
    {
        public static string DebugMemory { get; set; }
        public static string DesktopAlert { get; set; }
    }

    public partial class Class_All
    {
        /// <summary>Prints the table with its title and subtitle (preview: in a window), the columns at the widths given.</summary>
        public static void PrintDt(System.Data.DataTable table, System.Collections.Generic.List<int> widths, bool rightToLeft, string title, string subTitle,
            bool landscape, bool preview, bool sum, string align, string paper)
        {
            var report = new Stubs.Reports.PlainReport { Title = title };
            report.SetParameter("paramReportTitle", title);
            report.SetParameter("paramSubTitle", subTitle);
            report.AddData("Dt", table);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }
    }

    public partial class ClsViewStore
    {
        public long ID { get; set; }
        public global::Utilities.EnSetrr ESetrr { get; set; }
        public ClsViewStore(global::Utilities.EnSetrr eSetrr) { ESetrr = eSetrr; }
    }

    public partial class Constants
    {
        public string BusinessUtilities { get; set; }
        public string ClsMessage { get; set; }
        public string ClsParamUtilitis { get; set; }
        public string ClsUtilitis { get; set; }
        /// <summary>The caption of an invoice's kind, and the name of an invoice, in the screens' texts.</summary>
        public static string factorType { get; set; } = "نوع فاکتور";
        public static string CodeColumn { get; set; }
        public static string factorTitle { get; set; } = "فاکتور";
        public static string KeyCtrl { get; set; } = ", Control";
        public static class ListMetod
        {
            public const string Afrad = "Afrad";
            public const string Tafzili = "Tafzili";
            public const string GheirTafzili = "GheirTafzili";
            public const string Mostaghel = "Mostaghel";
        }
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

        // mgmt: shareholders: the shareholders' list, its failure told through IsError and ErrorMessage
        public DataBaseWorker() { }

        public DataBaseWorker(bool catchErrors, bool readOnly)
        {
            CatchErrors = catchErrors;
        }

        public bool CatchErrors { get; private set; }

        /// <summary>The shareholders by number; none, with the error kept, where the database can't be read.</summary>
        public System.Collections.Generic.List<stockholder> GetAllStockHolder()
        {
            try
            {
                using (var db = new LinqDataBaseDataContext())
                    return System.Linq.Enumerable.ToList(System.Linq.Queryable.OrderBy(db.GetTable<stockholder>(), s => s.ID));
            }
            catch (System.Exception e) when (CatchErrors)
            {
                IsError = true;
                ErrorMessage = e.Message;
                return new System.Collections.Generic.List<stockholder>();
            }
        }
    }

    /// <summary>The data set a screen hands its report rows in.</summary>
    public partial class DataSet1 : System.Data.DataSet
    {
    }

    public partial class DevexpressControler
    {
        /// <summary>Makes the cell of that column in the grid's last row current, when the grid has rows.</summary>
        public static void MoveLast(System.Windows.Forms.DataGridView grid, int column)
        {
            if (grid.Rows.Count > 0 && column >= 0 && column < grid.Columns.Count)
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[column];
        }

        /// <summary>Makes the cell of that column in the grid's first row current, when the grid has rows.</summary>
        public static void MoveFirst(System.Windows.Forms.DataGridView grid, int column)
        {
            if (grid.Rows.Count > 0 && column >= 0 && column < grid.Columns.Count)
                grid.CurrentCell = grid.Rows[0].Cells[column];
        }
    }

    public enum EnFormState
    {
        None
    }

    public partial class FormController
    {
        /// <summary>
        /// Lets the user choose the grid's columns that are shown (a check list of the columns); the choice is
        /// kept as the user's view permissions of the screen's columns and applied to the grid.
        /// </summary>
        public static void SetGridSetting(string formName, System.Windows.Forms.DataGridView grid, int userId)
        {
            using (var dialog = new System.Windows.Forms.Form { Text = "تنظیم ستون ها", RightToLeft = System.Windows.Forms.RightToLeft.Yes, RightToLeftLayout = true,
                       StartPosition = System.Windows.Forms.FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(300, 360) })
            {
                var list = new System.Windows.Forms.CheckedListBox { Dock = System.Windows.Forms.DockStyle.Fill, CheckOnClick = true };
                var ok = new System.Windows.Forms.Button { Text = "تایید", DialogResult = System.Windows.Forms.DialogResult.OK, Dock = System.Windows.Forms.DockStyle.Bottom };
                var columns = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().ToList();
                foreach (var c in columns)
                    list.Items.Add(c.HeaderText, c.Visible);
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                for (int i = 0; i < columns.Count; i++)
                {
                    columns[i].Visible = list.GetItemChecked(i);
                    usercontroler.SetPermissionsColumn(userId, formName, columns[i].Name, "View", columns[i].Visible);
                }
            }
        }
    }

    public partial class ItemInfo
    {
        /// <summary>Tells the user that the record was not saved, and why.</summary>
        public static void ErrorInsertMessage(System.Exception ex)
        {
            UserControls.UCMessageBox.Show("ثبت انجام نشد: " + ex.Message, "خطا", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>Tells the user that the code entered is not defined.</summary>
        public static void InformationMessage()
        {
            UserControls.UCMessageBox.Show("کد وارد شده تعریف نشده است", "اطلاعات", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>The code without the zeros it ends with.</summary>
        public static string LeaveZeroFromRightFinalStr(string code)
        {
            return (code ?? "").TrimEnd('0');
        }

        /// <summary>The code filled with zeros on its left up to the length.</summary>
        public static string FillZeroFromLeftFinalStr(string code, int length)
        {
            return (code ?? "").PadLeft(length, '0');
        }

        // payroll voucher settings: the payroll code is a payroll parameter's code, the accounting code an account's code
        public ItemInfo() { }

        public ItemInfo(int sal, global::Utilities.EnSetrr pESetrr)
        {
            Sal = sal;
            ESetrr = pESetrr;
        }

        public int Sal { get; set; }
        public global::Utilities.EnSetrr ESetrr { get; set; }

        /// <summary>The text a payroll code starts with (none: the code is typed whole).</summary>
        public static string ReturnHoghoghPreFix(int sal, global::Utilities.EnSetrr pESetrr)
        {
            return "";
        }

        /// <summary>The text an accounting code starts with (none: the code is typed whole).</summary>
        public static string ReturnHesabdariPreFix(global::Utilities.EnSetrr pESetrr)
        {
            return "";
        }

        /// <summary>The caption of a floating level.</summary>
        public static string getLevelTitle(global::Utilities.EnSetrr pESetrr, global::Utilities.EnLevel level)
        {
            return "کد سطح " + (level == global::Utilities.EnLevel.Level1 ? 1 : level == global::Utilities.EnLevel.Level2 ? 2 : 3) + " :";
        }

        /// <summary>The code of the floating level item with this ID; 0 when there is none.</summary>
        public static long getCodeNIC(long id, global::Utilities.EnSetrr eniC)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<levelafloat>().Where(l => l.IDLevelafloat == id).Select(l => l.IDLevelafloat).FirstOrDefault();
        }

        /// <summary>The title of the floating level item with this code.</summary>
        public static string getLevelAfloatTitle(long codeNIC)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<levelafloat>().Where(l => l.IDLevelafloat == codeNIC).Select(l => l.f_name).FirstOrDefault();
        }

        /// <summary>The parts of a payroll code; the first is null when the text is no code.</summary>
        public static void SaveLevelTafzili(string code, out int? code1, out int? code2, out int? code3, out int? code4)
        {
            SaveLevelTafzili(code, out code1, out code2, out code3);
            code4 = code1 == null ? null : 0;
        }

        /// <summary>The parts of an accounting code; the first is null when the text is no code.</summary>
        public static void SaveLevelTafzili(string code, out int? code1, out int? code2, out int? code3)
        {
            int whole;
            code1 = int.TryParse((code ?? "").Trim(), out whole) ? whole : null;
            code2 = code3 = code1 == null ? null : 0;
        }

        /// <summary>Whether a payroll parameter has this code.</summary>
        public bool SanadHoghoghiIsExistByCodes(int code1, int code2, int code3, int code4)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<_parameter>().Any(p => p.ParameterCode == code1);
        }

        /// <summary>The payroll code made of its parts.</summary>
        public static string ReturnHoghoghFullCodeByCodes(long kol, long moeen, long tafzili, long tafziliAlk, int sal, global::Utilities.EnSetrr pESetrr)
        {
            return kol.ToString();
        }

        public string getCreateCodeHoghoghi(long key1, long key2, long key3, long key4)
        {
            return ReturnHoghoghFullCodeByCodes(key1, key2, key3, key4, Sal, ESetrr);
        }

        /// <summary>The accounting code made of its parts, with the account's title.</summary>
        public static FullCodeHesabdariInfo ReturnHesabdariFullCodeByCodes(long kol, long moeen, long tafzili, long tafziliAlk, int sal, global::Utilities.EnSetrr pESetrr)
        {
            using (var db = new LinqDataBaseDataContext())
                return new FullCodeHesabdariInfo { StrHesabdariCode = kol.ToString(), StrHesabdariTitle = db.GetTable<hesab>().Where(h => h.code == kol).Select(h => h.title).FirstOrDefault() };
        }

        /// <summary>The account with this code; null when there is none.</summary>
        public ViewHesabdari getViewHesabdari(string code)
        {
            decimal value;
            if (!decimal.TryParse((code ?? "").Trim(), out value))
                return null;
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<hesab>().Where(h => h.code == value).Select(h => new ViewHesabdari { Code = h.code.ToString(), NameGroup3 = h.title }).FirstOrDefault();
        }

        /// <summary>Whether an account has the code made of these parts.</summary>
        public bool SanadHesabdariIsExistByCodes(int code1, int code2, int code3)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<hesab>().Any(h => h.code == code1);
        }

        public string getCreateCodeHesabdari(long key1, long key2, long key3)
        {
            return key1.ToString();
        }

        /// <summary>An account as the voucher settings show it: its code and title.</summary>
        public class ViewHesabdari
        {
            public string Code { get; set; }
            public string NameGroup3 { get; set; }
        }
    }

    /// <summary>An accounting code and the title of its account.</summary>
    public class FullCodeHesabdariInfo
    {
        public string StrHesabdariCode { get; set; }
        public string StrHesabdariTitle { get; set; }
    }

    public enum LevelAfloatType
    {
        KalaMostaghim
    }

    public partial class Library
    {
        /// <summary>The texts of the program's messages, by subject.</summary>
        public static class Messages
        {
            public static class Maliat
            {
                public const string CreateFile = "فایل مالیات حقوق ساخته شود؟";
                public const string SuccessfulCreate = "فایل مالیات حقوق ساخته شد";
                public const string SuccessLocation = "محل فایل: $FileName$";
                public const string NotSuccessfulCreate = "فایل مالیات حقوق ساخته نشد";
            }

            public static class ReturnSanadMessges
            {
                public const string DoNotFindAnyRecords = "هیچ رکوردی یافت نشد";
            }
        }
    }

    public enum ListComboCode
    {
        OperationMojodi, TypePrice
    }

    public partial class MbtnShowPic
    {
        public static string Tag { get; set; }
        public static bool Visible { get; set; }
    }

    public partial class Messages
    {
        public string AminMessages { get; set; }
        public string Forms { get; set; }
        public string IconType { get; set; }
        public static string CurrentLanguageValues { get; set; }
        public static string ErrorMessages { get; set; }
        /// <summary>The captions of the informing messages, by their code.</summary>
        public static readonly System.Collections.Generic.Dictionary<FMessageInformations, string> FMessageInfo =
            new System.Collections.Generic.Dictionary<FMessageInformations, string> { { FMessageInformations.RecordCount, "تعداد رکورد" } };
        public static string MyMessageBox { get; set; }
        public static string QuestionMessage { get; set; }
    }

    /// <summary>The codes of the informing messages (Messages.FMessageInfo).</summary>
    public enum FMessageInformations
    {
        RecordCount,
    }

    public partial class ParamAccess
    {
        public static string CompanyName { get; set; }
    }

    public enum ParametersName
    {
        BranchID, CompanyID, CurrentDate, MyLang, Time, TimeTo, WorkStationID
    }

    public partial class Server
    {
        public static string CurrentComLangKey { get; set; }
    }

    public partial class SetrrDataBase
    {
    }

    public partial class StaticListDocType
    {
        public enum EnumDocTypeName { Peyman }

        /// <summary>The name of the document type.</summary>
        public static string GetValuename(EnumDocTypeName docType)
        {
            return docType.ToString();
        }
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
        public System.Collections.Generic.List<ImportColumnSetting> ImportColumnSetting { get; set; } = new System.Collections.Generic.List<ImportColumnSetting>();
        public string IsNullable { get; set; }
        public long KID { get; set; }
        public string TableColumnSettingID { get; set; }
        public string TableName { get; set; }
    }

    public partial class WorkFlowRule
    {
        public string Report_users { get; set; }
    }

    public partial class clsAccess
    {
        /// <summary>
        /// What a user may do on a screen opened in the given state: a screen opened to add a record gives
        /// A4_Add, any other A4_Edit. The program keeps no access rights per screen, so every user may enter.
        /// </summary>
        public static global::Utilities.EnAccess GetFormTypeAccess(global::Utilities.EnFormName formName, global::Utilities.EnSetrr setrr, user currentUser)
        {
            return setrr == global::Utilities.EnSetrr.Add ? global::Utilities.EnAccess.A4_Add : global::Utilities.EnAccess.A4_Edit;
        }
    }

    public partial class clsBrow
    {
            public DataBaseControlers.user CurrentUser { get; set; }
        public global::Utilities.EnSetrr ESetrr { get; set; }

        public clsBrow(DataBaseControlers.user currentUser, global::Utilities.EnSetrr eSetrr)
        {
            CurrentUser = currentUser;
            ESetrr = eSetrr;
        }

        /// <summary>The program's message of that number (string resource Msg&lt;number&gt;).</summary>
        public string ReadMsg(int number)
        {
            return Elsanex.ClsMain.GetResourceStr("Msg" + number);
        }
}

    public partial class clsBugTracer
    {
        /// <summary>Records the error the screen caught, for whoever reads the program's trace.</summary>
        public static void SaveBugTracer(Exception exception)
        {
            System.Diagnostics.Trace.TraceError(exception.ToString());
        }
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
        public clsChek() { }
        public enum EnDBErrChek { Succsess, ExistChekInCodeCharge, ExistEvent, CurentUserNotIsManger, TotalAmountMinorFounds, Unsuccstable }

        // order payment: the cheques given for an order (CodeCharge)
        readonly string connection;

        public clsChek(string connection, user currentUser)
        {
            this.connection = connection;
        }

        /// <summary>Keeps a new cheque of the order: refused when its amount isn't above 0, or when the order holds a cheque of that number already.</summary>
        public EnDBErrChek DoInsert(OrderChek chek)
        {
            return Save(chek, true);
        }

        /// <summary>Saves the changes of a cheque of the order, with the checks of DoInsert.</summary>
        public EnDBErrChek DoUpdate(OrderChek chek)
        {
            return Save(chek, false);
        }

        EnDBErrChek Save(OrderChek chek, bool insert)
        {
            if (chek == null || chek.Amount <= 0)
                return EnDBErrChek.TotalAmountMinorFounds;
            try
            {
                using (var db = new LinqDataBaseDataContext(connection))
                {
                    if (db.OrderCheks.Any(c => c.CodeCharge == chek.CodeCharge && c.Number == chek.Number && c.ID != chek.ID))
                        return EnDBErrChek.ExistChekInCodeCharge;
                    OrderChek row = insert ? new OrderChek() : db.OrderCheks.Single(c => c.ID == chek.ID);
                    row.CodeCharge = chek.CodeCharge;
                    row.CodeTafsiliPerson = chek.CodeTafsiliPerson;
                    row.Number = chek.Number;
                    row.Tarikh = chek.Tarikh;
                    row.NameBank = chek.NameBank;
                    row.Amount = chek.Amount;
                    if (insert)
                        db.OrderCheks.InsertOnSubmit(row);
                    db.SubmitChanges();
                    chek.ID = row.ID;
                    return EnDBErrChek.Succsess;
                }
            }
            catch (Exception)
            {
                return EnDBErrChek.Unsuccstable;
            }
        }

        /// <summary>The number of cheques given for the order.</summary>
        public int CountChek(string codeCharge)
        {
            using (var db = new LinqDataBaseDataContext(connection))
                return db.OrderCheks.Count(c => c.CodeCharge == codeCharge);
        }

        /// <summary>The cheques given for the order, in the order they were kept.</summary>
        public List<OrderChek> SelectCheks(string codeCharge)
        {
            using (var db = new LinqDataBaseDataContext(connection))
                return db.OrderCheks.Where(c => c.CodeCharge == codeCharge).OrderBy(c => c.ID).ToList();
        }
    }

    public partial class clsClassIncDecAsasiAutomaticDocHeader
    {
        /// <summary>Writes on the header the government registration it is sent under: its bill.</summary>
        public static void GerenareDocumentGov_Reg(Class.F_Factor.View.clsViewFactorHeaderGovTaxe header)
        {
            header.GOV = header.BillingID == null ? null : "صورتحساب " + header.BillingID;
        }
    }

    public partial class clsCls
    {
        /// <summary>Shows the error to the user.</summary>
        public static void my_ErrorHandling(System.Exception ex)
        {
            UserControls.UserMessages.ShowErrorMessage(ex.Message);
        }
    }

    /// <summary>How a grid's column shows its values: the alignment and cell style, on the grid given.</summary>
    public partial class clsColumnProperty
    {
        public clsColumnProperty() { }

        public clsColumnProperty(System.Windows.Forms.DataGridViewContentAlignment alignment, System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewCellStyle cellStyle = null)
        {
            Alignment = alignment;
            Grid = grid;
            CellStyle = cellStyle;
        }

        public System.Windows.Forms.DataGridViewContentAlignment Alignment { get; set; }
        public System.Windows.Forms.DataGridView Grid { get; set; }
        public System.Windows.Forms.DataGridViewCellStyle CellStyle { get; set; }
    }

    public partial class clsCommonEnum
    {
        public enum enuSubSystem { Acc }
    }

    public enum clsCompare
    {
        Greater
    }

    public partial class clsConPhrmStatic
    {
    }

    public partial class clsConstants
    {
        public static string DatabaseType { get; set; }
    }

    public partial class clsConvertor
    {
        /// <summary>The date as a Persian date (yyyy/MM/dd).</summary>
        public static string ChangeMiladiToShamsi(DateTime date)
        {
            return global::Utilities.PersianDate.ToShamsi(date);
        }
    }

    public partial class clsCostMahsolats
    {
        /// <summary>The online payment accounts (the banks of the gateway) with their active state.</summary>
        public static List<clsViewCustomerClub> fetchAll(DataBaseAccess access)
        {
            return access.Rows("SELECT * FROM dbo.usp_Oftens_TBLsettingOnlineReal_Select()").Select(p => new clsViewCustomerClub
            {
                CodeBank = System.Convert.ToInt32(p["CodeBank"]),
                ryalName = p.Table.Columns.Contains("ryalName") ? System.Convert.ToString(p["ryalName"]) : "",
                Status = System.Convert.ToBoolean(p["Status"]),
                Name_Bank = p.Table.Columns.Contains("Name_Bank") ? System.Convert.ToString(p["Name_Bank"]) : "",
                Bank = p.Table.Columns.Contains("Bank") ? System.Convert.ToString(p["Bank"]) : "",
                Sheba = p.Table.Columns.Contains("Sheba") ? System.Convert.ToString(p["Sheba"]) : "",
            }).ToList();
        }
    }

    public partial class clsCostPlan
    {
        /// <summary>The title of the account group (dbo.hesab) that a voucher row belongs to.</summary>
        public static string GetBelongTo(int controlType)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.hesabs.Where(p => p.code == controlType).Select(p => p.title).FirstOrDefault() ?? "";
        }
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
        /// <summary>Moves the focus to the screen's field before the current one.</summary>
        public static void DoKeyPre(System.Windows.Forms.Form form)
        {
            form.SelectNextControl(form.ActiveControl, false, true, true, true);
        }

        /// <summary>Moves the focus to the screen's field after the current one.</summary>
        public static void DoKeyNext(System.Windows.Forms.Form form)
        {
            form.SelectNextControl(form.ActiveControl, true, true, true, true);
        }
    }

    public partial class clsDirectory
    {
    }

    public partial class clsDravirix
    {
    }

    /// <summary>A property shown in a grid's column and the user's access to it.</summary>
    public partial class clsDynamicProperty
    {
        public clsDynamicProperty() { }

        public clsDynamicProperty(string propertyName, global::Utilities.eProtectionLivel protection)
        {
            PropertyName = propertyName;
            Protection = protection;
        }

        public string PropertyName { get; set; }
        public global::Utilities.eProtectionLivel Protection { get; set; }
    }

    public partial class clsEnumUti
    {
    }

    /// <summary>The subscriber (the company) the program is licensed to: its name, read by its number.</summary>
    public partial class clsEshterak
    {
        public int ID { get; private set; }
        public string Name { get; private set; }

        public void LoadRecord(int ownerId)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                company c = db.companies.FirstOrDefault(x => x.ID == ownerId);
                ID = ownerId;
                Name = c == null ? "" : c.Moassese_Name;
            }
        }
    }

    public partial class clsExQuery
    {
        public string StrQuery { get; set; }
    }

    public partial class clsFennotroLock
    {
        public clsFennotroLock() { }
    }

    public partial class clsFilterExpression
    {
    }

    public partial class clsGalvazo
    {
    }

    public partial class clsGeneral
    {
        /// <summary>The panel gateways of the online shop (table-valued function usp_Oftens_TBLsettingOnlinePanel_Select).</summary>
        public static List<usp_Oftens_TBLsettingOnlinePanel_SelectResult> fetchOftens_TBLsettingOnlinePanel_Select()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<usp_Oftens_TBLsettingOnlinePanel_SelectResult>("SELECT * FROM dbo.usp_Oftens_TBLsettingOnlinePanel_Select()").ToList();
        }

        /// <summary>The online gateways of the online shop (table-valued function usp_Oftens_TBLsettingOnline_Select).</summary>
        public static List<usp_Oftens_TBLsettingOnline_SelectResult> fetchOftens_TBLsettingOnline_Select()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<usp_Oftens_TBLsettingOnline_SelectResult>("SELECT * FROM dbo.usp_Oftens_TBLsettingOnline_Select()").ToList();
        }
    }

    public partial class clsGetPrice
    {
    }

    public partial class clsHelper
    {
    }

    public partial class clsInitialization
    {
        /// <summary>Runs the SQL on the company database and returns the first column of its first row.</summary>
        public static object EXECUTE_SCALAR(string sql, Dictionary<string, string> parameters = null)
        {
            return new DataBaseAccess().Run(sql, System.Data.CommandType.Text, parameters, cmd => cmd.ExecuteScalar());
        }

        /// <summary>Runs the SQL on the company database with its named parameters; the rows it changed.</summary>
        public static int EXECUTE_NONQUERY(string sql, Dictionary<string, string> parameters = null)
        {
            return new DataBaseAccess().Run(sql, System.Data.CommandType.Text, parameters, cmd => cmd.ExecuteNonQuery());
        }
    }

    public partial class clsKala
    {
        /// <summary>Deletes the row of the discount codes' list (Browse_HesabDefault) with that key; ErrNo 1 where there is
        /// no such row.</summary>
        public static MyResult Delete_Kala_Joziyat(int id, user currentUser)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                Takhfifat row = db.Takhfifats.FirstOrDefault(t => t.PrimKey == id);
                if (row == null)
                    return new MyResult { ErrNo = 1, ErrMsg = "این ردیف پیدا نشد" };
                db.Takhfifats.DeleteOnSubmit(row);
                db.SubmitChanges();
                return new MyResult();
            }
        }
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
        /// <summary>
        /// The rows of the table-valued function (the web shop's "usp_Oftens_..." objects, which its screen's SQL reads as
        /// "FROM dbo.usp_...()") on the database of the connection string; the parameters are given as name, value,
        /// name, value..., and are handed to the function in that order.
        /// </summary>
        public static List<System.Data.DataRow> SqlExecuteReaderData(string connectionString, string procedure, string[] parameters)
        {
            var named = new Dictionary<string, string>();
            for (int i = 0; i + 1 < parameters.Length; i += 2)
                named[parameters[i].TrimStart('@')] = parameters[i + 1];
            string sql = "SELECT * FROM [dbo].[" + procedure.Replace("]", "]]") + "](" + string.Join(", ", named.Keys.Select(k => "@" + k)) + ")";
            return new DataBaseAccess(connectionString).Rows(sql, System.Data.CommandType.Text, named);
        }
    }

    public partial class clsLog
    {
    }

    public partial class clsMahiat
    {
    }

    public partial class clsMainMenu
    {
        public static DataBaseControlers.user FromOutCurrentUsers { get; set; }
        public static bool IsDoingSaveInClose { get; set; }
    }

    public partial class clsMassageBox
    {
        public static System.Windows.Forms.DialogResult DialogResult { get; set; }
    }

    public partial class clsMessageBoxHolder
    {
        // shareholders' list: one line of a message, in its colour (the text colour when none is given)
        public string Message { get; set; }
        public System.Drawing.Color Color { get; set; }

        public clsMessageBoxHolder(string message) : this(message, System.Drawing.SystemColors.ControlText) { }
        public clsMessageBoxHolder(string message, System.Drawing.Color color) { Message = message; Color = color; }
    }

    public partial class clsMessageBoxHolders
    {
        // shareholders' list: the lines a message box shows, in order
        public System.Collections.Generic.List<clsMessageBoxHolder> Holders { get; } = new System.Collections.Generic.List<clsMessageBoxHolder>();

        public clsMessageBoxHolders(params clsMessageBoxHolder[] holders) { Holders.AddRange(holders); }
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
        // mgmt: shareholders: a message of the screen (OK and Cancel where asked), and an error by its code with its parameters

        public static System.Windows.Forms.DialogResult ShowMessage(bool okCancel, string setrr, string text, System.Windows.Forms.IWin32Window owner)
        {
            return global::UserControls.UCMessageBox.Show(text, setrr, okCancel ? System.Windows.Forms.MessageBoxButtons.OKCancel : System.Windows.Forms.MessageBoxButtons.OK,
                okCancel ? System.Windows.Forms.MessageBoxIcon.Question : System.Windows.Forms.MessageBoxIcon.Information);
        }

        public static System.Windows.Forms.DialogResult ShowMessageErrorParam(bool okCancel, string setrr, string code, string title, System.Windows.Forms.IWin32Window owner)
        {
            return ShowMessageErrorParam(okCancel, setrr, code, title, "", owner);
        }

        /// <summary>The error's code with what it is about: the title and the value (ER165: that value is kept already).</summary>
        public static System.Windows.Forms.DialogResult ShowMessageErrorParam(bool okCancel, string setrr, string code, string title, string value, System.Windows.Forms.IWin32Window owner)
        {
            string text = (title + " " + value).Trim() + (code == "ER165" ? " قبلا در سیستم وجود داشته است" : "");
            return global::UserControls.UCMessageBox.Show(text + " (" + code + ")", setrr, okCancel ? System.Windows.Forms.MessageBoxButtons.OKCancel : System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
        }
    }

    public partial class clsOrders
    {
        public string CodeCharge { get; set; }
        public string CodeHesabCustomer { get; set; }
        public string CodeTafsiliPerson { get; set; }
        public global::Utilities.EnDarParVam dberrRoundDarsad { get; set; }
        public global::Utilities.EnDarParVamRound dberrRoundFactor { get; set; }
        public long pric_count { get; set; }
        public long PricRound { get; set; }
        public long sum_price { get; set; }
    }

    public partial class clsOut<T>
    {
        public string Mt { get; set; }
        public DataBaseControlers.ViewFactorHeaderBon Result { get; set; }
        public global::Utilities.EnMessageType Status { get; set; }
    }

    public partial class clsPic
    {
        public static System.Drawing.Image ArrowRight32 { get; set; }
        public static System.Drawing.Image Exit32 { get; set; }
        public static System.Drawing.Image PayPrint32 { get; set; }
    }

    public partial class clsPrint
    {
        public clsPrint()
        {
        }

        /// <summary>The report of a screen, titled as the screen.</summary>
        public clsPrint(global::Utilities.EnSetrr pESetrr, user pCurrentUser, System.Windows.Forms.Form screen)
        {
            PrintViewer = new Stubs.Reports.PlainReport { Title = screen.Text };
        }

        public Stubs.Reports.PlainReport PrintViewer { get; set; }

        /// <summary>Shows the report in its window.</summary>
        public void ShowDialog()
        {
            PrintViewer.CreateWindow().Show();
        }

        // marketers' sales per goods
        /// <summary>The visitors' sales per goods item as the grid shows them, under the company's name and the filters
        /// of the report; shown in a window (preview) or printed.</summary>
        public static void PrintForoushBazaryab(System.Windows.Forms.DataGridView grid, string companyName, string azTarikh, string taTarikh, string gorouhKala,
            string anbar, string hesab, string titleLevel, string expLevel, bool preview, bool landscape)
        {
            var report = new Stubs.Reports.PlainReport { Title = "فروش بازاریاب" };
            report.SetParameter("شرکت", companyName);
            report.SetParameter("از تاریخ", azTarikh);
            report.SetParameter("تا تاریخ", taTarikh);
            report.SetParameter("گروه کالا", gorouhKala);
            report.SetParameter("انبار", anbar);
            report.SetParameter("حساب", hesab);
            report.SetParameter(titleLevel, expLevel);
            report.AddData("Rows", grid.DataSource);
            if (preview)
                report.CreateWindow().Show();
            else
                report.Print();
        }
    }

    /// <summary>The printer settings asked for before a list is printed.</summary>
    public class clsPrintIQ1
    {
        public clsPrintIQ1(global::Utilities.EnSetrr pESetrr, user pCurrentUser = null)
        {
        }

        public System.Windows.Forms.DialogResult ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.PrintDialog { UseEXDialog = true })
                return dialog.ShowDialog();
        }
    }

    public partial class clsPrintController
    {
        /// <summary>Writes the grid's shown columns and rows to a Word file named after the title; false when it can't be written.</summary>
        public static bool ExportDataGridViewToWord(System.Windows.Forms.DataGridView grid, string title, bool shownColumnsOnly)
        {
            return UserControls.GridExport.ToWord(grid, UserControls.GridExport.FileName(grid, title, ".docx")) != null;
        }

        /// <summary>Writes the grid's shown columns and rows to an Excel file named after the title; false when it can't be written.</summary>
        public static bool ExportDataGridViewToExcel(System.Windows.Forms.DataGridView grid, string title, bool shownColumnsOnly)
        {
            return UserControls.GridExport.ToExcel(grid, UserControls.GridExport.FileName(grid, title, ".xlsx")) != null;
        }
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
        public smspattern clsSMSPattern { get; set; } = new smspattern();
        public static string sample { get; set; }
        public static string sampleAfter { get; set; }
        public static string sampleBefroe { get; set; }
    }

    public partial class clsSearch
    {
        public object ControlerFilterOn { get; set; }
        public clsSearch() { }

        // marketers' sales per street: the search of a screen (its key, the screen it picks from, its kind, its user)
        public clsSearch(string commandKey, System.Type form, int formType, user currentUser)
        {
            CommandKey = commandKey;
            Form = form;
            FormType = formType;
            CurrentUser = currentUser;
        }

        public string CommandKey { get; }
        public System.Type Form { get; }
        public int FormType { get; }
        public user CurrentUser { get; }
    }

    public partial class clsSelection
    {
    }

    public partial class clsSendEMmail
    {
        public System.Collections.Generic.List<string> attachement { get; set; }
        public string Body { get; set; }
        public string From { get; set; }
        public System.Collections.Generic.List<cnf> lstcnf { get; set; }
        public string Subject { get; set; }
        public string To { get; set; }
    }

    public partial class clsShortcutKey
    {
        /// <summary>The shortcut keys of the screens' buttons: by the screen's key, the button's name.</summary>
        public static System.Collections.Generic.Dictionary<string, System.Windows.Forms.Keys> Keys { get; } = new System.Collections.Generic.Dictionary<string, System.Windows.Forms.Keys>();

        /// <summary>Keeps the key of the screen's button (its caption shows it).</summary>
        public clsShortcutKey(string commandKey, string itemName, string caption, System.Windows.Forms.Keys key)
        {
            Keys[commandKey + "/" + itemName] = key;
        }
    }

    public partial class clsStringFormating
    {
        /// <summary>The text with a space before it, so a number stands apart from the caption it follows.</summary>
        public static string AddSpaceLeft(string text)
        {
            return " " + text;
        }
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
        public static bool CheckFilterAs { get; set; }
    }

    public partial class clsValidateNumTel
    {
    
        /// <summary>Whether the text is a mobile number: eleven digits (Persian digits allowed) starting 09.</summary>
        public bool WartelibNumbder(string number)
        {
            string s = global::Utilities.ClsNumber.ToLatinDigits(number ?? "").Trim();
            return s.Length == 11 && s.StartsWith("09") && s.All(char.IsDigit);
        }
}

    public partial class clsValidationControles
    {
    }

    public partial class clsWhereFields
    {
        // archive values: one condition "Column = ?" with its value
        public clsWhereFields(string condition, object value)
        {
            Condition = condition;
            Value = value;
        }

        public string Condition { get; private set; }
        public object Value { get; private set; }

        /// <summary>The column the condition names (the text before "=").</summary>
        public string ColumnName
        {
            get { return Condition.Split('=')[0].Trim(); }
        }
    }
}
