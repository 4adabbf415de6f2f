/*
 * Delete, add and edit entry points for crmticket records; each ignores every argument and returns
 * true, touching no table or data context.
 */
using System.Data.Linq;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class clsCRMTicket
    {
        /// <summary>
        /// Returns true even when tb is null or ID matches nothing.
        /// </summary>
        public bool DoDelete(int ID, Table<crmticket> tb = null)
        {
            return true;
        }

        internal bool DoAdd(user LUser, Utilities.EnSetrr LSetrr, long TelID, DataBaseControlers.LinqDataBaseDataContext db, int Template_ID = 0)
        {
            return true;
        }

        internal bool DoEdit(user LUser, EnSetrr LSetrr, long TelID, int ID, LinqDataBaseDataContext db)
        {
            return true;
        } 
    }
}
