using System.Collections.Generic;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The chart of accounts' checks and lists that the general-account screen asks for.</summary>
    public static class CloseStaticData
    {
        /// <summary>Whether a general account of the code (of a merge code "code,detail", its first part) exists.</summary>
        public static bool IsAuthKol(string code)
        {
            return clsDBHesab.objManager.get_objByCode(code).Id > 0;
        }

        /// <summary>Whether the code and title of the general account being entered are already held; set by the screen that checks them.</summary>
        public static bool ExistCodOnvanKolHesab { get; set; }

        /// <summary>
        /// Removes the general account: 0 when it is removed; 2 when there is no such account; 3 when accounts
        /// stand under it, so that it stays.
        /// </summary>
        public static int RemoveHesabAccount(clsKol kol)
        {
            if (kol == null || clsDBHesab.objManager.get_objByID(kol.Id).Id <= 0)
                return 2;
            if (clsDBHesab.objManager.has_children(kol.Id))
                return 3;
            clsDBHesab.objManager.remove(kol);
            clsDBHesab.objManager.Commit();
            return 0;
        }

        /// <summary>The kinds of account by amount (Name, Id), in the order of their values: financial, quantity, both.</summary>
        public static List<ListCombo> Get_ListMohitMaliAmar()
        {
            return new List<ListCombo> { new ListCombo("مالی", 0), new ListCombo("آماری", 1), new ListCombo("مالی و آماری", 2) };
        }
    }

    /// <summary>The fiscal period's titles.</summary>
    public static class ClPeryod
    {
        /// <summary>The Persian month and year of the date, e.g. "فروردین 1405".</summary>
        public static string Get_PersianTitle_From_Date(System.DateTime date)
        {
            return PersianDate.MonthGet(date) + " " + PersianDate.YearGet(date);
        }

        /// <summary>Today's date in the current fiscal year.</summary>
        public static string GetCurrentYearNum_Str
        {
            get { return PersianDate.TodayString; }
        }
    }
}
