using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
            /// <summary>The file the user picks with the filter given; "" when none is chosen.</summary>
        public string GetFileName(string filter)
        {
            using (var dialog = new OpenFileDialog { Filter = filter })
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
        }

        /// <summary>Whether the file is an Excel workbook that can be read.</summary>
        public bool IsDbExcel(string fileName)
        {
            string ext = Path.GetExtension(fileName ?? "").ToLowerInvariant();
            return File.Exists(fileName) && (ext == ".xls" || ext == ".xlsx" || ext == ".xlsb");
        }

        /// <summary>Every sheet of the workbook, one table each, named as the sheet; null when it can't be read.</summary>
        public DataSet Fun_OpenObject(string fileName)
        {
            try
            {
                var set = new DataSet();
                DataTable sheet;
                for (int i = 1; (sheet = Read_Excel_to_Dataset(fileName, i)) != null; i++)
                    set.Tables.Add(sheet.TableName != "" && !set.Tables.Contains(sheet.TableName) ? sheet : Renamed(sheet, "Sheet" + i));
                return set;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static DataTable Renamed(DataTable table, string name)
        {
            table.TableName = name;
            return table;
        }

        /// <summary>The names of the sheets of a workbook opened with Fun_OpenObject.</summary>
        public List<string> Fun_GetAllSheetNames(object excel)
        {
            return ((DataSet)excel).Tables.Cast<DataTable>().Select(t => t.TableName).ToList();
        }

        /// <summary>The rows of the named sheets, one after another, under the columns of them all.</summary>
        public DataTable Fun_GetSelectedData(object excel, List<string> sheetNames)
        {
            var result = new DataTable();
            foreach (string name in sheetNames)
                result.Merge(((DataSet)excel).Tables[name], false, MissingSchemaAction.Add);
            return result;
        }

        /// <summary>The rows of every sheet of the file in one table.</summary>
        public DataTable GetExcelAllTableToDataTable(string fileName)
        {
            var excel = Fun_OpenObject(fileName);
            return Fun_GetSelectedData(excel, Fun_GetAllSheetNames(excel));
        }

        /// <summary>The rows of the file's first sheet.</summary>
        public DataTable GetExcelData(string fileName)
        {
            return Read_Excel_to_Dataset(fileName, 1);
        }

        /// <summary>The rows of the file's first sheet; null when the file can't be read.</summary>
        public DataTable ReadData(string fileName)
        {
            try { return Read_Excel_to_Dataset(fileName, 1); }
            catch (Exception) { return null; }
        }

        /// <summary>One T a row, its properties filled from the columns of the same name.</summary>
        public List<T> ConvertDataTableToListNative<T>(DataTable table) where T : new()
        {
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (var prop in typeof(T).GetProperties().Where(p => p.CanWrite && table.Columns.Contains(p.Name)))
                {
                    object value = row[prop.Name];
                    if (value == DBNull.Value || value == null) continue;
                    Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    prop.SetValue(item, type.IsEnum ? Enum.Parse(type, value.ToString()) : Convert.ChangeType(value, type), null);
                }
                list.Add(item);
            }
            return list;
        }

        // accounting: voucher import
        /// <summary>
        /// Whether the sheet's column of the settings (by name) has empty cells: their rows (1 the first row under
        /// the titles) come back in emptyRows. A file that can't be read, or settings that name no column of it,
        /// have none.
        /// </summary>
        public bool CheckExcelValidation(out List<int> emptyRows, string fileName, ClsColumnProperties column, bool? inImport)
        {
            emptyRows = new List<int>();
            DataTable sheet = ReadData(fileName);
            if (sheet == null || string.IsNullOrEmpty(column.Name) || !sheet.Columns.Contains(column.Name))
                return false;
            for (int i = 0; i < sheet.Rows.Count; i++)
                if (string.IsNullOrWhiteSpace(Convert.ToString(sheet.Rows[i][column.Name])))
                    emptyRows.Add(i + 1);
            return emptyRows.Count > 0;
        }

        /// <summary>Settings of a sheet column that name no field are taken to bind the field of the column's own name.</summary>
        public void GetCorrectExcelAppointment(ClsColumnProperties column)
        {
            if (string.IsNullOrEmpty(column.DataPropertyName))
                column.DataPropertyName = column.Name;
        }
        // barcode import: pairs whose sheet column the file lacks are left without one
        public void ImportTableColumnSetting(List<DataBaseControlers.ImportColumnSetting> settings, string fileName)
        {
            DataTable sheet = ReadData(fileName);
            foreach (var setting in settings)
                if (sheet == null || string.IsNullOrEmpty(setting.ExcelColumnName) || !sheet.Columns.Contains(setting.ExcelColumnName))
                    setting.ExcelColumnName = "";
        }

        // phone book import: the sheet's rows written into the tables, each sheet column under the table column it is paired with
        /// <summary>
        /// Where the messages hold none, writes the rows of the sheet into each table: a sheet column goes into the table
        /// column that a saved pair (ImportColumnSetting) names for it, else into the column of its own name. A failure
        /// comes back as a message.
        /// </summary>
        public void insertDataTableIntoDatabaseLocalBulkCopy(Facets.clsFaDB db, DataTable data, List<DataBaseControlers.viewMessage> messages,
            bool inImport, bool keepOrder, List<string> tables)
        {
            if (data == null || (messages != null && messages.Count > 0))
                return;
            var pairs = db.ImportColumnSettings.ToList();
            DataTable rows = data.Copy();
            foreach (DataColumn column in rows.Columns)
            {
                var pair = pairs.FirstOrDefault(p => p.ExcelColumnName == column.ColumnName && !string.IsNullOrEmpty(p.DB_ColumnName));
                if (pair != null && !rows.Columns.Contains(pair.DB_ColumnName))
                    column.ColumnName = pair.DB_ColumnName;
            }
            foreach (string table in tables)
            {
                try
                {
                    db.u_qg_xx_import(ref rows, table, inImport, false);
                }
                catch (Exception error)
                {
                    if (messages != null)
                        messages.Add(new DataBaseControlers.viewMessage { Title = table, MessageCaption = error.Message, Message = error.Message,
                            EnClsColorStatus = EnClsColorStatus.Warning });
                }
            }
        }
    }

    /// <summary>Checks of an import before it is written.</summary>
    public class ClsUTCore
    {
        /// <summary>False when the checks so far left an error among the messages.</summary>
        public bool CheckExcelValidation(ClsColumnProperties columns, IEnumerable<DataBaseControlers.viewMessage> messages)
        {
            return !messages.Any(m => m.Type == "Error");
        }
    }

    /// <summary>The names under which the import grids bind a column's members.</summary>
    public enum DataBindingType
    {
        _ColumnName,
    }

    /// <summary>The program's texts by key.</summary>
    public static class GlobalRes
    {
        /// <summary>The text of the key; the default given when the program has none.</summary>
        public static string GetResourceWordDefault(string key, string defaultText)
        {
            string text = global::Elsanex.ClsMain.GetResourceStr(key);
            return string.IsNullOrEmpty(text) || text == key ? defaultText : text;
        }
    }

    public static class UserHelper
    {
        /// <summary>The whole number the value holds; 0 for none.</summary>
        public static int cint(object value)
        {
            int number;
            return int.TryParse(Convert.ToString(value), out number) ? number : 0;
        }
    }

    /// <summary>A key of a screen (with its modifiers) and the name of the screen's method it runs.</summary>
    public class CLKeyPress
    {
        public Keys sKey { get; set; }
        public Keys sModifiers { get; set; }
        public string MethodName { get; set; }
    }
}
