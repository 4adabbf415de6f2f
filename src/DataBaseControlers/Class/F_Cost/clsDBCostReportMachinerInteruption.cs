using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>A line of the machinery stoppage report: the machine that stopped (Factor), its shift and the time it stood idle.</summary>
    public partial class clsDBCostReportMachinerInteruption
    {
        public long ID { get; set; }
        public string KalaMasrafi { get; set; }
        public string StartDateShift { get; set; }
        public string FinalDateShift { get; set; }

        /// <summary>
        /// The stoppages whose shift starts from azTarikh to taTarikh (either end open when empty), of the cost domain
        /// (0: every domain) and of the machine (none given: every machine). The stoppages keep no reason, so the
        /// normal/abnormal choice and the reason leave every stoppage in.
        /// </summary>
        public static List<clsDBCostReportMachinerInteruption> GetList(user currentUser, long costDomainID, string azTarikh, string taTarikh,
            global::Utilities.EnNormalMachineryInteruptionReason normal, Report.costmachinery machinery, clsViewCostMachineryInteruptionReason reason)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                return db.CostMachineryInteruptions.Where(r => costDomainID == 0 || r.CostDomainID == costDomainID).OrderBy(r => r.StartDateShift).ThenBy(r => r.ID).ToList()
                    .Where(r => string.IsNullOrEmpty(azTarikh) || string.CompareOrdinal(r.StartDateShift ?? "", azTarikh) >= 0)
                    .Where(r => string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(r.StartDateShift ?? "", taTarikh) <= 0)
                    .Where(r => machinery == null || string.IsNullOrEmpty(machinery.OnvanMachine) || r.OnvanMachine == machinery.OnvanMachine)
                    .Select(r => new clsDBCostReportMachinerInteruption
                    {
                        ID = r.ID,
                        Factor = r.OnvanMachine,
                        KalaMasrafi = r.KalaMasrafi,
                        StartDateShift = r.StartDateShift,
                        FinalDateShift = r.FinalDateShift,
                        LineBreakTime = (double)r.DurationIde,
                    }).ToList();
            }
        }

        /// <summary>The rows whose property matches the text by the operand (the screens' shared grid filter).</summary>
        public Expression<Func<clsDBCostReportMachinerInteruption, bool>> filterMethod(string propertyName, string filterString, global::Utilities.FilterOperand filterOperand)
        {
            return ServiceControlers.FilterDynamically.filterMethod<clsDBCostReportMachinerInteruption>(propertyName, filterString, filterOperand);
        }
    }
}

namespace DataBaseControlers.Class.F_Cost.Report
{
    /// <summary>A machine of the workshops, by the title its stoppages give it.</summary>
    public partial class costmachinery
    {
        public string OnvanMachine { get; set; }
    }

    /// <summary>The sums the machinery stoppage report gives under its lines.</summary>
    public static class GetMachineStatus
    {
        /// <summary>The idle time of the listed stoppages summed, written by the pattern.</summary>
        public static string GetReason_BreakTimeSumSec(IEnumerable<clsDBCostReportMachinerInteruption> rows, string format)
        {
            return rows.Where(r => r != null).Sum(r => r.LineBreakTime).ToString(format);
        }
    }
}
