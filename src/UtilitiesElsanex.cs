using System;
using System.Collections.Generic;
using System.Data;

namespace Elsanex
{
    /// <summary>The program's shared report store.</summary>
    public static class UtilitiesElsanex
    {
        /// <summary>The tables the next report is run on.</summary>
        public static ElsanexRepository ERepository { get; } = new ElsanexRepository();
    }

    /// <summary>The tables a screen gathers for the report it runs next; emptied when the screen closes.</summary>
    public class ElsanexRepository : IDisposable
    {
        public List<DataTable> Tables { get; } = new List<DataTable>();

        /// <summary>Adds the table to those of the next report.</summary>
        public void CrystalReport_AddTable(DataTable table)
        {
            Tables.Add(table);
        }

        /// <summary>Hands over the gathered tables as one data set, and starts the next report empty.</summary>
        public DataSet TakeTables()
        {
            var set = new DataSet();
            foreach (var table in Tables)
                set.Tables.Add(table.DataSet == null ? table : table.Copy());
            Tables.Clear();
            return set;
        }

        public void Dispose()
        {
            Tables.Clear();
        }
    }
}
