/*
 * HidenCalaForLevelAfloat opens a LinqDataBaseDataContext, disposes it on return and reports any
 * exception through ErrMsg.
 */
using DataBaseControlers;
using System;
using Utilities;
using System.Data.Linq;
namespace Elsanex
{
    public class clsAnbar
    {
        public void HidenCalaForLevelAfloat(EnSetrr pESetrr, user pCurrentUsers)
        {
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
                try
                {
                }
                catch (Exception ex) { ex.ErrMsg(); }
        }
    }
}
