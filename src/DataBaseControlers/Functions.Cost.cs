using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    // The cost accounting procedures, computed over the tables of Schema.sql (block "-- cost").

    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// Procedure Prodact_Get_Summary_Volume_In_Month: for each month of the current date's year, in month order,
        /// its first and last day (Date_From, Date_To) and the capacity and actual output (Reales) the workstation
        /// recorded in it.
        /// </summary>
        public DataTable Prodact_Get_Summary_Volume_In_Month(string currentDate, long workStationID)
        {
            string year = PersianDate.YearGet(currentDate);
            var volumes = CostProductionVolumes.Where(v => v.WorkStationID == workStationID).ToList();
            var table = new DataTable("Prodact_Get_Summary_Volume_In_Month");
            table.Columns.Add("Date_From", typeof(string));
            table.Columns.Add("Date_To", typeof(string));
            table.Columns.Add("Capacity", typeof(decimal));
            table.Columns.Add("Reales", typeof(decimal));
            for (int month = 1; month <= 12; month++)
            {
                string from = string.Format("{0}/{1:00}/01", year, month), to = string.Format("{0}/{1:00}/31", year, month);
                var inMonth = volumes.Where(v => string.CompareOrdinal(v.Tarikh, from) >= 0 && string.CompareOrdinal(v.Tarikh, to) <= 0).ToList();
                table.Rows.Add(from, to, inMonth.Sum(v => v.Capacity), inMonth.Sum(v => v.Reales));
            }
            return table;
        }

        /// <summary>
        /// Procedure Prodact_Get_Summary_Volume_In_Week: for each day of the current date's week, Sunday first, its
        /// order in the week (DayOrder "0" to "6"), its date (Day) and the capacity and actual output (Reales) the
        /// workstation recorded on it.
        /// </summary>
        public DataTable Prodact_Get_Summary_Volume_In_Week(string currentDate, long workStationID)
        {
            PersianDate today = PersianDate.Parse(currentDate);
            PersianDate sunday = today.AddDays(-(int)today.ToDateTime().DayOfWeek);
            var volumes = CostProductionVolumes.Where(v => v.WorkStationID == workStationID).ToList();
            var table = new DataTable("Prodact_Get_Summary_Volume_In_Week");
            table.Columns.Add("DayOrder", typeof(string));
            table.Columns.Add("Day", typeof(string));
            table.Columns.Add("Capacity", typeof(decimal));
            table.Columns.Add("Reales", typeof(decimal));
            for (int day = 0; day < 7; day++)
            {
                string date = sunday.AddDays(day).ToString();
                var onDay = volumes.Where(v => v.Tarikh == date).ToList();
                table.Rows.Add(day.ToString(), date, onDay.Sum(v => v.Capacity), onDay.Sum(v => v.Reales));
            }
            return table;
        }

        /// <summary>
        /// Procedure spr_Cost_CostReportEfflciencyKup: the coupon efficiency lines of the workstation in the cost domain,
        /// by date and invoice, each with its total price (consumption times price).
        /// </summary>
        public List<Class.F_Cost.clsViewEfflciencyKup> spr_Cost_CostReportEfflciencyKup(int CostDomain_ID, long Cost_WorkStation_ID)
        {
            var rows = GetTable<Class.F_Cost.clsViewEfflciencyKup>().Where(r => r.CostDomain_ID == CostDomain_ID && r.Cost_WorkStation_ID == Cost_WorkStation_ID)
                .OrderBy(r => r.Tarikh).ThenBy(r => r.FactorCode).ToList();
            foreach (var row in rows)
                row.PriceSum = row.Count * row.Price;
            return rows;
        }

        /// <summary>
        /// Procedure Cost_uspIncreaseCostDomainSelect: the products of a goods group in a warehouse with their stock,
        /// least stock, sale price and finished production cost in a cost domain (a code or domain of 0: every one),
        /// with how much the sale price stands over the finished cost (DiffGheymatForosh) and that as a percentage of
        /// the finished cost (DarsadDiffGheymatForosh; 0 where the cost is 0), by domain, product and warehouse; an empty
        /// code or name comes as "" (the screen's search reads every one).
        /// </summary>
        public DataTable Cost_uspIncreaseCostDomainSelect(string CodeGorouhKala, string CodeAnbar, int pCostDomain_ID)
        {
            bool allGroups = string.IsNullOrEmpty(CodeGorouhKala) || CodeGorouhKala == "0", allStores = string.IsNullOrEmpty(CodeAnbar) || CodeAnbar == "0";
            var rows = GetTable<viewCostMahsolatInCostDomain>()
                .Where(r => (allGroups || r.CodeGorouh == CodeGorouhKala) && (allStores || r.CodeAnbar == CodeAnbar) && (pCostDomain_ID == 0 || r.CostDomain_ID == pCostDomain_ID))
                .OrderBy(r => r.CostDomain_ID).ThenBy(r => r.CodeMahsolat).ThenBy(r => r.CodeAnbar).ToList();
            var table = new DataTable("Cost_uspIncreaseCostDomainSelect");
            foreach (string name in new[] { "CodeMahsolat", "CodeGorouh", "nameGorouh", "NameMahsolat", "CodeAnbar", "NameAnbar" })
                table.Columns.Add(name, typeof(string));
            foreach (string name in new[] { "Mojodi", "MinMojodi", "GheymatForosh", "GheymatTamamShodeTolid", "DiffGheymatForosh", "DarsadDiffGheymatForosh" })
                table.Columns.Add(name, typeof(decimal));
            table.Columns.Add("CosstDomainName", typeof(string));
            foreach (var r in rows)
            {
                decimal diff = r.GheymatForosh - r.GheymatTamamShodeTolid;
                table.Rows.Add(r.CodeMahsolat ?? "", r.CodeGorouh ?? "", r.nameGorouh ?? "", r.NameMahsolat ?? "", r.CodeAnbar ?? "", r.NameAnbar ?? "", r.Mojodi, r.MinMojodi,
                    r.GheymatForosh, r.GheymatTamamShodeTolid, diff, r.GheymatTamamShodeTolid == 0 ? 0 : System.Math.Round(diff * 100 / r.GheymatTamamShodeTolid, 2),
                    r.CosstDomainName ?? "");
            }
            return table;
        }
    }
}
