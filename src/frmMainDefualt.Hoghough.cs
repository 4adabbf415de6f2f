/*
 * Registers the payroll and tax menu's screens, each as a title under mnuHoghough plus a factory
 * passed to AddScreen. A factory either builds and returns a form, or shows a modal dialog or
 * calls a clsHoghogh method itself and returns null. The clsHoghogh made first is captured by
 * every closure that uses it, so all those items call the same object. The two tax-payer setting
 * items each open their own data context, read crm_PvSet and dispose the context before building
 * anything.
 */
using System.Linq;
using Utilities;

namespace Elsanex
{
    partial class frmMainDefualt
    {
        partial void AddHoghoughScreens()
        {
            // Created once, when the screens are added, not on each click; every closure below
            // that calls hoghogh captures this one variable and so shares the object.
            var hoghogh = new clsHoghogh();
            // the options over the fiscal year; OK opens the invoice headers of the period, the taxed ones asked for, of at least the
            // amount given where "given amount" is chosen and an amount given (the box, empty, reads 0: no limit); the list reads
            // none of the other options
            AddScreen(mnuHoghough, "گزارش فصلی مالیات", () =>
            {
                // The list is built inside the using block, so the dialog's dates and amount are
                // read before it is disposed; the dates start at the user's StartDate and EndDate.
                // Example: the given-amount type with 2,500,000 typed gives AzMablagh 2,500,000,
                // while the same type with 0, or any other type, gives null.
                using (var options = new frmGetFasliMaliat(Program.User, EnSetrr.Browse) { AzTarikh = Program.User.StartDate, TaTarikh = Program.User.EndDate })
                    return options.ShowDialog(this) != System.Windows.Forms.DialogResult.OK ? null : new Browse_ListFactor1234("گزارش فصلی مالیات", EN_Factor.MahiRizi, bargg.All, new string[0],
                        Program.User, EnSetrr.Browse, 0, 0, 0, options.AzTarikh, options.TaTarikh, new System.Collections.Generic.List<string>(), true, "",
                        new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>())
                        { AzMablagh = options.TypeMablagMaliati == EnTypeMablagMaliati.MablaghMoshakhas && options.MaxMablagFactor != 0 ? (decimal)options.MaxMablagFactor : null };
            });
            AddScreen(mnuHoghough, "ارتباط نوع قیمت با حساب", () => { hoghogh.Browse_RelationPersonalHesab(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuHoghough, "کارکرد روزانه پرسنل", () => { hoghogh.Browse_SpreadSheettDay(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuHoghough, "پایه ماه و نوع روز", () => { hoghogh.frmRelation(Program.User, EnSetrr.Browse); return null; });
            // Admins open the days list in Admin mode and every other user in Browse mode.
            AddScreen(mnuHoghough, "روزهای حقوقی پرسنل", () => { hoghogh.Browse_Day(Program.User, Program.User.IsAdmin ? EnSetrr.Admin : EnSetrr.Browse); return null; });
            AddScreen(mnuHoghough, "تنظیمات کارکرد روزانه", () => new frmSettingDailyFunction(Program.User, EnSetrr.FrmSearch));
            AddScreen(mnuHoghough, "تعریف پارامتر", () => new frmEditParameter(Program.User, EnSetrr.New, null));
            AddScreen(mnuHoghough, "ارتباط بیمه و حقوق", () => { hoghogh.Browse_RelationBimehHoghoughRiz(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuHoghough, "گزارش ارسال صورتحساب به سامانه مودیان", () => new IxlaFen._Factor._Detial_.Form.Browse_ViewFactorHeaderGovTaxe(EnSetrr.Browse, Program.User, Program.User.year_id.ToString()));
            AddScreen(mnuHoghough, "گزارش های کاربر", () => { hoghogh.frmListColumnReport(Program.User, EnSetrr.Browse); return null; });
            // The column table, of the factor report type, is set in the initializer, so the form
            // already holds it when it is returned.
            AddScreen(mnuHoghough, "ستون های گزارش کاربر", () => new frmAddEditReportColumn(Program.User, EnSetrr.Add) { dtColumnReport = new clsPublicFunction.Common().GetReportsColumn(GetColumnReportType.factor) });
            AddScreen(mnuHoghough, "کالا و خدمات مالیاتی", () => new Menu__Modiriyati.F_TaxStuff.Browse_ViewTaxStuff(EnSetrr.Browse, Program.User));
            AddScreen(mnuHoghough, "پارامترهای حقوق", () => new Browse_Parameter(Program.User, EnSetrr.FrmList));
            AddScreen(mnuHoghough, "جدول پاداش", () => new Browse_Premium(Program.User, EnSetrr.Browse, "جدول پاداش", FormState.Browse));
            AddScreen(mnuHoghough, "ارتباط پارامترهای مالیات با حقوق", () => { hoghogh.BrowseRelationMaliatHoghoughRiz(Program.User, EnSetrr.Browse); return null; });
            AddScreen(mnuHoghough, "ایجاد فایل مالیات حقوق", () => new Menu__Hoghoug.F_Maliat.BrowseCreateFileMaliatHoghoughRiz(Program.User, EnSetrr.Browse));
            // in its dialog, which closes on its OK and its reject by its result
            AddScreen(mnuHoghough, "ارتباط پارامترها با حسابداری", () =>
            {
                // Opens in Edit mode, is modal over the main window and is disposed once it
                // closes, so nothing is returned.
                using (var relations = new frmErtebateParametr(Program.User, EnSetrr.Edit))
                    relations.ShowDialog(this);
                return null;
            });
            AddScreen(mnuHoghough, "تنظیمات سند حقوق", () => { hoghogh.frmSettingSanadHoghough(Program.User, EnSetrr.New); return null; });
            AddScreen(mnuHoghough, "محاسبه قابل پرداخت", () => { using (var payable = new MiriTro.Personal.frmCopyPersonnelSanadHoghough()) payable.ShowDialog(this); return null; });
            AddScreen(mnuHoghough, "تنظیمات فاکتور برای مودیان مالیاتی", () =>
            {
                // the settings are edited once they are saved, and entered while there are none
                bool saved;
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                    saved = db.GetTable<DataBaseControlers.crm_PvSet>().Any();
                new Menu__Modiriyati.F_cnfTax.clsCnfTax().SaveCnfTax(saved ? EnSetrr.E : EnSetrr.N, Program.User);
                return null;
            });
            // the client ID of the saved tax-payer settings
            AddScreen(mnuHoghough, "تغییر شماره ملی مشتری", () =>
            {
                DataBaseControlers.crm_PvSet settings;
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                    settings = db.GetTable<DataBaseControlers.crm_PvSet>().OrderBy(p => p.ID).FirstOrDefault();
                return new Menu__Modiriyati.F_cnfTax.frmChangeTaxClientID(settings == null ? 0 : settings.ID, settings == null ? "" : settings.ClientID, Program.User, EnSetrr.Edit);
            });
            // the certificate of this month, its figures read from the month's payroll-tax lines
            AddScreen(mnuHoghough, "گواهی پرداخت مالیات", () => frmReportMaliatHoghough.OfMonth(Program.User, PersianDate.TodayString.Substring(0, 4), PersianDate.TodayString.Substring(5, 2)));
        }
    }
}
