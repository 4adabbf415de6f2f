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
            AddScreen(mnuShilat, "نیاز دارو و غذا", () => new Menu__Shilat.F_ReportShilat.BrowseReportMedicinesFoodNeed(EnSetrr.Browse, Program.User, new PersianDate(PersianDate.Today.Year, 1, 1).ToString(), PersianDate.TodayString, 0));
        }
    }
}
