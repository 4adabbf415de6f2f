using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Elsanex.Menu__Cost;
using Utilities;

namespace Elsanex
{
    /// <summary>The cost accounting screens under the main window's cost menu.</summary>
    public partial class frmMainDefualt
    {
        partial void AddCostScreens()
        {
            AddScreen(mnuCost, "کدینگ هزینه", () => new frmCostCoding(EnSetrr.Edit, Program.User));
            // the time periods of the first cost domain (the screen shows one domain: none opens while there is none)
            AddScreen(mnuCost, "دوره های زمانی هزینه", () =>
            {
                var first = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostDomain>().OrderBy(d => d.ID).FirstOrDefault();
                return first == null ? null : new Browse_CostTimeDomain(first.ID, string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString,
                    EnSetrr.Browse, Program.User);
            });
            AddScreen(mnuCost, "سرفصل های هزینه و حساب های کنترل، واقعی و آفست", () => new Browse_CostRelationHesab(EnSetrr.Browse, Program.User));
            AddScreen(mnuCost, "توقفات ماشین آلات", () => new Browse_CostMachineryInteruption(EnSetrr.Browse, Program.User));
            AddScreen(mnuCost, "علل توقف ماشین آلات", () => new Menu__Cost.Browse_CostMachineryInteruptionReason(EnSetrr.Browse, Program.User));
            // the stoppages of the year, of every machine and cost domain
            AddScreen(mnuCost, "گزارش توقفات ماشین آلات", () => new Menu__Cost.ReportCost.Browse_CostMachineryInteruption(Program.User, EnSetrr.Browse,
                string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString, default(EnNormalMachineryInteruptionReason), null, null));
            AddScreen(mnuCost, "کنترل، واقعی و آفست", () => new Browse_CostCloseRealControlOffset(0, new clsViewCostWorkStation(), PersianDate.TodayString, PersianDate.TodayString, EnSetrr.Browse, Program.User));
            // the period, warehouses and accounts asked first; the statement of the materials' and the goods' warehouse follows OK
            AddScreen(mnuCost, "گزارش سود و زیان بهای تمام شده", () =>
            {
                using (var dialog = new Menu__Cost.ReportCost.frmGetReportSoodVaZiyan2(EnSetrr.Browse, Program.User))
                {
                    if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return null;
                    var expenses = (dialog.ListViewHesabHazinEdari ?? new System.Collections.Generic.List<viewhesab>()).Select(h => h.code).ToList();
                    return new Menu__Cost.ReportCost.Browse_CostReportSoodVaZiyan2(EnSetrr.Browse, Program.User, dialog.CodeAnbarMavad, dialog.CodeHesabDastmozTolid,
                        dialog.CodeHesabSarbarTolid, dialog.CodeHesabKharidKala, expenses, dialog.CodeAnbarMavad, dialog.CodeAnbarMavad, dialog.CodeAnbarMhsol,
                        dialog.CodeAnbarMhsol, dialog.AzTarikh, dialog.TaTarikh, dialog.GetobjMojodi());
                }
            });
            AddScreen(mnuCost, "تحلیل برآوردی و واقعی بر اساس سطوح شناور", () => new Browse_SortedTolidByLevelFloat(Program.User, EnSetrr.Browse, 0, "",
                string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString, default(EnDirectType), 0));
            // the planned items of every cost area of the year, by least selling price
            AddScreen(mnuCost, "آنالیز برآورد به تفکیک سطوح", () => new Browse_SortedKalaByLevelFloat(Program.User, EnSetrr.Browse, 0, 0, 0, "",
                string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString));
            AddScreen(mnuCost, "مواد مصرفی در دامنه های هزینه", () => new Browse_CostKalaMasrafi(Program.User, EnSetrr.Browse,
                LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostDomain>().Select(d => (long?)d.ID).ToList(), "",
                string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString, 0, 0, default(EnTitleType)));
            AddScreen(mnuCost, "صورت گردش مواد و دستمزد", () => new Browse_SouratGardeshMaterialAndSalary(EnSetrr.Browse, Program.User, 0, 0, ""));
            // the month gauges of the first workstation that recorded its capacity and output
            AddScreen(mnuCost, "ظرفیت و تولید واقعی در ماه های سال", () => new Menu__Cost.ReportCost.Gauge.Browse_GaugeCapacityAndRealeDataInMonth(EnSetrr.Browse, Program.User,
                LinqDataBaseDataContext.CurrentContext.CostProductionVolumes.Select(v => v.WorkStationID).OrderBy(id => id).FirstOrDefault(), ""));
            AddScreen(mnuCost, "ظرفیت و تولید واقعی در روزهای هفته", () => new Menu__Cost.ReportCost.Browse_GaugeProdactCapacityAndProdactInWeek(EnSetrr.Browse, Program.User,
                LinqDataBaseDataContext.CurrentContext.CostProductionVolumes.Select(v => v.WorkStationID).OrderBy(id => id).FirstOrDefault(), ""));
            AddScreen(mnuCost, "ظرفیت و تولید واقعی ایستگاه های کاری", () => new Menu__Cost.ReportCost.Gauge.Browse_GaugeCapacityAndRealeDataInWorkStation(EnSetrr.Browse, Program.User));
            // the stone cost of every cost domain of the year, per unit of price 1; with no domain yet, one empty domain
            AddScreen(mnuCost, "بهای تمام شده سنگ در دامنه هزینه", () =>
            {
                var domains = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostDomain>().ToList();
                if (domains.Count == 0)
                    domains.Add(new clsViewCostDomain { Name = "" });
                return new Menu__Cost.ReportCost.Browse_CostStonInDomain(EnSetrr.Browse, Program.User, domains, string.Format("{0:0000}/01/01", PersianDate.Today.Year),
                    PersianDate.TodayString, 1, new clsViewCostWorkStation());
            });
            // the stone cost breakdown of the first region that has one, compared with the other regions on Ctrl+End
            AddScreen(mnuCost, "قیمت تمام شده مناطق", () =>
            {
                var first = LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.Class.F_Cost.View.clsViewCostStoneArea234>().Select(r => r.CostDomain_ID).OrderBy(id => id).FirstOrDefault();
                return new Menu__Cost.ReportCost.Browse_ReportCostStoneArea234(EnSetrr.Browse, Program.User, first == null ? 0 : int.Parse(first), "",
                    new clsViewCostWorkStation { Date = PersianDate.TodayString, CostYear = PersianDate.Today.Year });
            });
            // the dormant goods of the year in every store and goods group
            AddScreen(mnuCost, "کالاهای راکد در بهای تمام شده", () => new Menu__Cost.ReportCost.Browse_ReportCostSleepKala(EnSetrr.Browse, Program.User,
                string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString, 0, "", "", "", 0, "", new System.Collections.Generic.List<decimal>(), 0));
            // the change pieces of the first workstation that recorded one, in every cost domain and goods group
            AddScreen(mnuCost, "گزارش هزینه های تغییر قطعه ساخت", () => new Menu__Cost.ReportCost.Browse_ReportCostChangePiece(0,
                LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostChangePiece>().Select(p => p.WorkStationID).OrderBy(id => id).FirstOrDefault(), 0, "", 0, "", EnSetrr.Browse, Program.User));
            // every cost workstation, with its parent and type
            AddScreen(mnuCost, "کارگاه های هزینه", () => new Browse_CostWorkStation(0, 0, EnSetrr.Browse, Program.User, EnCostWorkStationShowLevel.Navigator));
            AddScreen(mnuCost, "نسبت های زیر کارگاه ها", () => new Browse_CostSubworkstationSetting(0, EnSetrr.Browse, Program.User));
            // the goods consumed over the year at the first workstation that recorded one
            AddScreen(mnuCost, "گزارش مغایرت گیری قیمت مصرف", () => new Menu__Cost.ReportCost.Browse_CostMoghayeratGheymatMasraf(Program.User, EnSetrr.Browse, 0, "",
                string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString,
                LinqDataBaseDataContext.CurrentContext.GetTable<clsViewMoghayeratGheymatMasraf>().Select(r => r.WorkStationID).OrderBy(id => id).FirstOrDefault(), "", default(EnDirectType)));
            // the coupon efficiency of the first cost domain and workstation that recorded one
            AddScreen(mnuCost, "گزارش راندمان کوپن", () =>
            {
                var first = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewEfflciencyKup>().OrderBy(r => r.CostDomain_ID).ThenBy(r => r.Cost_WorkStation_ID).FirstOrDefault();
                return new Menu__Cost.ReportCost.Browse_CostReportEfflciencyKup(EnSetrr.Browse, Program.User, first == null ? 0 : first.CostDomain_ID, "",
                    new clsViewCostWorkStation { CostWorkStation_ID = first == null ? 0 : first.Cost_WorkStation_ID });
            });
            // the coupon consumption over the year of the goods item, cost domain and workstation of the latest line
            AddScreen(mnuCost, "مصرف کوپن ایستگاه کاری", () =>
            {
                var last = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostWorkStationMasrafKup>().OrderByDescending(r => r.RadifCostWorkStationMasrafKup_ID).FirstOrDefault()
                    ?? new clsViewCostWorkStationMasrafKup();
                return new Browse_CostWorkStationMasrafKup(EnSetrr.Browse, Program.User, last.CodeKala, last.CostDomainID, "", last.WorkStationID, "",
                    string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString);
            });
            // the sales of the year of every goods item and store, with the customers' cities and phones
            AddScreen(mnuCost, "فروش کالا با شهر", () => new Menu__Cost.ReportCost.Browse_ReportForoshWithCity(EnSetrr.Browse, Program.User,
                string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString, 0, "", 0, "", 0, "",
                new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), ""));
            // the goods used over the year at the workstation of the latest line, every goods item
            AddScreen(mnuCost, "مصرف مواد در ماه", () =>
            {
                var last = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostUsedMaterialInMonth>().OrderByDescending(r => r.CostUsedMaterialInMonthID).FirstOrDefault()
                    ?? new clsViewCostUsedMaterialInMonth();
                return new Browse_CostUsedMaterialInMonth(Program.User, EnSetrr.Browse, string.Format("{0:0000}/01/01", PersianDate.Today.Year), PersianDate.TodayString,
                    last.WorkStationId, last.WorkStationName, new System.Collections.Generic.List<decimal>());
            });
            // the products' purchase, sale and profit at the first workstation
            AddScreen(mnuCost, "سود و زیان محصولات", () => new Menu__Cost.ReportCost.Browse_ProductsProfitSummary(EnSetrr.Browse, Program.User,
                LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostWorkStation>().Select(w => w.WorkStationCode).OrderBy(c => c).FirstOrDefault()));
            // the stone waste of the first cost domain's production line
            AddScreen(mnuCost, "زایات اشتون در خط تولید", () =>
            {
                var first = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostDomain>().OrderBy(d => d.ID).FirstOrDefault();
                return new Menu__Cost.ReportCost.Browse_ZayatStonInLineDomain(EnSetrr.Browse, Program.User, first == null ? 0 : (int)first.ID, first == null ? "" : first.Name);
            });
            // the estimated consumable materials, per unit, of the first workstation and product that has them
            AddScreen(mnuCost, "برآورد مواد مصرفی", () =>
            {
                var first = LinqDataBaseDataContext.CurrentContext.CostEstimateKalaMasrafis.OrderBy(a => a.ID).FirstOrDefault() ?? new CostEstimateKalaMasrafi();
                var station = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostWorkStation>().FirstOrDefault(w => w.WorkStationCode == first.CostWorkStation_ID);
                return new Menu__Cost.Browse_CostEstimateKalaMasrafi(EnSetrr.Browse, Program.User, first.CostWorkStation_ID, station == null ? "" : station.WorkStationName,
                    first.CostProduct_ID, 0, "", 0, 0, 0, 0, 1);
            });
            // the stone waste by workstation of the first cost domain that has one, with the totals of its rows (the waste
            // percent their mean to 2 places, as the domain's report has it)
            AddScreen(mnuCost, "ضایعات سنگ در خط ایستگاه کاری", () =>
            {
                int id = LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation>().Select(r => r.CostDomain_ID).OrderBy(d => d).FirstOrDefault();
                var domain = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewCostDomain>().FirstOrDefault(d => d.ID == id);
                var rows = LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.Class.F_Cost.View.clsViewZayatStonInLineWorkStation>().Where(r => r.CostDomain_ID == id).ToList();
                return new Menu__Cost.ReportCost.Browse_ZayatStonInLineWorkStation(EnSetrr.Browse, Program.User, id, domain == null ? "" : domain.Name, new clsViewCostWorkStation { Tedad = rows.Sum(r => r.TolidMojud ?? 0),
                    MasrafMostanim = rows.Sum(r => r.MasrafTolid), Zayat = rows.Sum(r => r.Zayat), DarsadZayat = rows.Count == 0 ? 0 : System.Math.Round(rows.Average(r => r.PercentZayat), 2) });
            });
            // the products' stock, sale price and finished cost in every goods group, warehouse and cost domain
            AddScreen(mnuCost, "موجودی، قیمت فروش و بهای تمام شده محصولات در دامنه هزینه", () => new Menu__Cost.ReportCost.Browse_CostMahsolatInCostDomain(EnSetrr.Browse, Program.User,
                0, "", 0, "", 0, ""));
        }
    }
}
