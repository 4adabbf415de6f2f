using System.Globalization;

namespace Utilities
{
    /// <summary>Numbers as the report footers show them: thousands separated, decimals only where the number has them.</summary>
    public static class FormatingExtensions
    {
        public static string ToLongFormat(long value)
        {
            return value.ToString("#,0", CultureInfo.InvariantCulture);
        }

        /// <summary>The number the text holds (invariant digits), formatted; text that holds none stays as it is.</summary>
        public static string ToLongFormat(string value)
        {
            decimal number;
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                ? number.ToString("#,0.##", CultureInfo.InvariantCulture) : value;
        }
    }
}
