/*
 * Gathers helpers the account screens share. They include a yes/no question box, lenient
 * conversions of loosely typed values to decimal, bool and long, enum descriptions and a few fixed
 * texts. The conversions fall back to 0 or false instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Utilities.Constants
{
    /// <summary>Conversions and questions the account screens share.</summary>
    public static class BusinessUtilities
    {
        /// <summary>The mask of an account's role number (thirteen digits).</summary>
        public const string ByuMaskHesabRole = "9999999999999";

        public static bool DialogResultIsYes(string question)
        {
            // The second button, No, is the default, and the box reads right to left.
            return MessageBox.Show(question, ClsMessage.strSystemMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) == DialogResult.Yes;
        }

        public static decimal ConvertToDecimal(object value)
        {
            decimal result;
            // Formatting and parsing both use the invariant culture with NumberStyles.Number. So
            // 1234.5m round-trips, "1,234" gives 1234, and null or unparsable text gives 0.
            return value != null && decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public static bool ConvertToBool(object value)
        {
            bool result;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            // "True" or "false" parse in any letter case; otherwise only the text "1" counts as
            // true. So 1, "1" and true give true, while null, 0 and "yes" give false.
            return bool.TryParse(text, out result) ? result : text == "1";
        }

        /// <summary>The value's Description attribute, else its name.</summary>
        public static string GetDescription(Enum value)
        {
            // A value with no member of its own name, such as an undefined number, finds no field
            // and returns its ToString.
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : field.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            return attribute != null ? attribute.Description : value.ToString();
        }

        public static string contextConvertDecimalToString(decimal value)
        {
            // The "0" format rounds to a whole number without separators, so 12.6 gives "13".
            return value.ToString("0", CultureInfo.InvariantCulture);
        }
    }

    public static class ClsParamUtilitis
    {
        /// <summary>The whole number of a text that may hold Persian digits and thousands separators; 0 when it holds none.</summary>
        public static long longAdadFromTextOrMatnFarsi(string text)
        {
            // Persian and Arabic-Indic digits become ASCII digits, and every character other than
            // a digit or a minus sign is dropped; Persian digits for 1, 2, 3 followed by a unit
            // word give 123. A minus sign inside the number, no digits at all, or a value beyond
            // long make the parse fail and return 0.
            var digits = new string((text ?? "").Select(c => c >= '۰' && c <= '۹' ? (char)('0' + c - '۰') : c >= '٠' && c <= '٩' ? (char)('0' + c - '٠') : c)
                .Where(c => char.IsDigit(c) || c == '-').ToArray());
            long value;
            return long.TryParse(digits, out value) ? value : 0;
        }
    }

    public static class ClsMessage
    {
        public const string strSystemMessage = "پیام سیستم";
        public const string strRegisterSaghfEtebarMoshtarak = "ثبت سقف اعتبار مشترک حساب انجام نشد";
    }

    public static class ClsUtilitis
    {
        /// <summary>The Shamsi date of the day; empty without one.</summary>
        public static string DisplayDate(DateTime? date)
        {
            return date.HasValue ? PersianDate.ToShamsi(date.Value) : "";
        }
    }
}
