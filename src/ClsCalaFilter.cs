using DataBaseControlers;
using Utilities;
using static Utilities.clsUtilities;

namespace Elsanex
{
    /// <summary>
    /// Both bool methods return true for any input; ManageCalaFilter opens the list of restricted goods.
    /// </summary>
    public class clsCalaFilter
    {
        internal bool AddEditCalaFilter(user pcuUser, EnSetrr ESetrr, int OldID)
        {
            return true;
        }

        internal void ManageCalaFilter(EnSetrr ESetrr, user CurrentUsers)
        {
            Global.gMainForm.OpenScreen(new BrowseCalaFilter("کالاهای محدود شده", FormState.Browse, CurrentUsers, ESetrr));
        }

        internal bool Delete(int OldID, LinqDataBaseDataContext db)
        {
            return true;
        }
    }
}
