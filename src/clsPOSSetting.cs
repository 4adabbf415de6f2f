using DataBaseControlers;
using Utilities;
using System.Windows.Forms;
using Elsanex;

using System.Data.Linq;

namespace Elsanex
    {       
    /// <summary>
    /// Every routine here returns true or does nothing, without reading its arguments or touching
    /// any data context or table.
    /// </summary>
    public class clsPOSSetting
        {

            /// <summary>
            /// پرسیژر نوشتن بانک
            /// </summary>
            internal bool Add(user pcuUser, LinqDataBaseDataContext db = null)
        {
                return true;
            }


            /// <summary>
            /// پرسیژر اصلاح بانک
            /// </summary>
            internal bool Edit(user pcuUser, int OldID, LinqDataBaseDataContext db = null)
            {
            return true;
            }

            /// <summary>
            /// تنظیمات برای فرم بانک
            /// </summary>
            internal void POSSetting(EnSetrr ESetrr, user CurrentUsers)
            {
                new Browse_POSSetting(ESetrr, CurrentUsers, FormState.Browse, new LinqDataBaseDataContext()).Show();
            }

            /// <summary>
            /// برای حذف بانک
            /// </summary>
            public bool Delete(user CurrentUsers, int ID, string Name, Table<possetting> tb = null, EntitySet<possetting> es = null)
            {
                return true;
            }
        }
    }
