/*
 * Each of the three methods returns true at once without using any argument or touching the data
 * context or table passed in, so every call reports success.
 */
using DataBaseControlers;
using Utilities;
using System.Windows.Forms;
using System.Data.Linq; 
namespace Elsanex
{
    public class clsCRMCallTell
    {

        public bool DoEdit(user LUser, EnSetrr LSetrr, int ID, long telID, EnTypeCRMCall TypeCRMCall, LinqDataBaseDataContext db)
        {
            return true;
        }
        
        public bool DoDelete(int ID, Table<crmcalltel> tb = null)
        {
            return true;
        }
        internal bool DoAdd(user LUser, EnSetrr LSetrr,long telID, LinqDataBaseDataContext db)
        {
            return true;
        }

    }
}
