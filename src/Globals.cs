namespace Elsanex
{
    /// <summary>
    /// The current user's choices that screens read when they open: the price pattern that the user picked last.
    /// </summary>
    public static class Globals
    {
        public static UsersInformations m_UsersInformations = new UsersInformations();

        /// <summary>The keys of the program's settings (appSettings).</summary>
        public static class KeyAppIniFile
        {
            /// <summary>"True": the screens show the short (controller's) layout.</summary>
            public const string ModContorool = "ModContorool";
        }

        /// <summary>The titles of the screens opened, in the order they opened.</summary>
        public static readonly System.Collections.Generic.List<string> OpenTabs = new System.Collections.Generic.List<string>();

        /// <summary>Records the title of a screen that opens.</summary>
        public static void AddNewTab(string title)
        {
            OpenTabs.Add(title);
        }

        /// <summary>Hands out the codes of new records.</summary>
        public static class PureCode
        {
            /// <summary>The next code of the table: one more than its largest code (1 for an empty table).</summary>
            public static int NEWCode(string table, string codeColumn)
            {
                object max = new DataBaseControlers.DataBaseAccess().Run("SELECT MAX([" + codeColumn.Replace("]", "]]") + "]) FROM [dbo].[" + table.Replace("]", "]]") + "]",
                    System.Data.CommandType.Text, null, cmd => cmd.ExecuteScalar());
                return max == null || max is System.DBNull ? 1 : System.Convert.ToInt32(max) + 1;
            }
        }
    }

    /// <summary>Reads the program's settings (appSettings) by key.</summary>
    public class clsGenerally
    {
        /// <summary>The setting's text; empty when it is not set.</summary>
        public string GetAppIniFile(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key] ?? "";
        }
    }

    public class UsersInformations
    {
        public int RequestSiteSelectedPricePattern { get; set; }
    }
}
