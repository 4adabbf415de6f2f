/*
 * Imports barcode rows from a spreadsheet file: the user picks a file, pairs database columns with
 * spreadsheet columns, reviews the rows built from that pairing and then registers them. The main
 * form keeps four grids in step with four lists, and leans on objFaDB for the column settings, the
 * saved pairing list (ListColumnSchemeImportClass) and the table flags, and hands it to the insert
 * step. On Shown the lists are filled in a fixed order, since the pairing list reads display names
 * from the database column list. The pairing itself is edited in the frmColumnsAppointment dialog,
 * whose round button calls back into Appointment to save and reload the pairing.
 */
using DataBaseControlers;
using Facets;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using UserControls;
using Utilities;

namespace Elsanex.MiriTro.Import
{
    public partial class frmImportBarcode : Amin8Form
    {
        #region Properties

        #region Define Variable
        /// <summary>
        /// Container that owns the binding sources made in SetDefaultValue, so Dispose releases
        /// them with the form.
        /// </summary>
        IContainer components;
        /// <summary>
        /// Initial data sources of the four grids; the list properties below later set each grid's
        /// DataSource to a list, so these back the grids only until the first fetch.
        /// </summary>
        BindingSource dsDBColumns;
        BindingSource dsExcelColumns;
        BindingSource dsAppointment;
        BindingSource dsDataForImport;

        #region Form
        private NewUCGroupPanel newUCGroupPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton btnFile;
        private UserControls.UCLabel lable1;
        public UserControls.UCLabel labNameFile;
        private UserControls.UCButton BtnSurvey;
        private SplitContainer splitContainer1;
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
        private Panel panel3;
        #endregion

        /// <summary>
        /// Supplies the column settings, the saved spreadsheet-to-column pairing and the table
        /// flags; it is built in the constructor before any control exists.
        /// </summary>
        clsFaDB objFaDB;
        ClsUTExcel objUTExcel = new ClsUTExcel();
        /// <summary>
        /// Rows read from the last accepted file; it stays null until a file passes the checks in
        /// btnFile_Click, and until then FetchDateForImport builds no rows.
        /// </summary>
        DataTable dtExcelData;
        ClsColumnProperties ColPro__DB_ColumnName;
        ClsColumnProperties ColPro__ExcelColumnName;
        /// <summary>
        /// Database and spreadsheet column names taken from the selected grid rows before the
        /// pairing dialog opens; Appointment reads both when the dialog's round button is clicked.
        /// </summary>
        ClsColumnProperties ColPro__A_ColumnName;
        ClsColumnProperties ColPro__A_ExcelColumnName;
        /// <summary>
        /// Flattened validation messages of the current rows, rebuilt by ShowMessage and
        /// btnRegister_Click; DoPre, DoNext and DoExit read its Count, so it must have been filled
        /// first.
        /// </summary>
        List<viewMessage> ListMessage;
        /// <summary>
        /// Message viewer behind BtnMessage; ShowMessage swaps its list and DefineKey hooks its
        /// navigation callbacks.
        /// </summary>
        clsShowMessage objShowMessage = new clsShowMessage(new List<viewMessage>());
        Amin8BindingList<TableColumnSetting> listDBTableColumnSetting;
        Amin8BindingList<clsViewImportExcel> listViewImportExcel;
        Amin8BindingList<ImportColumnSetting> listAppointmentImportColumnSetting;
        Amin8BindingList<barcode> listDataForImport;
        #endregion

        #region ProCollection
        // Set Property TableColumnSetting for grid 
        private Amin8BindingList<TableColumnSetting> AListDBTableColumnSetting
        {
            get 
            { 
                return listDBTableColumnSetting; 
            }
            // Setting the list also rebinds the grid, so assigning a new list is how each fetch
            // refreshes the display; reading the property never touches the grid.
            set { listDBTableColumnSetting = value; dGVDBColumns.DataSource = value; }
        }

        // Set Property ViewImportExcel for grid 
        private Amin8BindingList<clsViewImportExcel> AListViewImportExcel
        {
            get 
            { 
                return listViewImportExcel; 
            }
            set { listViewImportExcel = value; dGVExcelColumns.DataSource = value; }
        }

        // Set Property ImportColumnSetting for grid
        private Amin8BindingList<ImportColumnSetting> AListAppointmentImportColumnSetting
        {
            get 
            { 
                return listAppointmentImportColumnSetting; 
            }
            set { listAppointmentImportColumnSetting = value; DGVAppointment.DataSource = value; }
        }

        // Set Property barcode for grid
        Amin8BindingList<barcode> dtDataForImport
        {
            get { return listDataForImport; }
            // Holds barcode rows; it is reassigned by each FetchDateForImport and read by the edit
            // validation, ShowMessage and the insert step.
            set { listDataForImport = value; DGViewDataForImport.DataSource = value; }
        }
        #endregion

        #region Final
        // Set file name after show Open file dialog 
        public string FileName { set; get; }

        // Get name of table
        public string TableName { get { return objFaDB.TableName; } }
        /// <summary>
        /// Pass-through flags from objFaDB; the same values go to frmColumnsAppointment, where
        /// InImport == false changes the HesType handling.
        /// </summary>
        public bool? InImport { get { return objFaDB.InImport; } }
        public bool? IsIdentity { get { return objFaDB.IsIdentity; } }
        #endregion

        #endregion

        #region Constractor
        //Constractor
        public frmImportBarcode(EnSetrr pESetrr, user pCurrentUsers)
        {
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;

            // objFaDB is created before InitializeComponent, and every step run from Shown reads
            // it.
            objFaDB = new clsFaDB(pESetrr, pCurrentUsers);

            InitializeComponent();
        }

        #endregion

        #region Form

        private void frmImportBarcode_Shown(object sender, EventArgs e)
        {
            // Binding sources and grid styles must exist before the fetches below assign their
            // lists.
            SetDefaultValue();

            // The database column list must be filled before fetchAppointment, which looks up each
            // column's DisplayName in it.
            fetchTableColumnSetting();
            SetGridTableColumnSetting();

            // Passing null yields an empty spreadsheet column list until a file is chosen.
            FetcExcelColumn(null);
            SetGridExcelColumn();

            fetchAppointment();
            SetGridImportColumnSetting();

            // With no file loaded this builds an empty row list; rows are rebuilt only by
            // BtnSurvey and btnRegister, not by picking a file.
            FetchDateForImport();
            SetGridDateForImport();

            // After any cell edit every row is revalidated against the whole list, so a changed
            // barcode can raise or clear duplicate messages on other rows, and the message list is
            // rebuilt.
            DGViewDataForImport.AfterEdit += delegate
            {
                foreach (var item in dtDataForImport)
                    item.Validation(null, dtDataForImport, objFaDB, null);
                ShowMessage();
            };

            // Hot keys and the extra Click handlers are attached last, after the lists exist.
            DefineKey();
        }

        //Event On Btn Click(btnFile)
        private void btnFile_Click(object sender, EventArgs e)
        {
            //show dialog
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileName is kept for btnRegister_Click, which passes it with the pairing to the
                // spreadsheet utility; the checks below stop at the first failure with a message:
                // unsupported file type, unreadable data, or a table with zero rows.
                FileName = openFileDialog1.FileName;
                if (!objUTExcel.IsDbExcel(FileName))
                { new clsShowMessage(this, "نوع فایل مشخص شده معتبر نس").show(); return; }

                //Read File(Excel-Access-Txt)
                dtExcelData = objUTExcel.ReadData(FileName);
                if (dtExcelData == null)
                { new clsShowMessage(this, "فایل مشخص شده قابل خواندن نمی باشد").show(); return; }
                if (dtExcelData.Rows.Count == 0)
                { new clsShowMessage(this, "جدول مشکلی را مشخص نموده اید یا اینکه نام سلول جدول اکسل را به کار نبرده اید").show(); return; }

                //Fetch ExcelColumn from Excel
                FetcExcelColumn(dtExcelData);

                // Set Grid For Show Excel Column
                SetGridExcelColumn();
            }
        }

        // Event On Btn Click(BtnAppointment)
        private void BtnAppointment_Click(object sender, EventArgs e)
        {
            // The sender test lets BtnDelAppointment reuse this handler through PerformClick,
            // which raises Click with BtnAppointment as sender; any other sender does nothing.
            if (sender == BtnAppointment)
            {
                // Both grids need a selected row, since the names taken from them are what
                // Appointment pairs.
                if (dGVDBColumns.SelectedRows.Count == 0 || dGVExcelColumns.SelectedRows.Count == 0)
                { new clsShowMessage(this, "قبل از تخصیص باید برای فیلد های پایگاه داده و فیلد های اکسل سطری را مشخص نمایید", "شماره تلفن همراه اجباری می باشد").show(); return; }

                // The first selected row of each grid supplies the names; DataBoundItem must be a
                // TableColumnSetting or clsViewImportExcel, which holds while the grids are bound
                // to the lists above.
                ColPro__A_ColumnName = new ClsColumnProperties(((TableColumnSetting)dGVDBColumns.SelectedRows[0].DataBoundItem).Name);
                ColPro__A_ExcelColumnName = new ClsColumnProperties(((clsViewImportExcel)dGVExcelColumns.SelectedRows[0].DataBoundItem).ColName);

                // The dialog gets lists built from both bindings plus the table flags, and its
                // BtnRound_Click is set to Appointment so its round button saves the pairing here;
                // ShowDialog blocks until it closes.
                new frmColumnsAppointment(ESetrr, CurrentUsers, AListDBTableColumnSetting.ToList(), AListAppointmentImportColumnSetting.ToList(), objFaDB.TableName, objFaDB.InImport, objFaDB.IsIdentity) { BtnRound_Click = Appointment }.ShowDialog(this);
            }
        }

        // Event On Btn Click(BtnDelAppointment)
        private void BtnDelAppointment_Click(object sender, EventArgs e)
        {
            // Names are refreshed only when both grids have a selection; otherwise PerformClick
            // reaches BtnAppointment_Click, which shows the selection message and stops.
            if (dGVDBColumns.SelectedRows.Count > 0 && dGVExcelColumns.SelectedRows.Count > 0)
            {
                ColPro__A_ColumnName = new ClsColumnProperties(((TableColumnSetting)dGVDBColumns.SelectedRows[0].DataBoundItem).Name);
                ColPro__A_ExcelColumnName = new ClsColumnProperties(((clsViewImportExcel)dGVExcelColumns.SelectedRows[0].DataBoundItem).ColName);
            }

            BtnAppointment.PerformClick();
        }

        // Event On Btn Click(BtnMessage)
        private void BtnMessage_Click(object sender, EventArgs e)
        {
            // This designer handler is invoked before the ShowMessage handler that DefineKey adds
            // to the same Click, so the message list is rebuilt only after this call.
            objShowMessage.ShowMessageTimer("پیام های وارد کردن اطلاعات", false);
        }

        // Event On Btn Click(BtnSurvey)
        private void BtnSurvey_Click(object sender, EventArgs e)
        {
            // Rebuilds the rows from the current file and pairing, restyles the grid and refreshes
            // the messages; this is the review step before registering.
            FetchDateForImport(); SetGridDateForImport(); ShowMessage();
        }

        // Event On Btn Click(btnRegister)
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Rows are rebuilt first so the insert works on the current file and pairing; any grid
            // edits since the last build are replaced.
            FetchDateForImport();
            SetGridDateForImport();

            List<ImportColumnSetting> ListImportColumnSetting = AListAppointmentImportColumnSetting.ToList();

            // The current pairing and file path go to the spreadsheet utility before the insert.
            objUTExcel.ImportTableColumnSetting(ListImportColumnSetting, FileName);

            // Each row's validation messages are flattened into one list; Enum.Parse throws if a
            // LocationSelected string is not a LocationSelected member name.
            ListMessage = (from item in dtDataForImport
                           from item2 in item.ValidationMessage
                           select new viewMessage { Title = item2.Title, Message = item2.Message, LocationSelected = (LocationSelected)Enum.Parse(typeof(LocationSelected), item2.LocationSelected) }).ToList();

            // The insert receives the list by ref and can add to or replace it, so the messages
            // shown next include its results.
            new InsertChange().Import_DateInsert(this, dtDataForImport, objFaDB, ref ListMessage);

            clsShowMessage m = new clsShowMessage(this);
            foreach (viewMessage item in ListMessage)
                m.displayScreen(item.Message.Replace("\r\n\r\n", "\r\n"), item.Title);

            // Rows are rebuilt after the insert so validation reflects the data now stored;
            // DefineKey's extra Click handler then refreshes ListMessage from these rows.
            FetchDateForImport();
            SetGridDateForImport();
        }

        // Event On Btn Click(btnCancel)
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes only after the user answers Yes.
            if (MessageBox.Show("آیا تمایل دارید که از این مرحله خروج نمائید", "پیام وابستگی", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
                this.Close();
        }
        #endregion

        #region Function

        //Set DefaultValue Parameter
        void SetDefaultValue()
        {

            // Each binding source is created inside components so Dispose frees it;
            // ISupportInitialize BeginInit and EndInit wrap the grid assignments, ended in the
            // reverse of the order they were begun.
            dsAppointment = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(this.dsAppointment)).BeginInit();

            dsDBColumns = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(this.dsDBColumns)).BeginInit();

            dsExcelColumns = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(this.dsExcelColumns)).BeginInit();

            dsDataForImport = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(this.dsDataForImport)).BeginInit();

            DGViewDataForImport.DataSource = dsDataForImport;
            dGVDBColumns.DataSource = dsDBColumns;
            dGVExcelColumns.DataSource = dsExcelColumns;
            DGVAppointment.DataSource = dsAppointment;

            ((System.ComponentModel.ISupportInitialize)(this.dsDataForImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExcelColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDBColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAppointment)).EndInit();

            // The numeric argument picks a style per grid; the same number is passed again in each
            // SetGrid method once that grid has columns.
            new DGVStyle().LoadStyle(DGVAppointment, 60);
            new DGVStyle().LoadStyle(dGVDBColumns, 0);
            new DGVStyle().LoadStyle(dGVExcelColumns, 1);
            new DGVStyle().LoadStyle(DGViewDataForImport, 2);

            // Prompt shown until a file is picked; btnFile_Click leaves this label as it is.
            labNameFile.Text = "لطفا فایل مورد نظر خود را مشخص نمائید";
            openFileDialog1.Title = " غایل تخصیص";


        }

        #region TableColumnSetting
        // Fetch TableColumnSetting fro DataBase
        void fetchTableColumnSetting()
        {
            // Builds one TableColumnSetting per column setting in objFaDB, in the same order.
            Amin8BindingList<TableColumnSetting> zList = new Amin8BindingList<TableColumnSetting>();
            TableColumnSetting z;
            Type t = typeof(barcode);
            foreach (var item in objFaDB.ColumnSetting)
            {
                // The barcode property is looked up by the name GetColumnName gives for the
                // setting; if barcode has no such property the lookup is retried with the name
                // from the setting's Name, and that result is passed even when it is null.
                if (t.GetProperty(objFaDB.GetColumnName(item)) != null)
                    z = new TableColumnSetting(ESetrr, CurrentUsers, null, t.GetProperty(objFaDB.GetColumnName(item)), item);
                else
                    z = new TableColumnSetting(ESetrr, CurrentUsers, null, t.GetProperty(objFaDB.GetColumnName(item.Name)), item);

                zList.Add(z);

            }

            // Assigning through the property binds the list to dGVDBColumns.
            AListDBTableColumnSetting = zList;

            // Inserting the last item just before itself and then removing the tail leaves the
            // order as it was: [a,b,c] becomes [a,b,c,c] and then [a,b,c]. The list needs at least
            // one entry, since the index is Count - 1.
            AListDBTableColumnSetting.Insert(AListDBTableColumnSetting.Count - 1, AListDBTableColumnSetting[AListDBTableColumnSetting.Count - 1]);
            AListDBTableColumnSetting.RemoveAt(AListDBTableColumnSetting.Count - 1);
        }

        // Build Query For import
        public Expression<Func<TableColumnSetting, bool>> filterMethodDB(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // An empty or "NullableName" property name falls back to a Contains2 search on
            // NameInEnglish, overriding the operand passed in.
            if (propertyName == "NullableName" || propertyName == "")
            {
                propertyName = "NameInEnglish"; filterOperand = FilterOperand.Contains2;
            }

            Type type = typeof(TableColumnSetting);
            // WhereBuilder builds the predicate from the resolved property, the filter text and
            // the operand.
            PropertyInfo property = WhereBuilder.GetProperty(type, propertyName);

            return WhereBuilder.BuildPredicate<TableColumnSetting>(property, filterString, filterOperand);
        }

        // Set GridProperties for DB Column
        void SetGridTableColumnSetting()
        {
            // Returns while the grid has no columns yet, since the lookups below index columns by
            // property name.
            if (dGVDBColumns.Columns.Count == 0) return;

            new DGVStyle().LoadStyle(dGVDBColumns, 0);

            // The two permission columns are read-only and DefaultWrite is off, so the grid only
            // shows database columns; NameInEnglish and Title are hidden and the two type columns
            // are set up through MyColumnVisible with a caption.
            dGVDBColumns.Columns[GetName.NameProperty<TableColumnSetting>(x => x.DisplayName)].Width = 300;
            dGVDBColumns.Columns[GetName.NameProperty<TableColumnSetting>(x => x.WritePermission)].ReadOnly = true;
            dGVDBColumns.Columns[GetName.NameProperty<TableColumnSetting>(x => x.NullPermission)].ReadOnly = true;

            dGVDBColumns.DefaultWrite = false;

            dGVDBColumns.Columns[GetName.NameProperty<TableColumnSetting>(x => x.NameInEnglish)].Visible = false;
            dGVDBColumns.Columns[GetName.NameProperty<TableColumnSetting>(x => x.Title)].Visible = false;
            dGVDBColumns.Columns[GetName.NameProperty<TableColumnSetting>(x => x.DataType)].MyColumnVisible(this, "ستون نوع پایگاه داده");
            dGVDBColumns.Columns[GetName.NameProperty<TableColumnSetting>(x => x.MyType)].MyColumnVisible(this, "ستون نوع سی شارپ");

            dGVDBColumns.EditButtonColumn("Operation", 100, ButtonStyle.Relation);
        }
        #endregion

        #region ViewImportExcel
        // Fetch Excel Columns from Excel File
        void FetcExcelColumn(DataTable dt)
        {
            List<clsViewImportExcel> zList = new List<clsViewImportExcel>();
            // A null table is treated as one with no columns, giving an empty list; otherwise
            // there is one entry per column name, in column order.
            if (dt == null)
                dt = new DataTable();
            foreach (DataColumn item in dt.Columns)
                zList.Add(new clsViewImportExcel { ColName = item.ColumnName });


            AListViewImportExcel = new Amin8BindingList<clsViewImportExcel>(zList);
        }
        // Build Query For import
        public Expression<Func<clsViewImportExcel, bool>> filterMethodExcelColumns(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Type type = typeof(clsViewImportExcel);

            // Whatever propertyName is passed, the filter runs on the first property that
            // reflection returns for clsViewImportExcel.
            return WhereBuilder.BuildPredicate<clsViewImportExcel>(type.GetProperties()[0], filterString, filterOperand);
        }

        // Set GridProperties for Excel Columns
        void SetGridExcelColumn()
        {
            // Same guard as the other SetGrid methods; the ColName column is widened once present.
            if (dGVExcelColumns.Columns.Count == 0) return;

            new DGVStyle().LoadStyle(dGVExcelColumns, 1);
            dGVExcelColumns.Columns["ColName"].Width = 300;
        }
        #endregion

        #region  Appointment
        // Place Erjaee Parameter
        private void ColumnsAppointment(bool Add)
        {
            // With Add the dialog opens without a BtnRound_Click callback; in both cases the
            // pairing list is rebuilt from objFaDB and the grid restyled.
            if (Add)
            {
                new frmColumnsAppointment(ESetrr, CurrentUsers, AListDBTableColumnSetting.ToList(), AListAppointmentImportColumnSetting.ToList(), objFaDB.TableName, objFaDB.InImport, objFaDB.IsIdentity).ShowDialog(this);
            }
            fetchAppointment();

            SetGridImportColumnSetting();
        }

        // Erjaee From Form Columns Appointment
        private void Appointment(object sender, EventArgs e)
        {
            // Only a click on the dialog's BtnRound saves; a click on any control named Btn still
            // runs the selection part below.
            if (((Control)sender).Name=="BtnRound")
            {
                // Find must succeed: ColPro__A_ColumnName was taken from the selected database
                // grid row before the dialog opened.
                string DB_ColumnName = AListDBTableColumnSetting.Find(p => p.Name == ColPro__A_ColumnName.Name).Name;
                string ExcelColumnName = ColPro__A_ExcelColumnName.Name;

                // Every pairing entry for that database column gets the selected spreadsheet
                // column, e.g. database column X with spreadsheet column Y sets ExcelColumnName =
                // Y on X's entry.
                List<ImportColumnSetting> ListImportColumnSetting = AListAppointmentImportColumnSetting.ToList();
                foreach (var item in ListImportColumnSetting)
                    if (item.DB_ColumnName == DB_ColumnName)
                        item.ExcelColumnName = ExcelColumnName;

                // Set and Save ListImportColumnSetting(IsRwquired)
                try { objFaDB.UpdateImportColumnSetting(ListImportColumnSetting); }
                catch (Exception ex) { new clsShowMessage(this, ex.Message).show(); }

                // A failed save shows its message, but the reload still runs and rebuilds the grid
                // from objFaDB.
                ColumnsAppointment(false);
            }

            // After the reload the pairing row for the chosen database column is selected and made
            // current, and both source grids are cleared so the next pairing starts from a new
            // selection.
            var row = DGVAppointment.Rows.Cast<DataGridViewRow>().Where(p => ((ImportColumnSetting)p.DataBoundItem).DB_ColumnName == ColPro__A_ColumnName.Name).FirstOrDefault();
            if (row != null)
            {
                row.Selected = true;
                DGVAppointment.CurrentCell = row.Cells[0];
            }
            dGVExcelColumns.ClearSelection();
            dGVDBColumns.ClearSelection();
        }

        // Fetch Appointment Data from ImportColumnSetting Table
        void fetchAppointment()
        {

            // Builds the pairing grid's list from objFaDB's column settings, keeping only those
            // whose ViewList is true.
            Amin8BindingList<TableColumnSetting> zList = AListDBTableColumnSetting;

            Amin8BindingList<ImportColumnSetting> zList2 = new Amin8BindingList<ImportColumnSetting>();
            foreach (var item in objFaDB.ColumnSetting)
            {
                if (!(bool)item.ViewList) continue;
                // Each kept column needs a matching entry both in the database column list, whose
                // DisplayName is shown as Agent, and in ListColumnSchemeImportClass, since the
                // Find results are used without a null check.
                string Agent = zList.Find(p => p.Name == item.Name).DisplayName;
                // The saved entry keeps its ExcelColumnName; its descriptive fields are
                // overwritten from the column setting.
                ImportColumnSetting data = objFaDB.ListColumnSchemeImportClass.Find(p => p.DB_ColumnName == item.Name);
                data.DB_ColumnName = item.Name;
                data.ExcelColumnName = data.ExcelColumnName;
                data.Agent = Agent;
                data.Title = item.Title;
                data.Scale = item.Scale;
                data.Precision = item.Precision;
                data.DataType = item.DataType;
                data.MaximumLength = item.MaximumLength;
                data.WritePermission = item.WritePermission;
                data.NullPermission = item.NullPermission;

                zList2.Add(data);
            }
            AListAppointmentImportColumnSetting = zList2;
        }

        // Set GridProperties for Appointment columns
        private void SetGridImportColumnSetting()
        {
            if (DGVAppointment.Columns.Count == 0) return;

            new DGVStyle().LoadStyle(DGVAppointment, 60);
            // AgentDefine ties the grid's filtering to the Agent column through
            // filterMethodAppointment with Contains2.
            DGVAppointment.AgentDefine<ImportColumnSetting>(zList => zList.Agent, FilterStringMethod: (Name, filterStirng) => filterMethodAppointment(Name, filterStirng, FilterOperand.Contains2));
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.ExcelColumnName)].Width = 300;
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.Scale)].MyColumnVisible(this, "مشخص کننده تعداد ارقام بعد از ممیز");
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.Precision)].MyColumnVisible(this, "مشخص کننده تعداد کل ارقام ستون اعشاری");
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.DataType)].MyColumnVisible(this, "نوع ستون پایگاه داده");
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.MaximumLength)].MyColumnVisible(this, "حداکثر طول مجاز");
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.WritePermission)].MyColumnVisible(this, "مجوز نوشتن");
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.NullPermission)].MyColumnVisible(this, "محدوده عدم شمول");
            // Title and DB_ColumnName are hidden; DB_ColumnName is still what Appointment matches
            // to find the row.
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.Title)].Visible = false;
            DGVAppointment.Columns[GetName.NameProperty<ImportColumnSetting>(x => x.DB_ColumnName)].Visible = false;


            DGVAppointment.DefaultWrite = false;
            DGVAppointment.EditButtonColumn("Operation");
        }

        // Build Query For import
        public Expression<Func<ImportColumnSetting, bool>> filterMethodAppointment(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Type type = typeof(ImportColumnSetting);

            // Always filters on Agent, whatever propertyName is passed.
            return WhereBuilder.BuildPredicate<ImportColumnSetting>(type.GetProperty("Agent"), filterString, filterOperand);
        }
        #endregion

        #region DataForImport
        // Fetch Data For Import from Excel Data
        private void FetchDateForImport()
        {
            // Builds one barcode per spreadsheet row by copying, for each paired column, the cell
            // text into the barcode property named by DB_ColumnName.
            DataTable dt = new DataTable();
            List<ImportColumnSetting> ListImportColumnSetting = objFaDB.ListColumnSchemeImportClass;

            // Works on a copy of the loaded table; with no file loaded the empty table yields an
            // empty list.
            if (dtExcelData != null)
                dt = dtExcelData.Copy();

            Amin8BindingList<barcode> zList = new Amin8BindingList<barcode>();
            PropertyInfo prop;
            Type t = typeof(barcode);

            foreach (DataRow row in dt.Rows)
            {
                barcode item = new barcode();
                item.ESetrr = ESetrr; item.CurrentUsers = CurrentUsers;

                foreach (ImportColumnSetting colScheme in ListImportColumnSetting)
                {
                    // Only an empty ExcelColumnName marks an unpaired column and is skipped; a
                    // paired name must exist as a column in the sheet.
                    if (colScheme.ExcelColumnName == "")
                        continue;
                    prop = t.GetProperty(colScheme.DB_ColumnName);
                    string name = colScheme.ExcelColumnName;

                    // DBNull becomes null and any other cell its ToString text; the target
                    // property must accept a string.
                    string val = (row[colScheme.ExcelColumnName] == DBNull.Value) ? null : row[colScheme.ExcelColumnName].ToString();
                    prop.SetValue(item, val, null);

                    // Both flags come from the column setting whose Name equals FindColumnName,
                    // and that setting must exist.
                    bool? IsRequired = objFaDB.ColumnSetting.Find(p => p.Name == colScheme.FindColumnName).IsRequired;
                    bool? WritePermission = objFaDB.ColumnSetting.Find(p => p.Name == colScheme.FindColumnName).WritePermission;

                    string Str_VlIsRequired = row[colScheme.ExcelColumnName].ToString().Trim();
                    // Blank text or one of the three listed words counts as false; any other text,
                    // such as "1", counts as true.
                    bool Vl_IsRequired = ((Str_VlIsRequired == "") || (Str_VlIsRequired == "نباشد") || (Str_VlIsRequired == "False") || (Str_VlIsRequired == "خیر")) ? false : true;

                    // A setting of true forces IsRequired true, false gives null, and null lets
                    // the cell decide, so "1" gives true and blank gives false. These flags are
                    // assigned once per paired column, so the last paired column processed decides
                    // the row's values.
                    if (IsRequired == true) { item.IsRequired = true; }
                    else if (IsRequired == false) { item.IsRequired = null; }
                    else if (IsRequired == null)
                    {
                        item.IsRequired = Vl_IsRequired;
                    }

                    // WritePermission: true stays true, false becomes null, and null becomes true.
                    if (WritePermission == true) { item.WritePermission = true; }
                    else if (WritePermission == false) { item.WritePermission = null; }
                    else if (WritePermission == null)
                    {
                        item.WritePermission = true;
                    }
                }
                // Validation checks the row against the rows of this build before it, so a barcode
                // repeats only when the sheet or another goods item holds it already.
                item.Validation(null, zList, objFaDB, null);

                zList.Add(item);
            }

            // Assigning the property rebinds DGViewDataForImport to the new rows.
            dtDataForImport = zList;
        }

        // Build Query For import
        public Expression<Func<barcode, bool>> filterMethodDataForImport(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Type type = typeof(barcode);

            // Filters on the first property reflection returns for barcode, whatever name is
            // passed.
            return WhereBuilder.BuildPredicate<barcode>(type.GetProperties()[0], filterString, filterOperand);
        }

        // Set GridProperties for DataForImport
        private void SetGridDateForImport()
        {
            if (DGViewDataForImport.Columns.Count == 0) return;

            new DGVStyle().LoadStyle(DGViewDataForImport, 2);
            // Only the ValidationMessage column is configured here, through MyColumnVisible with
            // the user settings and a caption.
            DGViewDataForImport.Columns[GetName.NameProperty<barcode>(x => x.ValidationMessage)].MyColumnVisible(ESetrr, CurrentUsers, "پیام صحت بودن داده های ورودی");
        }
        #endregion

        private void ShowMessage()
        {
            // Flattens every row's ValidationMessage entries into viewMessage items and hands the
            // list to objShowMessage; DoPre, DoNext and DoExit read ListMessage, so they rely on
            // this having run.
            ListMessage = (from item in dtDataForImport
                           from item2 in item.ValidationMessage
                           select new viewMessage { Title = item2.Title, Message = item2.Message, LocationSelected = (LocationSelected)Enum.Parse(typeof(LocationSelected), item2.LocationSelected) }).ToList();

            // add the list of messages to Amin8form
            objShowMessage.ListMessage = ListMessage;
        }
        #endregion

        #region Assistant Function

        // Define Key ShortCut
        void DefineKey()
        {
            // KeyPreview is off and the handler below is attached to PreviewKeyDown; Ctrl+P and
            // Ctrl+N page the message viewer back and forward.
            KeyPreview = false;
            PreviewKeyDown += (o, e) =>
            {
                // Keys are ignored while the register button has keyboard selection.
                if (btnRegister.SelectedByKeyboard) return;

                // Declare HotKeys 
                if (e.Control && e.KeyCode == Keys.P) DoPre();
                else if (e.Control && e.KeyCode == Keys.N) DoNext();
            };

            // These extra Click handlers run after the designer handlers attached in
            // InitializeComponent, so once btnRegister_Click finishes the message list is rebuilt
            // from the refreshed rows.
            BtnMessage.Click += ((object o1, EventArgs e1) => ShowMessage());
            btnRegister.Click += ((object o1, EventArgs e1) => ShowMessage());
            // The viewer's navigation calls back into the same three methods the hot keys use.
            objShowMessage.DoNext = () => DoNext();
            objShowMessage.DoPre = () => DoPre();
            objShowMessage.DoExit = () => DoExit();
        }

        // Go to Pre Page
        void DoPre()
        {
            // DoPre, DoNext and DoExit each open a message page with callbacks to all three,
            // hiding the button for their own direction through the last argument; the fourth
            // callback reopens the timed viewer only when ListMessage has items.
            new UserControls.ShowMessage(null, CurrentUsers).ShowMessageKey("پیام های وارد کردن اطلاعات", () => DoPre(), () => DoNext(), () => DoExit(), () => { if (ListMessage.Count > 0) new clsShowMessage(this).ShowMessageTimer("پیام های وارد کردن اطلاعات", false); }, xm => xm.PreVisible = false);
        }

        // Go to Next Page
        void DoNext()
        {
            // Same as DoPre but hides the Next button.
            new UserControls.ShowMessage(null, CurrentUsers).ShowMessageKey("پیام های وارد کردن اطلاعات", () => DoPre(), () => DoNext(), () => DoExit(), () => { if (ListMessage.Count > 0) new clsShowMessage(this).ShowMessageTimer("پیام های وارد کردن اطلاعات", false); }, xm => xm.NextVisible = false);
        }

        // Close Key Escape
        void DoExit()
        {
            // Same as DoPre but hides the Exit button; it does not close this form.
            new UserControls.ShowMessage(null, CurrentUsers).ShowMessageKey("پیام های وارد کردن اطلاعات", () => DoPre(), () => DoNext(), () => DoExit(), () => { if (ListMessage.Count > 0) new clsShowMessage(this).ShowMessageTimer("پیام های وارد کردن اطلاعات", false); }, xm => xm.ExitVisible = false);
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes components, which also holds the binding sources added in SetDefaultValue.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a top strip with the file button, labels and BtnSurvey; a horizontal split whose
        /// upper part pairs columns (database grid, button column, spreadsheet grid, pairing grid
        /// below) and whose lower part shows the import rows; and a bottom bar with Register,
        /// Cancel and Messages. Shown is hooked here and drives the rest of the setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.newUCGroupPanel1 = new NewUCGroupPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnFile = new UserControls.UCButton();
            this.lable1 = new UserControls.UCLabel();
            this.labNameFile = new UserControls.UCLabel();
            this.BtnSurvey = new UserControls.UCButton();
            this.splitContainer1 = new SplitContainer();
            this.DGViewDataForImport = new NewAmin8DataGridView();
            this.panel1 = new Panel();
            this.btnCancel = new UserControls.UCButton();
            this.btnRegister = new UserControls.UCButton();
            this.openFileDialog1 = new OpenFileDialog();
            this.DGViewShowExcelFile = new Amin8DataGridView();
            this.BtnAppointment = new UserControls.UCButton();
            this.splitContainer2 = new SplitContainer();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.ucButton3 = new UserControls.UCButton();
            this.dGVDBColumns = new NewAmin8DataGridView();
            this.dGVExcelColumns = new NewAmin8DataGridView();
            this.DGVAppointment = new NewAmin8DataGridView();
            this.ucButton1 = new UserControls.UCButton();
            this.BtnDelAppointment = new UserControls.UCButton();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.BtnMessage = new UserControls.UCButton();
            this.panel3 = new Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();

            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Height = 40;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.Add(this.btnFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lable1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labNameFile, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnSurvey, 3, 0);

            // btnFile
            this.btnFile.Name = "btnFile";
            this.btnFile.Text = "انتخاب فایل";
            this.btnFile.Click += new EventHandler(this.btnFile_Click);

            // lable1
            this.lable1.Name = "lable1";
            this.lable1.Text = "نام فایل :";

            // labNameFile
            this.labNameFile.Name = "labNameFile";
            this.labNameFile.Dock = DockStyle.Fill;

            // BtnSurvey
            this.BtnSurvey.Name = "BtnSurvey";
            this.BtnSurvey.Text = "بررسی";
            this.BtnSurvey.Click += new EventHandler(this.BtnSurvey_Click);

            // dGVDBColumns
            this.dGVDBColumns.Name = "dGVDBColumns";
            this.dGVDBColumns.Dock = DockStyle.Fill;

            // dGVExcelColumns
            this.dGVExcelColumns.Name = "dGVExcelColumns";
            this.dGVExcelColumns.Dock = DockStyle.Fill;

            // BtnAppointment
            this.BtnAppointment.Name = "BtnAppointment";
            this.BtnAppointment.Text = "تخصیص";
            this.BtnAppointment.Click += new EventHandler(this.BtnAppointment_Click);

            // BtnDelAppointment
            this.BtnDelAppointment.Name = "BtnDelAppointment";
            this.BtnDelAppointment.Text = "حذف تخصیص";
            this.BtnDelAppointment.Click += new EventHandler(this.BtnDelAppointment_Click);

            // ucButton1
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.Visible = false;

            // ucButton3
            this.ucButton3.Name = "ucButton3";
            this.ucButton3.Visible = false;

            // tableLayoutPanel3
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Controls.Add(this.BtnAppointment, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.BtnDelAppointment, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ucButton1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.ucButton3, 0, 3);

            // tableLayoutPanel2
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.dGVDBColumns, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.dGVExcelColumns, 2, 0);

            // DGVAppointment
            this.DGVAppointment.Name = "DGVAppointment";
            this.DGVAppointment.Dock = DockStyle.Fill;

            // splitContainer2
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer2.Panel2.Controls.Add(this.DGVAppointment);

            // DGViewDataForImport
            this.DGViewDataForImport.Name = "DGViewDataForImport";
            this.DGViewDataForImport.Dock = DockStyle.Fill;

            // DGViewShowExcelFile
            this.DGViewShowExcelFile.Name = "DGViewShowExcelFile";
            this.DGViewShowExcelFile.Dock = DockStyle.Fill;
            this.DGViewShowExcelFile.Visible = false;

            // panel3
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Controls.Add(this.DGViewDataForImport);
            this.panel3.Controls.Add(this.DGViewShowExcelFile);

            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);

            // btnRegister
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Dock = DockStyle.Right;
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);

            // btnCancel
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // BtnMessage
            this.BtnMessage.Name = "BtnMessage";
            this.BtnMessage.Text = "پیام ها";
            this.BtnMessage.Dock = DockStyle.Left;
            this.BtnMessage.Click += new EventHandler(this.BtnMessage_Click);

            // panel2
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Name = "panel2";
            this.panel2.Controls.Add(this.BtnMessage);

            // panel1
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnRegister);
            this.panel1.Controls.Add(this.panel2);

            // newUCGroupPanel1
            this.newUCGroupPanel1.Dock = DockStyle.Fill;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.Controls.Add(this.splitContainer1);
            this.newUCGroupPanel1.Controls.Add(this.panel1);
            this.newUCGroupPanel1.Controls.Add(this.tableLayoutPanel1);

            // openFileDialog1
            this.openFileDialog1.FileName = "";

            // frmImportBarcode
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Name = "frmImportBarcode";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "وارد کردن بارکد";
            this.Shown += new EventHandler(this.frmImportBarcode_Shown);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Dialog for pairing columns; its code expects each control in TLPnlDateMablag to carry a Tag
    /// pointing at its editor, a UCComboList or a UCButton, which EvaluateForm fills and
    /// btnSabt_Click checks.
    /// </summary>
    public class frmColumnsAppointment : Amin8Form
    {

        #region Define Variable
        /// <summary>
        /// Lists and flags handed over by the import form; the combos list each database column's
        /// DisplayName, and Btn_Click edits ExcelColumnName on the pairing entries.
        /// </summary>
        List<TableColumnSetting> ListTableColumnSetting;
        List<ImportColumnSetting> ListImportColumnSetting;
        string TableName;
        bool? InImport;
        bool? IsIdentity;
        IContainer components;
        NewUCGroupPanel newAmin8GroupPanel1;
        UserControls.UCTableLayoutPanel TLPnlDateMablag;
        Panel myPanel1;
        UserControls.UCButton btnExit;
        UserControls.UCButton btnSabt;
        UserControls.UCButton BtnRound;

        /// <summary>
        /// Set by the caller before showing; EvaluateForm adds it as the Click handler of every
        /// control named Btn or BtnRound and of the round buttons it creates.
        /// </summary>
        public EventHandler BtnRound_Click { get; set; }
        #endregion

        #region Constractor
        // Constractor
        public frmColumnsAppointment(EnSetrr ESetrr, user pCurrentUsers, List<TableColumnSetting> ListTableColumnSetting, List<ImportColumnSetting> ListImportColumnSetting, string TableName, bool? InImport, bool? IsIdentity)
        {
            this.ESetrr = ESetrr;
            this.CurrentUsers = pCurrentUsers;
            this.ListTableColumnSetting = ListTableColumnSetting;
            this.ListImportColumnSetting = ListImportColumnSetting;
            this.TableName = TableName;
            this.InImport=InImport;
            this.IsIdentity=IsIdentity;

            InitializeComponent();
        }
        #endregion

        #region Form
        // Event on frmColumnsAppointment_Load
        private void frmColumnsAppointment_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the combos are filled and the callbacks attached before
            // DefineKey and the selection pass.
            EvaluateForm();
        }

        // Event on frmColumnsAppointment_Shown
        private void frmColumnsAppointment_Shown(object sender, EventArgs e)
        {
            DefineKey();

            // Selects every panel control in order of Tag text length, so the one with the longest
            // Tag ends up selected; every panel control needs a non-null Tag here.
            TLPnlDateMablag.Controls.Cast<Control>().OrderBy(c => c.Tag.ToString().Length).ToList().ForEach(c => c.Select());

            myPanel1.SwitchCulture("en-US");
        }

        // Event On btn_Click
        private void Btn_Click(object sender, EventArgs e)
        {
            // The sender's Tag is the combo whose text is the spreadsheet column to assign, and
            // the sender's Name is the database column.
            string ExcelColumnName = ((UserControls.UCComboList)((Control)sender).Tag).Text;

            // Insert ExcelColumnName To Related ImportColumnSetting
            ImportColumnSetting p = ListImportColumnSetting.Find(item => item.ExcelColumnName == ExcelColumnName);
            // A spreadsheet column can hold only one pairing: if an entry already has it, that
            // entry is cleared and the user told. E.g. column Y on X, then assigned to Z, leaves X
            // empty and Z with Y.
            if (p != null)
            {
                p.ExcelColumnName = "";
                new clsShowMessage(this, "ستون پایگاه داده: " + p.Title, "تخصیص قبلی حذف گردید").show();
            }
            p = ListImportColumnSetting.Find(item => item.DB_ColumnName == ((Control)sender).Name);
            if (p != null)
                p.ExcelColumnName = ExcelColumnName;
        }

        // Event on btnExit_Click
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Event On btnSabt_Click
        private void btnSabt_Click(object sender, EventArgs e)
        {
            // Evaluate Duplicate Appoitemnt
            IEnumerable<Control> cs = TLPnlDateMablag.Controls.Cast<Control>().Where(c => c.Tag != null && (c.Name == "Btn" || c.Name == "BtnRound") );
            // Non-empty combo texts of the Btn and BtnRound controls are compared with their
            // distinct set; e.g. [Y, Y, W] has 3 items but 2 distinct, so saving stops.
            List<string> val1 = cs.Select(c => ((UCComboList)c.Tag).Text).Where(c=> c != "").ToList();
            List<string> val2 = val1.Distinct().ToList();
            if(val1.Count() != val2.Count())
            {
                new clsShowMessage(this, "ستون اکسلی به بیش از یک فیلد پایگاه داده تخصیص یافته است", "پیام قبل از ثبت اطلاعات").show();
                return;
            }
            
            // Evaluate neecessary Apoitemnt
            ImportColumnSetting zCol;
            // Required fields are tagged labels whose text ends in "(*)"; a label "Code (*)"
            // qualifies, "Code" does not.
            cs = TLPnlDateMablag.Controls.Cast<Control>().Where(c => c.Tag != null && c.Name != "Btn" && c.Name != "BtnRound" && c is UCLabel && ((UCLabel)c).Text.Length >= 3 && ((UCLabel)c).Text.Substring(((UCLabel)c).Text.Length - 3, 3) == "(*)");
            // Get Value of ComboBox - Value which should be compare whit control_name of ListImportColumnSetting
            List<string> val21 = cs.Select(c => ((UCComboList)((Control)c.Tag)).Text).ToList();
            // Get control_name of ListImportColumnSetting
            List<string> val11 = cs.Select(c =>
            {
                // For HesType when InImport is false the expected value is the combo's own text,
                // so any non-empty choice passes; otherwise it is the DB_ColumnName of the entry
                // matching the label's Name, or empty if none.
                if((InImport == false) && c.Name == "HesType" )
                    return ((UCComboList)((Control)c.Tag)).Text;
                zCol = ListImportColumnSetting.Find(p => p.DB_ColumnName == c.Name);
                return (zCol == null) ? "" : zCol.DB_ColumnName;
            }).ToList();
            // Logical And
            List<string> val = val21.Zip(val11, (v1, v2) => ((v1 != "") && (v1 == v2) ? "تخصیص صورت گرفته است" : "") ).ToList();
            // If there is null value then message error
            if (val.Any(v => v=="") == true)
            {
                // A pair passes only when the combo text is non-empty and equals the expected
                // name; one failing pair stops the save with this message.
                new clsShowMessage(this, "تمامی فیلدهای زیر الزامی می باشند\r\nفیلد پستی و تلفن همراه حداقل یکی از آنها باید تخصیص یابد تا در همه گزینه های پیامک، آن فیلد فیلتر گردد", "پیام قبل از ثبت اطلاعات").show();
                return;
            }

            // Set Focus to BtnExit
            btnExit.Focus();

            // Reaching here only closes the dialog; the checks write nothing back.
            this.Close();
        }
        #endregion

        #region Function

        // Define Key ShortCut
        void DefineKey()
        {
            // Escape closes the dialog through DoEscape.
            PreviewKeyDown += (o, e) =>
            {
                // Declare HotKeys 
                if (e.KeyCode == Keys.Escape) DoEscape();
            };
        }

        // Go to close form
        void DoEscape()
        {
            this.Close();
        }

        //  Dispaly RelatedData on ComboBox (For AppointMent Columns)
        void EvaluateForm()
        {
            // Controls.Find searches all descendants, so the BtnRound added straight to the form
            // is found as well as any Btn inside the panel.
            this.Controls.Find("Btn", true).Concat(this.Controls.Find("BtnRound", true))
                  .ToList().ForEach(c => c.Click += BtnRound_Click);

            // The other tagged panel controls are processed in TabIndex order.
            TLPnlDateMablag.Controls.Cast<Control>().Where(c => c.Tag != null && !(new string[] { "Btn", "BtnRound" }.Contains(c.Name)))
                .OrderBy(c => c.TabIndex).ToList()
                .ForEach(c =>
                {
                    // For these ten names the Tag is a UCButton turned into a round button with
                    // the caller's handler; for every other name it is a UCComboList filled with a
                    // placeholder item followed by every database column's DisplayName.
                    if (new string[] { "PH1", "Sh_Moshtari", "mablaghkol", "Takhfif", "Mablagh", "Mandeh", "AdjId_Hs", "Vk_Hs", "MandehHesabMoshtriLast", "HesabGirandeh" }.Contains(c.Name))
                    {
                        ((UCButton)((Control)c.Tag)).MyRoundButton(BtnRound_Click);
                    }
                    else
                    {
                        ((UCComboList)((Control)c.Tag)).DataSource = new String[] { "< انتخاب کنید >" }.Concat(ListTableColumnSetting.Select(p => p.DisplayName).ToList()).ToList();
                        ((UCComboList)((Control)c.Tag)).SetText();
                    }
                });
            
            // When InImport is false a control named HesType must exist, since First throws
            // otherwise; its combo is reset to the placeholder.
            if (InImport == false)
            {
                ((UCComboList)this.Controls.Find("HesType", true).First().Tag).Text = "< انتخاب کنید >";
            }
        }

        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container created in InitializeComponent.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel and bottom bar, and places BtnRound outside the panel so the panel
        /// loops never meet it; Load and Shown are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.TLPnlDateMablag = new UserControls.UCTableLayoutPanel();
            this.myPanel1 = new Panel();
            this.btnExit = new UserControls.UCButton();
            this.btnSabt = new UserControls.UCButton();
            this.SuspendLayout();

            // TLPnlDateMablag
            this.TLPnlDateMablag.Dock = DockStyle.Fill;
            this.TLPnlDateMablag.Name = "TLPnlDateMablag";

            // btnSabt
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Text = "ثبت";
            this.btnSabt.Dock = DockStyle.Right;
            this.btnSabt.Click += new EventHandler(this.btnSabt_Click);

            // btnExit
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Dock = DockStyle.Left;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            // myPanel1
            this.myPanel1.Dock = DockStyle.Bottom;
            this.myPanel1.Height = 40;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Controls.Add(this.btnSabt);
            this.myPanel1.Controls.Add(this.btnExit);

            // newAmin8GroupPanel1
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Controls.Add(this.TLPnlDateMablag);
            this.newAmin8GroupPanel1.Controls.Add(this.myPanel1);

            // BtnRound: pairs the columns chosen in the import screen (EvaluateForm hands it BtnRound_Click)
            this.BtnRound = new UserControls.UCButton { Name = "BtnRound", Text = "تخصیص", Dock = DockStyle.Top, Height = 30 };

            // frmColumnsAppointment
            this.ClientSize = new Size(600, 500);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.BtnRound);
            this.Name = "frmColumnsAppointment";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "تخصیص ستون ها";
            this.Load += new EventHandler(this.frmColumnsAppointment_Load);
            this.Shown += new EventHandler(this.frmColumnsAppointment_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
