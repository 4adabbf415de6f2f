using System.Data.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_AnbarRang;
using Utilities;
using static Utilities.clsUtilities;
using System.Windows.Forms;

namespace Elsanex
{
    class clsAnbarRang
    {
        public void AddEditDelete(EnSetrr pESetrr, user pCurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Menu__Warehouse.F_AnbarRang.frmAddEditAnbarRang(pESetrr, pCurrentUsers));
        }

        /// <summary>
        /// انتخاب انبار و تفسیم و نام مستاجر هم در این قسمت برای انبارهای انبوه استفاده می شود
        /// </summary>
        public clsViewAnbarRang SelectAnbarRang(decimal code_cala, string code_rang, user pCurrentUsers)
        {
            // Returns a new empty clsViewAnbarRang for any input, never null.
            return new clsViewAnbarRang();
        }

    }
}
