using System.Data;

namespace Utilities
{
    /// <summary>General helpers of the browse screens: the rows of a query, the codes of their buttons.</summary>
    public static class GeneralFun
    {
        /// <summary>The rows the query returns, on the program's database.</summary>
        public static DataTable TableFill(string query, params object[] values)
        {
            return DataBaseControlers.DBRoozHeader.Query(query, values);
        }

        /// <summary>The codes of the browse screens' buttons (mbtnHome, mbtnSearch, ...): each names the button
        /// property "btn" + code and the button image "_" + code.</summary>
        public static readonly string[] ButtonCodes = { "Home", "Search", "Exit", "Sort", "End", "Design", "SetValue" };

        /// <summary>The program's type of that full name (null where there is none).</summary>
        public static System.Type GetType(string fullName)
        {
            return typeof(GeneralFun).Assembly.GetType(fullName);
        }

        /// <summary>Gives the grid's columns the widths saved for the screen's title and the user (table GridSize).</summary>
        public static void SetGridSize(System.Windows.Forms.DataGridView grid, string title, int userId)
        {
            foreach (DataRow row in TableFill("SELECT [ColumnName], [Width] FROM [dbo].[GridSize] WHERE [Title] = @p0 AND [UserID] = @p1", title ?? "", userId).Rows)
            {
                string name = System.Convert.ToString(row["ColumnName"]);
                if (grid.Columns.Contains(name))
                    grid.Columns[name].Width = System.Convert.ToInt32(row["Width"]);
            }
        }
    }

    /// <summary>Whether a screen shows a record it found or one it created.</summary>
    public enum enuRecord { Created, Found }

    /// <summary>Where a search on a browse screen starts and runs.</summary>
    public enum Orders { FTDown, First }
}
