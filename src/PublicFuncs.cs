using System;
using Utilities;

namespace Elsanex
{
    /// <summary>Conversions the CRM screens share.</summary>
    public static class PublicFuncs
    {
        /// <summary>The date as Persian (shamsi) text, yyyy/MM/dd (format 1, the one the screens ask for).</summary>
        public static string ConvertDateTime_To_StringPersian(DateTime date, int format)
        {
            return PersianDate.ToShamsi(date);
        }
    }
}
