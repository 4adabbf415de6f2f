/*
 * Registers the sales, purchase and pricing screens on mnuBuySale, each as a title plus a factory
 * lambda handed to AddScreen. Each lambda runs only when its entry is chosen. It either builds and
 * returns the form to open, or returns null: some entries do their work through a helper such as
 * clsAli or clsShowChart, and others stop when a criteria dialog is cancelled. Several factories
 * first show a criteria dialog and pass its picks, with fallback values, into a browse form.
 * ReservedFactors prepares the pre-selected rows for the reserved invoices list.
 */
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace Elsanex
{
    // Sales, purchase and pricing: the screens of this area that are built, under mnuBuySale.
    public partial class frmMainDefualt
    {
        /// <summary>
        /// Every AddScreen call here adds one entry to mnuBuySale, in the order written, so moving
        /// a call moves its entry. Nothing inside a lambda runs when the entries are added.
        /// </summary>
        partial void AddBuySaleScreens()
        {
            // The OrderBy and ToList run while the context is still open inside the using block.
            // The patterns are then converted to a DataTable, so the browse holds loaded rows
            // rather than a live query on a disposed context.
            AddScreen(mnuBuySale, "الگوی قیمت", () =>
            {
                // the list is handed the pricing patterns
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                    return new BrowsePricePattern("الگوی قیمت", Program.User, EnSetrr.Browse)
                    { DTPricePattern = db.GetTable<DataBaseControlers.PricingPattern>().OrderBy(p => p.PricingPattern_GUID).ToList().ToDataTable() };
            });
            AddScreen(mnuBuySale, "باربری ها", () => new Browse_Barbari(Program.User, EnSetrr.Browse, FormState.Browse, "Barbari"));
            // The three zero values, three empty id lists and five false flags are the starting
            // filters. The goods movement browse opens with only the user's end date set.
            AddScreen(mnuBuySale, "ورود و خروج کالا", () => new Menu__BuySale.ReportBuySell.Browse_KolVorodkhorojKala(EnSetrr.Browse, Program.User,
                Program.User.EndDate, 0, 0, 0, new List<long>(), new List<long>(), new List<long>(), false, false, false, false, false));
            AddScreen(mnuBuySale, "امضاء فاکتور", () => new frmFactorAmza(Program.User, EnSetrr.Show));
            AddScreen(mnuBuySale, "کپی از فاکتور دیگر", () => new frmCopyOtherFactor(Program.User, EnSetrr.New));
            // SelectedRows starts as an empty list, so the invoice type browse opens with nothing
            // ticked.
            AddScreen(mnuBuySale, "انواع فاکتور", () => new Browse_FactorType(Program.User, EnSetrr.Browse, "", 0) { SelectedRows = new List<long>() });
            AddScreen(mnuBuySale, "گزارش گیری خرید و فروش", () =>
            {
                // the conditions, then the operation invoices that meet them (no invoice kind picked: every kind)
                var dialog = new Menu__BuySale.ReportBuySell.frmGetBuySaleReport(EnSetrr.Browse, Program.User);
                // When the report criteria dialog is closed any way other than OK, the factory
                // returns null and no browse is built.
                if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return null;
                // This context is created per click and is not disposed here. It supplies the N_P
                // list and is also passed to the browse as its last argument.
                var db = new DataBaseControlers.LinqDataBaseDataContext();
                // Each pick falls back when it is unset. A group code of 0 or less becomes -3, and
                // a warehouse code below 0 is clamped by Math.Max (-1 becomes 0). An account code
                // of 0 or less becomes -1. For example, a dialog with group 0, warehouse -1 and
                // account 12 gives -3, 0 and 12.
                return new Browse_SelectedFactor(EnSetrr.Browse_SelectedFactor, Program.User, FormState.Browse, dialog.CodeGorouhKala > 0 ? (int)dialog.CodeGorouhKala : -3,
                    System.Math.Max(dialog.CodeAnbar, 0), dialog.AzTarikh, dialog.TaTarikh, -1, -1, dialog.DtSelected == null ? db.ViewFactorAmaliats.Select(p => p.N_P).Distinct().ToList()
                    : dialog.listTitleCode, dialog.CodeHesab > 0 ? dialog.CodeHesab : -1, dialog.NameHesab, dialog.TitleExpLevelAfloat, "", dialog.ListIDLevel1, dialog.ListIDLevel2, dialog.ListIDLevel3, db);
            });
            AddScreen(mnuBuySale, "دفتر کوپ", () => new frmDaftarKup(EnSetrr.Browse, Program.User, false, Program.User.StartDate, Program.User.EndDate));
            AddScreen(mnuBuySale, "قراردادهای خرید", () => new BrowseFactorHeaderBon(Program.User, EnSetrr.Browse, FormState.Browse));
            AddScreen(mnuBuySale, "پرداخت سفارش (نقد، چک، کارت)", OrderPayment);
            AddScreen(mnuBuySale, "ورود و اصلاح سفارش", () =>
            {
                // the order parameters, then, once accepted, the goods of the warehouse to order
                var order = new frmSefaresh_(EnSetrr.Browse, Program.User, "editsefaresh", Program.User.StartDate, Program.User.EndDate);
                // The handler is attached before the order form is returned and shown. It reads
                // DialogResult only after the form has closed, so the follow-up list opens only
                // when the order form ends with OK. The list receives the order form's chosen
                // warehouse, goods group, account, dates and stock flag.
                order.FormClosed += (s, e) =>
                {
                    if (order.DialogResult == System.Windows.Forms.DialogResult.OK)
                        OpenScreen(new BrowseVorodVaEslahSefaresh(EnSetrr.Browse, Program.User, order.CodeAnbar, order.NameAnbar, "editsefaresh", order.CodeGrohKala,
                            order.NameGrohKala, order.CodeHesab, order.NameHesab, order.AzTarikh, order.TaTarikh, order.mojodi));
                };
                // The order form itself is returned, so it is the screen this entry opens. The
                // warehouse goods browse comes only later, from the FormClosed handler.
                return order;
            });
            AddScreen(mnuBuySale, "گزارش فاکتورهای عملیات", () =>
            {
                var db = new DataBaseControlers.LinqDataBaseDataContext();
                // This is the same browse as the criteria report, but it skips the dialog. It
                // passes -3 for both the group and warehouse arguments, the user's whole period,
                // every distinct N_P, and empty level lists.
                return new Browse_SelectedFactor(EnSetrr.Browse_SelectedFactor, Program.User, FormState.Browse, -3, -3, Program.User.StartDate, Program.User.EndDate,
                    -1, -1, db.ViewFactorAmaliats.Select(p => p.N_P).Distinct().ToList(), -1, "", "", "", new List<long>(), new List<long>(), new List<long>(), db);
            });
            // This call, like the other clsAli calls, does its work inside the helper. Null is
            // returned so that AddScreen receives no form.
            AddScreen(mnuBuySale, "خلاصه خرید و فروش کالا", () => { new clsAli().KhalaseKharidForoush(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "گزارش افت بار", () => { new clsAli().OftBar(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "گزارش فروش بر حسب نوع سرویس", () => { new clsAli().ForoushWithTypeService(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "واحد پول", () => new Menu__Warehouse.F_CurrencyUnit.Browse_CurrencyUnit(EnSetrr.Browse, Program.User));
            // The list starts with every invoice kind (bargg.All), no numbers or ids filtered, and
            // the user's whole period.
            AddScreen(mnuBuySale, "لیست فاکتورها", () => new Browse_ListFactor1234("لیست فاکتورها", EN_Factor.MahiRizi, bargg.All, new string[0], Program.User, EnSetrr.Browse,
                0, 0, 0, Program.User.StartDate, Program.User.EndDate, new List<string>(), false, "", new List<long>(), new List<long>(), new List<long>()));
            // The using block disposes the picker once the factory returns. The target browse has
            // already copied the chosen account and warehouse codes and names by then. Cancel
            // returns null.
            AddScreen(mnuBuySale, "ثبت هدف فروش", () =>
            {
                // the account and warehouse whose targets are entered, then their targets
                using (var f = new frmGetChart(EnSetrr.Browse, Program.User, "ثبت هدف فروش", showHesab: true, showAnbar: true))
                    return f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK ? null
                        : new Browse_save_hadaf_frosh(EnSetrr.Browse, Program.User, f.CodeHesab, f.nameHesab, f.CodeAnbar, f.nameAnbar);
            });
            // Each period bound is reordered by taking its characters from index 5 onward, then a
            // slash, then its first four characters. A value shaped yyyy/MM/dd therefore becomes
            // MM/dd/yyyy. The bound must be at least five characters long, or Substring throws.
            AddScreen(mnuBuySale, "گزارش هدف فروش", () => new Browse_hadaf_frosh(EnSetrr.Browse, Program.User,
                Program.User.StartDate.Substring(5) + "/" + Program.User.StartDate.Substring(0, 4), Program.User.EndDate.Substring(5) + "/" + Program.User.EndDate.Substring(0, 4),
                0, "", 0, "", 0, ""));
            AddScreen(mnuBuySale, "ردیف های بدون والد", () =>
            {
                // the rows of the lines whose row no invoice holds
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                {
                    // All invoice Radif values are loaded into memory first. The filter on the
                    // next line is then a plain list lookup rather than a database query.
                    var parents = db.GetTable<DataBaseControlers.factor>().Select(f => f.Radif).ToList();
                    // Both lists are materialized before the using block disposes the context. A
                    // view row is kept only when its Radif1 matches no invoice Radif. Each
                    // survivor is wrapped in a new factor object that carries only that Radif.
                    return new BrowseNotParentRadif(db.GetTable<DataBaseControlers.clsViewNotParentRadif>().Select(v => v.Radif1).ToList()
                        .Where(r => !parents.Contains(r)).Select(r => new DataBaseControlers.factor { Radif = r }).ToList());
                }
            });
            AddScreen(mnuBuySale, "لیست قیمت جدید کالا", () => { new clsAli().ShowPriceKala2(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "فاکتورهای ویرایش شده", () => { new clsAli().FishEdited(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "فروش به تفکیک معین", () => { new clsAli().ForoushBTafkikMoien(EnSetrr.Browse, Program.User); return null; });
            // The sheet opens over the user's period for all warehouses. Code 0 is paired with the
            // all-warehouses caption, and the id lists are empty.
            AddScreen(mnuBuySale, "برگه صافی", () => new Browse_BargeSafi(Program.User, EnSetrr.Browse, true, 0, new List<int>(), Program.User.StartDate, Program.User.EndDate,
                new List<long>(), new List<long>(), new List<long>(), "", null, 0, "همه انبارها"));
            AddScreen(mnuBuySale, "جزییات گزارش تخفیف", () => new browseReportTakh14(EnSetrr.Browse, Program.User, 0, "", 0, "همه انبارها", Program.User.StartDate, Program.User.EndDate));
            // The gross sales profit browse gets zero codes, empty names, the all-warehouses
            // caption and all flags off. Only the user's start and end dates narrow it.
            AddScreen(mnuBuySale, "سود ناخالص فروش", () => new Browse_SoudNaKhalesForoush(0, 0, "", 0, "", "", 0, "همه انبارها", 0, "", 0, 0,
                Program.User.StartDate, Program.User.EndDate, false, false, false, false, null, null, null, Program.User, EnSetrr.Browse));

            AddScreen(mnuBuySale, "سقف خرید گروه های کالا", () => { new clsAli().SaghfeKharid(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "گزارش افت توزیع به انبار", () => { new clsAli().OftTozieAnbar(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "گزارش افت و کشتار", () => { new clsAli().OftAndKoshtar(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "صفحه قیمت روزانه الگو", () => new Browse_PriceRoozanehOlgo("صفحه قیمت روزانه الگو", FormState.Browse, Program.User, EnSetrr.Browse));
            AddScreen(mnuBuySale, "لیست قیمت", () => { new MiriTro.Menu__ClienteleClub.clsClienteleClub().PriceList(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "تعریف لیست قیمت", () => { new MiriTro.Menu__ClienteleClub.clsClienteleClub().PriceList_AddEditDelete(EnSetrr.Record, Program.User); return null; });
            // The unsettled invoices list covers every invoice kind over the user's period.
            AddScreen(mnuBuySale, "فاکتورهای تسویه نشده", () => new BrowseSelectFactor(Program.User, EnSetrr.Browse, FormState.Browse, 0, Program.User.StartDate, Program.User.EndDate, bargg.All));
            AddScreen(mnuBuySale, "ورود و خروج انبار گزارش نشده", () => { new clsAli().VorodKhorojNotAnbar(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "فاکتورهای مدت دار", () => new Browse_ListFactorModatDar("فاکتورهای مدت دار", 0, 0, Program.User.StartDate, Program.User.EndDate,
                new List<int>(), "", "", Program.User, EnSetrr.Browse));
            // The number range runs from 1 to int.MaxValue, so the window first covers every
            // invoice number in the period.
            AddScreen(mnuBuySale, "فاکتورهای بین دو شماره", () => new frmBetweenFactorNum(Program.User, EnSetrr.Browse, "فاکتورهای بین دو شماره",
                Program.User.StartDate, Program.User.EndDate, 1, int.MaxValue, 1));
            AddScreen(mnuBuySale, "فاکتورهای رزرو شده", () =>
            {
                // The reserved invoices are read once, and that same table supplies both the count
                // argument and dtSelected. The two therefore always agree.
                var picked = ReservedFactors();
                // EnSpeedFactorMiz.برابر is passed as its int value. The status given here is the
                // same default(EnSpeedFactorStatus) that ReservedFactors filters on.
                return new BrowseReservedFactor(Program.User, EnSetrr.Browse, FormState.Browse, picked.Rows.Count, Program.User.StartDate, Program.User.EndDate,
                    default(EnSpeedFactorStatus), (int)EnSpeedFactorMiz.برابر, 0) { dtSelected = picked };
            });
            // The list of three -1 values is passed as the last argument. The summary starts with
            // its first flag on and the rest off.
            AddScreen(mnuBuySale, "خلاصه گزارش هزینه خرید فروش", () => new IxlaFen.Menu1__Kharid_Foroush._1_Root.Browse_KholaseKharidForoush(0, Program.User.StartDate, Program.User.EndDate,
                true, false, false, false, false, 0, new List<int> { -1, -1, -1 }));
            AddScreen(mnuBuySale, "قیمت گذاری کالا با نرخ ارز", () => { new clsWarehouse().SetPriceforWithCurrencyPrice(Program.User, EnSetrr.Browse); return null; });
            // the account and store asked first, then their statistics under the level code of their latest statistics row
            AddScreen(mnuBuySale, "آمار فاکتورها", () =>
            {
                // The picker is disposed when the block ends. Its codes and names are read before
                // that, inside the block.
                using (var f = new frmGetChart(EnSetrr.Browse, Program.User, "آمار فاکتورها", showHesab: true, showAnbar: true))
                {
                    // Cancelling the account and store picker returns null, so no statistics
                    // screen opens.
                    if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return null;
                    // The shared CurrentContext is queried, and rows are filtered to the chosen
                    // account and store. The one with the highest ID is taken. When none exists,
                    // an empty viewReportAmarFactor stands in, so levelAfliat is whatever that
                    // type holds by default and the next line never meets null.
                    var last = DataBaseControlers.LinqDataBaseDataContext.CurrentContext.viewReportAmarFactor.Where(r => r.CodeHesab == f.CodeHesab && r.CodeAnbar == f.CodeAnbar)
                        .OrderByDescending(r => r.ID).FirstOrDefault() ?? new DataBaseControlers.viewReportAmarFactor();
                    // Only levelAfliat is read from that row. The browse gets an empty DataTable
                    // and the user's whole period.
                    return new BrowseReportAmarFactor(Program.User, EnSetrr.Browse, f.CodeHesab, f.nameHesab, f.CodeAnbar, f.nameAnbar, Program.User.StartDate, Program.User.EndDate,
                        last.levelAfliat, "", new System.Data.DataTable());
                }
            });
            AddScreen(mnuBuySale, "نمودار فروش ماهانه", () => { new clsShowChart().ChartMogSynehKar(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "نمودار سود ناخالص ماهانه", () => { new clsShowChart().ChartSynehKar(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "نمودار فروش و سود ناخالص ماهانه", () => { new clsShowChart().CahrtKarkerdOneHesab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuBuySale, "مانده فروش", () => { new clsAli().MandehForoush(EnSetrr.Browse, Program.User); return null; });
            // The sales and purchase summaries differ only in the "Forush" or "Kharid" key and its
            // caption. All other filters start empty or at 0.
            AddScreen(mnuBuySale, "خلاصه تعداد فروش به تفکیک کالا", () => new BrowseSumTedadGroupByKala(EnSetrr.Browse, Program.User, "Forush", Program.User.StartDate,
                Program.User.EndDate, 0, "فروش", 0, "", "", "", 0, "همه انبارها", "", "", 0, ""));
            AddScreen(mnuBuySale, "خلاصه تعداد خرید به تفکیک کالا", () => new BrowseSumTedadGroupByKala(EnSetrr.Browse, Program.User, "Kharid", Program.User.StartDate,
                Program.User.EndDate, 0, "خرید", 0, "", "", "", 0, "همه انبارها", "", "", 0, ""));
            // The discount codes screen reuses the default accounts browse under a different
            // title.
            AddScreen(mnuBuySale, "کدهای تخفیف", () => new Browse_HesabDefault("کدهای تخفیف", FormState.Browse, Program.User, EnSetrr.Browse));
            AddScreen(mnuBuySale, "تخفیف پلکانی", () => new Browse_TakhfifatCapillary(Program.User, EnSetrr.Browse, "تخفیف پلکانی", FormState.Browse));
        }

        /// <summary>The speed invoices of the period not yet settled, as the reserved invoices list takes them picked: each with
        /// its invoice (FacID), account (FacAccID) and a place numbered -1, -2, ... (id).</summary>
        static System.Data.DataTable ReservedFactors()
        {
            // The speed invoices of the period are loaded with the default status, then extended
            // in memory. Nothing is written back through the adapter.
            System.Data.DataTable picked;
            // The adapter is disposed as soon as the fill returns. The filled table stays usable
            // after that.
            using (var fadp = new DataBaseControlers.Factors.FactorsTableAdapter())
                picked = fadp.FillByForSpeedFactor(default(EnSpeedFactorStatus), Program.User.StartDate, Program.User.EndDate);
            // The columns are added after the fill, so every existing row starts with them unset.
            // The loop below gives each row a value.
            picked.Columns.Add("FacID", typeof(long));
            picked.Columns.Add("FacAccID", typeof(long));
            picked.Columns.Add("id", typeof(int));
            // Rows are numbered by their position in the filled table, so the id order follows the
            // adapter's row order.
            for (int i = 0; i < picked.Rows.Count; i++)
            {
                // FacID takes the row's own ID. FacAccID is always 0 as a long.
                picked.Rows[i]["FacID"] = picked.Rows[i]["ID"];
                picked.Rows[i]["FacAccID"] = 0L;
                // The position is negated, so row 0 gets -1 and row 2 gets -3. Every row has a
                // distinct negative id, starting at -1.
                picked.Rows[i]["id"] = -(i + 1);
            }
            // AcceptChanges marks the values just written as committed, so the table is returned
            // with every row Unchanged.
            picked.AcceptChanges();
            return picked;
        }
    }
}
