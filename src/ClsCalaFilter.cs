using DataBaseControlers;
using Utilities;
using static Utilities.clsUtilities;

namespace Elsanex
{
    /// <summary>
    /// Both bool methods return true for any input, and ManageCalaFilter does nothing.
    /// </summary>
    public class clsCalaFilter
    {
        internal bool AddEditCalaFilter(user pcuUser, EnSetrr ESetrr, int OldID)
        {
            return true;
        }

        internal void ManageCalaFilter(EnSetrr ESetrr, user CurrentUsers)
        {
            
        }

        internal bool Delete(int OldID, LinqDataBaseDataContext db)
        {
            return true;
        }
    }
}
