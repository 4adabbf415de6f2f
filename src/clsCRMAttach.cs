using System.Windows.Forms;
using DataBaseControlers;
using System.Data.Linq;
using Utilities;
using static Utilities.clsUtilities;

namespace Elsanex
{
    /// <summary>
    /// Delete, add and edit all return true whatever they are given, and DoShow does nothing; the
    /// data context passed in is not used.
    /// </summary>
    public class clsCRMAttach
    {
        /// <summary>
        /// حذف فایل های پیوست
        /// </summary>
        public bool DoDelete(int ID, Table<crmattach> tb = null)
        {
            return true;
        }
        /// <summary>
        /// ایجاد فایل پیوست
        /// </summary>
        internal bool DoAdd(user LUser, EnSetrr LSetrr, long TelID, LinqDataBaseDataContext db)
        {
            return true;

        }
        /// <summary>
        /// ویرایش فایل پیوست
        /// </summary>
        internal bool DoEdit(user LUser, EnSetrr LSetrr, long TelID, int ID, LinqDataBaseDataContext db)
        {
            return true;

        }

        /// <summary>
        /// نمایش فایل پیوست
        /// </summary>
        internal void DoShow(user LUser, EnSetrr LSetrr, long TelID, int ID, LinqDataBaseDataContext db)
        {
        }
    }
}
