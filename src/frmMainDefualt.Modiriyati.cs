/*
 * Registers the management screens under mnuModiriyati, most as factories that return a browse,
 * edit or tax form opened in a fixed mode. The POS settings and chart parameters items do their
 * work inside the factory and return null, the chart one as a modal dialog. Sending invoices to
 * the tax system takes two steps: the factory returns the report-choice form, and a FormClosed
 * handler on that form opens the sending screen only after the choices are confirmed.
 */
using Utilities;

namespace Elsanex
{
    // The management screens under the main window's management menu.
    public partial class frmMainDefualt
    {
        partial void AddModiriyatiScreens()
        {
            AddScreen(mnuModiriyati, "اصناف", () => new Browse_Guild(EnSetrr.Browse, Program.User));
            // the company report: its table is named in the setting file of its title (Reports), its query in the filter list
            AddScreen(mnuModiriyati, "پیش نمایش گزارش ها", () => new BrowsePreviewReports(Program.User, EnSetrr.Browse, "پیش نمایش گزارش ها", "", null, null,
                new System.Collections.ArrayList { "Select * from company" }));
            AddScreen(mnuModiriyati, "طراحی نمودار", () => new Browse_ChartDesign(Program.User, EnSetrr.Browse));
            AddScreen(mnuModiriyati, "تنظیم ساعت سیستم", () => new frmSaat(EnSetrr.Edit, Program.User));
            // Runs through a new clsPOSSetting each time and returns null.
            AddScreen(mnuModiriyati, "تنظیمات صندوق فروشگاهی", () => { new clsPOSSetting().POSSetting(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuModiriyati, "دریافت فاکتور از ترازو", () => new Menu__Modiriyati.Balance.FrmGetFactorFromBalance(EnSetrr.Browse, Program.User));
            AddScreen(mnuModiriyati, "کشوهای ترازو", () => new Menu__Modiriyati.Balance.FrmAddEditDeleteBalance(EnSetrr.Insert, Program.User));
            AddScreen(mnuModiriyati, "تنظیمات سهام", () => new frmSettingShares(Program.User, EnSetrr.Edit));
            AddScreen(mnuModiriyati, "سهامداران", () => new frmAddEditDeleteStockHolder(Program.User, EnSetrr.Add));
            AddScreen(mnuModiriyati, "فهرست سهامداران", () => new Browse_StockHolder(EnSetrr.Browse, Program.User, EnStockHolderTypeBlock.Stockholder, FormState.Browse));
            AddScreen(mnuModiriyati, "خریدهای سهامداران", () => new Browse_StockHolderBuy(EnSetrr.Buys, EnStockHolderBuy.Buys, FormState.Show, 0));
            // Modal over the main window with its three show options set to true, then disposed.
            AddScreen(mnuModiriyati, "پارامترهای نمودار", () => { using (var chart = new frmGetChart(EnSetrr.Browse, Program.User, "پارامترهای نمودار", showSalMali: true, showMah: true, showRyialTedad: true)) chart.ShowDialog(this); return null; });
            AddScreen(mnuModiriyati, "خطاهای بارگذاری سفارش", () => new Browse_ErrorOrders(EnSetrr.Browse, Program.User, new System.Collections.Generic.List<DataBaseControlers.clsViewOrdersError>()));
            AddScreen(mnuModiriyati, "پست ها", () => new BrowseSubstation(EnSetrr.Browse, Program.User, new System.Collections.Generic.List<byte>()));
            AddScreen(mnuModiriyati, "شهرها", () => new BrowseViewCityTownship(EnTypeCityTownship.City, 0, EnSetrr.Browse, Program.User));
            // The same choice form as in the next item, but here with no handler, so it opens on
            // its own.
            AddScreen(mnuModiriyati, "گزارش سامانه مودیان", () => new Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax(EnSetrr.Browse, Program.User));
            AddScreen(mnuModiriyati, "ارسال صورتحساب به سامانه مودیان", () =>
            {
                // the report's choices first; once confirmed, the invoices it chose go to the sending screen
                var choice = new Menu__Modiriyati.F_TaxStuff.frm_GetCreateReportTax(EnSetrr.Browse, Program.User);
                // The handler reads the choices after the form has closed, so the sending screen
                // is built from their final values; when FormOK is false, nothing more opens.
                choice.FormClosed += (s, e) =>
                {
                    if (choice.FormOK)
                        OpenScreen(new Menu__Modiriyati.F_TaxStuff.frm_CreateReportTax(EnSetrr.Browse, Program.User, choice.EGovTaxSubject, choice.AzTarikh, choice.TaTarikh,
                            choice.CodeHesab, choice.NameHesab, choice.ListViewFactorAmaliat, choice.ListTitilCodeTax, choice.WithSendSuccess));
                };
                // Returned at once, before any choice is made; the rest happens in the handler
                // above.
                return choice;
            });
            // the tax invoice headers, of sales (1) and of purchases (2); no one invoice picked (0)
            AddScreen(mnuModiriyati, "صورتحساب های مالیاتی فروش", () => new Menu__Modiriyati.F_TaxStuff.Browse_ListViewFactorHeaderGovTaxe(EnSetrr.Browse, Program.User, 0, 1, 0));
            AddScreen(mnuModiriyati, "صورتحساب های مالیاتی خرید", () => new Menu__Modiriyati.F_TaxStuff.Browse_ListViewFactorHeaderGovTaxe(EnSetrr.Browse, Program.User, 0, 2, 0));
            AddScreen(mnuModiriyati, "ثبت شناسه مالیاتی جدید", () => new Menu__Modiriyati.F_TaxStuff.frmAddNewTaxStuff(EnSetrr.Add, Program.User, -1));
        }
    }
}
