namespace Utilities
{
    /// <summary>Labels of the archive templates' fields.</summary>
    public static class BaseTools
    {
        /// <summary>The label as a field's title of either kind (text or meaning) shows it: as written.</summary>
        public static string ConvertLabel(string label, EnLabelConverterType type)
        {
            return label;
        }
    }

    /// <summary>Runs the program's queries whose values stand as "?" in the text, in order.</summary>
    public class ClsSdsQuery
    {
        public static readonly ClsSdsQuery i = new ClsSdsQuery();

        /// <summary>The rows of the query, each "?" taking the next value.</summary>
        public System.Data.DataTable Select(string sql, params object[] values)
        {
            var text = new System.Text.StringBuilder();
            int n = 0;
            foreach (char c in sql)
                text.Append(c == '?' ? "@p" + n++ : c.ToString());
            return DataBaseControlers.DBRoozHeader.Query(text.ToString(), values);
        }
    }
}

namespace Utilities
{
    /// <summary>Where a dialog is placed on its monitor.</summary>
    public static class ScreenOps
    {
        public enum AlignType
        {
            MIDDLE_LEFT
        }
    }
}
