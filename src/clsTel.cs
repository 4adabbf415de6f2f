/*
 * Groups four internal Tel operations whose bodies ignore every argument and return fixed values:
 * BrowseTel null, selectTel true with drTel set to null, Delete_Tel and Update_Tel true. Callers
 * therefore see success and get no result rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using Facets;

namespace Elsanex
{
    public class clsTel
    {
        #region methods
        internal List<TFTelResult> BrowseTel(user pCurrentUsers, int selectTel = 0, long codeHesab = 0, List<long> ListTelIDForSelect = null)
        {



            return null;
        }

        internal bool selectTel(user pCurrentUsers, out TFTelResult drTel, string mobile, bool showList = false, bool showMess = false)
        {


            // drTel is an out parameter, so it must be assigned before returning.
            drTel = null;
            return true;
        }

        internal bool Delete_Tel(EventTypes EEventTypes, long UserID, EnSetrr ESetrr, long telId, string name, EnTypeTel TypeTel, LinqDataBaseDataContext db)
        {



            return true;
        }

        internal bool Update_Tel(EventTypes EEventTypes, long UserID, tel dtTel, teldetail dtTelDetail, List<telmobile> ListTelMobile, List<telphone> ListTelPhoneFax)
        {



            return true;
        }

        #endregion
    }
}
