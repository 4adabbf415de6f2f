/*
 * All three methods of clsCRMRelation return true whatever arguments they get, including a null
 * table for DoDelete; none of them reads its arguments or calls the data context.
 */
using System.Windows.Forms;
using Utilities;
using static Utilities.clsUtilities;
using DataBaseControlers;
using System.Data.Linq;

namespace Elsanex
{
    public class clsCRMRelation
    {
        /// <summary>
        /// حذف ارتباطات
        /// </summary>
        public bool DoDelete(int ID, Table<crmrelation> tb = null)
        {
            return true;
        }
        internal bool DoAdd(user LUser, EnSetrr LSetrr, long TelIDA, long TelIDB, LinqDataBaseDataContext db)
        {
            return true;

        }
        internal bool DoEdit(user LUser, EnSetrr LSetrr, int GroupID, LinqDataBaseDataContext db)
        {
            return true;

        }
    }
}
