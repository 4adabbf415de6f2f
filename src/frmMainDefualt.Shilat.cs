/*
 * Registers the fishery screens under mnuShilat. Most return a form built in a fixed mode, while
 * the report and invoice items call a new clsShilat.Shilat each time and return null. The losses
 * report shows its parameter dialog modally first and builds the report from the dialog's values
 * only when the dialog was not cancelled.
 */
using Elsanex.Menu__Shilat.F_ReportShilat;
using Utilities;

namespace Elsanex
{
    // The fishery screens under the main window's fishery menu.
    public partial class frmMainDefualt
    {
        partial void AddShilatScreens()
        {
            AddScreen(mnuShilat, "جدول برنامه غذادهی", () => new frmBarnameGhazadehi(Program.User, EnSetrr.Browse));
            AddScreen(mnuShilat, "جدول تاریخچه نمونه گیری", () => new BrowseReportBiometryHistory(EnSetrr.Browse, Program.User, 0, 0, 0));
            AddScreen(mnuShilat, "دوره های شیلات", () => new FrmAddDorehShilat(EnSetrr.Add, Program.User, new DataBaseControlers.levelafloat { IDManage = -1 }, FormState.AddMode));
            AddScreen(mnuShilat, "ضریب تبدیل غذا", () => new Menu__Shilat.frmFoodCoefficient(Program.User, EnSetrr.New));
            // The needs report opens over the current Persian year so far, from its first day
            // (month 1, day 1) up to today.
            AddScreen(mnuShilat, "نیاز دارو و غذا", () => new Menu__Shilat.F_ReportShilat.BrowseReportMedicinesFoodNeed(EnSetrr.Browse, Program.User, new PersianDate(PersianDate.Today.Year, 1, 1).ToString(), PersianDate.TodayString, 0));
            AddScreen(mnuShilat, "گزارش آرشیو استخر", () => { new clsShilat.Shilat().GozaresheArshiveEstakhr(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuShilat, "گزارش مصرف غذا و دارو", () => { new clsShilat.Shilat().GozaresheMasrafeGhazaVaDaroo(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuShilat, "فاکتور ماهی ریزی", () => { new clsShilat.Shilat().MahiRizi(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuShilat, "فاکتور فروش ماهی", () => { new clsShilat.Shilat().ForoosheMahi(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuShilat, "گزارش تلفات، صید و کسری و اضافی", () =>
            {
                // the report's parameters, then, unless cancelled, the report (as the fishery menu class opens it)
                using (var f = new frmGet_ReportTalafatSeidKasriAzafi(Program.User, EnSetrr.Browse))
                {
                    f.ShowDialog();
                    // Only Cancel stops here; any other result goes on to the report.
                    if (f.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                        return null;
                    // A name is passed only where a single item is picked: the group's name when
                    // exactly one group is listed, and the goods' and store's names when their
                    // codes are above 0; otherwise an empty string is passed. Example: choosing
                    // two groups gives an empty group name.
                    return new Browse_ReportTalafatSeidKasriAzafi(EnSetrr.Browse, Program.User, f.ListCodeGorouhKala, f.CodeKala2, f.CodeAnbar, f.AzTarikh, f.TaTarikh,
                        f.ListCodeGorouhKala.Count == 1 ? f.NameGorouhKala : "", f.CodeKala2 > 0 ? f.NameKala2 : "", f.CodeAnbar > 0 ? f.NameAnbar : "",
                        f.TitleExpLevelAfloat, f.ListIDLevel1, f.ListIDLevel2, f.ListIDLevel3);
                }
            });
        }
    }
}
