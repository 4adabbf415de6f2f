/*
 * Turns rows of the CostMachineryInteruptions table into list rows of this same class. Fetch and
 * FetchByCostDomainID query through the shared CurrentContext, and Read orders the records by ID
 * and builds one new row for each. Fill copies the seven shown fields into a row. FetchRefresh
 * instead reloads a single record into the existing row. Each row that Read builds carries the
 * user of the instance that read it.
 */
using System.Linq;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>The stoppages of machines (dbo.CostMachineryInteruption) as the stoppage list shows them.</summary>
    public partial class clsViewCostMachineryInteruption
    {
        /// <summary>
        /// Null when the parameterless constructor was used; Read hands it to every row it builds.
        /// </summary>
        private readonly user currentUser;

        public clsViewCostMachineryInteruption()
        {
        }

        public clsViewCostMachineryInteruption(user pCurrentUser)
        {
            currentUser = pCurrentUser;
        }

        public clsViewCostMachineryInteruption(user pCurrentUser, bool forRefresh) : this(pCurrentUser)
        {
        }

        /// <summary>Every stoppage, in the order they were recorded.</summary>
        public Amin8BindingList<clsViewCostMachineryInteruption> Fetch()
        {
            return Read(LinqDataBaseDataContext.CurrentContext.CostMachineryInteruptions);
        }

        /// <summary>The stoppages of one cost area.</summary>
        public Amin8BindingList<clsViewCostMachineryInteruption> FetchByCostDomainID(long costDomainID)
        {
            return Read(LinqDataBaseDataContext.CurrentContext.CostMachineryInteruptions.Where(r => r.CostDomainID == costDomainID));
        }

        /// <summary>Reads the stoppage with this ID into this row again; the error text, or "" when it was read.</summary>
        public string FetchRefresh(object id)
        {
            // Convert.ToInt64 accepts a boxed int, a long or a numeric string such as "42"; a null
            // id becomes 0.
            long key = System.Convert.ToInt64(id);
            // This uses a new context, not the shared one, so the record is read afresh rather
            // than returned from what the shared context already tracks.
            var record = new LinqDataBaseDataContext().CostMachineryInteruptions.FirstOrDefault(r => r.ID == key);
            // When no record matches, the row keeps its old values and the non-empty message
            // includes the key.
            if (record == null)
                return "توقف با شناسه " + key + " یافت نشد";
            Fill(record);
            return "";
        }

        private Amin8BindingList<clsViewCostMachineryInteruption> Read(IQueryable<CostMachineryInteruption> records)
        {
            // ToList runs the ordered query in the database first, so the row objects and Fill
            // work on records already in memory.
            var rows = records.OrderBy(r => r.ID).ToList().Select(r =>
            {
                var row = new clsViewCostMachineryInteruption(currentUser);
                row.Fill(r);
                return row;
            });
            return new Amin8BindingList<clsViewCostMachineryInteruption>(rows);
        }

        private void Fill(CostMachineryInteruption r)
        {
            ID = r.ID;
            KalaMasrafi = r.KalaMasrafi;
            OnvanMachine = r.OnvanMachine;
            StartDateShift = r.StartDateShift;
            FinalDateShift = r.FinalDateShift;
            DurationShift = r.DurationShift;
            DurationIde = r.DurationIde;
        }
    }
}
