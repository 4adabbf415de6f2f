using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.MiriTro.Import;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class importsTests
    {
        readonly DatabaseFixture database;

        public importsTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static Form OpenFromMenu(frmMainDefualt main, ToolStripMenuItem area, string caption)
        {
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.Last();
        }

        static void SetField(object screen, string name, object value)
        {
            var field = screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
                field.SetValue(screen, value);
            else
                screen.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, value, null);
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        static object Call(object screen, string method, params object[] args)
        {
            return screen.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, args);
        }

        /// <summary>Closes the message boxes the screen shows while the test runs.</summary>
        static Timer CloseMessageBoxes()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.GetType().Name.Contains("MessageBox") || f is Elsanex.Miscellaneous.frmShowMessage)).ToList())
                    f.Close();
            };
            timer.Start();
            return timer;
        }

        static void SelectRow(DataGridView grid, string column, string value)
        {
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[column].Value == value).Selected = true;
        }

        /// <summary>Pairs the table column with the sheet column as the pairing dialog's round button does.</summary>
        static void Pair(object screen, string column, string sheetColumn)
        {
            SetField(screen, "ColPro__A_ColumnName", new ClsColumnProperties(column));
            SetField(screen, "ColPro__A_ExcelColumnName", new ClsColumnProperties(sheetColumn));
            Call(screen, "Appointment", new Button { Name = "BtnRound" }, System.EventArgs.Empty);
        }

        [Fact]
        public void BarcodeImportGivesEachGoodsItemOfAValidRowItsBarcode()
        {
            int pen, ink;
            using (var db = new LinqDataBaseDataContext())
            {
                pen = (db.Kalas.Max(k => (int?)k.idKala) ?? 0) + 1;
                ink = pen + 1;
                db.Kalas.InsertOnSubmit(new Kala { idKala = pen, NameKala = "Pen" });
                db.Kalas.InsertOnSubmit(new Kala { idKala = ink, NameKala = "Ink" });
                db.SubmitChanges();
            }
            string folder = Path.Combine(database.Folder, "barcodes");
            Directory.CreateDirectory(folder);
            string file = Workbook(folder, new[] { new[] { "Code", "Barcode" }, new[] { pen.ToString(), "626001" }, new[] { ink.ToString(), "626002" }, new[] { (ink + 50).ToString(), "626003" } });
            var main = Program.Start("admin", "admin");
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = (frmImportBarcode)OpenFromMenu(main, main.mnuWarehouse, "ورود بارکد کالاها از اکسل");
                Application.DoEvents();
                // what the file button does with the workbook it picked (its dialog can't be answered here)
                screen.FileName = file;
                SetField(screen, "dtExcelData", new ClsUTExcel().ReadData(file));
                Call(screen, "FetcExcelColumn", Field<DataTable>(screen, "dtExcelData"));
                Pair(screen, "idKala", "Code");
                Pair(screen, "Barcod", "Barcode");
                // checked first, then registered: the rows are not repeats of the check's own rows
                Field<Button>(screen, "BtnSurvey").PerformClick();
                Field<Button>(screen, "btnRegister").PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
            {
                Assert.Equal("626001", db.Kalas.Single(k => k.idKala == pen).Barcod);
                Assert.Equal("626002", db.Kalas.Single(k => k.idKala == ink).Barcod);
            }
        }

        [Fact]
        public void BarcodeRowIsRefusedForAnUnknownGoodsItemOrABarcodeRepeatedInTheSheet()
        {
            int code;
            using (var db = new LinqDataBaseDataContext())
            {
                code = (db.Kalas.Max(k => (int?)k.idKala) ?? 0) + 1;
                db.Kalas.InsertOnSubmit(new Kala { idKala = code, NameKala = "Cap" });
                db.SubmitChanges();
            }
            var good = new barcode { idKala = code.ToString(), Barcod = "777001" };
            var unknown = new barcode { idKala = (code + 99).ToString(), Barcod = "777002" };
            var twin = new barcode { idKala = code.ToString(), Barcod = "777001" };
            using (var db = new Facets.clsFaDB())
            {
                good.Validation(null, new[] { good, unknown }, db, null);
                unknown.Validation(null, new[] { good, unknown }, db, null);
                twin.Validation(null, new[] { good, twin }, db, null);
            }
            Assert.Empty(good.ValidationMessage);
            Assert.Equal("کد کالا", unknown.ValidationMessage.Single().Title);
            Assert.Equal("بارکد", twin.ValidationMessage.Single().Title);
        }

        [Fact]
        public void SmsPatternSavedOnItsScreenIsListedByThePatternList()
        {
            var main = Program.Start("admin", "admin");
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = (frmAddEditDelSMSpattern)OpenFromMenu(main, main.mnuClub, "تعریف الگوی ارسال پیامک");
                Application.DoEvents();
                Field<Amin8TextBox>(screen, "txtName").Value = "Birthday greeting";
                Field<Button>(screen, "btnSabt").PerformClick();
                var list = OpenFromMenu(main, main.mnuClub, "الگوهای ارسال پیامک");
                Application.DoEvents();
                var rows = Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (clsViewSMSPattern)r.DataBoundItem);
                Assert.Contains("Birthday greeting", rows.Select(r => r.Name));
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void SmsPatternThatAClubGroupUsesIsNotDeleted()
        {
            long id;
            using (var db = new LinqDataBaseDataContext())
            {
                var pattern = new smspattern { Name = "In use", IsActive = true };
                db.smspatterns.InsertOnSubmit(pattern);
                db.SubmitChanges();
                id = pattern.ID;
                db.clienteleclubgroupsmspatterns.InsertOnSubmit(new clienteleclubgroupsmspattern { ClienteleClubGroupID = 1, SMSPatternID = id });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                // the screen opens on the latest pattern: this one
                var screen = OpenFromMenu(main, main.mnuClub, "تعریف الگوی ارسال پیامک");
                Application.DoEvents();
                Field<Button>(screen, "btnHazf").PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.True(db.smspatterns.Any(p => p.ID == id));
        }

        [Fact]
        public void PhoneBookImportWritesNothingWhenTheSheetGivesNoRows()
        {
            var sheet = new DataTable();
            sheet.Columns.Add("FullName");
            int before;
            using (var db = new LinqDataBaseDataContext())
                before = db.GetTable<tel>().Count();
            var main = Program.Start("admin", "admin");
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = OpenFromMenu(main, main.mnuClub, "ورود دفترچه تلفن از اکسل");
                Application.DoEvents();
                SetField(screen, "dtExcelData", sheet);
                foreach (var button in new[] { "BtnSurvey", "btnRegister" })
                    Field<Button>(screen, button).PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(before, db.GetTable<tel>().Count());
        }

        [Fact]
        public void PhoneBookImportWritesTheSheetRowsUnderThePairedColumn()
        {
            var sheet = new DataTable();
            sheet.Columns.Add("FullName");
            sheet.Columns.Add("Account");
            sheet.Rows.Add("Ali Tehrani", "1001");
            sheet.Rows.Add("Sara Amini", "1002");
            var main = Program.Start("admin", "admin");
            var timer = CloseMessageBoxes();
            try
            {
                main.Show();
                var screen = (frmImportTel)OpenFromMenu(main, main.mnuClub, "ورود دفترچه تلفن از اکسل");
                Application.DoEvents();
                // what the file button does with the sheet it read (its dialog can't be answered here)
                SetField(screen, "dtExcelData", sheet);
                Call(screen, "FetcExcelColumn", sheet);
                Call(screen, "SetGridExcelColumn");
                SelectRow(Field<DataGridView>(screen, "dGVDBColumns"), "TTcDB_ColumnName", "Name");
                SelectRow(Field<DataGridView>(screen, "dGVExcelColumns"), "TTcExcelColumnName", "FullName");
                foreach (var button in new[] { "BtnAppointment", "BtnSurvey", "btnRegister" })
                    Field<Button>(screen, button).PerformClick();
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(2, db.GetTable<tel>().Count(t => t.Name == "Ali Tehrani" || t.Name == "Sara Amini"));
        }

        [Fact]
        public void GoodsGroupImportSavesOneGroupPerSheetRow()
        {
            string folder = Path.Combine(database.Folder, "groups");
            Directory.CreateDirectory(folder);
            string file = Workbook(folder, new[] { new[] { "code", "codetype", "name" }, new[] { "71", "3", "Nuts" }, new[] { "72", "3", "Bolts" } });
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var screen = (frmImportGroupKala)OpenFromMenu(main, main.mnuWarehouse, "ورود گروه های کالا از اکسل");
                // the columns the groups' table offers for mapping
                Assert.Contains("name", ((BindingSource)screen.Controls.Find("dGVDBColumns", true).OfType<DataGridView>().Single().DataSource)
                    .List.Cast<TableColumnSetting>().Select(c => c.ColumnName));
                // what the file button reads from the picked workbook (its dialog can't be answered here)
                DataTable sheet = new ClsUTExcel().Fun_OpenObject(file).Tables["Sheet1"];
                SetField(screen, "dtExcelData", sheet);
                SetField(screen, "dtDataForImport", new Amin8BindingList<type>(new ClsUTExcel().ConvertDataTableToListNative<type>(sheet)));
                screen.Controls.Find("btnRegister", true).OfType<Button>().Single().PerformClick();
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new[] { "Bolts", "Nuts" }, db.GetTable<type>().Where(t => t.codetype == 3 && (t.code == 71 || t.code == 72)).Select(t => t.name).OrderBy(n => n).ToArray());
        }
    }
}
