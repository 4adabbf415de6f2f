/*
 * Imports the rows of an Excel sheet into records of type `type` for the GroupKala table through a
 * WinForms screen. The constructor loads the table's column settings and the saved column pairings
 * into binding lists that feed the grids. btnFile_Click reads the workbook's "Sheet1" table, lists
 * its column names and turns its rows into records. ColumnsAppointment adds pairings between the
 * selected database and sheet columns, or marks them deleted. btnRegister_Click copies each paired
 * cell into the record at the same row position by reflection and saves each record. Outcomes are
 * added to ListMessage, and ShowMessage counts them onto BtnMessage.
 */
#region Using Derective
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Facets;
using Janus.Windows.GridEX;
using Utilities;
using Utilities.Extensions;
using UserControls.DataGridviewColumns;  
#endregion

namespace Elsanex.MiriTro.Import
{
    /// <summary>
    /// Holds the state of one import session: the sheet as a DataTable, the records built from it
    /// and the pairing list. A newly opened file replaces all three.
    /// </summary>
    public class frmImportGroupKala : Amin8Form
    {
        #region Fields

        private clsFaDB objFaDB;
        /// <summary>
        /// Reads the workbook into a DataSet and converts a DataTable into a list of records; both
        /// btnFile_Click and FetchDateForImport use it for that conversion.
        /// </summary>
        private ClsUTExcel objUTExcel;
        /// <summary>
        /// Starts as an empty table, so btnRegister_Click finds no rows before a file is chosen.
        /// Its row order matches dtDataForImport index for index.
        /// </summary>
        private DataTable dtExcelData;
        private ClsColumnProperties ColPro__DB_ColumnName;
        /// <summary>
        /// Shared by SetGridExcelColumn, SetGridDateForImport and btnFile_Click. Each of them sets
        /// its properties again, so the latest writer decides what the next SetProp call applies.
        /// </summary>
        private ClsColumnProperties ColPro__ExcelColumnName;
        private ClsColumnProperties ColPro__A_ColumnName;
        private ClsColumnProperties ColPro__A_ExcelColumnName;
        /// <summary>
        /// Passed to objShowMessage at construction; ShowMessage counts the entries in this list,
        /// and BtnMessage_Click hands it to the message dialog.
        /// </summary>
        private List<viewMessage> ListMessage;
        private clsShowMessage objShowMessage;

        /// <summary>
        /// Designer container that owns the four binding sources; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each binding source feeds one grid: dsDBColumns feeds dGVDBColumns, dsExcelColumns feeds
        /// dGVExcelColumns, dsAppointment feeds DGVAppointment and dsDataForImport feeds
        /// DGViewDataForImport.
        /// </summary>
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

        #endregion

        #region Properties

        /// <summary>
        /// Column settings of GroupKala that the user may access. fetchAppointment looks up each
        /// pairing's DBTableColumnSetting here by KID, so this list must be loaded first.
        /// </summary>
        private Amin8BindingList<TableColumnSetting> AListDBTableColumnSetting { get; set; }

        /// <summary>
        /// One entry per sheet column, holding its position and name, rebuilt on every file load.
        /// </summary>
        private Amin8BindingList<clsViewImportExcel> AListViewImportExcel { get; set; }

        /// <summary>
        /// Pairings of database columns with sheet column names. btnRegister_Click reads only the
        /// entries with InImport true and a resolved DBTableColumnSetting.
        /// </summary>
        private Amin8BindingList<ImportColumnSetting> AListAppointmentImportColumnSetting { get; set; }

        /// <summary>
        /// One record per sheet row, in row order; btnRegister_Click reaches a row's record by the
        /// row's index.
        /// </summary>
        private Amin8BindingList<type> dtDataForImport { get; set; }

        public string FileName { get; set; }

        public string TableName { get { return "SaveLocation"; } }

        public bool? InImport { get { return true; } }

        public bool? IsIdentity
        {
            get
            {

                return false;

            }
        }

        #endregion

        #region Ctor
        
        /// <summary>
        /// The order of the calls matters. InitializeComponent creates the grids that the setup
        /// methods reach. fetchTableColumnSetting runs before fetchAppointment, because
        /// fetchAppointment resolves each pairing's setting from AListDBTableColumnSetting.
        /// </summary>
        public frmImportGroupKala(EnSetrr pESetrr, user pCurrentUsers)
        {
            objFaDB = new clsFaDB();
            objUTExcel = new ClsUTExcel();

            dtExcelData = new DataTable();
            ColPro__DB_ColumnName = new ClsColumnProperties();
            ColPro__ExcelColumnName = new ClsColumnProperties();
            ColPro__A_ColumnName = new ClsColumnProperties();
            ColPro__A_ExcelColumnName = new ClsColumnProperties();

            ListMessage = new List<viewMessage>();
            objShowMessage = new clsShowMessage(ListMessage);


          
            InitializeComponent();

            SetDefaultValue();

            fetchTableColumnSetting();
            SetGridTableColumnSetting();

            SetGridImportColumnSetting();
            // At construction dGVExcelColumns has no rows yet, so only the KID lookup part of
            // fetchAppointment takes effect.
            fetchAppointment();

            SetGridExcelColumn();

            // This call runs after SetGridExcelColumn and overwrites the shared
            // ColPro__ExcelColumnName values again.
            SetGridDateForImport();

             // The message list is still empty here, so the button shows its default text.
             ShowMessage();
        }

        #endregion

        #region Events

        /// <summary>
        /// Recounts the messages once the form is visible.
        /// </summary>
        private void frmImportGroupKala_Shown(object sender, EventArgs e)
        {
             ShowMessage();
        }

        /// <summary>
        /// Loads a workbook. Sheet1 becomes dtExcelData, its column names fill the Excel column
        /// grid and its rows become dtDataForImport. The pairings are then reloaded so that they
        /// pick up the newly selected sheet column. Finally the message list is cleared and holds
        /// one success message.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the previously loaded file and its records untouched.
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel) return;
            // Only the table named Sheet1 is taken from the DataSet that the reader returns.
            dtExcelData = objUTExcel.Fun_OpenObject(openFileDialog1.FileName).Tables["Sheet1"];

            labNameFile.Text = openFileDialog1.FileName;
            FetcExcelColumn(dtExcelData);

            // Converted from the same table just loaded, which keeps record i aligned with row i
            // for btnRegister_Click.
            dtDataForImport = new Amin8BindingList<type>(objUTExcel.ConvertDataTableToListNative<type>(dtExcelData));
            dsDataForImport.DataSource = dtDataForImport;


            // Resets the shared properties object to the Excel column grid's settings before
            // applying it. SetGridDateForImport last left different values in it.
            ColPro__ExcelColumnName.Format = "";
            ColPro__ExcelColumnName.DisplayIndex = 0;
            ColPro__ExcelColumnName.Width = 700;
            ColPro__ExcelColumnName.Visible = false;
            ColPro__ExcelColumnName.Caption = "   عنوان ستون فايل اکسل";
            ColPro__ExcelColumnName.CellStyles.Style.BackColor = Color.White;
            ColPro__ExcelColumnName.CellStyles.Style.ForeColor = Color.Black;
            ColPro__ExcelColumnName.CellStyles.Style.BackColor2 = Color.White;

            dGVExcelColumns.Columns["ExcelColumnName"].SetProp(ColPro__ExcelColumnName);


            dGVExcelColumns.UpdateData();


            // The pairing list is replaced by a fresh load, and its grid columns are set up again.
            SetGridImportColumnSetting();
            fetchAppointment();

            // Clearing first means the message counter shows only this load's message.
            objShowMessage.ClearMessage();
            objShowMessage.AddMessage("بارگزاري فايل", "فايل با موفقيت بارگزاري گرديد", clsShowMessage.EnMessage.Information,
            clsShowMessage.EnDeliveryMessage.OneTime);
            ShowMessage();
        }

        private void BtnAppointment_Click(object sender, EventArgs e)
        {
            ColumnsAppointment(true);
        }

        private void BtnDelAppointment_Click(object sender, EventArgs e)
        {
            ColumnsAppointment(false);
        }

        /// <summary>
        /// Opens the message dialog with the button's current text and the whole message list, then
        /// recounts after the dialog closes.
        /// </summary>
        private void BtnMessage_Click(object sender, EventArgs e)
        {
            var FlocalMessage = new Elsanex.Miscellaneous.frmShowMessage(SetrrEnum) { ParamviewMessage = new viewMessage { Text = BtnMessage.Text, ListValidation = ListMessage } };

            FlocalMessage.ShowDialog();

            ShowMessage();
        }

        /// <summary>
        /// Each click adds another information message; nothing here clears the list, so the
        /// messages accumulate.
        /// </summary>
        private void BtnSurvey_Click(object sender, EventArgs e)
        {
            Boolean Survey = true;

            if (Survey)
            {
                objShowMessage.AddMessage(" کنترل انجام شد", "ايرادي در فرم وجود ندارد ", clsShowMessage.EnMessage.Information, clsShowMessage.EnDeliveryMessage.OneTime);
            }

            ShowMessage();

          
        }

       
        /// <summary>
        /// Writes each sheet row into its record and saves it at once. A pairing's cell is copied
        /// only when the pairing is InImport, its DBTableColumnSetting is resolved, the sheet has a
        /// column of that name and the cell is not DBNull. The cell goes to the property named by
        /// the setting's ColumnName.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            var Survey = true;

            if (Survey)
            {
                // Rows are matched to records by position, so dtDataForImport must come from this
                // same dtExcelData; btnFile_Click rebuilds both together.
                foreach (DataRow row in  dtExcelData.Rows)
                {

                    DataBaseControlers.type ADate = dtDataForImport[dtExcelData.Rows.IndexOf(row)];

                    if (ADate != null)
                    {
                        // The row's cells go into the record's columns that the mappings pair with their sheet columns.
                        foreach (var item in AListAppointmentImportColumnSetting.Where(o => o.InImport == true && o.DBTableColumnSetting != null && dtExcelData.Columns.Contains(o.ExcelColumnName) && row[o.ExcelColumnName] != DBNull.Value))
                        {
                            // ColumnName must match a public property name of `type` for the value
                            // to be set.
                            var prop = typeof(DataBaseControlers.type).GetProperty(item.DBTableColumnSetting.ColumnName);
                            // Nullable properties are converted to their underlying type. For an
                            // int? property and a cell holding "12", ChangeType("12", typeof(int))
                            // gives 12, which is then set on the property. A cell that Convert
                            // cannot turn into that type raises an exception out of this handler.
                            prop.SetValue(ADate, Convert.ChangeType(row[item.ExcelColumnName], Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType), null);
                        }
                      
                        bool IsNew = new bool();
                        // A null result skips the record: no save and no message follow for it.
                        List<UpdateResult> UpdateResult1 = ADate.Update(out IsNew);

                        if (UpdateResult1 == null) continue;

                        // SaveAll runs once per record. A non-Succeeded result stops the loop with
                        // a message, and the records handled before it have already gone through
                        // SaveAll.
                        Result Result1 = clsDatabase.SaveAll();

                        // The cache is refreshed after every save attempt, before the result is
                        // checked.
                        clsDataAndSetting.RefreshCache();
                        if (Result1 != Result.Succeeded)
                        {
                            objShowMessage.AddMessage("ذخيره قم", "در ذخيره قم ايراد وجود دارد و ذخيره نشده است", clsShowMessage.EnMessage.Information, clsShowMessage.EnDeliveryMessage.OneTime);
                            ShowMessage();

                            return;

                        }
                    }
                }

                // Reported after the loop even if some records were skipped by a null update
                // result.
                objShowMessage.AddMessage("عمليات بارگزاري با موفقيت تمام شد", "عمليات بارگزاري اطلاعات به جدول مرجع انجام شده است ", clsShowMessage.EnMessage.Information, clsShowMessage.EnDeliveryMessage.OneTime);
                ShowMessage();
            }
            else
            {
                objShowMessage.AddMessage("ايراد معتبر بودن فرم", "تا زماني که فرم مورد نظر هنوز داريا ايراد مباشد - قابل ثبت نهايي نيست", clsShowMessage.EnMessage.Error, clsShowMessage.EnDeliveryMessage.OneTime);
                ShowMessage();

            }
        }

        /// <summary>
        /// Delegates to DoExit, the same handler that DefineKey registers as the exit key action.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Applies the grid display scripts to all five grids. It then empties the dialog's file
        /// name, which the designer had set to "openFileDialog1".
        /// </summary>
        private void SetDefaultValue()
        {

            DGViewDataForImport.Script_DisplayGridSetting();
            DGViewDataForImport.Script_DisplayGridParamColumn();
            dGVDBColumns.Script_DisplayGridSetting();
            dGVDBColumns.Script_DisplayGridParamColumn();
            dGVExcelColumns.Script_DisplayGridSetting();
            dGVExcelColumns.Script_DisplayGridParamColumn();
            DGVAppointment.Script_DisplayGridSetting();
            DGVAppointment.Script_DisplayGridParamColumn();
            DGViewShowExcelFile.Script_DisplayGridSetting();
            DGViewShowExcelFile.Script_DisplayGridParamColumn();
            DGViewDataForImport.Script_DisplayGridParamAndSetting();
            dGVDBColumns.Script_DisplayGridParamAndSetting();
            dGVExcelColumns.Script_DisplayGridParamAndSetting();
            DGViewShowExcelFile.Script_DisplayGridParamAndSetting();
            DGVAppointment.Script_DisplayGridParamAndSetting();

            openFileDialog1.FileName = string.Empty;
        }

        /// <summary>
        /// Loads the GroupKala column settings filtered by the user's table access and binds them
        /// to the database column grid.
        /// </summary>
        private void fetchTableColumnSetting()
        {
            AListDBTableColumnSetting = TableColumnSetting.ListPerOrderColumn("GroupKala",TablePermission.AccessofUser);

            dsDBColumns.DataSource = AListDBTableColumnSetting;
        }

        /// <summary>
        /// Returns a predicate that keeps a setting when the value of the property named
        /// propertyName contains filterString, as judged by Amin8Extensions.Contains.
        /// </summary>
        public Expression<Func<TableColumnSetting, bool>> filterMethodDB(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<TableColumnSetting, bool>> oExpression;

            oExpression = z =>
                (Utilities.Amin8Extensions.Contains((object)z.GetPropertyValue(propertyName), filterString));

            return oExpression;
        }

        /// <summary>
        /// Sets up the DBColumnTitle column of the database column grid. It also stores the
        /// properties object in the grid's Tag.
        /// </summary>
        private void SetGridTableColumnSetting()
        {
            ColPro__DB_ColumnName.Caption = "عنوان ستون در شبنم";
            ColPro__DB_ColumnName.FormatString = "";
            ColPro__DB_ColumnName.Visible = false;
            ColPro__DB_ColumnName.DisplayIndex = 0;
            ColPro__DB_ColumnName.Width = 200;
            ColPro__DB_ColumnName.CellStyles.Style.BackColor = Color.White;
            ColPro__DB_ColumnName.CellStyles.Style.ForeColor = Color.Black;
            ColPro__DB_ColumnName.CellStyles.Style.BackColor2 = Color.White;
            dGVDBColumns.Tag = ColPro__DB_ColumnName;

            dGVDBColumns.Columns["DBColumnTitle"].SetProp(ColPro__DB_ColumnName);


            dGVDBColumns.UpdateData();
        }

        /// <summary>
        /// Builds one entry per DataTable column in column order. Columns "Code" and "Name" give
        /// (0, "Code") and (1, "Name"), each with an empty Format.
        /// </summary>
        private void FetcExcelColumn( DataTable dt)
        {
            
            AListViewImportExcel = new Amin8BindingList<clsViewImportExcel>();

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                AListViewImportExcel.ADD(new clsViewImportExcel { ColumnOrder = i, ExcelColumnName = dt.Columns[i].ColumnName,Format = "" });

            }

            dGVExcelColumns.FillDataGridView(AListViewImportExcel);

            dGVExcelColumns.UpdateData();
            dsExcelColumns.DataSource = AListViewImportExcel;


        }

        /// <summary>
        /// Same property-contains predicate as filterMethodDB, over the sheet column entries.
        /// </summary>
        public Expression<Func<clsViewImportExcel, bool>> filterMethodExcelColumns(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<clsViewImportExcel, bool>> oExpression;

            oExpression = z =>
                (Utilities.Amin8Extensions.Contains((object)z.GetPropertyValue(propertyName), filterString));

            return oExpression;
        }

        /// <summary>
        /// Sets up the ExcelColumnName column of the sheet column grid with the shared properties
        /// object.
        /// </summary>
        private void SetGridExcelColumn()
        {

            ColPro__ExcelColumnName.Format = "";
            ColPro__ExcelColumnName.DisplayIndex = 0;
            ColPro__ExcelColumnName.Width = 700;
            ColPro__ExcelColumnName.Visible = false;
            ColPro__ExcelColumnName.Caption = "تاريخ تشخيص شيديم عالي";
            ColPro__ExcelColumnName.CellStyles.Style.BackColor = Color.White;
            ColPro__ExcelColumnName.CellStyles.Style.ForeColor = Color.Black;
            ColPro__ExcelColumnName.CellStyles.Style.BackColor2 = Color.White;

            dGVExcelColumns.Columns["ExcelColumnName"].SetProp(ColPro__ExcelColumnName);

        }

        /// <summary>
        /// With Add true, every selected database column is paired with every selected sheet
        /// column. Selecting 2 database columns and 3 sheet columns adds 6 pairings. With Add
        /// false, every pairing of the selected database columns is marked deleted, whatever sheet
        /// columns are selected.
        /// </summary>
        private void ColumnsAppointment(bool Add)
        {
            // Both column lists must have rows, so a file must have been loaded before pairing.
            if (dGVExcelColumns.RowCount == 0 || dGVDBColumns.RowCount==0 )
            {
                objShowMessage.AddMessage("لطفا فايل و فيلدهاي مربوطه را انتخاب کنيد ", "لطفا فايل را باز کنيد و حداقل فيلدهاي داراي نام را در قسمت مخصوص فيلدها انتخاب کتيد و سپس گزينه انتصاب را بزنيد ", clsShowMessage.EnMessage.Information, clsShowMessage.EnDeliveryMessage.OneTime);

                ShowMessage();
                return;
            }

            clsViewImportExcel[] ClsViewImportExcel1 =dGVExcelColumns.GetSelectedObjectsFromGridView<clsViewImportExcel>();
            TableColumnSetting[] TableColumnSetting1 = dGVDBColumns.GetSelectedObjectsFromGridView<TableColumnSetting>();


            if (Add == true)
            {
                if (TableColumnSetting1 == null) return;

                if (ClsViewImportExcel1 == null) return;

                clsViewImportExcel ClsViewImportExcel2 = ClsViewImportExcel1.LastOrDefault();

                foreach (var item in TableColumnSetting1)
                {
                    // Pairings already active for this database column go through
                    // BindingUnDeleteAsIDataErrorInfoForEntity against dsAppointment before the
                    // new ones are built. An Error result rebuilds the grid and ends the whole
                    // action.
                    var ImportColumnExisted = AListAppointmentImportColumnSetting.Where(importColumn => importColumn.TBLColumnKID == item.KID && importColumn.InImport == true);
                    if (ImportColumnExisted != null)
                    {
                        foreach (var itemImportColumnExisted in ImportColumnExisted)
                        {
                            ImportColumnSetting ImportColumnSetting1 = AListAppointmentImportColumnSetting.GetValidatedKey(itemImportColumnExisted.KID);
                            UpdateResult UpdateResult1 = ImportColumnSetting1.BindingUnDeleteAsIDataErrorInfoForEntity(dsAppointment); ;

                            if (UpdateResult1 == UpdateResult.Error)
                            {
                                SetGridImportColumnSetting();

                                return;
                            }

                        }
                    }

                    // Format for every new pairing of this database column comes from the first
                    // selected sheet column.
                    ClsViewImportExcel2 = ClsViewImportExcel1.FirstOrDefault() ;

                    foreach (clsViewImportExcel item1 in ClsViewImportExcel1)
                    {
                        // The database setting's DataType is overwritten on each pass, so after
                        // the loop it holds the last sheet column's value, with null turned into
                        // "".
                        item.DataType = item1.DataType;

                        if (ClsViewImportExcel2!=null)
                            item.DataType = item.DataType == null ? "" : item.DataType;

                        // Taken together, these two lines leave Format null when it was null or
                        // empty; any other string stays unchanged.
                        if (ClsViewImportExcel2 !=null && ClsViewImportExcel2.Format==null) ClsViewImportExcel2.Format = "";
                        if (ClsViewImportExcel2 != null && ClsViewImportExcel2.Format == string.Empty) ClsViewImportExcel2.Format = null;

                        // RefImportColumnKID points to the first pairing in the list that already
                        // has this TBLColumnKID, or null if there is none.
                        var ImportColumnOneToOne = AListAppointmentImportColumnSetting.FirstOrDefault(importColumn => importColumn.TBLColumnKID == item.KID);

                        // Prn is one above the current highest. Existing values 1 and 3 give 4,
                        // and a null Prn counts as 0.
                        var iAppointment = new ImportColumnSetting
                        {
                            Format = ClsViewImportExcel2!=null ? ClsViewImportExcel2.Format : null ,
                            DefaultValue = item.DefaultValueInImport == null ? null : item.DefaultValueInImport,
                            DBTableColumnSetting = item,
                            DB_TableName = item.TableName,
                            InImport = true,
                            ExcelColumnName = item1.ExcelColumnName,
                            DataType = item1.DataType,
                            TBLColumnKID = item.KID,
                            RefImportColumnKID = ImportColumnOneToOne == null ? new Nullable<int>() : ImportColumnOneToOne.KID,
                            Prn = AListAppointmentImportColumnSetting.Max(o => o.Prn == null ? 0 : o.Prn) + 1,
                            IValidateMessages = new Amin8BindingList<ClsValidationMessage>(),
                            IsNew  =true,
                        };

                        // On Error the grid is rebuilt and the action stops; pairings added
                        // earlier in the loop stay in the list.
                        UpdateResult UpdateResult1 = iAppointment.BindingUnDeleteAsIDataErrorInfoForEntity(dsAppointment);
                        
                        if (UpdateResult1 == UpdateResult.Error)
                        {
                            SetGridImportColumnSetting();
                            return;
                        }
                    }

                }

                SetGridImportColumnSetting();
            }
            else
            {
                // Deleting needs only a database column selection; a null selection ends the
                // action silently.
                if (TableColumnSetting1 == null) return;

                foreach (var item1 in TableColumnSetting1)
                {
                    var lScanViewImportExcelDataTable = AListAppointmentImportColumnSetting.Where(Amin8Extensions.GetFuncByExprassion<ImportColumnSetting>(
                        v => (v.TBLColumnKID == item1.KID)));

                    foreach (var item2 in lScanViewImportExcelDataTable)
                    {
                        // Marks the pairing deleted through dsAppointment; the first Error result
                        // rebuilds the grid and stops.
                        UpdateResult UpdateResult1 = item2.BindingDeleteStateAsIDataErrorInfoForEntity(dsAppointment);

                        if (UpdateResult1 == UpdateResult.Error)
                        {
                            SetGridImportColumnSetting();
                            return;
                        }

                    }

                }
            }

        }

        /// <summary>
        /// Loads the stored GroupKala pairings. When a file is loaded and columns are selected, the
        /// pairings of the first selected database column take the first selected sheet column's
        /// name and DataType. Each pairing then gets its DBTableColumnSetting from the accessible
        /// settings.
        /// </summary>
        private void fetchAppointment()
        {
            AListAppointmentImportColumnSetting = ImportColumnSetting.ListPerOrderColumn("GroupKala", ImportColumnSetting.EnRelationKIDField.TBLColumnKID,
                ImportColumnSetting.EnValueKIDFilter.RefImportColumnKID, 
                ImportColumnSetting.EnPropNameFilter.InImport,
                ImportColumnSetting.EnValueNameFilter.InImport);

            // An empty load gets a new empty list, so dsAppointment is always bound to a list.
            if (AListAppointmentImportColumnSetting.Count>0)
            {
                if (dGVExcelColumns.RowCount > 0 && dGVDBColumns.RowCount > 0)
                {
                    clsViewImportExcel[] ArrClsViewImportExcel = dGVExcelColumns.GetSelectedObjectsFromGridView<clsViewImportExcel>();
                    TableColumnSetting[] ArrTableColumnSetting = dGVDBColumns.GetSelectedObjectsFromGridView<TableColumnSetting>();

                    if (ArrClsViewImportExcel !=null)
                    {
                        clsViewImportExcel clsViewImportExcel1 = ArrClsViewImportExcel.FirstOrDefault();


                        AListAppointmentImportColumnSetting.Where(o => o.TBLColumnKID == ArrTableColumnSetting.FirstOrDefault().KID).ForEach(f=>{
                           
                            f.ExcelColumnName=clsViewImportExcel1.ExcelColumnName;
                            f.DataType = clsViewImportExcel1.DataType;

                            // Only pairings that already have a Format are changed, and an empty
                            // Format from the sheet entry is stored as null.
                            if (f.Format != null) f.Format = clsViewImportExcel1.Format != "" ? clsViewImportExcel1.Format : null;
                        });

                    }
                }

                AListAppointmentImportColumnSetting.ForEach(o=>{
                    // SingleOrDefault gives null when the user has no access to that column.
                    // btnRegister_Click then skips that pairing; two settings with the same KID
                    // would throw.
                    o.DBTableColumnSetting = AListDBTableColumnSetting.SingleOrDefault(item => item.KID == o.TBLColumnKID);
                });

            }
            else
            {
                AListAppointmentImportColumnSetting = new Amin8BindingList<ImportColumnSetting>();
            }


            dsAppointment.DataSource = AListAppointmentImportColumnSetting;
        }


        /// <summary>
        /// Same property-contains predicate, over the pairings.
        /// </summary>
        public Expression<Func<ImportColumnSetting, bool>> filterMethodAppointment(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<ImportColumnSetting, bool>> oExpression;

            oExpression = z =>
                (Utilities.Amin8Extensions.Contains((object)z.GetPropertyValue(propertyName), filterString));

            return oExpression;
        }

        /// <summary>
        /// Sets up the database and sheet column captions of the pairing grid. Runs after each load
        /// of the pairing list and before ColumnsAppointment ends early on an Error result.
        /// </summary>
        private void SetGridImportColumnSetting()
        {
            // (the grid formats the list's values itself)

            ColPro__A_ColumnName.Format="";
            ColPro__A_ColumnName.FormatString = "";
            ColPro__A_ColumnName.Caption = "عنوان ستون در شبنم";
            ColPro__A_ColumnName.DisplayIndex = 0;
            ColPro__A_ColumnName.Visible = false;
            ColPro__A_ColumnName.Width = 200;
            ColPro__A_ColumnName.CellStyles.Style.BackColor = Color.White;
            ColPro__A_ColumnName.CellStyles.Style.ForeColor = Color.DarkCyan;
            ColPro__A_ColumnName.CellStyles.Style.BackColor2 = Color.White;
            DGVAppointment.Tag = ColPro__A_ColumnName;
            DGVAppointment.Columns["DBColumnTitle"].SetProp(ColPro__A_ColumnName);

            ColPro__A_ExcelColumnName.Format="";
            ColPro__A_ExcelColumnName.FormatString = "";
            ColPro__A_ExcelColumnName.DisplayIndex = 1;
            ColPro__A_ExcelColumnName.Width = 700;
            ColPro__A_ExcelColumnName.Visible = false;
            ColPro__A_ExcelColumnName.Caption = "عنوان ستون در فايل اکسل";
            ColPro__A_ExcelColumnName.CellStyles.Style.BackColor = Color.White;
            ColPro__A_ExcelColumnName.CellStyles.Style.ForeColor = Color.Black;
            ColPro__A_ExcelColumnName.CellStyles.Style.BackColor2 = Color.White;
            DGVAppointment.Columns["ExcelColumnName"].SetProp(ColPro__A_ExcelColumnName);


            DGVAppointment.UpdateData();
        }

        /// <summary>
        /// Rebuilds the records from dtExcelData with the same conversion that btnFile_Click uses.
        /// </summary>
        private void FetchDateForImport()
        {
            dtDataForImport = new Amin8BindingList<type>(objUTExcel.ConvertDataTableToListNative<type>(dtExcelData));
            dsDataForImport.DataSource = dtDataForImport;
        }

        /// <summary>
        /// Same property-contains predicate, over the import records.
        /// </summary>
        public Expression<Func<type, bool>> filterMethodDataForImport(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<type, bool>> oExpression;

            oExpression = z =>
                (Utilities.Amin8Extensions.Contains((object)z.GetPropertyValue(propertyName), filterString));

            return oExpression;
        }

        /// <summary>
        /// Changes only the shared ColPro__ExcelColumnName values and applies them to no grid.
        /// </summary>
        private void SetGridDateForImport() 
        {
            ColPro__ExcelColumnName.Format = "";
            ColPro__ExcelColumnName.DisplayIndex = 5;
            ColPro__ExcelColumnName.Width = 200;
            ColPro__ExcelColumnName.Visible = false;
            ColPro__ExcelColumnName.Caption = "عنوان ستون ارسال شده در فايل اکسل";
            ColPro__ExcelColumnName.CellStyles.Style.BackColor = Color.White;
            ColPro__ExcelColumnName.CellStyles.Style.ForeColor = Color.DarkCyan;
            ColPro__ExcelColumnName.CellStyles.Style.BackColor2 = Color.White;

           
        }

        /// <summary>
        /// Counts the messages whose Result is 0 or more. With three such messages, the button
        /// shows the fixed text followed by the count "3".
        /// </summary>
        private void ShowMessage()
        {
            var Count = ListMessage.Count(item => item.Result >= 0);

            if (Count > 0) BtnMessage.BackColor = Color.Snow; else BtnMessage.BackColor = Color.Snow;

            if (Count > 0)
                BtnMessage.Text = "پيام شما است " + Amin8Extensions.ToStringExtInt(Count);
            else
            {
                BtnMessage.Text = "مشاهده پيام";
            }
        }

        /// <summary>
        /// Each field gets a new control instance, and that new instance, not the designer's
        /// control, is the one registered with AddKeyEvent.
        /// </summary>
        private void DefineKey()
        {
            labNameFile = new UserControls.UCLabel();
            AddKeyEvent(labNameFile, DoPre, DoNext, DoExit);

            btnRegister = new UserControls.UCButton();
            AddKeyEvent(btnRegister, DoPre, DoNext, DoExit);

            btnCancel = new UserControls.UCButton();
            AddKeyEvent(btnCancel, DoPre, DoNext, DoExit);

            btnFile = new UserControls.UCButton();
            AddKeyEvent(btnFile, DoPre, DoNext, DoExit);

            BtnSurvey = new UserControls.UCButton();
            AddKeyEvent(BtnSurvey, DoPre, DoNext, DoExit);

            lable1 = new UserControls.UCLabel();
            AddKeyEvent(lable1, DoPre, DoNext, DoExit);

            DGViewShowExcelFile = new Amin8DataGridView();
            AddKeyEvent(DGViewShowExcelFile, DoPre, DoNext, DoExit);

        }

        private void DoPre()
        {
        }

        private void DoNext()
        {
        }

        private void DoExit()
        {
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container and the binding sources it owns, then lets the base form
        /// dispose the rest.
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
        /// Lays out the file row at the top, the pairing area and the record grids in the middle,
        /// and the register, cancel and message buttons at the bottom. It also wires the button
        /// click handlers and the Shown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.newUCGroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel1.Height = 60;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.lable1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labNameFile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFile, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnSurvey, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lable1
            // 
            this.lable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lable1.Name = "lable1";
            this.lable1.Text = "فايل :";
            // 
            // labNameFile
            // 
            this.labNameFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameFile.Name = "labNameFile";
            // 
            // btnFile
            // 
            this.btnFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFile.Name = "btnFile";
            this.btnFile.Text = "انتخاب فايل";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // BtnSurvey
            // 
            this.BtnSurvey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnSurvey.Name = "BtnSurvey";
            this.BtnSurvey.Text = "بررسي";
            this.BtnSurvey.Click += new System.EventHandler(this.BtnSurvey_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer2.Panel2.Controls.Add(this.DGVAppointment);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.dGVDBColumns, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.dGVExcelColumns, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // dGVDBColumns
            // 
            this.dGVDBColumns.DataSource = this.dsDBColumns;
            this.dGVDBColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVDBColumns.Name = "dGVDBColumns";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.Controls.Add(this.BtnAppointment, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.BtnDelAppointment, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ucButton1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.ucButton3, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // BtnAppointment
            // 
            this.BtnAppointment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAppointment.Name = "BtnAppointment";
            this.BtnAppointment.Text = "انتصاب";
            this.BtnAppointment.Click += new System.EventHandler(this.BtnAppointment_Click);
            // 
            // BtnDelAppointment
            // 
            this.BtnDelAppointment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDelAppointment.Name = "BtnDelAppointment";
            this.BtnDelAppointment.Text = "حذف انتصاب";
            this.BtnDelAppointment.Click += new System.EventHandler(this.BtnDelAppointment_Click);
            // 
            // ucButton1
            // 
            this.ucButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucButton1.Name = "ucButton1";
            // 
            // ucButton3
            // 
            this.ucButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucButton3.Name = "ucButton3";
            // 
            // dGVExcelColumns
            // 
            this.dGVExcelColumns.DataSource = this.dsExcelColumns;
            this.dGVExcelColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVExcelColumns.Name = "dGVExcelColumns";
            // 
            // DGVAppointment
            // 
            this.DGVAppointment.DataSource = this.dsAppointment;
            this.DGVAppointment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVAppointment.Name = "DGVAppointment";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.DGViewShowExcelFile);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Name = "panel2";
            // 
            // DGViewShowExcelFile
            // 
            this.DGViewShowExcelFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGViewShowExcelFile.Name = "DGViewShowExcelFile";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.DGViewDataForImport);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // DGViewDataForImport
            // 
            this.DGViewDataForImport.DataSource = this.dsDataForImport;
            this.DGViewDataForImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGViewDataForImport.Name = "DGViewDataForImport";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnMessage);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnRegister);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            // 
            // btnRegister
            // 
            this.btnRegister.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BtnMessage
            // 
            this.BtnMessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnMessage.Name = "BtnMessage";
            this.BtnMessage.Text = "مشاهده پيام";
            this.BtnMessage.Click += new System.EventHandler(this.BtnMessage_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmImportGroupKala
            // 
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Name = "frmImportGroupKala";
            this.Shown += new System.EventHandler(this.frmImportGroupKala_Shown);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
