using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Facets
{
    // The barcode import from Excel (frmImportBarcode): the columns of its rows, its saved column pairs, and its save.
    public partial class clsFaDB
    {
        /// <summary>The import's name, under which its column pairs are kept (ImportColumnSetting.DB_TableName).</summary>
        public string TableName
        {
            get { return "barcode"; }
        }

        /// <summary>The rows come in as imports; the table's identity column is not written.</summary>
        public bool? InImport
        {
            get { return true; }
        }

        public bool? IsIdentity
        {
            get { return false; }
        }

        /// <summary>The columns of the import's rows: a goods item's code and its barcode, both required.</summary>
        public List<ColumnScheme> ColumnSetting
        {
            get
            {
                return new List<ColumnScheme>
                {
                    new ColumnScheme { Name = "idKala", Title = "کد کالا", DataType = "Int", WritePermission = true, NullPermission = false, ViewList = true, IsRequired = true },
                    new ColumnScheme { Name = "Barcod", Title = "بارکد", DataType = "NVarChar", MaximumLength = 50, WritePermission = true, NullPermission = false, ViewList = true, IsRequired = true },
                };
            }
        }

        /// <summary>The property of the import's rows that a column fills.</summary>
        public string GetColumnName(ColumnScheme column)
        {
            return column.Name;
        }

        public string GetColumnName(string columnName)
        {
            return columnName;
        }

        /// <summary>One pair a column of the import: its saved sheet column, "" while it has none.</summary>
        public List<ImportColumnSetting> ListColumnSchemeImportClass
        {
            get
            {
                var saved = ImportColumnSettings.Where(s => s.DB_TableName == TableName).ToList();
                return ColumnSetting.Select(c => saved.FirstOrDefault(s => s.DB_ColumnName == c.Name)
                    ?? new ImportColumnSetting { DB_TableName = TableName, DB_ColumnName = c.Name, ExcelColumnName = "", InImport = true }).ToList();
            }
        }

        /// <summary>Saves the pairs: each column's sheet column, kept under the import's name.</summary>
        public void UpdateImportColumnSetting(List<ImportColumnSetting> settings)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var setting in settings)
                {
                    var saved = db.ImportColumnSettings.FirstOrDefault(s => s.DB_TableName == TableName && s.DB_ColumnName == setting.DB_ColumnName);
                    if (saved == null)
                        db.ImportColumnSettings.InsertOnSubmit(saved = new ImportColumnSetting { DB_TableName = TableName, DB_ColumnName = setting.DB_ColumnName, InImport = true });
                    saved.ExcelColumnName = setting.ExcelColumnName;
                }
                db.SubmitChanges();
            }
        }
    }

    /// <summary>Writes the rows of an import into the database.</summary>
    public class InsertChange
    {
        /// <summary>
        /// Gives each goods item of a row that passed its checks the row's barcode; the messages become the checks'
        /// messages and a line of how many rows were written.
        /// </summary>
        public void Import_DateInsert(Form owner, IList<barcode> rows, clsFaDB db, ref List<viewMessage> messages)
        {
            messages = messages ?? new List<viewMessage>();
            int written = 0;
            foreach (var row in rows.Where(r => r.ValidationMessage == null || r.ValidationMessage.Count == 0))
            {
                written += db.ExecuteCommand("UPDATE [dbo].[Kala] SET [Barcod] = {0} WHERE [idKala] = {1}", row.Barcod, row.idKala.ToInt32());
            }
            messages.Add(new viewMessage { Title = "وارد کردن بارکد", Message = "تعداد " + written + " بارکد ثبت شد", LocationSelected = LocationSelected.Excel });
        }
    }
}
