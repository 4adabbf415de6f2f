using System.Collections.Generic;
using System.Linq;
using DataBaseControlers.Enums;

namespace DataBaseControlers
{
    /// <summary>Reads the rows of a mapped table or view through the program's database.</summary>
    public class BaseDataFactory
    {
        private static readonly BaseDataFactory single = new BaseDataFactory();

        /// <summary>The one factory for the company database.</summary>
        public static BaseDataFactory SingleDataBase()
        {
            return single;
        }

        /// <summary>Every row of the table or view that T maps, read fresh from the database.</summary>
        public List<T> SelectAll<T>(EnDataBaseTypes dataBaseType) where T : class
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<T>().ToList();
        }
    }
}
