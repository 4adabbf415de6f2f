using System;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace Utilities
{
    /// <summary>Reads the sheets of Excel files (xls, xlsx) that screens import.</summary>
    public class ClsUTExcel
    {
        /// <summary>
        /// The rows of a sheet (sheet 1 is the first); the sheet's first row names the columns. Null when the file
        /// has no such sheet.
        /// </summary>
        public DataTable Read_Excel_to_Dataset(string fileName, int sheet)
        {
            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                for (int i = 1; i < sheet; i++)
                    if (!reader.NextResult())
                        return null;
                var table = new DataTable(reader.Name);
                if (!reader.Read())
                    return table;
                for (int c = 0; c < reader.FieldCount; c++)
                {
                    string name = Convert.ToString(reader.GetValue(c));
                    table.Columns.Add(string.IsNullOrEmpty(name) || table.Columns.Contains(name) ? "Column" + (c + 1) : name);
                }
                while (reader.Read())
                {
                    var row = table.NewRow();
                    for (int c = 0; c < table.Columns.Count && c < reader.FieldCount; c++)
                        row[c] = reader.GetValue(c) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                return table;
            }
        }
    }
}
