using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Utilities
{
    /// <summary>Numbers as the screens type and show them: Persian or Arabic digits, thousands separators.</summary>
    public static class ClsNumber
    {
        private const string Persian = "۰۱۲۳۴۵۶۷۸۹", Arabic = "٠١٢٣٤٥٦٧٨٩";

        /// <summary>The text with Persian and Arabic digits turned into Latin ones (and the Persian decimal mark into '.').</summary>
        public static string ToLatinDigits(string text)
        {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                int i = Persian.IndexOf(c);
                if (i < 0) i = Arabic.IndexOf(c);
                sb.Append(i >= 0 ? (char)('0' + i) : c == '٫' ? '.' : c == '٬' ? ',' : c);
            }
            return sb.ToString();
        }

        /// <summary>The text with Latin digits turned into Persian ones.</summary>
        public static string en2fa(string text) =>
            new string((text ?? "").Select(c => c >= '0' && c <= '9' ? Persian[c - '0'] : c).ToArray());

        /// <summary>Reads a number that may hold Persian digits, thousands separators and spaces.
        /// False for an empty or non-numeric text.</summary>
        public static bool TryParse(string text, out decimal value)
        {
            string s = ToLatinDigits(text ?? "").Replace(",", "").Replace(" ", "").Replace("\u200f", "").Trim();
            // A trailing minus (right-to-left display) counts as a sign.
            if (s.EndsWith("-") && s.Length > 1) s = "-" + s.Substring(0, s.Length - 1);
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>The number in a text; 0 when the text is empty or no number.</summary>
        public static decimal ToDecimal(string text) => TryParse(text, out var v) ? v : 0m;

        public static long ToLong(string text) => (long)Math.Round(ToDecimal(text));

        /// <summary>The whole number, held within the range of an int (an open upper bound such as 9999999999 is the largest int).</summary>
        public static int ToInt(string text) => (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(ToDecimal(text))));

        public static decimal NullToDecimal(string text) => ToDecimal(text);

        public static byte NullToByte(string text) => (byte)Math.Max(0, Math.Min(255, ToInt(text)));

        public static float NullToSingle(string text) => (float)ToDecimal(text);

        /// <summary>A whole amount with thousands separators ("1,234,567"); decimals are rounded off.</summary>
        public static string ToMoney(decimal value) => Math.Round(value, MidpointRounding.AwayFromZero).ToString("#,0", CultureInfo.InvariantCulture);

        /// <summary>An amount with thousands separators and up to <paramref name="decimals"/> decimals.</summary>
        public static string ToMoney(decimal value, int decimals) =>
            value.ToString("#,0." + new string('#', Math.Max(decimals, 0)), CultureInfo.InvariantCulture).TrimEnd('.');
    }

    public static class GlobalSubs
    {
        public static void ShowMessage(string text) => MsgBox.MsgInformation(text);

        /// <summary>Whether the component stands in a designer (the form designer builds screens without running them).</summary>
        public static bool IsComponentInDesignMode(System.ComponentModel.IComponent component) =>
            System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime ||
            component?.Site?.DesignMode == true;

        /// <summary>The items as the rows of a table, a column per public property (of the first item's class
        /// when the list holds plain objects).</summary>
        public static System.Data.DataTable LINQToDataTable<T>(System.Collections.Generic.IEnumerable<T> items)
        {
            var type = typeof(T) == typeof(object) ? items.FirstOrDefault()?.GetType() ?? typeof(object) : typeof(T);
            var t = new System.Data.DataTable(type.Name);
            var props = type.GetProperties();
            foreach (var p in props) t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in items) t.Rows.Add(props.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            return t;
        }

        /// <summary>A number (or its text) with thousands separators.</summary>
        public static string Comma(object value) =>
            value == null || value is DBNull ? "0" : ClsNumber.ToMoney(value is string s ? ClsNumber.ToDecimal(s) : Convert.ToDecimal(value, CultureInfo.InvariantCulture));

        /// <summary>The titles of the program's shared keys (by key name), which every screen shows.</summary>
        public static System.Collections.Generic.Dictionary<string, string> HotKeyDic { get; } = new System.Collections.Generic.Dictionary<string, string>
        {
            { "Escape", "خروج" },
            { "Enter", "بعدی" },
        };

        /// <summary>Hands the screen the program's shared key titles.</summary>
        public static void SetHotkeyDic(ref System.Collections.Generic.Dictionary<string, string> dic)
        {
            dic = HotKeyDic;
        }

        // g2: the summary of quantities per goods: the path of a picture as the report reads it (none: empty)
        public static string MakeNetPath(string path) => string.IsNullOrWhiteSpace(path) ? "" : path.Trim();
    }

    public static class CommaAdder
    {
        public static string AddComma(object value) => GlobalSubs.Comma(value);
    }
}
