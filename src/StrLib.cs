using System.Collections.Generic;
using System.Globalization;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>Reading and showing the amounts (whole rials) and codes that the payment screens type and show.</summary>
    public static class StrLib
    {
        const string RialFormat = "#,0";

        /// <summary>The whole amount a box shows ("1,250", Persian digits allowed); 0 for empty or unreadable text.</summary>
        public static long DoCnvTextToDouble(string text)
        {
            return ClsNumber.ToLong(text ?? "");
        }

        /// <summary>An amount written with the given number format (thousands separators by default).</summary>
        public static string DoCnvIntAsDouble(long value, string format = RialFormat)
        {
            return value.ToString(string.IsNullOrEmpty(format) ? RialFormat : format, CultureInfo.InvariantCulture);
        }

        /// <summary>An amount in rials with thousands separators.</summary>
        public static string FormatingRial(decimal value)
        {
            return ClsNumber.ToMoney(value);
        }

        /// <summary>A card terminal's account code as a box shows it: at most length characters.</summary>
        public static string DoShowPOSCode(string code, int length)
        {
            code = (code ?? "").Trim();
            return code.Length > length ? code.Substring(0, length) : code;
        }

        /// <summary>An account's code as kol-group-account, followed by the codes of the floating levels in use.</summary>
        public static string GetTextCodeKolGroupMoein(ViewLevelAfloat level1, ViewLevelAfloat level2, ViewLevelAfloat level3,
            long codeKol, long codeGroup, long codeHesab)
        {
            var parts = new List<string> { codeKol.ToString(), codeGroup.ToString(), codeHesab.ToString() };
            foreach (ViewLevelAfloat level in new[] { level1, level2, level3 })
                if (level != null && !string.IsNullOrEmpty(level.codeLevelAfloat))
                    parts.Add(level.codeLevelAfloat);
            return string.Join("-", parts);
        }
    }
}
