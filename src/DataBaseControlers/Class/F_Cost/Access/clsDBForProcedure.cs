using System.Linq;
using Utilities;

namespace DataBaseControlers.Class.F_Cost.Access
{
    /// <summary>Reads single values of the cost tables for the reports.</summary>
    public class clsDBForProcedure
    {
        readonly EnSetrr eSetrr;

        public clsDBForProcedure(EnSetrr eSetrr)
        {
            this.eSetrr = eSetrr;
        }

        /// <summary>The text of a column of the row of table whose key column holds keyValue, of the country countryId; "" when there is none.</summary>
        public string getValueOfStringColumnCountryVilage(string column, string table, string keyColumn, int keyValue, int countryId)
        {
            return LinqDataBaseDataContext.CurrentContext.ExecuteQuery<string>(
                "SELECT CAST([" + column + "] AS NVARCHAR(MAX)) FROM [dbo].[" + table + "] WHERE [" + keyColumn + "] = {0} AND [Country_ID] = {1}", keyValue, countryId).FirstOrDefault() ?? "";
        }
    }
}
