/*
 * Registers the web shop entries on mnuEShop. Each entry calls one shared clsEShop helper, which
 * does its own work, and returns null, so AddScreen receives no form.
 */
using Elsanex.Menu__EShop.Setting;
using Utilities;

namespace Elsanex
{
    // The web shop screens under the main window's web shop menu.
    public partial class frmMainDefualt
    {
        partial void AddEShopScreens()
        {
            // This helper is created once, when the menu is built, and every web shop lambda below
            // captures it.
            var eshop = new clsEShop();
            AddScreen(mnuEShop, "کالاهای ارسال شده به فروشگاه اینترنتی", () => { eshop.SetSendKalaInWeb(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuEShop, "گروه های کالای ارسال شده به فروشگاه اینترنتی", () => { eshop.SetSendGroupKalaInWeb(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuEShop, "گزارش کل فاکتورهای فروش", () => { eshop.ReportEshop(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuEShop, "حساب های پرداخت فروشگاه اینترنتی", () => { eshop.SettingEShopHesab(Program.User); return null; });
        }
    }
}
