using System;
using System.Globalization;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The program's current values that dialogs start from: today's Persian year and month, the
    /// fiscal year in use, and the codes last worked with (zero until a screen sets them).
    /// </summary>
    public static class Kernel
    {
        static readonly PersianCalendar persian = new PersianCalendar();

        /// <summary>Today's Persian year.</summary>
        public static int intCurrentSal { get { return persian.GetYear(DateTime.Now); } }

        /// <summary>Today's Persian month (1 to 12).</summary>
        public static int intCurrentMonth { get { return persian.GetMonth(DateTime.Now); } }

        static salmali currentSalMali;

        /// <summary>The fiscal year that holds today, else the latest one; read once from the database.</summary>
        static salmali CurrentSalMali
        {
            get
            {
                if (currentSalMali == null)
                {
                    string today = string.Format("{0:0000}/{1:00}/{2:00}", intCurrentSal, intCurrentMonth, persian.GetDayOfMonth(DateTime.Now));
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var years = db.salmalis.OrderByDescending(p => p.year_id).ToList();
                        currentSalMali = years.FirstOrDefault(p => string.CompareOrdinal(p.StartDate, today) <= 0 && string.CompareOrdinal(p.EndDate, today) >= 0)
                            ?? years.FirstOrDefault() ?? new salmali();
                    }
                }
                return currentSalMali;
            }
        }

        /// <summary>The code of the fiscal year in use.</summary>
        public static int CurrentSalMaliCode { get { return CurrentSalMali.year_id; } }

        /// <summary>The title of the fiscal year in use.</summary>
        public static string SalMaliName { get { return CurrentSalMali.title; } }

        public static long intCurrentBankCode;
        public static long intCurrentGroupCode_kkk;
        public static long intCurrentCala_kkk;
        public static long intCurrentCodeSynehKar;
        public static int CurrentBracnch;

        /// <summary>The code padded with zeros on the left to eight digits.</summary>
        public static string str8(string code)
        {
            return (code ?? string.Empty).Trim().PadLeft(8, '0');
        }
    }
}
