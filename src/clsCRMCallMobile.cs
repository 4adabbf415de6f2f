/*
 * clsCRMCallMobile.DoDelete returns true for every ID and for any table argument, including the
 * default null, without reading either.
 */
using System.Windows.Forms;
using DataBaseControlers;
using System.Data.Linq;
using Utilities;
using static Utilities.clsUtilities;

namespace Elsanex
{
    public class clsCRMCallMobile
    {
        /// <summary>
        /// حذف تماس تلفن همراه
        /// </summary>
        public bool DoDelete(int ID, Table<crmcallmobile> tb = null)
        {
            return true;
        }
    }
}
