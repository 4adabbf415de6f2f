/*
 * Registers the accounting screens on mnuHesabdari as titles with factory lambdas. Many entries
 * first show frmListBedBes to pick an account and dates, then parse its account code text into the
 * browse arguments; cancelling returns null. The bounds of the current Persian year are computed
 * once and shared by the year-scoped reports. Two loops register debtor and creditor pairs of
 * screens from one lambda each.
 */
using System;
using System.Linq;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The accounting screens under the main window's accounting menu.</summary>
    public partial class frmMainDefualt
    {
        partial void AddHesabdariScreens()
        {
            // This one clsAvamel instance is created when the menu is built and is reused on every
            // click of the factors entry.
            var avamel = new clsAvamel();
            AddScreen(mnuHesabdari, "سند حسابداری", () => new frmSanad(Program.User, -1, 0));
            // The date argument is DateTime.Now formatted at click time in the current culture.
            // The two daily voucher entries differ only in passing Ghatie or Movaghat.
            AddScreen(mnuHesabdari, "سندهای روزانه قطعی", () => new BrowseSanadRoozane(EnSetrr.Browse, Program.User, EnSanadISGhanone.Ghatie, DateTime.Now.ToString()));
            AddScreen(mnuHesabdari, "سندهای روزانه موقت", () => new BrowseSanadRoozane(EnSetrr.Browse, Program.User, EnSanadISGhanone.Movaghat, DateTime.Now.ToString()));
            AddScreen(mnuHesabdari, "عوامل", () => { avamel.Avamel(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuHesabdari, "گزارش عوامل", () => { new clsAli().GozareshAvamel(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuHesabdari, "معرفی نوع دارایی", () => new frmAddLevelAfloat(EnSetrr.Browse, Program.User, new levelafloat(), FormState.Add));
            // No accounts or levels are preselected (four nulls). Levels 1 to 3 are shown with
            // their captions, and the last flag is off.
            AddScreen(mnuHesabdari, "فهرست حساب ها با سطوح شناور", () => new BrowseHesabLevel(EnSetrr.Browse, Program.User, null, null, null, null, true, "سطح 1", true, "سطح 2", true, "سطح 3", false));
            var hesab = new clsHesab();
            // The year is read when the menu is built, not on each click. Every screen below that
            // uses yearStart or yearEnd keeps that year even if the application stays open past
            // its end.
            int year = PersianDate.Today.Year;
            // The year ends on the last day of month 12, whose length comes from
            // PersianDate.MonthDays for that year. A leap year's extra day is therefore included.
            string yearStart = new PersianDate(year, 1, 1).ToString(), yearEnd = new PersianDate(year, 12, PersianDate.MonthDays(year, 12)).ToString();
            AddScreen(mnuHesabdari, "ایجاد حساب کل", () => { hesab.AddHesabKol(); return null; });
            AddScreen(mnuHesabdari, "حسابهای کل", () => { hesab.EditRemoveHesabKol(0); return null; });
            AddScreen(mnuHesabdari, "ایجاد حساب معین", () => new frmAddHesabMoin(EnSetrr.Add, Program.User, 0));
            AddScreen(mnuHesabdari, "ریز گردش حساب", () =>
            {
                var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                // The account code text must parse as a decimal, or decimal.Parse throws. The
                // chosen name and date range are passed along with it.
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    ? new BrowseRezzGardeshHesab2(EnSetrr.Browse, Program.User, false, new viewhesab { code = decimal.Parse(dialog.txtCodeHesabText), Name_Hesab = dialog.NameHesab },
                        dialog.AzTarikhText, dialog.TaTarikhText, null, false, false, false, false, false, false, false, false, "", false, "", false, "") : null;
            });
            AddScreen(mnuHesabdari, "بررسی کارکرد حساب", () => new frmBaresiyeKarKardOnHesab(EnSetrr.Browse, Program.User, 0));
            AddScreen(mnuHesabdari, "برگه بدهکاران", () =>
            {
                var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                // Here the code text is parsed as a long rather than a decimal, so a value with a
                // fractional part is not accepted.
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    ? new BrowseListBedBes(EnSetrr.Browse, long.Parse(dialog.txtCodeHesabText), dialog.NameHesab, dialog.DateModat, dialog.AzTarikhText, dialog.TaTarikhText,
                        dialog.TitleLevelAfloat, dialog.ListIDLevel1, dialog.ListIDLevel2, dialog.ListIDLevel3, dialog.GetExpLevelAfloat, dialog.chBoxMoeinChecked,
                        dialog.chBoxTafzelChecked, false, Program.User, dialog.ShowLastDateSaleBuy, dialog.TopicLastDateSaleBuy, dialog.ShowWithoutEndDoc) : null;
            });
            AddScreen(mnuHesabdari, "دفتر کل ماهانه", () =>
            {
                // the first general account of the chart (one with accounts under it), over this year's vouchers
                var accounts = new clsDBHesab().GetListViewHesab();
                // A general account is taken as one with a non-null Code_Hesab_kol that some other
                // account's Code_Hesab_kol points at. For example, with account A (code 1) and
                // account B whose Code_Hesab_kol is 1, A is chosen. Among several candidates the
                // lowest code wins.
                var kol = accounts.Where(h => h.Code_Hesab_kol != null && accounts.Any(m => m.Code_Hesab_kol == h.code)).OrderBy(h => h.code).FirstOrDefault();
                // When no general account qualifies, the ledger still opens with code 0 and an
                // empty name. The code range runs from 0 to decimal.MaxValue over the captured
                // year.
                return new BrowseDaftarhKolMonth(EnSetrr.Browse, Program.User, yearStart, yearEnd, 0, decimal.MaxValue, 20, kol == null ? 0 : kol.code, kol == null ? "" : kol.Name_Hesab);
            });
            AddScreen(mnuHesabdari, "تراز حساب و مرکز", () =>
            {
                var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    ? new BrowseTrazAndMarkaz(long.Parse(dialog.txtCodeHesabText), dialog.NameHesab, dialog.AzTarikhText, dialog.TaTarikhText, "", "") : null;
            });
            AddScreen(mnuHesabdari, "مصارف تجمیعی", () => new BrowseMasrafTajmi(new DstFactor()));
            // The voucher attachments screen covers numbers from 0 to int.MaxValue within the
            // captured year, with the default voucher type and every list empty.
            AddScreen(mnuHesabdari, "پیوست های اسناد", () => new MiriTro.Menu3__Hesabdari.Annex.frmAddEditDeleteAnnex(EnSetrr.Browse, Program.User, 0, int.MaxValue, yearStart, yearEnd, default(EnSanadType), new System.Collections.Generic.List<decimal?>(), "", new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>()));
            AddScreen(mnuHesabdari, "تبدیل حساب", () => new Menu__Hesabdari.Hesab.frmConvertHesab(EnSetrr.Browse, Program.User));
            AddScreen(mnuHesabdari, "انتخاب شرح", () => { new Browse_SelectSharh(Program.User, EnSetrr.Browse).ShowDialog(); return null; });
            AddScreen(mnuHesabdari, "انتخاب سینه کار", () => { new Browse_SelectSynehKar(Enssharh.A, Program.User, EnSetrr.Browse).ShowDialog(); return null; });
            // The invoices without vouchers are queried for the captured year when the entry is
            // chosen, and passed in already fetched.
            AddScreen(mnuHesabdari, "فاکتورهای بدون سند", () => new BrowseListFactorNoSanad(EnSetrr.Browse, Program.User, new LinqDataBaseDataContext().ListFactorNoSanad(yearStart, yearEnd)));
            AddScreen(mnuHesabdari, "لیست کدهای بدون سند", () => new Browse_ListCodeBedonehSanad(EnSetrr.Browse, Program.User));
            AddScreen(mnuHesabdari, "صورت سود و زیان", () => new frmSoratSoodVaZiyan1(EnSetrr.Browse, Program.User, false, 0, 0));
            // The same form serves the profit and loss statement and the trial balance. This entry
            // passes true and a title, and its initializer sets sReportType after the constructor
            // has run.
            AddScreen(mnuHesabdari, "تراز آزمایشی", () => new frmSoratSoodVaZiyan1(EnSetrr.Browse, Program.User, true, 0, 0, "تراز آزمایشی") { sReportType = frmSoratSoodVaZiyan1.EnReportType.تراز_آزمایشی });
            AddScreen(mnuHesabdari, "سود و زیان ماهانه", () => { new frmSoodVaZiyanMah(EnSetrr.Browse, Program.User).ShowDialog(); return null; });
            AddScreen(mnuHesabdari, "علامت تسویه فاکتورها", () =>
            {
                var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                // Settlement marks go up to the picked end date only. The start date from the
                // dialog is not passed.
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    ? new Browse_AlameTasviyehFactor(true, 0, dialog.TaTarikhText, decimal.Parse(dialog.txtCodeHesabText), dialog.NameHesab, new Amin8LevelAfloat(), Program.User, EnSetrr.Browse) : null;
            });

            AddScreen(mnuHesabdari, "شرح حساب", () =>
            {
                var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    new frmSharhHesab(Program.User, long.Parse(dialog.txtCodeHesabText), dialog.NameHesab).ShowDialog();
                return null;
            });
            // A C# foreach gives each pass its own side variable, so each of the two lambdas keeps
            // the value it was registered with. The title depends on whether side equals
            // BedKarName.
            foreach (var side in new[] { Constant.BedKarName, Constant.BesKarName })
                AddScreen(mnuHesabdari, side == Constant.BedKarName ? "لیست بدهکاری حساب" : "لیست بستانکاری حساب", () =>
                {
                    var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                    return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                        ? new BrowseRasBedBes(EnSetrr.Browse, Program.User, side, long.Parse(dialog.txtCodeHesabText), dialog.NameHesab, dialog.TaTarikhText, 0) : null;
                });
            AddScreen(mnuHesabdari, "ترازنامه بدهکار", () => new frmRasBedBes(EnSetrr.Browse, Program.User, Constant.BedKarName));
            AddScreen(mnuHesabdari, "ترازنامه بستانکار", () => new frmRasBedBes(EnSetrr.Browse, Program.User, Constant.BesKarName));
            AddScreen(mnuHesabdari, "کدینگ ساده یا پیشرفته حساب", () => new frmFullHesab(EnSetrr.Browse, Program.User));
            AddScreen(mnuHesabdari, "ورود اسناد از اکسل", () => new MiriTro.Import.frmImportSanad(EnSetrr.Default, Program.User));
            AddScreen(mnuHesabdari, "مجوز ثبت و اصلاح اسناد", () => new BrowseMojavezSabtVaEslahAsnad(Program.User, EnSetrr.Browse, 0, decimal.MaxValue, yearStart, yearEnd, new System.Data.DataTable()));
            AddScreen(mnuHesabdari, "گزارش مجوز ثبت و اصلاح اسناد", () => new BrowseReportMojavezSabtVaEslahAsnad(EnSetrr.Browse, Program.User, 0, decimal.MaxValue, yearStart, yearEnd, new System.Collections.Generic.List<decimal>()));

            AddScreen(mnuHesabdari, "کارت حساب", () =>
            {
                var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    ? new Browse_KartHesab(EnSetrr.کارت_حساب, Program.User, new AccountingController().GetKartHesab(decimal.Parse(dialog.txtCodeHesabText), dialog.AzTarikhText, dialog.TaTarikhText),
                        dialog.NameHesab, null, "", dialog.AzTarikhText, dialog.TaTarikhText, false, false, false, false) : null;
            });
            AddScreen(mnuHesabdari, "بستن حسابهای دائم", () => { new clsAntegalBDoreh().bastanHesabDaem(EnSetrr.AdditionAndEdittingAndDeleting); return null; });
            AddScreen(mnuHesabdari, "تاریخچه تغییرات", () => { new clsAli().ChangeHistory(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuHesabdari, "گردش حساب های کل", () => new Browse_GardeshKol(EnSetrr.Browse, Program.User, Program.User.StartDate, Program.User.EndDate, 0, ""));
            AddScreen(mnuHesabdari, "دفتر روزنامه ماهانه", () => new Browse_DaftarhRooznamehMonth(EnSetrr.Browse, Program.User, yearStart, yearEnd, 0, decimal.MaxValue, 20, false));
            // AzTarikh and TaTarikh are set in the initializer, after the constructor, so the
            // report starts on the captured year.
            AddScreen(mnuHesabdari, "مانده سطوح شناور", () => new frmReportMandehLevelfloat(EnSetrr.Browse, Program.User) { AzTarikh = yearStart, TaTarikh = yearEnd });
            AddScreen(mnuHesabdari, "مانده و اعتبار حساب", () =>
            {
                var dialog = new frmListBedBes(EnSetrr.Browse, Program.User);
                // The balance and credit browse receives a list holding just the one parsed
                // account code.
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    ? new BrowseShowEtebarHesab(EnSetrr.Browse, Program.User, new System.Collections.Generic.List<decimal> { decimal.Parse(dialog.txtCodeHesabText) }) : null;
            });
            AddScreen(mnuHesabdari, "مانده حساب ها با سطوح شناور", () =>
            {
                // every account of the chart, ticked, over this year's vouchers
                var accounts = new clsDBHesab().GetListViewHesab();
                // A fresh account list is fetched on every click and every account is ticked, so
                // the report starts with the whole chart selected.
                accounts.ForEach(h => h.selected = true);
                return new BrowseReportMandehLevelAfloat(EnSetrr.Browse, Program.User, accounts, yearStart, yearEnd, 0, int.MaxValue, new Amin8LevelAfloat(),
                    EnMandehLevelfloat.Level_selectHesab_an_dateRange_SelectSanad, 0, 0, 0, false, false, false, false, false, false, false, false, false, true, false, false, false);
            });
            AddScreen(mnuHesabdari, "نمودار مانده حساب ها", () => { new clsShowChart().MandeHesab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuHesabdari, "سطوح شناور در شروع", () => { new FrmGetLevelInStart(Program.User, EnSetrr.Browse, 0, default(EnGetLevelInStart), EnSelModeLevel.All, EnSelModeLevel.All, EnSelModeLevel.All).ShowDialog(); return null; });
            // Each pass registers one entry, Bedehkar or Bestankar, and each lambda keeps its own
            // side in the same way as the earlier loop.
            foreach (var side in new[] { EnListBedBesType.Bedehkar, EnListBedBesType.Bestankar })
                AddScreen(mnuHesabdari, side == EnListBedBesType.Bedehkar ? "بدهکاران با سطوح شناور" : "بستانکاران با سطوح شناور", () =>
                {
                    // every account of the chart, ticked, up to the end of this year
                    var accounts = new clsDBHesab().GetListViewHesab();
                    accounts.ForEach(h => h.selected = true);
                    // Debtors and creditors are reported as of the captured year's end, with a
                    // new, empty Amin8LevelAfloat.
                    return new BrowseBedBesLevelfloat(EnSetrr.Browse, Program.User, accounts, yearEnd, side, new Amin8LevelAfloat());
                });
            AddScreen(mnuHesabdari, "لیست نوع سطوح آفلاین", () => new BrowseSelectTypeLevelAfloat(EnSetrr.Browse, Program.User, new System.Collections.Generic.List<ViewLevelAfloatHesabTitle>(), true));
        }
    }
}
