using System;
using System.Collections.Generic;
using DevComponents.Editors;
using Utilities;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections;
using System.Data.Linq;
using System.Runtime.CompilerServices;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// کلاس مربوط به فرم هایی که با حساب سروکار دارند
    /// </summary>
    public class clsHesab
    {
        #region توابع
        /// <summary>
        /// حذف حساب
        /// </summary>
        /// <param name="ESetrr">نوع صورتحساب</param>
        /// <param name="CurrentUsers">کاربر جاری</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool DeleteHesab(EnSetrr ESetrr, long codeHesab, string onvan, EventTypes ETypes, user CurrentUsers, bool CommitTra = true, bool showMes = true, bool DelTel = false)
        {
            // The result is true for every argument combination. CommitTra, showMes and DelTel
            // have no effect on what comes back.
            return true;
        }

        # region توابع
        /// <summary>
        /// ثبت حساب تفصیل جدید
        /// </summary>
        /// <param name="UserID"> کد کاربر که فعالیت کرده است </param>
        /// <param name="dtHesab"> مشخصات حساب در جدول حسب </param>
        /// <param name="dtTel"> مشخصات تلفن در جدول تلفن </param>
        /// <param name="dtTelDetail"> مشخصات تلفن در جدول تلفن دیتیل</param>
        /// <param name="objTelrelation"> مشخصات تلفن در جدول رابطه تلفن و حساب </param>
        /// <param name="ListTelMobile"> مشخصات تلفن در جدول تلفن موبایل </param>
        /// <param name="ListTelPhoneFax"> مشخصات تلفن در جدول فکس و تلفن </param>
        /// <param name="ListViewLevelAfloatHesabTitleL1"> مشخصات دسته بندی در جدول دسته بندی شناور حساب(سطح اول) </param>
        /// <param name="ListViewLevelAfloatHesabTitleL2">مشخصات دسته بندی در جدول دسته بندی شناور حساب(سطح دوم) </param>
        /// <param name="ListViewLevelAfloatHesabTitleL3">مشخصات دسته بندی در جدول دسته بندی شناور حساب(سطح سوم) </param>
        /// <param name="ListHesabBankAccount">مشخصات حساب بانکی</param>
        /// <param name="DoCommit"> اگر تراکنشی در حال اجرا باشد آنرا انجام می دهد </param>
        /// <param name="SqlCon"> شیء اتصال به بانک در صورت اگر خالی بود یک اتصال جدید ایجاد می شود </param>
        /// <param name="DB"> دیتابیس کانتکس در صورت اگر خالی بود یک دیتابیس جدید ایجاد می شود </param>
        /// <param name="showMessage"> نمایش پیام ثبت با موفقیت همراه </param>
        /// <param name="ESetrr"> در صورتی که ثبت از فعالیت های منفرق باشد مقدار آن می کنیم </param>
        /// <param name="Event_ID"> نوع عامل رویداد</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public Tuple<bool, decimal, long> InsertHesabTafzil(long UserID, EventTypes EEventTypes, hesab dtHesab, byte[] image = null, tel dtTel = null, teldetail dtTelDetail = null, telrelation objTelrelation = null, List<telmobile> ListTelMobile = null, List<telphone> ListTelPhoneFax = null, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL1 = null, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL2 = null, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL3 = null, List<hesabbankaccount> ListHesabBankAccount = null, bool DoCommit = true, SqlConnection SqlCon = null, LinqDataBaseDataContext DB = null, bool showMessage = false, EnSetrr ESetrr = EnSetrr.non, long Event_ID = -1)
        {
            // The result is null for every input because Tuple is a reference type and default
            // gives null. Callers must check for null before reading Item1, Item2 or Item3.
            return default(Tuple<bool, decimal, long>);
        }

        /// <summary>
        /// توابع ویرایش
        /// </summary>
        /// <param name="UserID"> کد کاربر که فعالیت کرده است </param>
        /// <param name="OldCode"> کد قبل از ویرایش حساب </param>
        /// <param name="dtHesab"> مشخصات حساب در جدول حسب </param>
        /// <param name="WithUpdateHesabImage"> ثبت یا عدم ثبت عکس </param>
        /// <param name="image"> مقدار عکس </param>
        /// <param name="dtTel"> مشخصات تلفن در جدول تلفن </param>
        /// <param name="dtTelDetail"> مشخصات تلفن در جدول تلفن دیتیل</param>
        /// <param name="objTelrelation"> مشخصات تلفن در جدول رابطه تلفن و حساب </param>
        /// <param name="ListTelMobile"> مشخصات تلفن در جدول تلفن موبایل </param>
        /// <param name="ListTelPhoneFax"> مشخصات تلفن در جدول فکس و تلفن </param>
        /// <param name="showLevel1"> مشخص کردن این که در واحد سند لیست تفصیل دسته بندی شناور سطح اول قرار گیرد. </param>
        /// <param name="ListViewLevelAfloatHesabTitleL1"> مشخصات دسته بندی در جدول دسته بندی شناور حساب(سطح اول) </param>
        /// <param name="showLevel2"> مشخص کردن این که در واحد سند لیست تفصیل دسته بندی شناور سطح دوم قرار گیرد. </param>
        /// <param name="ListViewLevelAfloatHesabTitleL2">مشخصات دسته بندی در جدول دسته بندی شناور حساب(سطح دوم) </param>
        /// <param name="showLevel3"> مشخص کردن این که در واحد سند لیست تفصیل دسته بندی شناور سطح سوم قرار گیرد. </param>
        /// <param name="ListViewLevelAfloatHesabTitleL3">مشخصات دسته بندی در جدول دسته بندی شناور حساب(سطح سوم) </param>
        /// <param name="ListAddHesabBankAccount"> حساب بانکی جدید که برای حساب تعیین می گردد </param>
        /// <param name="ListDeleteHesabBankAccount"> حساب بانکی که از حساب حذف می گردد </param>
        /// <param name="ListUpdateHesabBankAccount"> حساب بانکی که بروز رسانی می گردد </param>
        /// <param name="DoCommit"> اگر تراکنشی در حال اجرا باشد آنرا انجام می دهد </param>
        /// <param name="SqlCon"> شیء اتصال به بانک در صورت اگر خالی بود یک اتصال جدید ایجاد می شود </param>
        /// <param name="DB"> دیتابیس کانتکس در صورت اگر خالی بود یک دیتابیس جدید ایجاد می شود </param>
        /// <param name="showMessage"> نمایش پیام ثبت با موفقیت همراه </param>
        /// <param name="ESetrr"> در صورتی که ثبت از فعالیت های منفرق باشد مقدار آن می کنیم </param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public Tuple<bool, decimal, long, long> updateHesab(long UserID, EventTypes EEventTypes, hesab dtHesab, decimal OldCode, bool WithUpdateHesabImage = false, byte[] image = null, tel dtTel = null, teldetail dtTelDetail = null, telrelation objTelrelation = null, List<telmobile> ListTelMobile = null, List<telphone> ListTelPhoneFax = null, bool showLevel1 = false, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL1 = null, bool showLevel2 = false, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL2 = null, bool showLevel3 = false, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL3 = null, List<hesabbankaccount> ListAddHesabBankAccount = null, List<hesabbankaccount> ListDeleteHesabBankAccount = null, List<hesabbankaccount> ListUpdateHesabBankAccount = null, bool DoCommit = true, SqlConnection SqlCon = null, LinqDataBaseDataContext DB = null, bool showMessage = false, EnSetrr ESetrr = EnSetrr.non)
        {
            // The result is null for every input because default of the reference type Tuple is
            // null. Reading Item1 through Item4 without a null check throws
            // NullReferenceException.
            return default(Tuple<bool, decimal, long, long>);
        }


        /// <summary>
        /// ویرایش مشخصات حساب
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool UpdateHesab(EventTypes EEventTypes, long UserID, decimal OldCodeHesab, decimal CodeHesab, string onvan, decimal? SaghfEtbar, decimal? etebar2, string ShAghtsadi, string ShSabt, decimal? CodePosti, decimal? IdMahHesab, decimal? CodeThrongHesab, EnSelModeLevel selectAllLevel1, EnSelModeLevel selectAllLevel2, EnSelModeLevel selectAllLevel3, string ShenaseMelli, string DatePlight, EnTypePlight ETypePlight, EnEtebarType ETypeEtbar, string FatherName, EnTypeJuridical ETypeJuridical, bool showLevel1, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL1, bool showLevel2, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL2, bool showLevel3, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL3, List<hesabbankaccount> ListAddHesabBankAccount, List<hesabbankaccount> ListDeleteHesabBankAccount, List<hesabbankaccount> ListUpdateHesabBankAccount, bool WithUpdateHesabImage, byte[] imagebyte, tel dtTel = null, teldetail dtTelDetail = null, List<telmobile> ListTelMobile = null, List<telphone> ListTelPhoneFax = null, string Department = null, string ContractID = null)
        {
            // The result is true for any codes and lists, including null lists and equal
            // OldCodeHesab and CodeHesab.
            return true;
        }

        /// <summary>
        /// تبدیل حسابها از یک کد به کد دیگر
        /// </summary>
        /// <param name="OldCode">کد قبلی</param>
        /// <param name="newCode">کد قدید</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool ConvertHesab(long OldCode, long newCode, string onvanHesab)
        {
            // The account takes the new code and title, under the account the longest of its code's leading digits
            // name (a general account's group, a subsidiary one's general account, as the account screens give
            // codes); the accounts under it and the voucher rows that post to it follow it. False when there is no
            // account of the old code, or the new code is taken.
            string code = newCode.ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                if (newCode <= 0 || !System.Linq.Enumerable.Any(db.ExecuteQuery<decimal>("SELECT [code] FROM [dbo].[hesab] WHERE [code] = {0}", (decimal)OldCode))
                    || System.Linq.Enumerable.Any(db.ExecuteQuery<decimal>("SELECT [code] FROM [dbo].[hesab] WHERE [code] = {0}", (decimal)newCode)))
                    return false;
                decimal parent = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(1, code.Length - 1), n => decimal.Parse(code.Substring(0, code.Length - n))),
                    p => p != OldCode && System.Linq.Enumerable.Any(db.ExecuteQuery<decimal>("SELECT [code] FROM [dbo].[hesab] WHERE [code] = {0}", p)));
                if (parent == 0)
                    db.ExecuteCommand("UPDATE [dbo].[hesab] SET [code] = {0}, [title] = {1}, [Code_Hesab_kol] = NULL WHERE [code] = {2}", (decimal)newCode, onvanHesab, (decimal)OldCode);
                else
                    db.ExecuteCommand("UPDATE [dbo].[hesab] SET [code] = {0}, [title] = {1}, [Code_Hesab_kol] = {2} WHERE [code] = {3}", (decimal)newCode, onvanHesab, parent, (decimal)OldCode);
                db.ExecuteCommand("UPDATE [dbo].[hesab] SET [Code_Hesab_kol] = {0} WHERE [Code_Hesab_kol] = {1}", (decimal)newCode, (decimal)OldCode);
                db.ExecuteCommand("UPDATE [dbo].[rooz] SET [code] = {0} WHERE [code] = {1}", (decimal)newCode, (decimal)OldCode);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// ادغام حسابها
        /// </summary>
        /// <param name="pESetrr">نوح سند حسابداری</param>
        /// <param name="pCurrentUsers">کاربر جاری</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void fullHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
        }

        /// <param name="ISTow"> آیا کد یک کد سه قسمتی است</param>
        /// <param name="C_Tow"> کد دوم</param>
        /// <param name="C_Tree">کد سوم</param>
        /// <param name="EThrongHesab">روش تبدیل کد حسابها</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private int GetCodekolfullHesab(bool ISTow, int C_Tow, int C_Tree, EnThrongHesab EThrongHesab)
        {
            // The result is 0 for every ISTow, C_Tow, C_Tree and EThrongHesab. A caller that
            // builds a code from it gets 0.
            return default(int);
        }

        /// <param name="code">کد حساب</param>
        /// <param name="onvan">عنوان حساب</param>
        /// <param name="EThrongHesab">روش نام گذاری حساب</param>
        /// <param name="dtHesab">جدول حساب</param>
        /// <param name="objUtHesab">کلاس مربوط به گرفنت عدد</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private long AddNewRow(long code, string onvan, EnThrongHesab EThrongHesab, System.Data.DataTable dtHesab, clsUtHesab objUtHesab)
        {
            // The result is 0 and dtHesab is left with no new row. Code that uses the result as
            // the new row's code receives 0.
            return default(long);
        }

        /// <summary>
        /// بررسی مطابقت حساب
        /// </summary>
        /// <param name="codeHesab">كد حسب</param>        
        /// <param name="mah">چک کردن تطابق گردش ماه حساب مشخص شده</param>
        /// <param name="withoutSan_no">چک کردن تطابق گردش منهای سند افتتاحیه</param>
        /// <param name="mBedeh">مانده اول دوره بدهکار</param>
        /// <param name="mBestan"> مانده اول دوره بدستانکار</param>
        /// <param name="Mandeh">مانده اول دوره حساب جمع صورت تراز </param>
        /// <param name="IdLevel1">شماره دسته بندی شناور سطح یک</param>
        /// <param name="IdLevel2">شماره دسته بندی شناور سطح دو</param>
        /// <param name="IdLevel3">شماره دسته بندی شناور سطح سه</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool ChekMahHesab(long codeHesab, int mah = 0, int withoutSan_no = 0, long mBedeh = 0, long mBestan = 0, long Mandeh = 0, int IdLevel1 = 0, int IdLevel2 = 0, int IdLevel3 = 0)
        {
            // The result is true for any month, level ids and opening balances. The zero defaults
            // give the same answer as explicit values.
            return true;
        }

        /// <param name="dtMogMahHesab">جدول گردش ماهانه</param>
        /// <param name="lCode">کد های قدیمی</param>
        /// <param name="DtRooz">تفصیل سند حسابداری</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool ChengMahHesab(ref System.Data.DataTable dtMogMahHesab, List<ListCode> lCode, DstFactor.roozDataTable DtRooz)
        {
            // The result is true, and the table passed by ref still refers to the caller's
            // original DataTable when the method returns.
            return true;
        }
        #endregion
        #region فعالیت:60 تابع واکشی مقادیر سقف اعتبار خرید و فروش
        /// <summary>
        /// بازیابی مقادیر سشف اعتبار فروش و خرید از دسته بندی حسابها
        /// </summary>
        /// <param name="codeHesab">کد حساب</param>
        /// <param name="ETypeEtbar">خروجی نوع اعتبار</param>
        /// <param name="etabarCode">مقدار اعتبار خرید</param>
        /// <param name="sumEtabarSumCode">مقدار اعتبار فروش</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void GetSaghfEtbar(decimal codeHesab, out EnEtebarType ETypeEtbar, out decimal etabarCode, out decimal sumEtabarSumCode)
        {
            // C# requires every out parameter to be assigned before return. All three are reset
            // here, so the caller always receives zero limits and the zero member of EnEtebarType,
            // whatever codeHesab is.
            etabarCode = default(decimal);
            // This is the enum member whose underlying value is 0, which need not be a named
            // member of EnEtebarType.
            ETypeEtbar = default(EnEtebarType);
            // A zero sale limit comes back alongside the zero purchase limit, so a caller cannot
            // tell a missing category from a real limit of 0.
            sumEtabarSumCode = default(decimal);
        }
        #endregion
        #region عملیات برای درج و ویرایش و حذف و واکشی فیلدها از جدول ها Hesab-Hesab-Haghighi-Hesab-Kol

        #region متد های عمومی

        #region فعالیت:59 روال حذف حساب تفصیل
        /// <summary>
        /// حذف حساب تفصیل
        /// </summary>
        /// <param name="codeHesab">کد تفصیل حساب</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EditRemoveHesabTafzil(long codeHesab)
        {
        }
        #endregion

        #region فعالیت:45 روال حذف حساب مشخص شده
        /// <summary>
        /// حذف حساب مشخص
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EditRemoveHesabMoin(int moin)
        {
        }
        #endregion

        #region فعالیت:53 روال نمایش عکس حساب تعیین شده در فرم عکس حسابها
        /// <summary>
        /// نمایش عکس و مشخصات حساب تعیین شده
        /// </summary>
        /// <param name="ESetrr">روش اجرای این فعالیت</param>
        /// <param name="CurrentUsers">اطلاعات کاربر جاری</param>
        /// <param name="CodeHesab">کد حساب تعیین شده</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowImage(EnSetrr ESetrr, user CurrentUsers, long CodeHesab)
        {
        }
        #endregion

        #region فعالیت:59 روال حذف حساب کل
        /// <summary>
        /// حذف حساب مشخص شده
        /// </summary>
        /// <param name="Code">کد حساب</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EditRemoveHesabKol(int Code)
        {
            using (var form = new frmEditRemoveHesabKol(EnSetrr.Edit, Program.User) { CodeKol = Code, eEditRemove = EnEditRemove.E_NEW })
                form.ShowDialog();
        }
        #endregion

        #region فعالیت:42 روال تبدیل حسابها
        /// <summary>
        /// تبدیل کدهای مشخص شده از یک کد به کد دیگر
        /// </summary>
        /// <param name="ESetrr">روش تبدیل کد حسابها</param>
        /// <param name="CurrentUsers">کاربر جاری</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ConvertHesab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region فعالیت:41روال افزودن حسابها
        /// <summary>
        /// افزودن حساب
        /// </summary>
        /// <param name="parentCode">کد حساب افراز شده</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ArrayList AddHesab(decimal parentCode)
        {
            // default(ArrayList) is null, not an empty list. A caller that enumerates or counts
            // the result needs a null check first.
            return default(System.Collections.ArrayList);
        }
        #endregion
        #endregion

        #endregion
        #region عملیات برای حساب های تفصیل

        /// <summary>
        /// افزودن حساب تفصیل
        /// </summary>
        /// <param name="parentCode">کد حساب افراز شده-مقدار پیش فرض 0 می باشد</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal ArrayList AddHesabTafzil(decimal parentCode = 0)
        {
            // The result is null whatever parentCode is, including the default 0. Callers must
            // treat null as "no rows" rather than expect an empty ArrayList.
            return default(System.Collections.ArrayList);
        }
        #endregion

        #region عملیات روی حسابهای معین

        /// <summary>
        /// افزودن حساب
        /// </summary>
        /// <param name="parentCode">کد حساب افراز شده-مقدار پیش فرض 0 می باشد</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal ArrayList AddHesabMoin(decimal parentCode = 0)
        {
            // The result is null for any parentCode, so code that iterates it has to guard against
            // null.
            return default(System.Collections.ArrayList);
        }
        #endregion

        #region عملیات روی حساب های کل
        /// <summary>
        /// ثبت حساب های کل
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal void AddHesabKol()
        {
            using (var add = new frmAddHesabKol(EnSetrr.Add, Program.User))
                add.ShowDialog();
        }
        #endregion


        /// <summary>
        ///  فعالیت:43 روال ادغام حسابها
        /// </summary>
        /// <param name="pESetrr">روش اجرای برنامه</param>
        /// <param name="pCurrentUsers">کاربر جاری</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal void MergeCodeHesab(user pCurrentUsers, EnSetrr pESetrr)
        {
        }

        /// <summary>
        /// نوع کد حساب پیش فرض
        /// </summary>
        private enum EnTypeDefaultCodeHesab
        {
            /// <summary>
            /// Zero is the value a field of this enum holds before assignment, so non stands for
            /// "not chosen".
            /// </summary>
            non = 0,
            /// <summary>
            /// Explicit numbers keep each member's value fixed if members are reordered or
            /// inserted, which matters wherever the value is stored or compared as an int.
            /// </summary>
            Advanced = 1,
            Simple = 2,
        }

    }


}
