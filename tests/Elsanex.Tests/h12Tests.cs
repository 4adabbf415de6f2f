using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

using static Elsanex.Tests.Screens;

namespace Elsanex.Tests
{
    /// <summary>Screens whose first-commit bodies stopped short, opened from the main window's menu.</summary>
    [Collection("Database")]
    public class h12Tests
    {
        readonly DatabaseFixture database;

        public h12Tests(DatabaseFixture database)
        {
            this.database = database;
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static Form Open(frmMainDefualt main, ToolStripMenuItem area, string caption)
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.Last();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        static void Select(DataGridView grid, string column, string value)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && Convert.ToString(r.Cells[column].Value) == value).Cells[column];
        }

        [Fact]
        public void VoucherImportListsTheVoucherColumnsAndOpensTheCheckOncePaired()
        {
            string folder = Path.Combine(database.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Workbook(folder, new[] { new[] { "Account", "Debit", "_HLines", "_HRef" }, new[] { "93117", "450", "1", "1" } });
            var shown = new System.Collections.Generic.List<string>();
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<Miscellaneous.frmShowMessage>().Where(f => f.Visible).ToList())
                {
                    shown.Add(f.Text);
                    f.Close();
                }
            };
            var main = new frmMainDefualt();
            try
            {
                var screen = Assert.IsType<MiriTro.Import.frmImportSanad>(Open(main, main.mnuHesabdari, "ورود اسناد از اکسل"));
                var dbColumns = Field<DataGridView>(screen, "dGVDBColumns");
                Assert.Equal(new[] { "Date", "code", "bedeh", "bestan", "sharh", "_HLines", "_HRef" }.OrderBy(n => n),
                    dbColumns.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["_ColumnName"].Value).OrderBy(n => n));
                // what the file button does with the workbook it picked (its dialog can't be answered here)
                screen.FileName = screen.labNameFile.Text = file;
                Field<Button>(screen, "BtnAppointment").Enabled = true;
                typeof(MiriTro.Import.frmImportSanad).GetField("dtExcelData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, new ClsUTExcel().GetExcelAllTableToDataTable(file));
                Call(screen, "FetcExcelColumn", Field<DataTable>(screen, "dtExcelData"));
                var excelColumns = Field<DataGridView>(screen, "dGVExcelColumns");
                Assert.Equal(4, excelColumns.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.False(Field<Button>(screen, "BtnSurvey").Enabled);

                Select(dbColumns, "_ColumnName", "code");
                Select(excelColumns, "ColumnName", "Account");
                Field<Button>(screen, "BtnAppointment").PerformClick();
                Assert.True(Field<Button>(screen, "BtnSurvey").Enabled);
                var pairs = Field<DataGridView>(screen, "DGVAppointment").Rows.Cast<DataGridViewRow>().Select(r => (ImportColumnSetting)r.DataBoundItem).ToList();
                Assert.Equal(7, pairs.Count);
                Assert.Equal("Account", pairs.Single(p => p.DB_ColumnName == "code").ExcelColumnName);
                Select(dbColumns, "_ColumnName", "bedeh");
                Select(excelColumns, "ColumnName", "Debit");
                Field<Button>(screen, "BtnAppointment").PerformClick();

                // the check passes and opens the load; the sheet's account is not in the chart, so the load refuses and keeps the rows shown
                closer.Start();
                Field<Button>(screen, "BtnSurvey").PerformClick();
                Assert.True(Field<Button>(screen, "BtnMessage").Enabled);
                Field<Button>(screen, "BtnMessage").PerformClick();
                Assert.Equal(new[] { "پیغام ها" }, shown);
                var row = (TFListAsnadResult)Field<DataGridView>(screen, "DGViewDataForImport").Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow).DataBoundItem;
                Assert.Equal("93117", row.code);
                Assert.Equal("450", row.bedeh);
            }
            finally
            {
                closer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void OrderErrorsScreenShowsTheRowsItIsHandedUnderItsColumnsAndEnterClosesIt()
        {
            var main = new frmMainDefualt();
            Browse_ErrorOrders handed = null;
            try
            {
                var screen = Assert.IsType<Browse_ErrorOrders>(Open(main, main.mnuModiriyati, "خطاهای بارگذاری سفارش"));
                var grid = Field<DataGridView>(screen, "grdOrders");
                Assert.Equal(new[] { "شماره سفارش", "کد مشتری", "نام مشتری", "همکار", "ردیف", "تاریخ", "تایید", "شرح ستون", "شرح خطا", "خطای ثبت" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                Assert.Equal(0, grid.Rows.Count);

                handed = new Browse_ErrorOrders(EnSetrr.Browse, Program.User, new System.Collections.Generic.List<clsViewOrdersError>
                {
                    new clsViewOrdersError { RecordID = 93121, CustomerCode = "93121001", CustomerName = "Reza", Radif = 1, Tarikh = "1405/02/01", OrderDescription = "no price" },
                    new clsViewOrdersError { RecordID = 93122, CustomerCode = "93121002", CustomerName = "Sara", Radif = 2, Tarikh = "1405/02/02", OrderSaveMessage = "no stock" },
                }) { MdiParent = main };
                handed.Show();
                Application.DoEvents();
                grid = Field<DataGridView>(handed, "grdOrders");
                Assert.Equal(new object[] { 93121L, 93122L }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RecordID"].Value));
                Assert.Equal("no stock", grid.Rows[1].Cells["OrderSaveMessage"].Value);
                Assert.True(handed.RunHotkey(Keys.Enter));
                Assert.NotNull(handed.LstSelected);
                Assert.Empty(handed.LstSelected);
            }
            finally
            {
                if (handed != null) handed.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void BarcodeImportPairingDialogPairsTheChosenColumnsWithItsRoundButton()
        {
            string folder = Path.Combine(database.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Workbook(folder, new[] { new[] { "Kod93141", "Bar93141" }, new[] { "1", "93141001" } });
            bool paired = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<MiriTro.Import.frmColumnsAppointment>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                Field<Button>(dialog, "BtnRound").PerformClick();
                paired = true;
                Field<Button>(dialog, "btnExit").PerformClick();
            };
            var main = new frmMainDefualt();
            try
            {
                var screen = Assert.IsType<MiriTro.Import.frmImportBarcode>(Open(main, main.mnuWarehouse, "ورود بارکد کالاها از اکسل"));
                // what the file button does with the workbook it picked (its dialog can't be answered here)
                screen.FileName = file;
                typeof(MiriTro.Import.frmImportBarcode).GetField("dtExcelData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, new ClsUTExcel().ReadData(file));
                Call(screen, "FetcExcelColumn", Field<DataTable>(screen, "dtExcelData"));
                var dbColumns = Field<DataGridView>(screen, "dGVDBColumns");
                var excelColumns = Field<DataGridView>(screen, "dGVExcelColumns");
                dbColumns.ClearSelection();
                dbColumns.Rows.Cast<DataGridViewRow>().Single(r => ((TableColumnSetting)r.DataBoundItem).Name == "Barcod").Selected = true;
                excelColumns.ClearSelection();
                excelColumns.Rows.Cast<DataGridViewRow>().Single(r => ((clsViewImportExcel)r.DataBoundItem).ColName == "Bar93141").Selected = true;
                timer.Start();
                Field<Button>(screen, "BtnAppointment").PerformClick();
                Assert.True(paired);
                var pairs = Field<DataGridView>(screen, "DGVAppointment").Rows.Cast<DataGridViewRow>().Select(r => (ImportColumnSetting)r.DataBoundItem);
                Assert.Equal("Bar93141", pairs.Single(p => p.DB_ColumnName == "Barcod").ExcelColumnName);
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }
    }
}
