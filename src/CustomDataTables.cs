using System.IO;

namespace Elsanex
{
    /// <summary>The Excel workbooks of the archive's form templates.</summary>
    public static class CustomDataTables
    {
        /// <summary>A workbook application for the templates.</summary>
        public static Microsoft.Office.Interop.Excel.Application GetExelOLE()
        {
            return new Microsoft.Office.Interop.Excel.Application();
        }

        /// <summary>The template workbook of the form of that name (FormName.xlsx in the Templates folder of the
        /// program's application data), opened in the application; a new empty workbook when there is none.</summary>
        public static Microsoft.Office.Interop.Excel.Workbook GetTemplateFormExcelFile(string formName, Microsoft.Office.Interop.Excel.Application application, Utilities.FormState state)
        {
            string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Elsanex", "Templates", formName + ".xlsx");
            return File.Exists(path) ? application.Workbooks.Open(path) : application.Workbooks.Add();
        }
    }

    public static class DataRowExtensions
    {
        /// <summary>The value of the row's column of that place, as text.</summary>
        public static string GetString(this System.Data.DataRow row, int column)
        {
            return System.Convert.ToString(row[column]);
        }
    }
}
