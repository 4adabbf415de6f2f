using System.Collections.Generic;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// کلاسی برای ثبت کردن عملیات مالی در یک حساب مشخص
    /// </summary>
    public class clsAccountDetail
    {
        internal void AddHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
        }

        internal void AccountDetailToHesab(EnSetrr pESetrr, user pCurrentUsers)
        { }

        public void AddInlstAccountDetailSave(out List<string> ListMessage, Amin8BindingList<accountdetail> lstAccountDetailSave, viewhesab vHesab, accountdetail CurrencyPays, user CurrentUsers)
        {
            // C# requires an out parameter to be assigned before return, so callers always get a
            // non-null list, empty here.
            ListMessage = new List<string>();
       }


        public void DeletelstAccountDetailSave(out List<string> ListMessage, Amin8BindingList<accountdetail> lstAccountDetailSave, accountdetail  CurrencyPays)
        {
            // Same out-parameter rule; the caller receives an empty list.
            ListMessage = new List<string>();
        }
    }//end of class
}//end of namespace 
