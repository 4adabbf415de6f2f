using System;
using System.Data;
using System.Linq;

namespace Elsanex
{
    /// <summary>The rows of a query over a table as a view.</summary>
    public static class DataRowQueries
    {
        /// <summary>The framework's own view of the query where the runtime has one; Mono has none, so there it is a view of a
        /// copy of the query's rows, in its order.</summary>
        public static DataView AsDataView<T>(this EnumerableRowCollection<T> source) where T : DataRow
        {
            try
            {
                return DataTableExtensions.AsDataView(source);
            }
            catch (PlatformNotSupportedException)
            {
            }
            var rows = source.ToList();
            DataTable table = rows.Count > 0 ? rows[0].Table : null;
            for (var type = source.GetType(); table == null && type != null; type = type.BaseType)
                table = type.GetField("_table", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(source) as DataTable;
            var copy = table == null ? new DataTable() : table.Clone();
            foreach (var row in rows)
                copy.ImportRow(row);
            return copy.DefaultView;
        }
    }
}
