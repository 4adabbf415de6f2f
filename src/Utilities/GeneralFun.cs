using System.Data;

namespace Utilities
{
    /// <summary>General helpers of the browse screens: the rows of a query, the codes of their buttons.</summary>
    public static class GeneralFun
    {
        /// <summary>The rows the query returns, on the program's database.</summary>
        public static DataTable TableFill(string query)
        {
            return DataBaseControlers.DBRoozHeader.Query(query);
        }

        /// <summary>The codes of the browse screens' buttons (mbtnHome, mbtnSearch, ...): each names the button
        /// property "btn" + code and the button image "_" + code.</summary>
        public static readonly string[] ButtonCodes = { "Home", "Search", "Exit", "Sort", "End", "Design", "SetValue" };
    }

    /// <summary>Whether a screen shows a record it found or one it created.</summary>
    public enum enuRecord { Created, Found }

    /// <summary>Where a search on a browse screen starts and runs.</summary>
    public enum Orders { FTDown }
}
