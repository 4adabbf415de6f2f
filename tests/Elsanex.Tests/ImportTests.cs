using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.MiriTro.Import;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class ImportTests
    {
        readonly DatabaseFixture database;

        public ImportTests(DatabaseFixture database)
        {
            this.database = database;
        }

        /// <summary>Writes a one-sheet workbook whose first row names the columns.</summary>
        internal static string Workbook(string folder, string[][] rows)
        {
            string path = Path.Combine(folder, "import.xlsx");
            var sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                    sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + rows[r][c] + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = sheet.ToString(),
            };
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                        writer.Write(part.Value);
            return path;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        static T Find<T>(Form screen, string name) where T : Control
        {
            return All(screen).OfType<T>().Single(c => c.Name == name);
        }

        static void Tick(DataGridView grid, string column, int row = 0)
        {
            grid.Rows[row].Cells[column].Value = true;
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        [Fact]
        public void SerialImportSendsOneRowPerSheetRowOnceAColumnIsMapped()
        {
            Directory.CreateDirectory(database.Folder);
            string file = Workbook(database.Folder, new[] { new[] { "Serial", "Code" }, new[] { "A-100", "3401" }, new[] { "A-101", "3402" } });
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM [dbo].[tozih]");
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ورود سریال ها از اکسل").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmImportSerial>().Single();
                screen.FileName = file;
                var dbColumns = Find<DataGridView>(screen, "dGVDBColumns");
                var excelColumns = Find<DataGridView>(screen, "dGVExcelColumns");

                Find<Button>(screen, "BtnSurvey").PerformClick();
                Assert.Equal("ID", ((TableColumnSetting)dbColumns.Rows[0].DataBoundItem).ColumnName);
                Assert.Equal(new[] { "Serial", "Code" }, excelColumns.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((clsViewImportExcel)r.DataBoundItem).FieldNameExcel));
                var names = dbColumns.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((TableColumnSetting)r.DataBoundItem).ColumnName).ToList();

                // The serial and goods columns of the table are paired with the sheet's; the rows follow the sheet.
                Tick(dbColumns, "Column_DBColumns_Column1", names.IndexOf("seri"));
                Tick(excelColumns, "Column_ExcelColumns_Column1", 0);
                Find<Button>(screen, "BtnAppointment").PerformClick();
                Tick(dbColumns, "Column_DBColumns_Column1", names.IndexOf("code_kala"));
                Tick(excelColumns, "Column_ExcelColumns_Column1", 1);
                Find<Button>(screen, "BtnAppointment").PerformClick();
                Find<Button>(screen, "BtnSurvey").PerformClick();
                Find<Button>(screen, "btnRegister").PerformClick();
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "3401 A-100", "3402 A-101" }, db.GetTable<tozih>().OrderBy(t => t.ID).ToList().Select(t => t.code_kala + " " + t.seri));
        }
    }
}
