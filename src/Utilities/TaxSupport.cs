using System;
using System.Globalization;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Shows an error that a screen caught, in the program's language.</summary>
    public static class ExceptionMethods
    {
        public static void ProcessException(Form owner, Exception error, string language)
        {
            string title = language == "انگلیسی" ? "Error" : "خطا";
            UserControls.UCMessageBox.Show(error.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace Utilities.NumberToString
{
    /// <summary>How the date given to DateConvertor is written: as the user typed it (yyyy/MM/dd).</summary>
    public enum EnDateType { InputString }

    /// <summary>
    /// A Shamsi date and a time, as the tax screens type and show them: a text "yyyy/MM/dd HH:mm:ss" (either part may
    /// be missing), or a date box and a time box; given nothing, now.
    /// </summary>
    public class DateConvertor
    {
        private readonly string date, time;

        public DateConvertor()
        {
            date = PersianDate.TodayString;
            time = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public DateConvertor(string text) : this(text, EnDateType.InputString)
        {
        }

        public DateConvertor(string text, EnDateType type)
        {
            text = ClsNumber.ToLatinDigits((text ?? "").Trim());
            foreach (string part in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part.Contains(":"))
                    time = part;
                else
                    date = part;
            }
            date = date ?? "";
            time = time ?? "";
        }

        public DateConvertor(string date, string time, EnDateType type)
        {
            this.date = ClsNumber.ToLatinDigits((date ?? "").Trim());
            this.time = ClsNumber.ToLatinDigits((time ?? "").Trim());
        }

        /// <summary>The date and the time in one text.</summary>
        public string StringType { get { return time.Length == 0 ? date : date.Length == 0 ? time : date + " " + time; } }

        public string ShamsiDateTimeType { get { return StringType; } }

        /// <summary>The date alone.</summary>
        public string DateTypeString { get { return date; } }

        public string ShamsiStringOnly { get { return date; } }

        /// <summary>The time alone.</summary>
        public string TimeTypeString { get { return time; } }

        public string LongTimeString { get { return time; } }
    }
}

namespace Utilities.Converting
{
    /// <summary>Numbers read from texts the user typed; MinValue stands for a text that is no number.</summary>
    public static class IUDataConvert
    {
        public const double MinValue = double.MinValue;

        public static double ToDouble(object value)
        {
            double result;
            return double.TryParse(ClsNumber.ToLatinDigits(Convert.ToString(value) ?? ""), NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : MinValue;
        }

        public static decimal ToDecimal(object value)
        {
            decimal result;
            return decimal.TryParse(ClsNumber.ToLatinDigits(Convert.ToString(value) ?? ""), NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0m;
        }
    }
}
