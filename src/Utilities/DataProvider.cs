using System.Linq;

namespace Utilities
{
    /// <summary>Row filters for a DataView, built from the fields searched and the text sought.</summary>
    public static class DataProvider
    {
        /// <summary>
        /// The rows whose field holds the text, for any of the fields ("A LIKE '%x%' OR B LIKE '%x%'"); empty, so that
        /// every row shows, when there are no fields or no text.
        /// </summary>
        public static string CreateFilter(string[] fields, string expression)
        {
            if (fields == null || fields.Length == 0 || string.IsNullOrEmpty(expression))
                return "";
            string text = expression.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            return string.Join(" OR ", fields.Select(f => string.Format("Convert([{0}], 'System.String') LIKE '%{1}%'", f, text)));
        }
    }
}
