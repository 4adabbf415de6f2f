/*
 * Lets a user pick an Excel workbook, pair its sheet columns with the columns of a database table,
 * and send the sheet rows to that table. The survey button drives the main pass. It loads the
 * table's column settings, which also set TableName, reads the sheet into a DataTable and lists
 * its columns. It then rebuilds the pairings, builds the rows to send, and binds all four grids.
 * Pairings are added from ticked, selected rows in the two column grids. Register turns the built
 * rows back into a DataTable and hands it, with TableName and the two flags, to the database
 * layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Windows.Forms.VisualStyles;
using SortableBindingList;

namespace Elsanex.MiriTro.Import
{
    public class frmImportSerial : Amin8Form
    {
        /// <summary>
        /// Database facade made per EnSetrr value and user in the constructor; it reads the column
        /// settings and runs the import.
        /// </summary>
        private Facets.clsFaDB objFaDB;
        private Utilities.ClsUTExcel objUTExcel;

        /// <summary>
        /// Sheet contents from the last survey; FetchDateForImport reads its cells by the sheet
        /// column names stored in the pairings.
        /// </summary>
        private System.Data.DataTable dtExcelData;
        private Utilities.ClsColumnProperties ColPro__DB_ColumnName;
        private Utilities.ClsColumnProperties ColPro__ExcelColumnName;

        private Utilities.ClsColumnProperties ColPro__A_ColumnName;
        private Utilities.ClsColumnProperties ColPro__A_ExcelColumnName;

        /// <summary>
        /// Messages only accumulate in this class and are never removed, so the count shown on
        /// BtnMessage covers every message since the form opened.
        /// </summary>
        private List<viewMessage> ListMessage;
        private clsShowMessage objShowMessage;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource dsDBColumns;
        private System.Windows.Forms.BindingSource dsExcelColumns;
        private System.Windows.Forms.BindingSource dsAppointment;
        private System.Windows.Forms.BindingSource dsDataForImport;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton btnFile;
        private UserControls.UCLabel lable1;
        public UserControls.UCLabel labNameFile;
        private UserControls.UCButton BtnSurvey;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NewAmin8DataGridView DGViewDataForImport;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnRegister;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Amin8DataGridView DGViewShowExcelFile;
        private UserControls.UCButton BtnAppointment;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private UserControls.UCButton ucButton3;
        private NewAmin8DataGridView dGVDBColumns;
        private NewAmin8DataGridView dGVExcelColumns;
        private NewAmin8DataGridView DGVAppointment;
        private UserControls.UCButton ucButton1;
        private UserControls.UCButton BtnDelAppointment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel2;
        private UserControls.UCButton BtnMessage;
        private System.Windows.Forms.Panel panel3;

        private Amin8BindingList<TableColumnSetting> listDBTableColumnSetting;
        private Amin8BindingList<clsViewImportExcel> listViewImportExcel;
        /// <summary>
        /// Unlike the other three lists, this one exists before any survey, because
        /// fetchAppointment and FetchDateForImport read its Count on the first pass.
        /// </summary>
        private Amin8BindingList<ImportColumnSetting> listAppointmentImportColumnSetting = new Amin8BindingList<ImportColumnSetting>();
        /// <summary>
        /// Stays null until the first survey; btnRegister_Click checks for that.
        /// </summary>
        private Amin8BindingList<tozih> listDataForImport;

        private Amin8BindingList<TableColumnSetting> AListDBTableColumnSetting
        {
            get { return listDBTableColumnSetting; }
            set { listDBTableColumnSetting = value; }
        }

        private Amin8BindingList<clsViewImportExcel> AListViewImportExcel
        {
            get { return listViewImportExcel; }
            set { listViewImportExcel = value; }
        }

        private Amin8BindingList<ImportColumnSetting> AListAppointmentImportColumnSetting
        {
            get { return listAppointmentImportColumnSetting; }
            set { listAppointmentImportColumnSetting = value; }
        }

        private Amin8BindingList<tozih> dtDataForImport
        {
            get { return listDataForImport; }
            set { listDataForImport = value; }
        }

        /// <summary>
        /// Set only by btnFile_Click; the survey and register handlers test that this path exists
        /// before reading the sheet.
        /// </summary>
        public string FileName { get; set; }
        // Table Name
        public string TableName { get; private set; }
        /// <summary>
        /// InImport and IsIdentity have no setter and no initializer, so both stay null and are
        /// passed unchanged to the column-setting query and to the import call.
        /// </summary>
        public bool? InImport { get; }
        public bool? IsIdentity { get; }

        public frmImportSerial(EnSetrr pESetrr, user pCurrentUsers)
        {
            SetrrEnum = pESetrr;
            Application.DoEvents();
            InitializeComponent();
            objFaDB = new Facets.clsFaDB(pESetrr, pCurrentUsers);
            objUTExcel = new Utilities.ClsUTExcel();

            ListMessage = new List<viewMessage>();

            DefineKey();
        }

        private void frmImportSerial_Shown(object sender, EventArgs e)
        {
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            // FilterIndex is one-based, so 1 preselects the .xls entry.
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls|XLSX files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            // FileName changes only on OK, so cancelling the dialog keeps the previously chosen
            // path.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileName = openFileDialog1.FileName;
                labNameFile.Text = FileName;
            }
        }

        private void BtnAppointment_Click(object sender, EventArgs e)
        {
            ColumnsAppointment(true);
        }

        private void BtnDelAppointment_Click(object sender, EventArgs e)
        {
            ColumnsAppointment(false);
        }

        private void BtnMessage_Click(object sender, EventArgs e)
        {
            ShowMessage();
        }

        private void BtnSurvey_Click(object sender, EventArgs e)
        {
            // Until a file is open there is no sheet to survey, as Register also says.
            if (!File.Exists(FileName))
            {
                MessageBox.Show("ابتدا فایل اکسل را بازکنید", "فایل باز نمیباشد");
                return;
            }
            // Order matters: this sets TableName and the DB column list that fetchAppointment
            // walks; FetcExcelColumn must follow GetExcelData because it lists that DataTable's
            // columns; FetchDateForImport needs both dtExcelData and the pairings rebuilt just
            // before it.
            fetchTableColumnSetting();
            dtExcelData = objUTExcel.GetExcelData(FileName);
            FetcExcelColumn(dtExcelData);
            fetchAppointment();
            FetchDateForImport();

            ShowMessage();

            // Binding comes last so each grid sees the lists rebuilt above; the pairing grid's
            // combo boxes draw their choices from the DB and sheet column lists.
            SetGridTableColumnSetting();
            SetGridExcelColumn();
            SetGridImportColumnSetting();
            SetGridDateForImport();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!File.Exists(FileName))
            {
                MessageBox.Show("ابتدا فایل اکسل را بازکنید", "فایل باز نمیباشد");
                // With no file, the chooser opens and the handler returns, so the user must press
                // Register again after choosing.
                btnFile_Click(sender, e);
                return;
            }

            // Null before any survey, and empty when a survey found no pairings.
            if (dtDataForImport == null || dtDataForImport.Count() <= 0)
            {
                DoMessage(30, MesgBoxIcon.Warning, "اطلاعاتی جهت ذخیره سازی وجود ندارد");
                return;
            }

            // The bound rows go back into a DataTable for the database layer; dt is passed by ref,
            // so that layer may replace it.
            DataTable dt = objFaDB.FunctionBL.fnDataSetToDataTable(dtDataForImport);
            objFaDB.u_qg_xx_import(ref dt, TableName, InImport, IsIdentity);

            ShowMessage();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoNext();
        }

        private void SetDefaultValue()
        {
        }

        /// <summary>
        /// Reads the table's column settings using the two flags, keeps them as a bindable list,
        /// and takes TableName from the first row; an empty result makes the Rows[0] lookup throw.
        /// </summary>
        private void fetchTableColumnSetting()
        {
            DataTable dt = objFaDB.u_qg_xx_GetListTableColumnSetting(InImport, IsIdentity);

            AListDBTableColumnSetting = objFaDB.FunctionBL.fnDataTableToBindingList<TableColumnSetting>(dt);

            TableName = dt.Rows[0]["TableName"].ToString();
        }

        /// <summary>
        /// Builds a row filter for the DB column grid. Only TableColumnSettingID has real tests:
        /// stratsWith gives a prefix match and equals an exact match. Any other operand on it, and
        /// every other property, gives a filter that keeps all rows. Example:
        /// ("TableColumnSettingID", "12", stratsWith) keeps "123" and drops "212".
        /// </summary>
        public Expression<Func<TableColumnSetting, bool>> filterMethodDB(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<TableColumnSetting, bool>> rEx = null;
            switch (propertyName)
            {
                case "TableColumnSettingID":
                    switch (filterOperand)
                    {
                        case FilterOperand.stratsWith:
                            rEx = (v) => v.TableColumnSettingID.StartsWith(filterString);
                            break;
                        case FilterOperand.equals:
                            rEx = (v) => v.TableColumnSettingID == filterString;
                            break;
                        default:
                            rEx = (v) => true;
                            break;
                    }
                    break;
                default:
                    switch (filterOperand)
                    {
                        case FilterOperand.stratsWith:
                            rEx = (v) => true;
                            break;
                        default:
                            rEx = (v) => true;
                            break;
                    }
                    break;
            }
            return rEx;
        }

        private void SetGridTableColumnSetting()
        {
            dsDBColumns.DataSource = AListDBTableColumnSetting;

            dGVDBColumns.AutoGenerateColumns = false;

            DataGridViewComboBoxColumn Column_DBColumns_DB_ColumnName = (DataGridViewComboBoxColumn)dGVDBColumns.Columns["Column_DBColumns_DB_ColumnName"];
            // The combo column's fixed items are cleared so its choices come only from the bound
            // list, where ColumnName serves as both the shown text and the stored value.
            Column_DBColumns_DB_ColumnName.Items.Clear();
            Column_DBColumns_DB_ColumnName.DataSource = AListDBTableColumnSetting;
            Column_DBColumns_DB_ColumnName.DisplayMember = "ColumnName";
            Column_DBColumns_DB_ColumnName.ValueMember = "ColumnName";

            ParentBindingSource_SetBindingSource(AListDBTableColumnSetting, dGVDBColumns);

            SetColumnProperties();
        }

        /// <summary>
        /// Makes one entry per sheet column, in order and numbered from zero. Each entry takes the
        /// sheet header as FieldNameExcel, the full .NET type name as clmType and the file path as
        /// ImportID, and DB_ColumnName starts null. Example: headers Code and Qty give entries 0
        /// Code and 1 Qty, with a type name such as System.String.
        /// </summary>
        private void FetcExcelColumn(DataTable dt)
        {
            int i;
            AListViewImportExcel = new Amin8BindingList<clsViewImportExcel>();
            for (i = 0; i < dt.Columns.Count; i++)
            {
                clsViewImportExcel cl = new clsViewImportExcel();
                cl.ImportID = FileName;
                cl.clmNumber = i;
                cl.FieldNameExcel = dt.Columns[i].ColumnName;
                cl.DB_ColumnName = null;
                cl.clmType = dt.Columns[i].DataType.ToString();

                AListViewImportExcel.Add(cl);
            }
        }

        /// <summary>
        /// ايجاد فيلتر مختلف براي گريد
        /// </summary>
        /// <param name="propertyName">نام فيلد</param>
        /// <param name="filterString">مقدار مورد جستجو</param>
        /// <param name="filterOperand">عملگر جستجو</param>
        /// <returns></returns>
        public Expression<Func<clsViewImportExcel, bool>> filterMethodExcelColumns(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<clsViewImportExcel, bool>> rEx = null;
            switch (propertyName)
            {
                default:
                    switch (filterOperand)
                    {
                        default:
                            rEx = (v) => true;
                            break;
                    }
                    break;
            }
            return rEx;
        }

        private void SetGridExcelColumn()
        {
            dsExcelColumns.DataSource = AListViewImportExcel;

            dGVExcelColumns.AutoGenerateColumns = false;

            ParentBindingSource_SetBindingSource(AListViewImportExcel, dGVExcelColumns);

            SetColumnProperties();
        }

        /// <summary>
        /// For each selected DB grid row that is also ticked, and each selected, ticked sheet grid
        /// row when Add is true, adds one pairing unless that DB and sheet column pair already
        /// exists. Example: selecting and ticking DB rows A and B and sheet row X adds A–X and B–X;
        /// running it again adds nothing. When Add is false, no pairing is added.
        /// </summary>
        private void ColumnsAppointment(bool Add)
        {
            Func<clsViewImportExcel, bool> filterMethodDB_clsVIE;
            Func<ImportColumnSetting, bool> filterMethodDB_ICS;
            foreach (DataGridViewRow v in dGVDBColumns.SelectedRows)
            {
                // A null check cell counts as unticked, so a row needs both selection and a tick
                // to take part.
                if (v.Cells["Column_DBColumns_Column1"].Value == null || Convert.ToBoolean(v.Cells["Column_DBColumns_Column1"].Value) == false)
                    continue;

                string DB_ColumnName = v.Cells["Column_DBColumns_DB_ColumnName"].Value.ToString();

                if (Add)
                {
                    foreach (DataGridViewRow v1 in dGVExcelColumns.SelectedRows)
                    {
                        if (v1.Cells["Column_ExcelColumns_Column1"].Value == null || Convert.ToBoolean(v1.Cells["Column_ExcelColumns_Column1"].Value) == false)
                            continue;

                        string ExcelColumnName = v1.Cells["FieldNameExcel"].Value.ToString();

                        // A fresh list for each sheet row; it holds at most one new pairing and
                        // stays empty when the pair already exists.
                        Amin8BindingList<ImportColumnSetting> ListImportColumnSetting = new Amin8BindingList<ImportColumnSetting>();

                        filterMethodDB_ICS = (a) => a.DB_ColumnName == DB_ColumnName && a.ExcelColumnName == ExcelColumnName;
                        if (AListAppointmentImportColumnSetting.Count(filterMethodDB_ICS) <= 0)
                        {
                            ImportColumnSetting rec = new ImportColumnSetting();
                            rec.ExcelColumnName = ExcelColumnName;
                            rec.DB_ColumnName = DB_ColumnName;
                            rec.Add = true;
                            rec.IsMabna = true;

                            ListImportColumnSetting.Add(rec);
                        }

                        filterMethodDB_clsVIE = (a) => a.FieldNameExcel == ExcelColumnName;

                        // The pending pairing is kept only while its sheet column is in the
                        // current sheet list. Otherwise each pending pairing becomes one message
                        // in ListMessage, with its position in the pending list as the id.
                        if (!(AListViewImportExcel.FirstOrDefault(filterMethodDB_clsVIE) == null))
                        {
                            foreach (ImportColumnSetting v2 in ListImportColumnSetting)
                            {
                                AListAppointmentImportColumnSetting.Add(v2);
                            }
                        }
                        else
                        {
                            ListImportColumnSetting.Select((x, id) => new ClsValidationMessage(ExcelColumnName + " |قابل افزودن نمی باشد" + ", تعداد در جدول مقصد تنظیم نشده", "تعداد در جدول مقصد تنظیم نشده", EnMessageType.غيرمجاز, id, "خطاي داده", EnMessageID.UserMesg, true)).ToList().
                            ForEach(x => ListMessage.Add(x));
                        }
                    }
                }
            }
            // Shows messages only when some exist, and that includes messages from earlier runs.
            if (ListMessage.Count > 0)
                ShowMessage();
        }

        /// <summary>
        /// Walks each DB column and finds its first stored sheet column; a name missing from the
        /// current sheet becomes empty. When pairings exist and some sheet column has no settings,
        /// each pairing is copied onto its sheet column's settings under TableName and the current
        /// DB column name. A pairing whose sheet column is gone is dropped.
        /// </summary>
        private void fetchAppointment()
        {
            Func<clsViewImportExcel, bool> filterMethodDB = null;

            foreach (TableColumnSetting v in AListDBTableColumnSetting)
            {
                string columnName = v.ColumnName;
                string excelColumnName = (v.ImportColumnSetting.Count > 0 ? v.ImportColumnSetting[0].ExcelColumnName : "");
                if (!string.IsNullOrEmpty(excelColumnName) && !AListViewImportExcel.Any(vv => vv.FieldNameExcel == excelColumnName))
                    excelColumnName = "";

                filterMethodDB = (vv) => vv.DB_ColumnName == excelColumnName;
                clsViewImportExcel ListViewImportExcel = AListViewImportExcel.FirstOrDefault(filterMethodDB);

                // Iterating a ToList copy lets Remove change the pairing list during the loop.
                if (AListAppointmentImportColumnSetting.Count > 0 && AListViewImportExcel.Any(vv => (vv.ImportColumnSetting == null || vv.ImportColumnSetting.Count <= 0)))
                    foreach (ImportColumnSetting vv in AListAppointmentImportColumnSetting.ToList())
                    {
                        // Matches a pairing to a sheet column by the sheet column's name.
                        filterMethodDB = (viewImportExcelColumns) => viewImportExcelColumns.FieldNameExcel == vv.ExcelColumnName;

                        ListViewImportExcel = AListViewImportExcel.FirstOrDefault(filterMethodDB);
                        if (ListViewImportExcel != null)
                            ListViewImportExcel.ImportColumnSetting.Add(new ImportColumnSetting(TableName, ListViewImportExcel.FieldNameExcel, columnName, vv.Add, vv.DGV0, false, vv.IsMabna));
                        else
                            AListAppointmentImportColumnSetting.Remove(vv);
                    }
            }
        }

        /// <summary>
        /// ايجاد فيلتر مختلف براي گريد
        /// </summary>
        /// <param name="propertyName">نام فيلد</param>
        /// <param name="filterString">مقدار مورد جستجو</param>
        /// <param name="filterOperand">عملگر جستجو</param>
        /// <returns></returns>
        public Expression<Func<ImportColumnSetting, bool>> filterMethodAppointment(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<ImportColumnSetting, bool>> rEx = null;
            switch (propertyName)
            {
                default:
                    switch (filterOperand)
                    {
                        default:
                            rEx = (v) => true;
                            break;
                    }
                    break;
            }
            return rEx;
        }

        /// <summary>
        /// Binds the pairing grid. Its sheet-name combo offers the sheet column list and its
        /// DB-name combo offers the DB column list, each showing and storing the plain name. A
        /// pairing cell therefore needs a name present in those lists to display.
        /// </summary>
        private void SetGridImportColumnSetting()
        {
            dsAppointment.DataSource = AListAppointmentImportColumnSetting;

            DGVAppointment.AutoGenerateColumns = false;

            DataGridViewComboBoxColumn Column_Appointment_ExcelColumnName = (DataGridViewComboBoxColumn)DGVAppointment.Columns["Column_Appointment_ExcelColumnName"];
            Column_Appointment_ExcelColumnName.Items.Clear();
            Column_Appointment_ExcelColumnName.DataSource = AListViewImportExcel;
            Column_Appointment_ExcelColumnName.DisplayMember = "FieldNameExcel";
            Column_Appointment_ExcelColumnName.ValueMember = "FieldNameExcel";

            DataGridViewComboBoxColumn Column_Appointment_DB_ColumnName = (DataGridViewComboBoxColumn)DGVAppointment.Columns["Column_Appointment_DB_ColumnName"];
            Column_Appointment_DB_ColumnName.Items.Clear();
            Column_Appointment_DB_ColumnName.DataSource = AListDBTableColumnSetting;
            Column_Appointment_DB_ColumnName.DisplayMember = "ColumnName";
            Column_Appointment_DB_ColumnName.ValueMember = "ColumnName";

            ParentBindingSource_SetBindingSource(AListAppointmentImportColumnSetting, DGVAppointment);

            SetColumnProperties();
        }

        /// <summary>
        /// Rebuilds the rows to send. With no mappings, the empty list is bound at once. Otherwise
        /// one entry is made per sheet row, so 120 sheet rows give 120 entries, each column paired
        /// taking the row's cell of its sheet column, and binding waits for SetGridDateForImport.
        /// </summary>
        private void FetchDateForImport()
        {
            // Rebuilt on each call so a survey never keeps rows from an earlier sheet.
            dtDataForImport = new Amin8BindingList<tozih>();
            if (AListAppointmentImportColumnSetting.Count <= 0)
            {
                dsDataForImport.DataSource = dtDataForImport;
                return;
            }

            foreach (DataRow row in dtExcelData.Rows)
            {
                var item = new tozih();
                foreach (ImportColumnSetting pair in AListAppointmentImportColumnSetting)
                {
                    // Each pairing names a tozih property through its DB column name. If no such
                    // property exists, or the cell is DBNull, the property keeps its default.
                    // Convert.ChangeType converts the cell to the property's type; for example, a
                    // sheet double 5 becomes int 5 for an int property. A value that cannot
                    // convert throws.
                    var prop = typeof(tozih).GetProperty(pair.DB_ColumnName);
                    if (prop != null && row[pair.ExcelColumnName] != DBNull.Value)
                        prop.SetValue(item, Convert.ChangeType(row[pair.ExcelColumnName], prop.PropertyType), null);
                }
                dtDataForImport.Add(item);
            }
        }

        /// <summary>
        /// ايجاد فيلتر مختلف براي گريد
        /// </summary>
        /// <param name="propertyName">نام فيلد</param>
        /// <param name="filterString">مقدار مورد جستجو</param>
        /// <param name="filterOperand">عملگر جستجو</param>
        /// <returns></returns>
        public Expression<Func<tozih, bool>> filterMethodDataForImport(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<tozih, bool>> rEx = null;
            switch (propertyName)
            {
                default:
                    switch (filterOperand)
                    {
                        default:
                            rEx = (v) => true;
                            break;
                    }
                    break;
            }
            return rEx;
        }

        /// <summary>
        /// Rebinding here shows the rows FetchDateForImport built, whether or not that method had
        /// already bound the empty list.
        /// </summary>
        private void SetGridDateForImport()
        {
            dsDataForImport.DataSource = dtDataForImport;
        }

        /// <summary>
        /// Builds a new viewer over the whole message list on each call, then sets the button text
        /// to the count the viewer reports. ListMessage is null only before the constructor assigns
        /// it.
        /// </summary>
        private void ShowMessage()
        {
            if (ListMessage == null)
                return;

            objShowMessage = new clsShowMessage(ListMessage.AsQueryable());
            objShowMessage.ShowMessage();

            BtnMessage.Text = objShowMessage.Count().ToString();
        }

        private void DefineKey()
        {
        }

        private void DoPre()
        {
        }

        /// <summary>
        /// Cancel reaches Close through DoNext and DoExit.
        /// </summary>
        private void DoNext()
        {
            DoExit();
        }

        private void DoExit()
        {
            Close();
        }

        /// <summary>
        /// components owns the four binding sources, so disposing the form also releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and docks the controls. The file row sits at the top and Register and Cancel at
        /// the bottom. A horizontal split holds, in its upper part, the DB column grid, the pairing
        /// buttons and the sheet column grid above the pairing grid, and in its lower part the grid
        /// of rows to import. The column names set here are the keys the handlers use to read cells
        /// and find combo columns, so renaming one breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCheckBoxColumn Column_DBColumns_Column1 = new DataGridViewCheckBoxColumn();
            DataGridViewComboBoxColumn Column_DBColumns_DB_ColumnName = new DataGridViewComboBoxColumn();
            DataGridViewCheckBoxColumn Column_ExcelColumns_Column1 = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn Column_ExcelColumns_clmNumber = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn FieldNameExcel = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Column_ExcelColumns_clmType = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn Column_Appointment_Column2 = new DataGridViewCheckBoxColumn();
            DataGridViewComboBoxColumn Column_Appointment_ExcelColumnName = new DataGridViewComboBoxColumn();
            DataGridViewComboBoxColumn Column_Appointment_DB_ColumnName = new DataGridViewComboBoxColumn();
            this.dsDBColumns = new System.Windows.Forms.BindingSource(this.components);
            this.dsExcelColumns = new System.Windows.Forms.BindingSource(this.components);
            this.dsAppointment = new System.Windows.Forms.BindingSource(this.components);
            this.dsDataForImport = new System.Windows.Forms.BindingSource(this.components);
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFile = new UserControls.UCButton();
            this.lable1 = new UserControls.UCLabel();
            this.labNameFile = new UserControls.UCLabel();
            this.BtnSurvey = new UserControls.UCButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DGViewDataForImport = new NewAmin8DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new UserControls.UCButton();
            this.btnRegister = new UserControls.UCButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.DGViewShowExcelFile = new Amin8DataGridView();
            this.BtnAppointment = new UserControls.UCButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ucButton3 = new UserControls.UCButton();
            this.dGVDBColumns = new NewAmin8DataGridView();
            this.dGVExcelColumns = new NewAmin8DataGridView();
            this.DGVAppointment = new NewAmin8DataGridView();
            this.ucButton1 = new UserControls.UCButton();
            this.BtnDelAppointment = new UserControls.UCButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnMessage = new UserControls.UCButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lable1
            // 
            this.lable1.Name = "lable1";
            this.lable1.Text = "نام فایل";
            this.lable1.Dock = DockStyle.Fill;
            // 
            // labNameFile
            // 
            this.labNameFile.Name = "labNameFile";
            this.labNameFile.Text = "";
            this.labNameFile.Dock = DockStyle.Fill;
            // 
            // btnFile
            // 
            this.btnFile.Name = "btnFile";
            this.btnFile.Text = "انتخاب فایل";
            this.btnFile.Dock = DockStyle.Fill;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // BtnSurvey
            // 
            this.BtnSurvey.Name = "BtnSurvey";
            this.BtnSurvey.Text = "بررسی";
            this.BtnSurvey.Dock = DockStyle.Fill;
            this.BtnSurvey.Click += new System.EventHandler(this.BtnSurvey_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.lable1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labNameFile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFile, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnSurvey, 3, 0);
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.Dock = DockStyle.Top;
            this.newUCGroupPanel1.Height = 50;
            this.newUCGroupPanel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // dGVDBColumns
            // 
            Column_DBColumns_Column1.Name = "Column_DBColumns_Column1";
            Column_DBColumns_Column1.HeaderText = "انتخاب";
            Column_DBColumns_Column1.Width = 50;
            Column_DBColumns_DB_ColumnName.Name = "Column_DBColumns_DB_ColumnName";
            Column_DBColumns_DB_ColumnName.DataPropertyName = "ColumnName";
            Column_DBColumns_DB_ColumnName.HeaderText = "نام فیلد";
            Column_DBColumns_DB_ColumnName.Width = 220;
            this.dGVDBColumns.Name = "dGVDBColumns";
            this.dGVDBColumns.Dock = DockStyle.Fill;
            this.dGVDBColumns.AutoGenerateColumns = false;
            this.dGVDBColumns.Columns.AddRange(new DataGridViewColumn[] { Column_DBColumns_Column1, Column_DBColumns_DB_ColumnName });
            this.dGVDBColumns.DataSource = this.dsDBColumns;
            // 
            // dGVExcelColumns
            // 
            Column_ExcelColumns_Column1.Name = "Column_ExcelColumns_Column1";
            Column_ExcelColumns_Column1.HeaderText = "انتخاب";
            Column_ExcelColumns_Column1.Width = 50;
            Column_ExcelColumns_clmNumber.Name = "Column_ExcelColumns_clmNumber";
            Column_ExcelColumns_clmNumber.DataPropertyName = "clmNumber";
            Column_ExcelColumns_clmNumber.HeaderText = "کد";
            Column_ExcelColumns_clmNumber.ReadOnly = true;
            Column_ExcelColumns_clmNumber.Width = 30;
            FieldNameExcel.Name = "FieldNameExcel";
            FieldNameExcel.DataPropertyName = "FieldNameExcel";
            FieldNameExcel.HeaderText = "نام فیلد";
            FieldNameExcel.ReadOnly = true;
            FieldNameExcel.Width = 150;
            Column_ExcelColumns_clmType.Name = "Column_ExcelColumns_clmType";
            Column_ExcelColumns_clmType.DataPropertyName = "clmType";
            Column_ExcelColumns_clmType.HeaderText = "نوع";
            Column_ExcelColumns_clmType.ReadOnly = true;
            Column_ExcelColumns_clmType.Width = 70;
            this.dGVExcelColumns.Name = "dGVExcelColumns";
            this.dGVExcelColumns.Dock = DockStyle.Fill;
            this.dGVExcelColumns.AutoGenerateColumns = false;
            this.dGVExcelColumns.Columns.AddRange(new DataGridViewColumn[] { Column_ExcelColumns_Column1, Column_ExcelColumns_clmNumber, FieldNameExcel, Column_ExcelColumns_clmType });
            this.dGVExcelColumns.DataSource = this.dsExcelColumns;
            // 
            // BtnAppointment
            // 
            this.BtnAppointment.Name = "BtnAppointment";
            this.BtnAppointment.Text = "تخصیص";
            this.BtnAppointment.Dock = DockStyle.Fill;
            this.BtnAppointment.Click += new System.EventHandler(this.BtnAppointment_Click);
            // 
            // BtnDelAppointment
            // 
            this.BtnDelAppointment.Name = "BtnDelAppointment";
            this.BtnDelAppointment.Text = "حذف تخصیص";
            this.BtnDelAppointment.Dock = DockStyle.Fill;
            this.BtnDelAppointment.Click += new System.EventHandler(this.BtnDelAppointment_Click);
            // 
            // ucButton1
            // 
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.Dock = DockStyle.Fill;
            // 
            // ucButton3
            // 
            this.ucButton3.Name = "ucButton3";
            this.ucButton3.Dock = DockStyle.Fill;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.Controls.Add(this.BtnAppointment, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.BtnDelAppointment, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ucButton1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.ucButton3, 0, 3);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.dGVDBColumns, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.dGVExcelColumns, 2, 0);
            // 
            // DGVAppointment
            // 
            Column_Appointment_Column2.Name = "Column_Appointment_Column2";
            Column_Appointment_Column2.HeaderText = "انتخاب";
            Column_Appointment_Column2.Width = 50;
            Column_Appointment_ExcelColumnName.Name = "Column_Appointment_ExcelColumnName";
            Column_Appointment_ExcelColumnName.DataPropertyName = "ExcelColumnName";
            Column_Appointment_ExcelColumnName.HeaderText = "نام فیلد";
            Column_Appointment_ExcelColumnName.Width = 220;
            Column_Appointment_DB_ColumnName.Name = "Column_Appointment_DB_ColumnName";
            Column_Appointment_DB_ColumnName.DataPropertyName = "DB_ColumnName";
            Column_Appointment_DB_ColumnName.HeaderText = "جدول مقصد";
            Column_Appointment_DB_ColumnName.Width = 220;
            this.DGVAppointment.Name = "DGVAppointment";
            this.DGVAppointment.Dock = DockStyle.Fill;
            this.DGVAppointment.AutoGenerateColumns = false;
            this.DGVAppointment.Columns.AddRange(new DataGridViewColumn[] { Column_Appointment_Column2, Column_Appointment_ExcelColumnName, Column_Appointment_DB_ColumnName });
            this.DGVAppointment.DataSource = this.dsAppointment;
            // 
            // BtnMessage
            // 
            this.BtnMessage.Name = "BtnMessage";
            this.BtnMessage.Text = "پیام ها";
            this.BtnMessage.Dock = DockStyle.Left;
            this.BtnMessage.Width = 110;
            this.BtnMessage.Click += new System.EventHandler(this.BtnMessage_Click);
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Height = 35;
            this.panel2.Controls.Add(this.BtnMessage);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer2.Panel2.Controls.Add(this.DGVAppointment);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            // 
            // DGViewDataForImport
            // 
            this.DGViewDataForImport.Name = "DGViewDataForImport";
            this.DGViewDataForImport.Dock = DockStyle.Fill;
            this.DGViewDataForImport.DataSource = this.dsDataForImport;
            // 
            // DGViewShowExcelFile
            // 
            this.DGViewShowExcelFile.Name = "DGViewShowExcelFile";
            this.DGViewShowExcelFile.Dock = DockStyle.Left;
            this.DGViewShowExcelFile.Width = 300;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Controls.Add(this.DGViewDataForImport);
            this.panel3.Controls.Add(this.DGViewShowExcelFile);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Dock = DockStyle.Left;
            this.btnRegister.Width = 110;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Width = 110;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 40;
            this.panel1.Controls.Add(this.btnRegister);
            this.panel1.Controls.Add(this.btnCancel);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // frmImportSerial
            // 
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Name = "frmImportSerial";
            this.Text = "ورود اطلاعات از اکسل";
            this.Shown += new System.EventHandler(this.frmImportSerial_Shown);
            this.ResumeLayout(false);
        }
    }
}
