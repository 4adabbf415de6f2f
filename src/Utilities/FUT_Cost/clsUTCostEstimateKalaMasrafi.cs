using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;

namespace Utilities.FUT_Cost
{
    /// <summary>
    /// The cost estimate of the materials one product uses at one workstation (table CostEstimateKalaMasrafi):
    /// the yearly consumption of each material, from which the daily and hourly consumption and their prices follow.
    /// </summary>
    public class clsUTCostEstimateKalaMasrafi
    {
        /// <summary>
        /// The materials recorded for the workstation and product, each with its name, its control account and
        /// its consumption spread over the working days and hours. ekw tells whether the estimate is per unit of
        /// product (a yearly capacity of 1).
        /// </summary>
        public List<clsViewCostEstimateKalaMasrafi> GetFillViewCostEstimateKalaMasrafi(int parentCodeCala, long costWorkStation_ID, long costProduct_ID,
            int countWorkDay, decimal dailyWorkTime, int yearlyWorkTime, decimal? codeCala2, decimal yearlyCapacity, ref bool ekw)
        {
            ekw = yearlyCapacity == 1;
            var db = LinqDataBaseDataContext.CurrentContext;
            var rows = db.CostEstimateKalaMasrafis.Where(a => a.CostWorkStation_ID == costWorkStation_ID && a.CostProduct_ID == costProduct_ID)
                .OrderBy(a => a.ID).ToList();
            var codes = rows.Select(r => (int)r.Code_Kala).Distinct().ToList();
            var names = db.anbars.Where(a => codes.Contains(a.code_cala)).ToList()
                .GroupBy(a => a.code_cala).ToDictionary(g => g.Key, g => g.First().name);
            var control = db.ViewCnfHesabs.Where(h => h.HesabType == 1).Select(h => (decimal?)h.CodeHesab).FirstOrDefault();
            string controlTitle = control == null ? "" : db.hesabs.Where(h => h.code == control.Value).Select(h => h.title).FirstOrDefault() ?? "";
            return rows.Select(r =>
            {
                string name;
                names.TryGetValue((int)r.Code_Kala, out name);
                var v = new clsViewCostEstimateKalaMasrafi
                {
                    CostEstimateKalaMasrafi_ID = r.ID, Code_cala = r.Code_Kala, Name_cala = name ?? "", CodeHesabControl = control,
                    OnvanHesabControl = controlTitle, DirectType = r.DirectType, BuyPrice = r.BuyPrice,
                    CountWorkDay = countWorkDay, DailyWorkTime = dailyWorkTime, YearlyCapacity = yearlyCapacity, UsingUnitTime = yearlyWorkTime,
                };
                v.Count_useBar = r.Count_useBar;
                return v;
            }).ToList();
        }

        /// <summary>Records a material for the workstation and product, with no consumption yet.</summary>
        public void AddCostEstimateKalaMasrafi(long costWorkStation_ID, long costProduct_ID, long code_cala, int countWorkDay, decimal dailyWorkTime, int yearlyWorkTime, bool ekw)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            db.CostEstimateKalaMasrafis.InsertOnSubmit(new CostEstimateKalaMasrafi { CostWorkStation_ID = costWorkStation_ID, CostProduct_ID = costProduct_ID, Code_Kala = code_cala });
            db.SubmitChanges();
        }

        /// <summary>Removes every material recorded for the workstation and product.</summary>
        public void DeleteAllCostEstimateKalaMasrafi(long costWorkStation_ID, long costProduct_ID)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            db.CostEstimateKalaMasrafis.DeleteAllOnSubmit(db.CostEstimateKalaMasrafis.Where(a => a.CostWorkStation_ID == costWorkStation_ID && a.CostProduct_ID == costProduct_ID));
            db.SubmitChanges();
        }

        /// <summary>
        /// The tables whose rows use the estimate row (a row per table: its name and count); exists tells whether
        /// any does. No table of the schema refers to an estimate row, so the list holds the tables that do.
        /// </summary>
        public DataTable CheckCostEstimateKalaMasrafiConsume(long id, out bool exists)
        {
            var table = new DataTable("ChildTables");
            table.Columns.Add("TableName", typeof(string));
            table.Columns.Add("Count", typeof(int));
            exists = table.Rows.Count > 0;
            return table;
        }

        /// <summary>The names of the tables of the list, one a line.</summary>
        public string GetChildTables(DataTable dataTable)
        {
            return string.Join(System.Environment.NewLine, dataTable.Rows.Cast<DataRow>().Select(r => r["TableName"].ToString()));
        }
    }
}
