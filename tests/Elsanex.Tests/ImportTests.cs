using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.MiriTro.Import;
using Xunit;

using static Elsanex.Tests.Screens;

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
