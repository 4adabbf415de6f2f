using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers.Class.F_Shilat
{
    /// <summary>The biometry (sampling) history of a pool in a period and pursuit: rows of ViewReportBiometryHistory.</summary>
    public partial class clsViewReportBiometryHistory : IDisposable
    {
        /// <summary>The samples of the pool, period and pursuit (0: every one), in the order they were recorded.</summary>
        public List<clsViewReportBiometryHistory> SelectByPoolIDPeriodIDAndPursuitID(decimal poolID, long periodID, long pursuitID)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<clsViewReportBiometryHistory>(
                "SELECT BranchCode, MantagheCode, MaliCode, MaliName, ServiceCommandName, SampleCount, SampleComment FROM ViewReportBiometryHistory"
                + " WHERE ({0} = 0 OR PoolID = {0}) AND ({1} = 0 OR PeriodID = {1}) AND ({2} = 0 OR PursuitID = {2}) ORDER BY ID", poolID, periodID, pursuitID).ToList();
        }

        /// <summary>The same samples, as the screen shows them.</summary>
        public List<clsViewReportBiometryHistory> SelectByPoolIDPeriodIDAndPursuitIDForShow(decimal poolID, long periodID, long pursuitID)
        {
            return SelectByPoolIDPeriodIDAndPursuitID(poolID, periodID, pursuitID);
        }

        /// <summary>Each query opens and closes its own connection, so nothing is held.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>The foods or medicines the sub-centres asked for between two dates: rows of ViewReportMedicinesFoodNeed.</summary>
    public partial class clsViewReportMedicinesFoodNeed : IDisposable
    {
        /// <summary>The requests dated between the two dates (yyyy/mm/dd), of the goods group (0: every group), foods or medicines.</summary>
        public List<clsViewReportMedicinesFoodNeed> SelectAll(string fromDate, string toDate, decimal codeGorouhKala, bool isFood)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<clsViewReportMedicinesFoodNeed>(
                "SELECT CodeKala, NameKala, PurchaseMeasure, CalaGroupName, CalaTypeName, ShobeName, Shomarker2 FROM ViewReportMedicinesFoodNeed"
                + " WHERE Tarikh >= {0} AND Tarikh <= {1} AND ({2} = 0 OR CodeGorouhKala = {2}) AND IsFood = {3} ORDER BY ID",
                fromDate, toDate, codeGorouhKala, isFood).ToList();
        }

        /// <summary>The same requests, as the screen shows them.</summary>
        public List<clsViewReportMedicinesFoodNeed> SelectByCodeForShow(string fromDate, string toDate, decimal codeGorouhKala, bool isFood)
        {
            return SelectAll(fromDate, toDate, codeGorouhKala, isFood);
        }

        /// <summary>Each query opens and closes its own connection, so nothing is held.</summary>
        public void Dispose()
        {
        }
    }
}
