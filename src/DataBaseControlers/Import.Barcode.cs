using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Utilities;

namespace DataBaseControlers
{
    // The barcode import from Excel (frmImportBarcode): a row of the sheet is a goods item's code and its barcode,
    // written into the goods item's Barcod.

    /// <summary>Where a check's message points: the row of the import grid, or the sheet.</summary>
    public enum LocationSelected { Grid, Excel }

    /// <summary>A message of a check of an import row: its title, text and where it points (a LocationSelected name).</summary>
    public class RowValidationMessage
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string LocationSelected { get; set; }
    }

    /// <summary>A column of the table an import fills: its name, title, kind and size, and what may be written in it.</summary>
    public class ColumnScheme
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public int? Scale { get; set; }
        public int? Precision { get; set; }
        public string DataType { get; set; }
        public int? MaximumLength { get; set; }
        public bool? WritePermission { get; set; }
        public bool? NullPermission { get; set; }
        public bool? ViewList { get; set; }
        public bool? IsRequired { get; set; }
    }

    /// <summary>A row of the barcode import: the goods item's code and the barcode it gets.</summary>
    public partial class barcode : ColumnScheme
    {
        public string idKala { get; set; }
        public string Barcod { get; set; }

        /// <summary>
        /// The row's checks: the goods code and the barcode must be given (where their columns are required), the
        /// code must name a goods item, and the barcode may stand on no other row of the list nor on another goods item.
        /// </summary>
        public void Validation(object sender, IList<barcode> rows, Facets.clsFaDB db, object tag)
        {
            ValidationMessage = new List<RowValidationMessage>();
            if (string.IsNullOrWhiteSpace(idKala))
                Add("کد کالا", "کد کالا وارد نشده است");
            else if (!db.Kalas.Any(k => k.idKala == idKala.ToInt32()))
                Add("کد کالا", "کالایی با کد " + idKala + " وجود ندارد");
            if (string.IsNullOrWhiteSpace(Barcod))
                Add("بارکد", "بارکد وارد نشده است");
            else if ((rows != null && rows.Any(r => r != this && r.Barcod == Barcod))
                     || db.Kalas.Any(k => k.Barcod == Barcod && k.idKala != idKala.ToInt32()))
                Add("بارکد", "بارکد " + Barcod + " تکراری است");
        }

        private void Add(string title, string message)
        {
            ValidationMessage.Add(new RowValidationMessage { Title = title, Message = message, LocationSelected = LocationSelected.Grid.ToString() });
        }
    }

    public partial class TableColumnSetting
    {
        public TableColumnSetting()
        {
        }

        /// <summary>A column of the import's table as its scheme describes it, with the row type's property of it.</summary>
        public TableColumnSetting(EnSetrr setrr, user currentUser, object owner, PropertyInfo property, ColumnScheme scheme)
        {
            Name = scheme.Name;
            DisplayName = scheme.Title;
            Title = scheme.Title;
            NameInEnglish = property == null ? scheme.Name : property.Name;
            DataType = scheme.DataType;
            MyType = property == null ? null : property.PropertyType.Name;
            WritePermission = scheme.WritePermission;
            NullPermission = scheme.NullPermission;
        }

        public string Name
        {
            get { return ColumnName; }
            set { ColumnName = value; }
        }

        public string Title { get; set; }
        public string NameInEnglish { get; set; }
        public string MyType { get; set; }
        public bool? WritePermission { get; set; }
        public bool? NullPermission { get; set; }
    }

    public partial class ImportColumnSetting
    {
        /// <summary>The table column the pair fills.</summary>
        public string FindColumnName
        {
            get { return DB_ColumnName; }
        }
    }
}
