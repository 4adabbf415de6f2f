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
            using (LinqDataBaseDataContext db = Shared.GetDb())
                try
                {
                }
                catch (Exception ex) { ex.ErrMsg(); }
        }
    }
}
