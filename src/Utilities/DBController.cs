using System.Linq;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>Reads the stored settings of the club templates' fields.</summary>
    public static class DBController
    {
        /// <summary>The stored entries of field type <paramref name="code"/>, in their order (empty when none is stored).</summary>
        public static string[] FillFieldConfig(int code)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.FieldConfigs.Where(f => f.Code == code).OrderBy(f => f.Ordinal).Select(f => f.Value).ToArray();
        }
    }
}
