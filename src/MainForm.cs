using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The connection strings the main window hands its controls.</summary>
    public static class MainForm
    {
        /// <summary>The program's database.</summary>
        public static string strCnnCore { get { return LinqDataBaseDataContext.ConnectionString; } }

        /// <summary>The database of the daily headers (tariff, duty and interest levels); the program's own database here.</summary>
        public static string strCnnCoreRoozHeader { get { return LinqDataBaseDataContext.ConnectionString; } }
    }
}
