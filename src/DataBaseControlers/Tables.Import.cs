/*
 * Maps dbo.ImportColumnSetting for LINQ to SQL and adds its table to the partial data context.
 * Only members with [Column] are read and written. The rest live in memory, so they start empty on
 * every row read and are lost when rows are read again. Properties turns any instance into a
 * dictionary of text by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    // The tables of the Excel import screens.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// GetTable returns the context's table object for the type. No SQL runs until a query on
        /// it is enumerated.
        /// </summary>
        public Table<ImportColumnSetting> ImportColumnSettings { get { return GetTable<ImportColumnSetting>(); } }
    }

    /// <summary>
    /// Which Excel column fills a column of a table on import (table dbo.ImportColumnSetting); the members the
    /// screens only show (Agent, Title, Scale, ...) are copied from the table's column scheme and not stored.
    /// </summary>
    [Table(Name = "dbo.ImportColumnSetting")]
    public partial class ImportColumnSetting
    {
        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to build the rows it reads, because the
        /// constructor below would otherwise be the only one.
        /// </summary>
        public ImportColumnSetting()
        {
        }

        /// <summary>
        /// Sets only the table, column and ExcelColumnName names, Required, IsMabna and the
        /// unstored Add and DGV0 flags. KID stays 0 until SubmitChanges reads back the identity.
        /// </summary>
        public ImportColumnSetting(string tableName, string excelColumnName, string columnName, bool add, bool dgv0, bool required, bool isMabna)
        {
            DB_TableName = tableName;
            ExcelColumnName = excelColumnName;
            DB_ColumnName = columnName;
            Add = add;
            DGV0 = dgv0;
            Required = required;
            IsMabna = isMabna;
        }

        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int KID { get; set; }
        [Column] public string DB_TableName { get; set; }
        [Column] public string DB_ColumnName { get; set; }
        [Column] public string DBColumnDesc { get; set; }
        [Column] public string ExcelColumnName { get; set; }
        [Column] public string ExcelColumnDataType { get; set; }
        [Column] public string Format { get; set; }
        [Column] public string DefaultValue { get; set; }
        [Column] public bool? InImport { get; set; }
        [Column] public bool Required { get; set; }
        [Column] public bool IsMabna { get; set; }
        [Column] public long? TBLColumnKID { get; set; }
        [Column] public int? RefImportColumnKID { get; set; }
        [Column] public int? Prn { get; set; }
        /// <summary>
        /// The column holds an int, which LINQ to SQL converts to and from the enum's underlying
        /// number.
        /// </summary>
        [Column(DbType = "Int NOT NULL")] public EnImportType EnImportType { get; set; }

        public string Agent { get; set; }
        public string Title { get; set; }
        public int? Scale { get; set; }
        public int? Precision { get; set; }
        public string DataType { get; set; }
        public int? MaximumLength { get; set; }
        public bool? WritePermission { get; set; }
        public bool? NullPermission { get; set; }
        public bool Add { get; set; }
        public bool DGV0 { get; set; }
        public bool IsNew { get; set; }
        public TableColumnSetting DBTableColumnSetting { get; set; }

        /// <summary>The setting's values by member name, as text (for the grids' filters).</summary>
        public Dictionary<string, string> Properties
        {
            get
            {
                // Reads every public property, unmapped ones included, and skips indexers and
                // Properties itself, which would otherwise call itself without end.
                // Convert.ToString gives an empty string for null, and a bool gives "True" or
                // "False".
                return GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0 && p.Name != "Properties")
                    .ToDictionary(p => p.Name, p => Convert.ToString(p.GetValue(this, null)) ?? "");
            }
        }
    }
}
