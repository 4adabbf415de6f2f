using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__EShop.Setting
{
    /// <summary>
    /// Online-shop menu entries: those whose screen is here open it in the main window; the others are empty.
    /// </summary>
    public class clsEShop
    {
        public void SettingOrdersEShop(user pCurrentUser)
        {

        }
        public void SettingEShopHesab(user pCurrentUser)
        {
            Global.gMainForm.OpenScreen(new frmSettingEShopHesab(EnSetrr.Edit, pCurrentUser));
        }


        internal void ReportEshop(EnSetrr pESetrr, user pCurrentUsers)
        {
            // the orders of the year to date, of every account
            Global.gMainForm.OpenScreen(new F_ReportEshop.BrowseTotalOrdersReport(pESetrr, pCurrentUsers, string.Format("{0:0000}/01/01", PersianDate.Today.Year),
                PersianDate.TodayString, EnStatusApproved.NoApproved, 0));
        }

        internal void SetSendKalaInWeb(EnSetrr pESetrr, user pCurrentUsers)
        {
            Global.gMainForm.OpenScreen(new BrowseSetSendKalaInWeb(pESetrr, pCurrentUsers));
        }

        internal void SetSendGroupKalaInWeb(EnSetrr pESetrr, user pCurrentUsers)
        {
            Global.gMainForm.OpenScreen(new BrowseSetSendGroupKalaInWeb(pESetrr, pCurrentUsers));
        }
    }
}
