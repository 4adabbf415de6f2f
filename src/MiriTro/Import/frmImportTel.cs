/*
 * Imports rows of telephone data from the first sheet of an .xls workbook into the Tel table
 * through a form. Picking a file fills dtExcelData and lists its column headers beside Tel's
 * configured columns. The assignment buttons store or delete manual ImportColumnSetting pairs in
 * the database and reload them into AListAppointmentImportColumnSetting. The check button maps
 * each sheet row through those pairs, by reflection, into a TFTelResult preview list. Register
 * bulk-copies dtExcelData and then reports every message whose status is not Success. The Shown
 * handler must run first, because it binds the grids and loads the pairs that every later step
 * reads.
 */
using Elsanex;
using DataBaseControlers;
using Facets;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.MiriTro.Import
{
    /// <summary>
    /// Members used here without a declaration are inherited from Amin8Form, since this class
    /// declares none of them: ShowMessage(title, text, prompt), SetrrEnum and the texts myWaning,
    /// myWaningText, StrSave, myRecord, myPlease and StrHaveNoErrorValidation.
    /// </summary>
    public class frmImportTel : Amin8Form
    {
        /// <summary>
        /// Container that owns the four BindingSource objects and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Source for dGVDBColumns, pointed at Tel's column settings on Shown.
        /// </summary>
        private BindingSource dsDBColumns;
        /// <summary>
        /// Source for dGVExcelColumns, pointed at a new header list on every file load.
        /// </summary>
        private BindingSource dsExcelColumns;
        /// <summary>
        /// Source for DGVAppointment, pointed at a freshly read pair list after each add or delete.
        /// </summary>
        private BindingSource dsAppointment;
        /// <summary>
        /// Source for the preview grid; FetchDateForImport points it at a new list on every run.
        /// </summary>
        private BindingSource dsDataForImport;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton btnFile;
        private UserControls.UCLabel lable1;
        public UserControls.UCLabel labNameFile;
        private UserControls.UCButton BtnSurvey;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Preview grid; it shares its panel with DGViewShowExcelFile, which starts hidden, so it
        /// is the one seen there.
        /// </summary>
        private NewAmin8DataGridView DGViewDataForImport;
        private Panel panel1;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnRegister;
        private OpenFileDialog openFileDialog1;
        private Amin8DataGridView DGViewShowExcelFile;
        private UserControls.UCButton BtnAppointment;
        private SplitContainer splitContainer2;
        private TableLayoutPanel tableLayoutPanel2;
        private UserControls.UCButton ucButton3;
        private NewAmin8DataGridView dGVDBColumns;
        private NewAmin8DataGridView dGVExcelColumns;
        private NewAmin8DataGridView DGVAppointment;
        private UserControls.UCButton ucButton1;
        private UserControls.UCButton BtnDelAppointment;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel2;
        private UserControls.UCButton BtnMessage;

        /// <summary>
        /// Single data-access object for the form. It reads column settings and pairs, adds and
        /// deletes pairs, and converts cell text to property types. It is also handed to the bulk
        /// copy and to the message loader.
        /// </summary>
        private clsFaDB objFaDB = new clsFaDB();
        /// <summary>
        /// Opens workbooks, reads sheet data and performs the bulk insert on register.
        /// </summary>
        private ClsUTExcel objUTExcel = new ClsUTExcel();
        /// <summary>
        /// Sheet data with its first three rows dropped. It is null until a file loads, and it is
        /// the one table that both the preview and the insert read.
        /// </summary>
        private DataTable dtExcelData;
        /// <summary>
        /// Column definitions are kept in fields so each grid's column object stays reachable after
        /// setup; SetGridExcelColumn sorts through its own.
        /// </summary>
        private ClsColumnProperties ColPro__DB_ColumnName;
        private ClsColumnProperties ColPro__ExcelColumnName;
        private ClsColumnProperties ColPro__A_ColumnName;
        private ClsColumnProperties ColPro__A_ExcelColumnName;

        /// <summary>
        /// Messages whose status is not Success, refilled by register and by the message button;
        /// null until one of them runs.
        /// </summary>
        List<viewMessage> ListMessage = null;
        /// <summary>
        /// Recreated on each register or message request with the current preview count.
        /// </summary>
        clsShowMessage objShowMessage = null;

        #region Properties


        /// <summary>
        /// Tel's column settings from the database; rebuilt only on Shown.
        /// </summary>
        Amin8BindingList<TableColumnSetting> AListDBTableColumnSetting { get; set; }
        /// <summary>
        /// One entry per DataTable column of the loaded sheet; rebuilt on each file load.
        /// </summary>
        Amin8BindingList<clsViewImportExcel> AListViewImportExcel { get; set; }
        /// <summary>
        /// Manual pairs from the last fetchAppointment. ColumnsAppointment looks up deletions here,
        /// and FetchDateForImport maps rows through it.
        /// </summary>
        Amin8BindingList<ImportColumnSetting> AListAppointmentImportColumnSetting { get; set; }
        /// <summary>
        /// Binding list of TFTelResult, one per sheet row. Its Count is the record count given to
        /// the message loader and shown after register.
        /// </summary>
        Amin8BindingList<TFTelResult> dtDataForImport { get; set; }


        /// <summary>
        /// مسیر فایل اکسل
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// نام جداول مورد نظر که به دیتا بیس متصل میشوند
        /// </summary>
        public List<string> TableName
        {
            get
            {
                // Builds a fresh one-item list on every read, so adding to the returned list
                // changes nothing. Index 0 is the table name used for settings, new pairs and the
                // mapping filter, and the whole list goes to the bulk copy.
                return new List<string>() { "Tel" };
            }
        }
        /// <summary>
        /// Get-only, with no initializer and not set in the constructor, so it reads null; the same
        /// holds for IsIdentity.
        /// </summary>
        public bool? InImport { get; }
        public bool? IsIdentity { get; }
        #endregion

        /// <summary>
        /// Passes both arguments to the base form. All data loading waits for the Shown event, so
        /// the form holds no data until it is displayed.
        /// </summary>
        public frmImportTel(EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the container that owns the BindingSource objects; child controls are released
        /// by the base Form.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. A 40-pixel top bar holds the file label, file button, check
        /// button and message button. A horizontal split has column pickers and the pairs grid on
        /// top and the preview below. A 40-pixel bottom bar holds register and cancel. The fill
        /// split is added before the two docked bars; WinForms docks from the last-added control
        /// backwards, so the bars claim their edges first and the split fills the rest. Every
        /// button handler is wired only here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsDBColumns = new BindingSource(this.components);
            this.dsExcelColumns = new BindingSource(this.components);
            this.dsAppointment = new BindingSource(this.components);
            this.dsDataForImport = new BindingSource(this.components);
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnFile = new UserControls.UCButton();
            this.lable1 = new UserControls.UCLabel();
            this.labNameFile = new UserControls.UCLabel();
            this.BtnSurvey = new UserControls.UCButton();
            this.BtnMessage = new UserControls.UCButton();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.dGVDBColumns = new NewAmin8DataGridView();
            this.dGVExcelColumns = new NewAmin8DataGridView();
            this.DGVAppointment = new NewAmin8DataGridView();
            this.DGViewDataForImport = new NewAmin8DataGridView();
            this.DGViewShowExcelFile = new Amin8DataGridView();
            this.BtnAppointment = new UserControls.UCButton();
            this.BtnDelAppointment = new UserControls.UCButton();
            this.ucButton1 = new UserControls.UCButton();
            this.ucButton3 = new UserControls.UCButton();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.btnRegister = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.openFileDialog1 = new OpenFileDialog();

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.lable1);
            this.tableLayoutPanel1.Controls.Add(this.labNameFile);
            this.tableLayoutPanel1.Controls.Add(this.btnFile);
            this.tableLayoutPanel1.Controls.Add(this.BtnSurvey);
            this.tableLayoutPanel1.Controls.Add(this.BtnMessage);
            this.newUCGroupPanel1.Dock = DockStyle.Top;
            this.newUCGroupPanel1.Height = 40;
            this.lable1.Text = "نام فایل :";
            this.btnFile.Text = "انتخاب فایل";
            this.BtnSurvey.Text = "بررسی";
            this.BtnMessage.Text = "پیام ها";
            this.newUCGroupPanel1.Controls.Add(this.tableLayoutPanel1);

            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.BtnAppointment.Text = "تخصیص";
            this.BtnDelAppointment.Text = "حذف تخصیص";
            this.tableLayoutPanel3.Controls.Add(this.BtnAppointment);
            this.tableLayoutPanel3.Controls.Add(this.BtnDelAppointment);
            this.tableLayoutPanel3.Controls.Add(this.ucButton1);
            this.tableLayoutPanel3.Controls.Add(this.ucButton3);

            this.dGVDBColumns.Dock = DockStyle.Fill;
            this.dGVDBColumns.DataSource = this.dsDBColumns;
            this.dGVExcelColumns.Dock = DockStyle.Fill;
            this.dGVExcelColumns.DataSource = this.dsExcelColumns;
            this.DGVAppointment.DataSource = this.dsAppointment;
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.dGVDBColumns);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel2.Controls.Add(this.dGVExcelColumns);

            this.DGVAppointment.Dock = DockStyle.Fill;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.SplitterDistance = 75;
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer2.Panel2.Controls.Add(this.DGVAppointment);

            this.DGViewDataForImport.Dock = DockStyle.Fill;
            this.DGViewShowExcelFile.Dock = DockStyle.Fill;
            this.DGViewShowExcelFile.Visible = false;
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Controls.Add(this.DGViewDataForImport);
            this.panel2.Controls.Add(this.DGViewShowExcelFile);

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);

            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 40;
            this.btnRegister.Dock = DockStyle.Right;
            this.btnRegister.Text = "ثبت";
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Text = "انصراف";
            this.panel1.Controls.Add(this.btnRegister);
            this.panel1.Controls.Add(this.btnCancel);

            this.btnFile.Click += new EventHandler(this.btnFile_Click);
            this.BtnSurvey.Click += new EventHandler(this.BtnSurvey_Click);
            this.BtnMessage.Click += new EventHandler(this.BtnMessage_Click);
            this.BtnAppointment.Click += new EventHandler(this.BtnAppointment_Click);
            this.BtnDelAppointment.Click += new EventHandler(this.BtnDelAppointment_Click);
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Name = "frmImportTel";
            this.Shown += new EventHandler(this.frmImportTel_Shown);
        }

        /// <summary>
        /// Each data source is assigned before the grid showing it is configured, and the pairs
        /// load before the first preview pass. No file is picked yet, so dtExcelData is null and
        /// FetchDateForImport binds an empty list. That also leaves dtDataForImport non-null for
        /// the register and message buttons.
        /// </summary>
        private void frmImportTel_Shown(object sender, EventArgs e)
        {
            // SetDefaultValue has an empty body, so this call changes nothing.
            SetDefaultValue();
            fetchTableColumnSetting();
            fetchAppointment();
            SetGridTableColumnSetting();
            SetGridImportColumnSetting();
            SetGridDateForImport();
            FetchDateForImport();
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.DefaultExt = "*.xls";
            openFileDialog1.FileName = "";
            // Only .xls files are listed, and FileName is cleared so the dialog opens with no
            // preselected name.
            openFileDialog1.Filter = "Excel File|*.xls";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The path is stored and shown before the workbook is opened, so the label changes
                // even when opening fails.
                FileName = openFileDialog1.FileName;
                labNameFile.Text = FileName;

                Object ExcelObj = objUTExcel.Fun_OpenObject(FileName);
                // When the workbook cannot be opened, the previous dtExcelData and header list
                // stay in place.
                if (ExcelObj != null)
                {
                    var SheetNames = objUTExcel.Fun_GetAllSheetNames(ExcelObj);
                    // Only the first sheet name is used. First() throws on an empty sequence, so
                    // the workbook must report at least one sheet.
                    dtExcelData = objUTExcel.Fun_GetSelectedData(ExcelObj, new List<string>() { SheetNames.First().ToString() });
                    // The first three rows of the returned table are dropped before anything reads
                    // it. The table must hold at least three rows, since RemoveAt(0) on an empty
                    // row collection throws. For ten returned rows, seven remain for preview and
                    // insert.
                    dtExcelData.Rows.RemoveAt(0);
                    dtExcelData.Rows.RemoveAt(0);
                    dtExcelData.Rows.RemoveAt(0);
                    // The header list is rebuilt from the table's columns, but the preview is not;
                    // it stays as it was until the check button runs FetchDateForImport.
                    FetcExcelColumn(dtExcelData);
                    SetGridExcelColumn();
                }

            }
        }

        private void BtnAppointment_Click(object sender, EventArgs e)
        {
            // Saves the selected pair, then reloads the pairs so the grid, delete lookups and row
            // mapping all include it.
            ColumnsAppointment(true);
            fetchAppointment();
        }

        private void BtnDelAppointment_Click(object sender, EventArgs e)
        {
            // Deletes the selected pair, then reloads so it leaves both the grid and the mapping
            // list.
            ColumnsAppointment(false);
            fetchAppointment();
        }

        private void BtnMessage_Click(object sender, EventArgs e)
        {
            // Any exception while building or showing messages is logged as an error under
            // "Import-btnMessage_Click" and shown to the user; finally restores the cursor on both
            // paths.
            try
            {
                Cursor = Cursors.WaitCursor;
                ShowMessage();
            }
            catch (Exception Ex)
            {
                clsData.insertLogTable((int)ELogType.Error, "Import-btnMessage_Click", Ex);
                ShowMessage("", Ex.Message, InformationPrompt.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void BtnSurvey_Click(object sender, EventArgs e)
        {
            // Rebuilds the preview from the current sheet and the pairs as last loaded; it must
            // run after changing pairs or picking a file for the preview to match them.
            FetchDateForImport();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The loader gets the preview count, not dtExcelData's row count. The two agree when
            // the check button ran after the last file load with the pairs loaded.
            objShowMessage = new clsShowMessage(objFaDB, "Import", dtDataForImport.Count, EnMessageAccess.ReadOnly);
            // LoadMessage is called here, where the message button calls ShowMessage, and the
            // non-Success entries are taken before the bulk copy runs.
            objShowMessage.LoadMessage();
            // A null message list stays null, and the check below treats that like an empty list.
            ListMessage = objShowMessage.ListMessage == null ? null : objShowMessage.ListMessage.Where(z => z.EnClsColorStatus != EnClsColorStatus.Success).ToList();

            // Writes the rows of dtExcelData, not the TFTelResult preview objects, and passes
            // along the filtered messages and the whole TableName list.
            objUTExcel.insertDataTableIntoDatabaseLocalBulkCopy(objFaDB, dtExcelData, ListMessage, true, true, TableName);
            Cursor = Cursors.Default;
            // With messages present, each caption becomes a line "-- caption" after the warning
            // text. Captions A and B give "-- A" and "-- B" on separate lines in a modal dialog
            // owned by this form. Otherwise a note reports the preview count.
            if (ListMessage != null && ListMessage.Any())
            {
                string ExceptionMessage = "";
                foreach (var item in ListMessage)
                    ExceptionMessage += "-- " + item.MessageCaption + Environment.NewLine;

                var ObjfrmMessage = new Elsanex.Miscellaneous.frmShowMessage(SetrrEnum) { ShowMessageKey = myWaning + ExceptionMessage, Text = myWaningText };
                ObjfrmMessage.ShowDialog(this);
            }
            else
                ShowMessage("", StrSave + " " + dtDataForImport.Count + " " + myRecord + " " + myPlease, InformationPrompt.Information);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        private void SetDefaultValue()
        {
        }

        private void fetchTableColumnSetting()
        {
            // Loads Tel's column settings once, on Shown; picking a file never changes this list.
            AListDBTableColumnSetting = new Amin8BindingList<TableColumnSetting>(objFaDB.GetTableColumnSetting(TableName[0]));
            dsDBColumns.DataSource = AListDBTableColumnSetting;
        }

        /// <summary>
        /// Builds a predicate over TableColumnSetting that reads the named property by reflection,
        /// and empty filter text matches everything. Operand values at or above EqualToDate take
        /// the date switch, so every date operand must sit after all text operands in the enum. An
        /// operand there that is not a listed date case matches everything. Both sides pass through
        /// Convert.ToDateTime inside the lambda, so bad filter text throws when the predicate runs,
        /// not when it is built.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<TableColumnSetting, bool>> filterMethodDB(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            //Return No Filter

            if (filterString == "") return (z => true);

            // Return filter fo date
            if (filterOperand >= Utilities.FilterOperand.EqualToDate)

                switch (filterOperand)
                {
                    // A value on the filter's day but at a later hour still matches, because both
                    // sides are cut to their Date part before CompareTo.
                    case Utilities.FilterOperand.EqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 0;
                    case Utilities.FilterOperand.LessThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == -1;
                    case Utilities.FilterOperand.GreaterThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 1;
                    case Utilities.FilterOperand.LessThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) <= 0;
                    case Utilities.FilterOperand.GreaterThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) >= 0;
                    default:
                        return z => true;
                }

            // Return filter fo string
            switch (filterOperand)
            {
                // Text operands compare the property value's ToString with the filter text,
                // case-sensitively: for "Mobile", Contains "bil" matches while StartsWith "mob"
                // does not. A null property value makes ToString throw.
                case Utilities.FilterOperand.Contains:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.EndsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.EqualToString:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotContains:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.NotEndsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.NotEqualToString:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotStartsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                case Utilities.FilterOperand.StartsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                default:
                    return z => true;
            }
        }

        /// <summary>
        /// Declares the one visible column, bound to DB_ColumnName with a Contains filter, before
        /// fetchAll runs. The cell template gives selected rows a darkened LightSteelBlue
        /// background with white text, the same template the other two setup methods build.
        /// </summary>
        private void SetGridTableColumnSetting()
        {
            ColPro__DB_ColumnName = new ClsColumnProperties(dGVDBColumns, "DB_ColumnName", 2, 2, 160, 160, "ستون دیتابیس");
            ColPro__DB_ColumnName.FilterOperand = FilterOperand.Contains;
            dGVDBColumns.ColumnsProperties.myColumnsProperties.Add(ColPro__DB_ColumnName);
            DataGridViewCell item = new DataGridViewTextBoxCell();
            item.Style.SelectionBackColor = ControlPaint.Dark(Color.LightSteelBlue);
            item.Style.SelectionForeColor = Color.White;
            ColPro__DB_ColumnName.ColumnDataGridViewCell = item;

            dGVDBColumns.GridEXName = Name;
            dGVDBColumns.fetchAll();
            dGVDBColumns.IsShowPrintButton = false;
        }

        private void FetcExcelColumn(DataTable dt)
        {
            // One entry per DataTable column, in column order. The list is new on each load, so
            // headers from an earlier file vanish once the source is replaced.
            AListViewImportExcel = new Amin8BindingList<clsViewImportExcel>();
            foreach (DataColumn item in dt.Columns)
            {
                var Temp = new clsViewImportExcel { ExcelColumnName = item.ColumnName };
                AListViewImportExcel.Add(Temp);
            }
            dsExcelColumns.DataSource = AListViewImportExcel;
        }

        /// <summary>
        /// Same rules as filterMethodDB, over the header entries. ExcelColumnName is text, so a
        /// date operand throws once Convert.ToDateTime meets a header that is not a date.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewImportExcel, bool>> filterMethodExcelColumns(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            //Return No Filter

            if (filterString == "") return (z => true);

            // Return filter fo date
            if (filterOperand >= Utilities.FilterOperand.EqualToDate)

                switch (filterOperand)
                {
                    case Utilities.FilterOperand.EqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 0;
                    case Utilities.FilterOperand.LessThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == -1;
                    case Utilities.FilterOperand.GreaterThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 1;
                    case Utilities.FilterOperand.LessThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) <= 0;
                    case Utilities.FilterOperand.GreaterThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) >= 0;
                    default:
                        return z => true;
                }

            // Return filter fo string
            switch (filterOperand)
            {
                case Utilities.FilterOperand.Contains:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.EndsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.EqualToString:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotContains:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.NotEndsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.NotEqualToString:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotStartsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                case Utilities.FilterOperand.StartsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                default:
                    return z => true;
            }
        }

        /// <summary>
        /// Runs after every file load. After fetchAll it sorts headers ascending by name, so the
        /// grid order can differ from the sheet's column order.
        /// </summary>
        private void SetGridExcelColumn()
        {
            ColPro__ExcelColumnName = new ClsColumnProperties(dGVExcelColumns, "ExcelColumnName", 2, 2, 160, 160, "ستون ایکسل");
            ColPro__ExcelColumnName.FilterOperand = FilterOperand.Contains;
            dGVExcelColumns.ColumnsProperties.myColumnsProperties.Add(ColPro__ExcelColumnName);
            dGVExcelColumns.GridEXName = Name;
            dGVExcelColumns.fetchAll();
            dGVExcelColumns.IsShowPrintButton = false;
            DataGridViewCell item = new DataGridViewTextBoxCell();
            item.Style.SelectionBackColor = ControlPaint.Dark(Color.LightSteelBlue);
            item.Style.SelectionForeColor = Color.White;
            ColPro__ExcelColumnName.ColumnDataGridViewCell = item;
            this.dGVExcelColumns.dataGridView.SortColumnclicked(this.ColPro__ExcelColumnName.DataGridViewTextBoxColumn, System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Acts only when both pickers have a selected row, and uses the first selected row of
        /// each. The cell names TTcDB_ColumnName and TTcExcelColumnName must exist in those grids,
        /// or the cell lookup throws.
        /// </summary>
        private void ColumnsAppointment(bool Add)
        {
            if (dGVDBColumns.dataGridView.SelectedRows.Count > 0 && dGVExcelColumns.dataGridView.SelectedRows.Count > 0)
            {
                var DB_ColumnName = dGVDBColumns.dataGridView.SelectedRows[0].Cells["TTcDB_ColumnName"].Value.ToString();
                var ExcelColumnName = dGVExcelColumns.dataGridView.SelectedRows[0].Cells["TTcExcelColumnName"].Value.ToString();
                // Adding always stores a Manual pair for TableName[0] and looks for no equal pair
                // first, so pressing twice with the same selection asks objFaDB to add twice.
                if (Add)
                    objFaDB.ADD(new ImportColumnSetting()
                    {
                        DB_ColumnName = DB_ColumnName,
                        ExcelColumnName = ExcelColumnName,
                        DB_TableName = TableName[0],
                        EnImportType = EnImportType.Manual,
                    }, clsFaDB.EnAddType.SaveOnly);
                else
                {
                    ImportColumnSetting objImportColumnSetting;
                    // The pair is looked up in the list from the last fetchAppointment, not in the
                    // database. With no match, nothing is deleted.
                    objImportColumnSetting = AListAppointmentImportColumnSetting == null ? null : AListAppointmentImportColumnSetting.Where(z => z.DB_ColumnName == DB_ColumnName && z.ExcelColumnName == ExcelColumnName).FirstOrDefault();
                    if (objImportColumnSetting != null)
                        objFaDB.Delete(objImportColumnSetting);
                }
            }
        }
        private void fetchAppointment()
        {
            // Reads every Manual pair through objFaDB.Def, whatever its DB_TableName;
            // FetchDateForImport later keeps only the pairs whose table is in TableName.
            AListAppointmentImportColumnSetting = new Amin8BindingList<ImportColumnSetting>(objFaDB.Def.ImportColumnSetting.Where(z => z.EnImportType == EnImportType.Manual).ToList());
            dsAppointment.DataSource = AListAppointmentImportColumnSetting;
        }

        /// <summary>
        /// Same rules as filterMethodDB, over the stored column pairs.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<ImportColumnSetting, bool>> filterMethodAppointment(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            //Return No Filter

            if (filterString == "") return (z => true);

            // Return filter fo date
            if (filterOperand >= Utilities.FilterOperand.EqualToDate)

                switch (filterOperand)
                {
                    case Utilities.FilterOperand.EqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 0;
                    case Utilities.FilterOperand.LessThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == -1;
                    case Utilities.FilterOperand.GreaterThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 1;
                    case Utilities.FilterOperand.LessThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) <= 0;
                    case Utilities.FilterOperand.GreaterThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) >= 0;
                    default:
                        return z => true;
                }

            // Return filter fo string
            switch (filterOperand)
            {
                case Utilities.FilterOperand.Contains:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.EndsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.EqualToString:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotContains:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.NotEndsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.NotEqualToString:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotStartsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                case Utilities.FilterOperand.StartsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                default:
                    return z => true;
            }
        }

        /// <summary>
        /// Sets up the pairs grid with two Contains-filtered columns, DB_ColumnName then
        /// ExcelColumnName, each with the highlighted selection template.
        /// </summary>
        private void SetGridImportColumnSetting()
        {
            ColPro__A_ColumnName = new ClsColumnProperties(DGVAppointment, "DB_ColumnName", 2, 2, 160, 160, "ستون دیتابیس");
            ColPro__A_ColumnName.FilterOperand = FilterOperand.Contains;
            DGVAppointment.ColumnsProperties.myColumnsProperties.Add(ColPro__A_ColumnName);
            DataGridViewCell item = new DataGridViewTextBoxCell();
            item.Style.SelectionBackColor = ControlPaint.Dark(Color.LightSteelBlue);
            item.Style.SelectionForeColor = Color.White;
            ColPro__A_ColumnName.ColumnDataGridViewCell = item;

            ColPro__A_ExcelColumnName = new ClsColumnProperties(DGVAppointment, "ExcelColumnName", 2, 2, 160, 160, "ستون ایکسب");
            ColPro__A_ExcelColumnName.FilterOperand = FilterOperand.Contains;
            DGVAppointment.ColumnsProperties.myColumnsProperties.Add(ColPro__A_ExcelColumnName);
            DataGridViewCell item1 = new DataGridViewTextBoxCell();
            item1.Style.SelectionBackColor = ControlPaint.Dark(Color.LightSteelBlue);
            item1.Style.SelectionForeColor = Color.White;
            ColPro__A_ExcelColumnName.ColumnDataGridViewCell = item1;

            DGVAppointment.GridEXName = Name;
            DGVAppointment.fetchAll();
            DGVAppointment.IsShowPrintButton = false;
        }

        /// <summary>
        /// Each sheet row yields a new TFTelResult. For every pair, the cell named by
        /// ExcelColumnName is copied into the property named by DB_ColumnName. If dtExcelData or
        /// the pair list is null, the unbraced foreach is skipped and an empty list is bound.
        /// </summary>
        private void FetchDateForImport()
        {
            Cursor = Cursors.WaitCursor;
            // Empties the old list in place before replacing it, so anything still holding the
            // previous list sees no rows.
            ClearDateForImport();
            dtDataForImport = new Amin8BindingList<TFTelResult>();
            if (dtExcelData != null && AListAppointmentImportColumnSetting != null)
            foreach (DataRow row in dtExcelData.Rows)
            {
                var Temp = new TFTelResult();
                foreach (var item in AListAppointmentImportColumnSetting)
                {
                    // TableName holds only "Tel", so passing this test also passes the "Tel" test
                    // below, and a property is looked up for every pair used. Each DB_ColumnName
                    // must name a public TFTelResult property, or GetProperty returns null and
                    // PropertyType throws. Each ExcelColumnName must be a column of the loaded
                    // sheet, or row[...] throws.
                    if (TableName.Contains(item.DB_TableName))
                    {
                        System.Reflection.PropertyInfo property = null;
                        if (item.DB_TableName == "Tel")
                            property = Temp.GetType().GetProperty(item.DB_ColumnName);
                        var tipoLawnSelect = property.PropertyType;
                        // Nullable types are unwrapped by name only to pick a branch. For int? the
                        // type name is "Nullable`1" and its argument "Int32", so tipoLawn is
                        // "int32" and the default branch runs.
                        var tipoLawn = tipoLawnSelect.Name.ToLower() == "nullable`1" ? tipoLawnSelect.GetGenericArguments()[0].Name.ToLower() : tipoLawnSelect.Name.ToLower();

                        switch (tipoLawn)
                        {
                            case "string":
                                // Text is stored trimmed, so "  abc " becomes "abc".
                                property.SetValue(Temp, row[item.ExcelColumnName].ToString().Trim(), null);
                                break;

                            default:
                                // Other types are converted by ChangeTypeValue from the trimmed
                                // text and the underlying type name in its own case, "Int32" for
                                // both int and int?; text that cannot be converted is handled
                                // there.
                                property.SetValue(Temp, objFaDB.ChangeTypeValue(row[item.ExcelColumnName].ToString().Trim(),
                                    (Nullable.GetUnderlyingType(tipoLawnSelect) ?? tipoLawnSelect).Name), null);

                                break;
                        }
                    }
                }

                // Every row gets today's date from PersianDate.TodayString and the current 24-hour
                // time. DateTime.Now is read per row, so rows in a long run can carry different
                // seconds.
                Temp.TxCreateDate = PersianDate.TodayString;
                Temp.TxCreateTime = DateTime.Now.ToString("HH:mm:ss");
                dtDataForImport.Add(Temp);
            }
            // Rebinding here is what makes the preview grid show the new list.
            dsDataForImport.DataSource = dtDataForImport;
            Cursor = Cursors.Default;
        }
        private void ClearDateForImport()
        {
            if (dtDataForImport != null)
                dtDataForImport.Clear();
        }

        /// <summary>
        /// Same rules as filterMethodDB, over preview rows. A date operand reading a null property
        /// compares DateTime.MinValue, because Convert.ToDateTime of a null object returns it.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<TFTelResult, bool>> filterMethodDataForImport(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            //Return No Filter

            if (filterString == "") return (z => true);

            // Return filter fo date
            if (filterOperand >= Utilities.FilterOperand.EqualToDate)

                switch (filterOperand)
                {
                    case Utilities.FilterOperand.EqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 0;
                    case Utilities.FilterOperand.LessThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == -1;
                    case Utilities.FilterOperand.GreaterThanDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) == 1;
                    case Utilities.FilterOperand.LessThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) <= 0;
                    case Utilities.FilterOperand.GreaterThanOrEqualToDate:
                        return z => Convert.ToDateTime(z.GetType().GetProperty(propertyName).GetValue(z, null)).Date.CompareTo(Convert.ToDateTime(filterString).Date) >= 0;
                    default:
                        return z => true;
                }

            // Return filter fo string
            switch (filterOperand)
            {
                case Utilities.FilterOperand.Contains:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.EndsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.EqualToString:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotContains:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Contains(filterString);
                case Utilities.FilterOperand.NotEndsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().EndsWith(filterString);
                case Utilities.FilterOperand.NotEqualToString:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().Equals(filterString);
                case Utilities.FilterOperand.NotStartsWith:
                    return z => !z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                case Utilities.FilterOperand.StartsWith:
                    return z => z.GetType().GetProperty(propertyName).GetValue(z, null).ToString().StartsWith(filterString);
                default:
                    return z => true;
            }
        }

        /// <summary>
        /// Wires the preview grid to dsDataForImport through a match-all filter and the name
        /// "TFTelResult", then hides the column headers. On Shown it runs before
        /// FetchDateForImport, while dsDataForImport has no data source yet.
        /// </summary>
        private void SetGridDateForImport()
        {
            System.Linq.Expressions.Expression<Func<TFTelResult, bool>> Fil = z => true;

            DGViewDataForImport.setFillterColumnGridEXDataSourceNameIntoDataBase(dsDataForImport, Fil, "TFTelResult", false);

            DGViewDataForImport.GridEXName = Name;
            DGViewDataForImport.fetchAll();
            DGViewDataForImport.dataGridView.ColumnHeadersVisible = false;
            // (no fixed count of columns: they follow the rows' type)
            DGViewDataForImport.IsShowPrintButton = false;
        }

        /// <summary>
        /// Loads and displays messages for the current preview count, then keeps entries whose
        /// status is not Success. objShowMessage.ListMessage must be non-null after ShowMessage(),
        /// since it is filtered directly; otherwise the exception reaches BtnMessage_Click's catch.
        /// </summary>
        private void ShowMessage()
        {
            objShowMessage = new clsShowMessage(objFaDB, "Import", dtDataForImport.Count, EnMessageAccess.ReadOnly);
            objShowMessage.ShowMessage();
            ListMessage = objShowMessage.ListMessage.Where(z => z.EnClsColorStatus != EnClsColorStatus.Success).ToList();
            if (ListMessage.Any())
            {
                string ExceptionMessage = "";
                foreach (var item in ListMessage)
                    ExceptionMessage += "-- " + item.MessageCaption + Environment.NewLine;

                // Entries are shown under the warning title, the warning text followed by one "--
                // caption" line each; with none, the no-error notice appears instead.
                ShowMessage(myWaningText, myWaning + ExceptionMessage, InformationPrompt.Error);
            }
            else
                ShowMessage("", StrHaveNoErrorValidation, InformationPrompt.Information);
        }

        private void DefineKey()
        {
        }
        private void DoPre()
        {
        }
        private void DoNext()
        {
        }
        private void DoExit()
        {
            // Cancel's only action is closing the form; nothing further is saved.
            this.Close();
        }
    }
}
