using System.Linq;

namespace DataBaseControlers
{
    public partial class clsViewCostMahsoulatProduction
    {
        /// <summary>
        /// The consumables used in the cost domains (at the workstation; every one for 0) dated within the range,
        /// with the whole cost of each, its value per day of the period (dayCount days) and its one percent. The kind
        /// of title only changes what the screen's footer shows.
        /// </summary>
        public System.Collections.Generic.List<Class.F_Cost.clsViewCostKalaMasrafi> GetViewCostKalaMasrafi(System.Collections.Generic.List<long?> costDomainIDs,
            decimal dayCount, System.DateTime azTarikh, System.DateTime taTarikh, long workStationID, global::Utilities.EnTitleType titleType)
        {
            var domains = costDomainIDs.Where(d => d.HasValue).Select(d => d.Value).ToList();
            return LinqDataBaseDataContext.CurrentContext.CostKalaMasrafis
                .Where(k => domains.Contains(k.CostDomainID) && (workStationID == 0 || k.WorkStationID == workStationID)).ToList()
                .Where(k => { System.DateTime date; return System.DateTime.TryParse(k.Tarikh, out date) && date >= azTarikh && date <= taTarikh; })
                .Select(k => new Class.F_Cost.clsViewCostKalaMasrafi
                {
                    KalaMasrafiName = k.KalaMasrafiName, Dastgah = k.Dastgah, MavadeMasrafi = k.MavadeMasrafi, TedadHarVahed = k.TedadHarVahed,
                    TedadMasrofShodeh = k.TedadMasrofShodeh, BahayeVahed = k.BahayeVahed, GomlekodVazife = k.GomlekodVazife,
                    AlooRadif = k.AlooRadif, AlooMavad = k.AlooMavad, HazinehKol = k.TedadMasrofShodeh * k.BahayeVahed,
                    ValueCost = dayCount == 0 ? 0 : k.TedadMasrofShodeh * k.BahayeVahed / dayCount, price = k.TedadMasrofShodeh * k.BahayeVahed / 100,
                }).ToList();
        }
    }
}
