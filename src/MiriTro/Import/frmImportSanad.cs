/*
 * Imports rows from a chosen Excel sheet into the Asnad tables through a series of steps, each
 * enabled by the one before. When the form is shown, it loads the column settings for TableName[0]
 * and builds one blank mapping entry per database column. Choosing a file reads the whole sheet
 * into dtExcelData and lists its columns. The user then pairs database columns with sheet columns,
 * and BtnSurvey validates the mapping and inserts the sheet into both tables. BtnMessage turns
 * each sheet row into a TFListAsnadResult and inserts the list, and btnRegister saves each of
 * those items. dtExcelData, the mapping list and dtDataForImport are shared by all these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DataBaseControlers;
using Facets;
using UserControls;
using Utilities;

namespace Elsanex.MiriTro.Import
{
    public partial class frmImportSanad : Amin8Form
    {

        clsFaDB objFaDB;
        ClsUTExcel objUTExcel;
        /// <summary>
        /// Holds the sheet loaded in btnFile_Click. The Excel column list is rebuilt from it, and
        /// both BtnSurvey's inserts and FetchDateForImport read from it.
        /// </summary>
        DataTable dtExcelData = new DataTable();
        /// <summary>
        /// These four sets are created empty here. They are passed to the ClsUTExcel and clsFaDB
        /// calls in BtnSurvey_Click and FetchDateForImport.
        /// </summary>
        ClsColumnProperties ColPro__DB_ColumnName = new ClsColumnProperties();
        ClsColumnProperties ColPro__ExcelColumnName = new ClsColumnProperties();
        ClsColumnProperties ColPro__A_ColumnName = new ClsColumnProperties();
        ClsColumnProperties ColPro__A_ExcelColumnName = new ClsColumnProperties();
        List<viewMessage> ListMessage;
        clsShowMessage objShowMessage;

        private IContainer components;
        private BindingSource dsDBColumns;
        private BindingSource dsExcelColumns;
        private BindingSource dsAppointment;
        private BindingSource dsDataForImport;
        private NewUCGroupPanel newUCGroupPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private UCButton btnFile;
        private UCLabel lable1;
        public UCLabel labNameFile;
        private UCButton BtnSurvey;
        private SplitContainer splitContainer1;
        private NewAmin8DataGridView DGViewDataForImport;
        private Panel panel1;
        private UCButton btnCancel;
        private UCButton btnRegister;
        private OpenFileDialog openFileDialog1;
        private Amin8DataGridView DGViewShowExcelFile;
        private UCButton BtnAppointment;
        private SplitContainer splitContainer2;
        private TableLayoutPanel tableLayoutPanel2;
        private UCButton ucButton3;
        private NewAmin8DataGridView dGVDBColumns;
        private NewAmin8DataGridView dGVExcelColumns;
        private NewAmin8DataGridView DGVAppointment;
        private UCButton ucButton1;
        private UCButton BtnDelAppointment;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel2;
        private UCButton BtnMessage;

        Amin8BindingList<TableColumnSetting> listDBTableColumnSetting;
        Amin8BindingList<clsViewImportExcel> listViewImportExcel;
        Amin8BindingList<ImportColumnSetting> listAppointmentImportColumnSetting;
        /// <summary>
        /// Created by a field initializer, so it already exists when InitializeComponent binds
        /// dsDataForImport to it inside the constructor.
        /// </summary>
        Amin8BindingList<TFListAsnadResult> listDataForImport = new Amin8BindingList<TFListAsnadResult>();

        Amin8BindingList<TableColumnSetting> AListDBTableColumnSetting
        {
            get { return listDBTableColumnSetting; }
            // Assign through these properties rather than the backing fields. The setter also
            // rebinds the matching BindingSource, and a direct field write would leave the grid
            // showing the old list.
            set { listDBTableColumnSetting = value; dsDBColumns.DataSource = value; }
        }
        Amin8BindingList<clsViewImportExcel> AListViewImportExcel
        {
            get { return listViewImportExcel; }
            set { listViewImportExcel = value; dsExcelColumns.DataSource = value; }
        }
        Amin8BindingList<ImportColumnSetting> AListAppointmentImportColumnSetting
        {
            get { return listAppointmentImportColumnSetting; }
            set { listAppointmentImportColumnSetting = value; dsAppointment.DataSource = value; }
        }
        Amin8BindingList<TFListAsnadResult> dtDataForImport
        {
            get { return listDataForImport; }
            set { listDataForImport = value; dsDataForImport.DataSource = value; }
        }

        public string FileName { get; set; }
        public List<string> TableName
        {
            // Builds a new two-entry list on every get. Index 0 drives the column settings, the
            // duplicate check and the first insert, and index 1 receives the second insert.
            get { return new List<string> { "Asnad", "Asnad2" }; }
        }
        public Nullable<bool> InImport
        {
            // Never null. For example, after btnFile_Click puts a path in the label this is true,
            // and after SetDefaultValue or a completed import resets the label to "Excel Files" it
            // is false.
            get { return (labNameFile.Text == "Excel Files" ? false : true); }
        }
        public Nullable<bool> IsIdentity
        {
            // True when the auto-number box is unchecked. It is passed to both InsertNew calls in
            // BtnSurvey_Click.
            get { return !chkAutoNumber.Checked; }
        }

        /// <summary>
        /// Only builds the database and Excel helpers here. All grid data is loaded later, in the
        /// Shown handler.
        /// </summary>
        public frmImportSanad(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();

            objFaDB = new clsFaDB(pESetrr, pCurrentUsers);
            objUTExcel = new ClsUTExcel();

        }

        #region Event

        /// <summary>
        /// The order matters. fetchAppointment casts dsDBColumns.DataSource to a sequence, and
        /// until fetchTableColumnSetting assigns the list, that source is still the Type set in
        /// InitializeComponent, so the cast would throw.
        /// </summary>
        private void frmImportTel_Shown(object sender, EventArgs e)
        {
            DefineKey();
            ShowMessage();
            SetDefaultValue();
            fetchTableColumnSetting();
            SetGridTableColumnSetting();
            fetchAppointment();
        }

        #endregion

        #region Operation

        #region Method - Import Excel

        private void btnFile_Click(object sender, EventArgs e)
        {
            // An empty string means no file was picked, and in that case nothing on the form
            // changes.
            string temp = objUTExcel.GetFileName("Excel FIles|*.xls");
            // BtnSurvey reads the path back from openFileDialog1.FileName, so it is stored there
            // as well as in FileName.
            openFileDialog1.FileName = temp;

            if (temp != "")
            {
                labNameFile.Text = temp;
                // The file choice is locked until a registration or a completed row import enables
                // these controls again.
                btnFile.Enabled = false;
                labNameFile.Enabled = false;

                FileName = openFileDialog1.FileName;
                dtExcelData = objUTExcel.GetExcelAllTableToDataTable(FileName);
                // The Excel column list is filled from the loaded table's columns, so mapping can
                // start only after this point.
                FetcExcelColumn(dtExcelData);

                BtnAppointment.Enabled = true;
            }
        }

        #endregion

        #region Method - Apoointment

        private void BtnAppointment_Click(object sender, EventArgs e)
        {
            // Maps the current database row to the current sheet row. While a mapping is being
            // edited, registration stays disabled, and removing a mapping re-enables it.
            ColumnsAppointment(true);
            btnRegister.Enabled = false;
            BtnSurvey.Enabled = BtnDelAppointment.Enabled = true;
        }
        private void BtnDelAppointment_Click(object sender, EventArgs e)
        {
            ColumnsAppointment(false);
            btnRegister.Enabled = true;
        }

        #endregion

        #region Import Date For Import


        private void BtnMessage_Click(object sender, EventArgs e)
        {
            FetchDateForImport();
        }

        #endregion

        #region  Import Date For GL
        private void BtnSurvey_Click(object sender, EventArgs e)
        {
            ClsValidationMessage objMessage = new ClsValidationMessage();
            List<ClsValidationMessage> ListValidationMessage = new List<ClsValidationMessage>();

            // checks valid
            List<int> listnull;
            // The out list is received but not read in this method. Only the returned flag adds a
            // message.
            bool isError = objUTExcel.CheckExcelValidation(out listnull, openFileDialog1.FileName, ColPro__DB_ColumnName, InImport);
            if (isError)
            {
                objMessage.ParamMessage = "رکورد فوق فاقد نرخ ارز.";
                objMessage.ParamMessageType = MessageType.Error;
                objMessage.ParamInRow = 0;
                objMessage.ParamStatus = true;
                ListValidationMessage.Add(objMessage);
            }

            // detect duplicated records
            if (CheckDuplicated(ColPro__A_ColumnName, TableName[0]))
            {
                objMessage.ParamMessage = "-";
                objMessage.ParamMessageType = MessageType.Error;
                objMessage.ParamInRow = 0;
                objMessage.ParamStatus = true;
                ListValidationMessage.Add(objMessage);
            }
            if (CheckDuplicated(ColPro__ExcelColumnName, null))
            {
                objMessage.ParamMessage = "-";
                objMessage.ParamMessageType = MessageType.Error;
                objMessage.ParamInRow = 0;
                objMessage.ParamStatus = true;
                ListValidationMessage.Add(objMessage);
            }

            objUTExcel.GetCorrectExcelAppointment(ColPro__A_ExcelColumnName);

            // check valid column
            ClsUTCore prUTCore = new ClsUTCore();

            // Messages gathered above are passed in and shown to the user only when this returns
            // false. If it returns true, the import continues and those messages are dropped with
            // the local list.
            if (prUTCore.CheckExcelValidation(ColPro__A_ExcelColumnName, ListValidationMessage) == false)
            {
                viewMessage objviewMessage = new viewMessage()
                {
                    ListValidation = ListValidationMessage,
                    Text = "پیغام ها"
                };

                new Miscellaneous.frmShowMessage(EnSetrr.Default) { ParamviewMessage = objviewMessage }.ShowDialog();


                // The database column grid and the sheet column list are rebuilt from dtExcelData,
                // which brings back columns removed during mapping. The mapping entries themselves
                // are left as they are.
                fetchTableColumnSetting();
                SetGridTableColumnSetting();

                FetcExcelColumn(dtExcelData);
                SetGridExcelColumn();

                return;
            }

            // save
            SQLMess mess = new SQLMess();
            mess = objFaDB.InsertNew(dtExcelData, TableName[0], ColPro__A_ExcelColumnName, InImport, IsIdentity);
            // Only a duplicate result stops here. Any other result falls through to the next
            // table.
            if (mess.Result == SQLResult.Dup)
            {
                objMessage = new ClsValidationMessage();
                objMessage.ParamMessage = "-";
                objMessage.ParamMessageType = MessageType.Error;
                objMessage.ParamInRow = 0;
                objMessage.ParamStatus = true;
                ListValidationMessage.Add(objMessage);

                viewMessage objviewMessage = new viewMessage()
                {
                    ListValidation = ListValidationMessage,
                    Text = "پیغام ها"
                };

                new Miscellaneous.frmShowMessage(EnSetrr.Default) { ParamviewMessage = objviewMessage }.ShowDialog();


                fetchTableColumnSetting();
                SetGridTableColumnSetting();

                FetcExcelColumn(dtExcelData);
                SetGridExcelColumn();

                return;
            }
            // TableName always has two entries, so the second table is always written when the
            // first insert is not reported as duplicate. A duplicate from the second stops the import
            // the same way.
            if (TableName.Count > 1)
            {
                mess = objFaDB.InsertNew(dtExcelData, TableName[1], ColPro__A_ExcelColumnName, InImport, IsIdentity);
                if (mess.Result == SQLResult.Dup)
                {
                    objMessage = new ClsValidationMessage();
                    objMessage.ParamMessage = "-";
                    objMessage.ParamMessageType = MessageType.Error;
                    objMessage.ParamInRow = 0;
                    objMessage.ParamStatus = true;
                    ListValidationMessage.Add(objMessage);
                    new Miscellaneous.frmShowMessage(EnSetrr.Default) { ParamviewMessage = new viewMessage() { ListValidation = ListValidationMessage, Text = "پیغام ها" } }.ShowDialog();
                    return;
                }
            }

            // Reached only when neither insert reported a duplicate. The mapping buttons are
            // turned off and the row-import step is enabled.
            ShowMessage();
            BtnSurvey.Enabled = false;
            BtnAppointment.Enabled = false;
            BtnDelAppointment.Enabled = false;
            BtnMessage.Enabled = true;
        }

        #endregion

        #region Method - Register

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Commits any pending new row in the list before each item's Save runs.
            dtDataForImport.EndNew(dtDataForImport.Position);
            foreach (var z in dtDataForImport)
                z.Save();
            new Miscellaneous.frmShowMessage(EnSetrr.Default) { ShowMessageKey = "MSGRecord" }.ShowDialog();
            // Puts the form back to the no-file state. That turns InImport back to false and lets
            // the user choose another file.
            labNameFile.Text = "Excel Files";
            this.FileName = "";
            btnFile.Enabled = true;
            labNameFile.Enabled = true;


            ClearDateForImport();

        }
        #endregion

        #region Method - Cancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears the file name and the import list and disables the step buttons. btnFile and
            // the file label keep their current enabled state.
            SetDefaultValue();
        }
        #endregion

        #region Method - SetDefaultValue
        private void SetDefaultValue()
        {
            labNameFile.Text = "Excel Files";
            this.FileName = "";
            ClearDateForImport();
        }
        #endregion

        #endregion

        #region [DGVDBColumns]

        private void fetchTableColumnSetting()
        {
            // Loads the target table's column settings ordered by Priority, and the grid shows
            // them in that order.
            AListDBTableColumnSetting = new Amin8BindingList<TableColumnSetting>(objFaDB.FetchTableColumnSetting(TableName[0]).OrderBy(t => t.Priority).ToList());
        }
        /// <summary>
        /// Builds the grid's filter predicate, where an empty filter string matches every row. Both
        /// column-name keys search the raw column name and its description, so filtering on "Acc"
        /// matches either one. Any other property is looked up by name in the row's Properties.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<TableColumnSetting, bool>> filterMethodDB(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "__ColumnName": return z => filterString == "" || z._DBColumnName.Contains(filterString) || z._DBColumnDesc.Contains(filterString);
                case "_ColumnName": return z => filterString == "" || z._DBColumnName.Contains(filterString) || z._DBColumnDesc.Contains(filterString);
                default: return z => (filterString == "") || z.Properties[propertyName].Contains(filterString);
            }
        }


        private void SetGridTableColumnSetting()
        {
            dGVDBColumns.DataSource = dsDBColumns;
            // Beyond the default view, the raw metadata columns are hidden and only _ColumnName is
            // left visible.
            dGVDBColumns.SetDefaultView();
            dGVDBColumns.SetDefaultFilter("__ColumnName");

            dGVDBColumns.Columns["_DBColumnDesc"].Visible = false;
            dGVDBColumns.Columns["_DBColumnName"].Visible = false;
            dGVDBColumns.Columns["DataType"].Visible = false;
            dGVDBColumns.Columns["MaxLength"].Visible = false;
            dGVDBColumns.Columns["IsNullable"].Visible = false;
            dGVDBColumns.Columns["IsIdentity"].Visible = false;
            dGVDBColumns.Columns["IsForeignKey"].Visible = false;
            dGVDBColumns.Columns["_ColumnName"].Visible = true;
        }
        #endregion

        #region [DGVExcelColumns]

        /// <summary>
        /// Adds one entry per sheet column, holding its name and the full .NET type name of its
        /// DataType. A sheet with no columns gives an empty list.
        /// </summary>
        void FetcExcelColumn(DataTable dt)
        {
            DataColumn c;
            AListViewImportExcel = new Amin8BindingList<clsViewImportExcel>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                c = dt.Columns[i];
                AListViewImportExcel.Add(new clsViewImportExcel { ColumnName = c.ColumnName, DataType = c.DataType.ToString() });
            }
        }

        public System.Linq.Expressions.Expression<Func<clsViewImportExcel, bool>> filterMethodExcelColumns(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                // An empty filter matches every column. Otherwise it keeps names that contain the
                // filter text, compared case-sensitively as string.Contains does.
                case "ColumnName": return z => filterString == "" || z.ColumnName.Contains(filterString);
                default: return z => (filterString == "") || z.Properties[propertyName].Contains(filterString);
            }
        }

        private void SetGridExcelColumn()
        {
            dsExcelColumns.DataSource = AListViewImportExcel;
            dGVExcelColumns.DataSource = dsExcelColumns;
            dGVExcelColumns.SetDefaultView();
            dGVExcelColumns.SetDefaultFilter("ColumnName");
        }

        #endregion

        #region [DGVAppointment]

        /// <summary>
        /// With Add true, pairs the current database row with the current sheet row. If a mapping
        /// entry already exists for that database column, only its sheet name and type are
        /// overwritten and the sheet column stays listed. Otherwise a new entry is added and the
        /// sheet column is removed from the list, so it cannot be picked twice. With Add false, the
        /// sheet column goes back to the list and the entry's sheet fields are blanked.
        /// </summary>
        void ColumnsAppointment(Boolean Add)
        {
            clsViewImportExcel r;
            ImportColumnSetting tpDB;
            if (Add)
            {
                // Both grids need a selected row, otherwise the click does nothing.
                if (dGVDBColumns.CurrentRow == null || dGVExcelColumns.CurrentRow == null)
                    return;

                tpDB = AListAppointmentImportColumnSetting.FirstOrDefault(z => z.DB_ColumnName == dGVDBColumns.CurrentRow.Cells[DataBindingType._ColumnName.ToString()].Value.ToString());
                if (tpDB != null)
                {
                    tpDB.ExcelColumnName = dGVExcelColumns.CurrentRow.Cells["ColumnName"].Value.ToString();
                    tpDB.ExcelColumnDataType = dGVExcelColumns.CurrentRow.Cells["DataType"].Value.ToString();
                    return;
                }
                AListAppointmentImportColumnSetting.Add(new ImportColumnSetting
                    {
                        DB_ColumnName = dGVDBColumns.CurrentRow.Cells[DataBindingType._ColumnName.ToString()].Value.ToString(),
                        ExcelColumnName = dGVExcelColumns.CurrentRow.Cells["ColumnName"].Value.ToString(),
                        ExcelColumnDataType = dGVExcelColumns.CurrentRow.Cells["DataType"].Value.ToString(),
                    });

                r = (clsViewImportExcel)dGVExcelColumns.CurrentRow.DataBoundItem;
                AListViewImportExcel.Remove(r);
            }
            else
            {
                // The removal is keyed on the row selected in the database column grid. The
                // mapping grid only needs to have some row selected.
                if (dGVDBColumns.CurrentRow == null || DGVAppointment.CurrentRow == null)
                    return;

                tpDB = AListAppointmentImportColumnSetting.FirstOrDefault(z => z.DB_ColumnName == dGVDBColumns.CurrentRow.Cells[DataBindingType._ColumnName.ToString()].Value.ToString());
                if (tpDB != null)
                {
                    AListViewImportExcel.Add(new clsViewImportExcel
                    {
                        ColumnName = tpDB.ExcelColumnName,
                        DataType = tpDB.ExcelColumnDataType
                    });
                    // The entry stays in the list with empty sheet fields. FetchDateForImport
                    // treats an empty name as unmapped.
                    tpDB.ExcelColumnName = "";
                    tpDB.ExcelColumnDataType = "";
                }
            }
        }

        private void fetchAppointment()
        {
            // This is the same list that fetchTableColumnSetting assigned, read back through the
            // BindingSource.
            List<DataBaseControlers.TableColumnSetting> data = ((IEnumerable<DataBaseControlers.TableColumnSetting>)dsDBColumns.DataSource).ToList();
            List<ImportColumnSetting> tpImportColumnSetting = new List<ImportColumnSetting>();
            // Each entry starts with no sheet column, so nothing is imported for a column until
            // the user maps it.
            data.ForEach(z => tpImportColumnSetting.Add(new ImportColumnSetting
            {
                DB_ColumnName = z.__ColumnName,
                DBColumnDesc = z._DBColumnDesc,
                ExcelColumnName = "",
                ExcelColumnDataType = "",
                Required = z.IsNullable == "fa_IR" ? true : false
            }));
            AListAppointmentImportColumnSetting = new Amin8BindingList<ImportColumnSetting>(tpImportColumnSetting);
        }

        public System.Linq.Expressions.Expression<Func<ImportColumnSetting, bool>> filterMethodAppointment(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                // Any property is filtered through the entry's Properties lookup by name, and an
                // empty filter matches every entry.
                default: return z => (filterString == "") || z.Properties[propertyName].Contains(filterString);
            }
        }

        private void SetGridImportColumnSetting()
        {
            // Applies the same data source, filter and column visibility to the database column
            // grid as SetGridTableColumnSetting.
            dGVDBColumns.DataSource = dsDBColumns;
            dGVDBColumns.SetDefaultView();
            dGVDBColumns.SetDefaultFilter("__ColumnName");

            dGVDBColumns.Columns["_DBColumnDesc"].Visible = false;
            dGVDBColumns.Columns["_DBColumnName"].Visible = false;
            dGVDBColumns.Columns["DataType"].Visible = false;
            dGVDBColumns.Columns["MaxLength"].Visible = false;
            dGVDBColumns.Columns["IsNullable"].Visible = false;
            dGVDBColumns.Columns["IsIdentity"].Visible = false;
            dGVDBColumns.Columns["IsForeignKey"].Visible = false;
            dGVDBColumns.Columns["_ColumnName"].Visible = true;
        }
        #endregion

        #region [DGVDateForimport]

        private void FetchDateForImport()
        {
            ImportColumnSetting tpEl;
            // One TFListAsnadResult is built per sheet row by reflection. Each public property is
            // filled from its mapped sheet column, or set to null when there is no mapping or the
            // name is empty.
            foreach (DataRow row in dtExcelData.Rows)
            {
                TFListAsnadResult item = new TFListAsnadResult();
                PropertyInfo[] pis = item.GetType().GetProperties();
                foreach (PropertyInfo property in pis)
                {
                    // These properties are never taken from the sheet and keep the values a new
                    // TFListAsnadResult starts with.
                    if (property.Name == "ID" || 
                        property.Name == "CreateUser" || 
                        property.Name == "CreateDate" ||
                         property.Name == "Mode" ||
                          property.Name == "ExtraProperties" ||
                           property.Name == "BatchID" ||
                            property.Name == "UPath" 
                        )
                        continue;

                    tpEl = AListAppointmentImportColumnSetting.FirstOrDefault(z => z.DB_ColumnName == property.Name);

                    if (tpEl != null && tpEl.ExcelColumnName != "")
                    {
                        // The cell value is passed to SetValue as it is, with no conversion in
                        // this method.
                        property.SetValue(item, row[tpEl.ExcelColumnName], null);
                    }
                    else
                        property.SetValue(item, null, null);
                }
                // Rows are de-duplicated on the sheet's own "_HLines" and "_HRef" cells, not on
                // the mapped properties, so the sheet must have both columns. For example, a
                // second row with _HLines 3 and _HRef 10 is skipped once an item with 3 and 10 is
                // already listed.
                if (!dtDataForImport.Any(z => z._HLines == UserHelper.cint(row["_HLines"]) && z._HRef == UserHelper.cint(row["_HRef"])))
                    dtDataForImport.Add(item);
            }

            // save data
            SQLMess mess = objFaDB.InsertNew(dtDataForImport, ColPro__A_ColumnName);

            // On a duplicate or a failure, the built list and the form state are left in place, so
            // the user sees the rows and can try again.
            if (mess.Result == SQLResult.Dup)
            {
                new Miscellaneous.frmShowMessage(EnSetrr.Default)
                {
                    ShowType = EnShowType.ForDialog,
                    ShowButton = MessageBoxButtons.OK,
                    ShowMessageKey = "MSGUnique"
                }.ShowDialog();

                return;
            }
            if (mess.Result == SQLResult.Failed)
            {
                List<ClsValidationMessage> ListValidationMessage = new List<ClsValidationMessage>();
                ClsValidationMessage objMessage;
                objMessage = new ClsValidationMessage();
                objMessage.ParamMessage = GlobalRes.GetResourceWordDefault("MSGAlert", "خطا دربازخوانی اطلاعات");
                objMessage.ParamMessageType = MessageType.Error;
                objMessage.ParamInRow = 0;
                objMessage.ParamStatus = true;
                ListValidationMessage.Add(objMessage);


                viewMessage objviewMessage = new viewMessage()
                {
                    ListValidation = ListValidationMessage,
                    Text = "پیغام ها"
                };

                new Miscellaneous.frmShowMessage(EnSetrr.Default) { ParamviewMessage = objviewMessage }.ShowDialog();

                return;
            }
            // The success path resets the form the same way btnRegister_Click does.
            new Miscellaneous.frmShowMessage(EnSetrr.Default) { ShowMessageKey = "MSGRecord" }.ShowDialog();
            labNameFile.Text = "Excel Files";
            this.FileName = "";
            btnFile.Enabled = true;
            labNameFile.Enabled = true;

            ClearDateForImport();
        }
        private void ClearDateForImport()
        {
            // Any pending new row at the current position is discarded before the list is emptied.
            // All four step buttons are then turned off, so the mapping steps need a new file.
            dtDataForImport.CancelNew(dtDataForImport.Position);
            dtDataForImport.Clear();
            BtnSurvey.Enabled = false;
            BtnAppointment.Enabled = false;
            BtnDelAppointment.Enabled = false;
            BtnMessage.Enabled = false;
        }

        public System.Linq.Expressions.Expression<Func<TFListAsnadResult, bool>> filterMethodDataForImport(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                // Filters import rows through their Properties lookup by the given name, and an
                // empty filter matches every row.
                default: return z => (filterString == "") || z.Properties[propertyName].Contains(filterString);
            }
        }

        private void SetGridDateForImport()
        {
            // Rebinds the sheet column grid with the "__ColumnName" filter key and hides the
            // metadata columns on the database column grid.
            dGVExcelColumns.DataSource = dsExcelColumns;
            dGVExcelColumns.SetDefaultView();
            dGVExcelColumns.SetDefaultFilter("__ColumnName");

            dGVDBColumns.Columns["_DBColumnDesc"].Visible = false;
            dGVDBColumns.Columns["_DBColumnName"].Visible = false;
            dGVDBColumns.Columns["DataType"].Visible = false;
            dGVDBColumns.Columns["MaxLength"].Visible = false;
            dGVDBColumns.Columns["IsNullable"].Visible = false;
            dGVDBColumns.Columns["IsIdentity"].Visible = false;
            dGVDBColumns.Columns["IsForeignKey"].Visible = false;
        } 
        #endregion

        #region [Check for Errors and in between rows Duplications ]
        /// <summary>
        /// Returns true when duplicates are found for the given columns
        /// </summary>
        private bool CheckDuplicated(ClsColumnProperties pColumns, string TableName)
        {
            // Any returned row counts as a duplicate, so a single row is enough to return true.
            DataTable dt = objFaDB.FetchDuplicatedColumns(pColumns, TableName);
            if (dt.Rows.Count == 0)
            { return false; }
            else
            { return true; }
        } 
        #endregion

        #region Method - Show Message
        private void ShowMessage()
        {
            // Pairs each of the seven step buttons once with its caption and once with its control
            // name. The list is handed to clsShowMessage together with the file label and the
            // form's tooltip. BtnSurvey_Click rebuilds it after a successful insert.
            List<ClsControlProperty> objListCP = new List<ClsControlProperty>
                {
                    new ClsControlProperty(BtnSurvey,BtnSurvey.Text),
                    new ClsControlProperty(BtnAppointment,BtnAppointment.Text),
                    new ClsControlProperty(BtnDelAppointment,BtnDelAppointment.Text),
                    new ClsControlProperty(BtnMessage,BtnMessage.Text),
                    new ClsControlProperty(btnRegister,btnRegister.Text),
                    new ClsControlProperty(btnFile,btnFile.Text),
                    new ClsControlProperty(btnCancel,btnCancel.Text),
                    new ClsControlProperty(BtnSurvey,BtnSurvey.Name),
                    new ClsControlProperty(BtnAppointment,BtnAppointment.Name),
                    new ClsControlProperty(BtnDelAppointment,BtnDelAppointment.Name),
                    new ClsControlProperty(BtnMessage,BtnMessage.Name),
                    new ClsControlProperty(btnRegister,btnRegister.Name),
                    new ClsControlProperty(btnFile,btnFile.Name),
                    new ClsControlProperty(btnCancel,btnCancel.Name)
                 };
            objShowMessage = new clsShowMessage(labNameFile, objListCP, this.ToolTip1);
        }
        #endregion

        #region صفحه کلید

        /// <summary>
        /// تابع تعریف کلیدهای صفحه
        /// </summary>
        private void DefineKey()
        {
            CLKeyPress objKeyPress;

            objKeyPress = new CLKeyPress();
            // The left arrow moves forward and the right arrow moves back, matching the
            // right-to-left layout set in InitializeComponent.
            objKeyPress.sKey = Keys.Left;
            objKeyPress.sModifiers = Keys.None;
            // The handler is stored by its name as a string, so renaming DoNext, DoPre or DoExit
            // means changing these strings as well.
            objKeyPress.MethodName = "DoNext";
            objKeyDownList.Add(objKeyPress);

            objKeyPress = new CLKeyPress();
            objKeyPress.sKey = Keys.Right;
            objKeyPress.sModifiers = Keys.None;
            objKeyPress.MethodName = "DoPre";
            objKeyDownList.Add(objKeyPress);

            //--------EXIT : Escape
            objKeyPress = new CLKeyPress();
            objKeyPress.sKey = Keys.Escape;
            objKeyPress.sModifiers = Keys.None;
            objKeyPress.MethodName = "DoExit";
            objKeyDownList.Add(objKeyPress);
        }

        /// <summary>
        /// تابع متد پیش در صفحه
        /// </summary>
        private void DoPre()
        {
            FindNextPreControl(false);
        }

        /// <summary>
        /// تابع متد باز در صفحه
        /// </summary>
        private void DoNext()
        {
            FindNextPreControl(true);
        }

        /// <summary>
        /// تابع متد خروج در صفحه
        /// </summary>
        private void DoExit()
        {
            // Escape is bound here and closes the form without saving anything.
            this.Close();
        }

        #endregion صفحه کلید

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the four BindingSources created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, wires every click handler and the Shown handler, and sets the
        /// button names that ShowMessage passes on. The first three BindingSources start out bound
        /// to a Type and only get real lists when the A-prefixed properties are assigned.
        /// splitContainer1 is added before the top and bottom panels so that, as the Fill-docked
        /// control, it takes only the space those two leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dsDBColumns = new BindingSource(this.components);
            this.dsExcelColumns = new BindingSource(this.components);
            this.dsAppointment = new BindingSource(this.components);
            this.dsDataForImport = new BindingSource(this.components);
            this.newUCGroupPanel1 = new NewUCGroupPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnFile = new UCButton();
            this.lable1 = new UCLabel();
            this.labNameFile = new UCLabel();
            this.BtnSurvey = new UCButton();
            this.splitContainer1 = new SplitContainer();
            this.DGViewDataForImport = new NewAmin8DataGridView();
            this.panel1 = new Panel();
            this.btnCancel = new UCButton();
            this.btnRegister = new UCButton();
            this.openFileDialog1 = new OpenFileDialog();
            this.DGViewShowExcelFile = new Amin8DataGridView();
            this.BtnAppointment = new UCButton();
            this.splitContainer2 = new SplitContainer();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.ucButton3 = new UCButton();
            this.dGVDBColumns = new NewAmin8DataGridView();
            this.dGVExcelColumns = new NewAmin8DataGridView();
            this.DGVAppointment = new NewAmin8DataGridView();
            this.ucButton1 = new UCButton();
            this.BtnDelAppointment = new UCButton();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.BtnMessage = new UCButton();

            this.btnFile.Click += new EventHandler(this.btnFile_Click);
            this.BtnSurvey.Click += new EventHandler(this.BtnSurvey_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.BtnAppointment.Click += new EventHandler(this.BtnAppointment_Click);
            this.BtnDelAppointment.Click += new EventHandler(this.BtnDelAppointment_Click);
            this.BtnMessage.Click += new EventHandler(this.BtnMessage_Click);
            this.Shown += new EventHandler(this.frmImportTel_Shown);
            // layout: the file and the steps above, the table's, the sheet's and the mapped columns, the rows to import, the register
            foreach (var b in new[] { btnFile, BtnSurvey, BtnAppointment, BtnDelAppointment, BtnMessage, btnRegister, btnCancel })
                b.Name = b == btnFile ? "btnFile" : b == BtnSurvey ? "BtnSurvey" : b == BtnAppointment ? "BtnAppointment" : b == BtnDelAppointment ? "BtnDelAppointment" : b == BtnMessage ? "BtnMessage" : b == btnRegister ? "btnRegister" : "btnCancel";
            btnFile.Text = "انتخاب فایل"; BtnSurvey.Text = "بررسی"; BtnAppointment.Text = "تطبیق"; BtnDelAppointment.Text = "حذف تطبیق"; BtnMessage.Text = "بارگذاری"; btnRegister.Text = "ثبت"; btnCancel.Text = "انصراف";
            lable1.Text = "فایل:"; labNameFile.Name = "labNameFile"; labNameFile.AutoSize = true;
            dsDBColumns.DataSource = typeof(TableColumnSetting); dsExcelColumns.DataSource = typeof(clsViewImportExcel); dsAppointment.DataSource = typeof(ImportColumnSetting); dsDataForImport.DataSource = listDataForImport;
            dGVDBColumns.DataSource = dsDBColumns; dGVExcelColumns.DataSource = dsExcelColumns; DGVAppointment.DataSource = dsAppointment; DGViewDataForImport.DataSource = dsDataForImport;
            dGVDBColumns.Name = "dGVDBColumns"; dGVExcelColumns.Name = "dGVExcelColumns"; DGVAppointment.Name = "DGVAppointment"; DGViewDataForImport.Name = "DGViewDataForImport";
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            top.Controls.AddRange(new Control[] { lable1, labNameFile, btnFile, BtnSurvey, BtnAppointment, BtnDelAppointment, BtnMessage });
            tableLayoutPanel2.Dock = DockStyle.Fill; tableLayoutPanel2.ColumnCount = 3;
            foreach (var g in new DataGridView[] { dGVDBColumns, dGVExcelColumns, DGVAppointment }) { g.Dock = DockStyle.Fill; tableLayoutPanel2.Controls.Add(g); }
            splitContainer1.Dock = DockStyle.Fill; splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(tableLayoutPanel2); DGViewDataForImport.Dock = DockStyle.Fill; splitContainer1.Panel2.Controls.Add(DGViewDataForImport);
            panel1.Dock = DockStyle.Bottom; panel1.Height = 36;
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.AddRange(new Control[] { btnRegister, btnCancel, chkAutoNumber }); panel1.Controls.Add(bottom);
            this.ClientSize = new System.Drawing.Size(900, 560); this.RightToLeft = RightToLeft.Yes; this.Text = "ورود اسناد از اکسل";
            this.Controls.Add(splitContainer1); this.Controls.Add(top); this.Controls.Add(panel1);
        }
    }
}
