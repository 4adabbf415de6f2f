using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using System.Data.SqlClient;
using System.Media;
using System.Runtime.CompilerServices;
using Excel = Microsoft.Office.Interop.Excel;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Without an access modifier a top-level class is internal, so only this assembly can create
    /// it. No member performs any work or reads ESetrr or CurrentUsers.
    /// </summary>
    class clsAli
    {
        #region گردش موجودی و ارزش
        /// <summary>
        /// NoInlining keeps each method as its own call frame rather than letting the JIT merge it
        /// into the caller. The attribute is repeated on every member below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GardeshMavadVaKala(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region تعداد فروش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TedadForosh(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            // An explicit return at the end of a void method has no effect. The empty-bodied
            // methods around it behave identically.
            return; }
        #endregion

        #region گردش رسمی واقعی خروج کالا
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GardeshVoroudKhoroujKala(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region مانده فروش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MandehForoush(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_MandehForoush(ESetrr, CurrentUsers, CurrentUsers.StartDate, CurrentUsers.EndDate, 0, "همه حساب ها",
                new System.Data.DataTable(), new List<user> { CurrentUsers }, default(EnFactorStatus), "", new List<long>(), new List<long>(), new List<long>()));
            return;
        }
        #endregion

        #region ایجاد فایل mellat
        /// <summary>
        /// No file is written and nothing is created on disk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFileMellat(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region گزارش سند انحرافی
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SanadMahaneh(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region سند با کد حساب اشتباه
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SanadCodeHesabInCorrect(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region کد های تشابه
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CodeSimilar(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region ورود و خروج انبار 'گزارش نشده'
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VorodKhorojNotAnbar(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_VorodKhorojNotAnbar(ESetrr, CurrentUsers));
        }
        #endregion

        #region سند های 'گزارش نشده' که دارای کد حساب سطح یک
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SanadNotLevelAFloat(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region گزارشی از کلیه عملیات روی کالا
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GozareshAvamel(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: every agent and invoice of the fiscal year.
            Global.gMainForm.OpenScreen(new Browse_GozareshAvamel(ESetrr, CurrentUsers, null, 0, "همه عوامل", CurrentUsers.StartDate, CurrentUsers.EndDate, 0, 0));
        }
        #endregion

        #region فاکتورهای اشتباه ومعیوب
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InvalidFactor(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region گزارش خلاصه خرید فروش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KhalaseKharidForoush(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_KhalaseKharidForoush(ESetrr, CurrentUsers, CurrentUsers.StartDate, CurrentUsers.EndDate, 0, "همه انبارها", true, true));
        }
        #endregion 

        #region تسویه پیک
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TasviehPeyk(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region تسویه پیک ویرایشی
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EslahTasviehPeyk(Utilities.EnSetrr ESetrr, user CurrentUsers)
        { }
        #endregion

        #region تولید مصرف
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TolidMasraf(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_TolidMasraf(ESetrr, CurrentUsers, CurrentUsers.StartDate, CurrentUsers.EndDate, new System.Data.DataTable(), 0, "", 0, "", "", "",
                new List<long>(), new List<long>(), new List<long>()));
        }
        #endregion 

        #region گزارش تولید مصرفی pro
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TolidMasrafPro(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region گزارش اف تی بار
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OftBar(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            using (var f = new frmGet_OftBar(ESetrr, CurrentUsers))
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return;
                var report = new Stubs.Reports.PlainReport { Title = "گزارش افت بار" };
                report.SetParameter("AzTarikh", f.AzTarikh);
                report.SetParameter("TaTarikh", f.TaTarikh);
                report.AddData("infoAnbarOft", f.DtSelected);
                DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, true);
            }
        }
        #endregion

        #region گزارش اف تی توزیع
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OftTozie(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region گزارش اف تی توزیع به  انبار گزارش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OftTozieAnbar(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            using (var f = new frmGet_OftTozie(ESetrr, CurrentUsers))
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return;
                var anbars = new List<ClsViewStore>();
                if (f.CodeAnbar != 0)
                    anbars.Add(new ClsViewStore(ESetrr) { ID = f.CodeAnbar });
                Global.gMainForm.OpenScreen(new Browse_OftTozieAnbar(ESetrr, CurrentUsers, f.AzTarikh, f.TaTarikh,
                    clsViewOftTozieAnbar.Movements(f.AzTarikh, f.TaTarikh, f.CodeGorouhKala, f.CodeAnbar, true),
                    clsViewOftTozieAnbar.Movements(f.AzTarikh, f.TaTarikh, f.CodeGorouhKala, f.CodeAnbar, false),
                    0, "", anbars, f.TitleExpLevelAfloat, f.ExpLevelAfloat, f.ListIDLevel1, f.ListIDLevel2, f.ListIDLevel3));
            }
        }
        #endregion

        #region گزارش اف تی آند کشتار
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OftAndKoshtar(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            // the lines of the user's fiscal year, and the control accounts of the settings of slaughter (kind 2), freight
            // and tip (3) and discount (4)
            string az = CurrentUsers.StartDate, ta = CurrentUsers.EndDate;
            var accounts = LinqDataBaseDataContext.CurrentContext.ViewCnfHesabs.ToList();
            var titles = LinqDataBaseDataContext.CurrentContext.hesabs.ToList().ToDictionary(h => h.code, h => h.title);
            System.Func<int, List<viewhesab>> kind = k => accounts.Where(a => a.HesabType == k)
                .Select(a => new viewhesab { code = a.CodeHesab, Code_hesab = a.CodeHesab, onvan = titles.ContainsKey(a.CodeHesab) ? titles[a.CodeHesab] : "" }).ToList();
            Global.gMainForm.OpenScreen(new Browse_OftAndKoshtarBRiz(ESetrr, CurrentUsers, ta,
                ViewOftAndKoshtar.Lines(1, az, ta), ViewOftAndKoshtar.Lines(2, az, ta), ViewOftAndKoshtar.Lines(3, az, ta),
                ViewOftAndKoshtar.Lines(4, az, ta), ViewOftAndKoshtar.Lines(5, az, ta), kind(2), kind(3), kind(4),
                new ClsViewStore(ESetrr).GetSelectedViewAnbar(null), ViewOftAndKoshtar.Lines(6, az, ta), 0, 0, false, 0, 0, 0));
        }
        #endregion

        #region تنظیمات
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SettingKoshtar(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region تنظیمات
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BarcodeSetting(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region بازتنظیم شماره فاکتور ها
        /// <summary>
        /// No numbers are changed; the method returns without touching stored data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SortFactorNumber(Utilities.EnSetrr ESetrr, user CurrentUsers)
        { }
        #endregion 

        #region تغییر دوره مالی
        /// <summary>
        /// Returns without changing any stored data or setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeDorehMaliService(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion تغییر تاریخ

        #region تاریخچه تغییر تسویه پیک
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeHistory(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            List<DataBaseControlers.general.clsViewChangeHistory> list;
            using (var db = new LinqDataBaseDataContext())
                list = db.GetTable<DataBaseControlers.general.clsViewChangeHistory>().ToList();
            Global.gMainForm.OpenScreen(new Browse_ChangeHistory(ESetrr, CurrentUsers, list) { ShowProgrammer = CurrentUsers.IsProgrammer });
        }
        #endregion

        #region گزارش فروش برحسب اس تایپ
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForoushWithTypeService(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_ForoushWithTypeService(ESetrr, CurrentUsers, CurrentUsers.StartDate, CurrentUsers.EndDate,
                new System.Data.DataTable(), new List<user> { CurrentUsers }, true, true, true));
        }
        #endregion

        #region فاکتورهای خارج از تسویه پیک
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FactorNotTasviehPeyk(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region مانده موجودی پاس و اس قرضه سفارش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MandehMojoudiPasAsKasrSefaresh(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region موجودی ادونس موقتی
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MojoudiAdvance(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region موجودی ادونس موقتی _بنیس 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MojoudiAdvanceBRiz(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_MojoudiAdvanceBRiz(ESetrr, CurrentUsers, 0, "", 0, "", 0, "", "", "", null, null, null, CurrentUsers.EndDate,
                false, false, false, false, false, false, false, false, false, 0, "", "", ""));
        }
        #endregion

        #region رک سود فاکتور
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SudBTafkikFactor(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region قیمت روزانه
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PriceRoozaneh(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region قیمت کالا پاستیل بکسی
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PriceKala2(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region لیست قیمت جدید کالا
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowPriceKala2(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_PriceKala2(ESetrr, CurrentUsers));
        }
        #endregion

        #region لیست سفارشات پیش خرید
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ListSefareshForPishKharid(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region بروز رسانی قیمت روزانه
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void updatePriceDaemi(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region انتخاب بروز رسانی قیمت روزانه
        /// <summary>
        /// ListCodeGorouhKala is never read. A null list, an empty list and a full one all give the
        /// same result, and none throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectUpdatePriceDaemi(List<decimal> ListCodeGorouhKala, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region گزارش اختلاف قیمت با کاردکس
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FishEdited(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            using (var f = new frmGet_InvalidFactor(ESetrr, CurrentUsers))
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return;
                Global.gMainForm.OpenScreen(new Browse_FishEdited(ESetrr, CurrentUsers, f.AzTarikh, f.TaTarikh, f.DtSelected, f.ListUser ?? user.SelectAll()));
            }
        }
        #endregion 

        #region گزارش سر جمع تعدادی کالا
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GozareshSarJamTedadiKala(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            using (var f = new frmGet_SarJamTedadiKala(CurrentUsers, ESetrr) { ListCodeGorouhKala = new List<decimal> { 3, 4, 0 } })
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return;
                Global.gMainForm.OpenScreen(new Browse_SarJamTedadiKala(ESetrr, CurrentUsers, f.codeTitle, f.nameTitle, f.CodeHesab, f.ListCodeGorouhKala,
                    f.CodeKala2, f.CodeAnbar, f.ExpLevelAfloat, f.TitleExpLevelAfloat, f.AzFactor, f.TaFactor, f.AzTarikh, f.TaTarikh,
                    f.NameHesab, f.NameGorouhKala, f.NameKala2, f.NameAnbar, f.DtSelected, f.ShowLevel1, f.ShowLevel2, f.ShowLevel3));
            }
        }
        #endregion

        #region رهگیری سند با سطح یک عددی 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RahgiriWithLevelafloat(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            return;
        }
        #endregion

        #region سقف خرید بر اساس کاتالوگ
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaghfeKharid(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_SaghfeKharid(ESetrr, CurrentUsers, 0, "", CurrentUsers.EndDate));
        }
        #endregion 

        #region فروش بر اساس تفکیک به متری
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForoushBTafkikMoien(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_ForoushBTafkikMoien(ESetrr, CurrentUsers, 0, new List<decimal>(), 0, CurrentUsers.StartDate, CurrentUsers.EndDate,
                "همه حساب ها", "همه گروه ها", "همه انبارها"));
        }
        #endregion

        #region گزارش کلی پارت با بار
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GozareshKoliPartybar(Utilities.EnSetrr ESetrr, user CurrentUsers)
        { }
        #endregion 

        #region مدیریت فرمول پیشرفته تولید
        /// <summary>
        /// Returns null for every input, including the codeKala 0 and CodeFormul 0 defaults. A
        /// caller must check for null before using the view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public clsViewAdvancedManufactoringFormula AdvancedManufactoringFormula(Utilities.EnSetrr ESetrr, user CurrentUsers, int codeKala = 0, long CodeFormul = 0)
        {
            // The formula the user picks in the browse screen, or null when none is picked.
            clsViewAdvancedManufactoringFormula View = null;
            using (var frm = new Browse_AdvancedManufactoringFormula(ESetrr, CurrentUsers, codeKala, CodeFormul))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                    View = frm.SelectedFormula;
            }
            return View;
        }
        #endregion

        #region تعبیه کد گروه کفش در فرمول های کفش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeGroupInMultiLevel(Utilities.EnSetrr ESetrr, user CurrentUsers)
        { }
        #endregion 

        #region کاردکس آخرین خرید فروش اشخاص
        /// <summary>
        /// CodeHesab, CodeKala and from default to 0 and are never read. Like all
        /// optional-parameter defaults, these values are compiled into each call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CardexAkharinKharidForoushAshkhas(Utilities.EnSetrr ESetrr, user CurrentUsers, decimal CodeHesab = 0, int CodeKala = 0, int from = 0)
        {
            return;
        }
        #endregion

        #region گزارش انبار مصرف به تفکیک اشخاص کالا
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GozareshMahanehAshkhasKala(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion 

        #region گزارش سری های ورد و خش باز گشت از فروش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GozareshSeriallha(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion 

        #region مقایسه سنگ کوپ
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoghayeshSangKup(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion 

        #region پارت جهت یافتن کالای پدر
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindParentKala(Utilities.EnSetrr ESetrr, user CurrentUsers)
        { }
        #endregion 

        #region موجودی سریال فروشی سنگ ارتش
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MojoudiSeriallSang(Utilities.EnSetrr ESetrr, user CurrentUsers)
        {
            // every group and warehouse, with the warehouse column
            Global.gMainForm.OpenScreen(new Browse_MojoudiSeriallSang(ESetrr, CurrentUsers, pWithAnbar: true));
        }
        #endregion 

        /// <summary>
        /// No fields exist, so construction does nothing and instances are interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public clsAli()
        {
        }
    }
}
