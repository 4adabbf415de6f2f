/*
 * Shows employees with per-person daily and monthly minimum and maximum amounts, lets the user
 * edit them, and lets the user attach parameters chosen in Browse_Parameter. Load first reads the
 * stored _personalmonth records; fetch then takes the employee table and writes each record's
 * amount into its person's row, choosing the column by the record's Month value. Cell edits go the
 * other way and replace the list entry for the same person and Month. Button cells open
 * Browse_Parameter and write the chosen name into a LevelN column. Closing asks a question and
 * uses the answer as DialogResult.
 */
using DataBaseControlers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using PosInterface;

namespace Elsanex
{
    public partial class frmSettingDailyFunction : Amin8Form
    {

        /// <summary>
        /// Employee table with the stored amounts written in. The grid is bound to it, and the
        /// click handlers find rows in it by ID_Shakhs.
        /// </summary>
        DataTable dt;
        public DataView dv;

        private string searchExpr;
        private string[] searchFields;
        private String finalFilter;


        /// <summary>
        /// The setter replaces the list object, so a caller holding the old list does not see later
        /// changes.
        /// </summary>
        List<Int64> m_SelectedRows = new List<long>();

        public List<Int64> SelectedRows
        {
            get { return this.m_SelectedRows; }
            set { m_SelectedRows = value; }
        }

        DataTable m_dtSelected;
        public DataTable dtSelected
        {
            get { return m_dtSelected; }
            set { m_dtSelected = value; }
        }

        /// <summary>
        /// Records keyed by person, Year and Month. Year 0 with Month 1 to 4 or 11 to 14 marks
        /// which amount a record holds, and cell edits keep this list in step with the grid.
        /// </summary>
        DataBaseControlers.clsDB_SettingDailyFunction.SettingDailyFunctionPropertiesList lstSettingDailyFunctionProperties;

        /// <summary>
        /// While true, CellValueChanged does nothing, so code can change cells without touching the
        /// record list.
        /// </summary>
        private Boolean isInternalChange = false;

        #region evenets
        public frmSettingDailyFunction(user pCurrentUser, EnSetrr pESetrr)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();

        }

        private void frmSettingDailyFunction_Load(object sender, EventArgs e)
        {
            // The records must be loaded before fetch, because fetch reads them to fill in the
            // amounts.
            lstSettingDailyFunctionProperties = new clsDB_SettingDailyFunction(DataBaseControlers.LinqDataBaseDataContext.ConnectionString).fetchAll("",true);
            fetch();
        }

        private void frmSettingDailyFunction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The answer is stored in DialogResult before it is tested. Cancel keeps the form
            // open; any other answer lets it close with that result.
            if ((this.DialogResult = ShowMsg(Utilities.EnMsg.Changes)) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }

        private void amin8DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Columns[9] is the first action column, and the following offsets come in choose and
            // clear pairs. Offsets 1 and 2 handle Tatil in Level3 (Month 6), 3 and 4 Kasri in
            // Level4 (7), 5 and 6 Nobat in Level5 (8), 7 and 8 Mamoriat in Level6 (9), and 9 and
            // 10 Pezeshki in Level7 (10). The column at offset 0 opens frm_Movajodi for the row's
            // person.
            int startColumnButton = amin8DataGridView1.Columns[9].Index;
            int endColumnButton = amin8DataGridView1.Columns[19].Index;

            if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton)
            {
                frm_Movajodi frm_mov = new frm_Movajodi(CurrentUser, enSetrr, Convert.ToInt32(((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row["ID_Shakhs"]));
                frm_mov.ShowDialog();
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 1)
            {
                // Browse_Parameter runs in FrmSearch mode, where it returns OK only when it holds
                // a parameter, so SelectedParameter is read only after OK. The person's Month 6
                // record is replaced by one holding the chosen parameter's Year, Month and ID.
                Browse_Parameter dlg = new Browse_Parameter(CurrentUser, EnSetrr.FrmSearch, null, null, clsDB_parameter.ParameterCode.Tatil, "6");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                    removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 6);
                    addAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), dlg.SelectedParameter.Year, dlg.SelectedParameter.Month, 6, dlg.SelectedParameter.ID);
                    // dt.Select finds the person's row by ID_Shakhs and [0] takes the first match.
                    // After the name is written, AcceptChanges marks the table unchanged again.
                    DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                    row.BeginEdit();
                    row["Level3"] = dlg.SelectedParameter.ParameterName;
                    row.EndEdit();
                    dt.AcceptChanges();
                }
                // Dispose runs whether or not the dialog returned OK, because a form shown with
                // ShowDialog is not disposed when it closes.
                dlg.Dispose();
                dlg = null;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 2)
            {
                DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                // The clear action removes the Month 6 record and blanks Level3 without opening
                // any dialog.
                removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 6);
                DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                row.BeginEdit();
                row["Level3"] = "";
                row.EndEdit();
                dt.AcceptChanges();
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 3)
            {
                // The dialog is opened for Kasri with type "6". The result is stored under Month 7
                // and shown in Level4.
                Browse_Parameter dlg = new Browse_Parameter(CurrentUser, EnSetrr.FrmSearch, null, null, clsDB_parameter.ParameterCode.Kasri, "6");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                    removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 7);
                    addAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), dlg.SelectedParameter.Year, dlg.SelectedParameter.Month, 7, dlg.SelectedParameter.ID);
                    DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                    row.BeginEdit();
                    row["Level4"] = dlg.SelectedParameter.ParameterName;
                    row.EndEdit();
                    dt.AcceptChanges();
                }
                dlg.Dispose();
                dlg = null;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 4)
            {
                DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                // Clears the Month 7 record and blanks Level4.
                removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 7);
                DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                row.BeginEdit();
                row["Level4"] = "";
                row.EndEdit();
                dt.AcceptChanges();
            }
            else if (e.RowIndex >=0 && e.ColumnIndex == startColumnButton + 5)
            {
                // The dialog is opened for Nobat. The result is stored under Month 8 and shown in
                // Level5.
                Browse_Parameter dlg = new Browse_Parameter(CurrentUser, EnSetrr.FrmSearch, null, null, clsDB_parameter.ParameterCode.Nobat, "6");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                    removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 8);
                    addAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), dlg.SelectedParameter.Year, dlg.SelectedParameter.Month, 8, dlg.SelectedParameter.ID);
                    DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                    row.BeginEdit();
                    row["Level5"] = dlg.SelectedParameter.ParameterName;
                    row.EndEdit();
                    dt.AcceptChanges();
                }
                dlg.Dispose();
                dlg = null;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 6)
            {
                DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                // Clears the Month 8 record and blanks Level5.
                removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 8);
                DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                row.BeginEdit();
                row["Level5"] = "";
                row.EndEdit();
                dt.AcceptChanges();
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 7)
            {
                // The dialog is opened for Mamoriat. The result is stored under Month 9 and shown
                // in Level6.
                Browse_Parameter dlg = new Browse_Parameter(CurrentUser, EnSetrr.FrmSearch, null, null, clsDB_parameter.ParameterCode.Mamoriat, "6");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                    removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 9);
                    addAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), dlg.SelectedParameter.Year, dlg.SelectedParameter.Month, 9, dlg.SelectedParameter.ID);
                    DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                    row.BeginEdit();
                    row["Level6"] = dlg.SelectedParameter.ParameterName;
                    row.EndEdit();
                    dt.AcceptChanges();
                }
                dlg.Dispose();
                dlg = null;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 8)
            {
                DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                // Clears the Month 9 record and blanks Level6.
                removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 9);
                DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                row.BeginEdit();
                row["Level6"] = "";
                row.EndEdit();
                dt.AcceptChanges();
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 9)
            {
                // The dialog is opened for Pezeshki. The result is stored under Month 10 and shown
                // in Level7.
                Browse_Parameter dlg = new Browse_Parameter(CurrentUser, EnSetrr.FrmSearch, null, null, clsDB_parameter.ParameterCode.Pezeshki, "6");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                    removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 10);
                    addAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), dlg.SelectedParameter.Year, dlg.SelectedParameter.Month, 10, dlg.SelectedParameter.ID);
                    DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                    row.BeginEdit();
                    row["Level7"] = dlg.SelectedParameter.ParameterName;
                    row.EndEdit();
                    dt.AcceptChanges();
                }
                dlg.Dispose();
                dlg = null;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == startColumnButton + 10)
            {
                DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;
                // Clears the Month 10 record and blanks Level7.
                removeAnyPersonalMonthPropeties(Convert.ToInt32(dr["ID_Shakhs"]), 10);
                DataRow row = dt.Select("ID_Shakhs =" + Convert.ToInt32(dr["ID_Shakhs"]), "", DataViewRowState.CurrentRows)[0];
                row.BeginEdit();
                row["Level7"] = "";
                row.EndEdit();
                dt.AcceptChanges();
            }
        }

        private void amin8DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!isInternalChange)
                {
                    amin8DataGridView1.Focus();

                    // Only data rows and columns from index 2 onward are handled. Each branch
                    // copies the edited value into one PersonalAmount field, sets Year 0 and a
                    // Month value, and marks the record as edited. The mapping is:
                    // Min_Daily_Increase to Amount1 and Month 1, Min_Daily_Allowance to 8 and 2,
                    // min_Monthly_Increase to 2 and 3, Min_Monthly_Allowance to 7 and 4,
                    // maxDailyIncrease to 3 and 11, MaxDailyAllowance to 9 and 12,
                    // maxMonthlyIncrease to 4 and 13, and maxMonthlyAllowance to 10 and 14.
                    if (e.RowIndex >= 0 && e.ColumnIndex >= 2)
                    {
                        DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[e.RowIndex].DataBoundItem)).Row;

                        DataBaseControlers._personalmonth personalmonthProperties;
                        // The lookup matches on person only, and a new record is made when the
                        // person has none. Year and Month are set afterwards from the edited
                        // column.
                        if ((personalmonthProperties = lstSettingDailyFunctionProperties.lst_SettingDailyFunction.Find(f => f.PersonalId == Convert.ToInt32(dr["ID_Shakhs"]))) == null)
                        {
                            personalmonthProperties = new _personalmonth();
                        }

                        // The branch is chosen by the grid column's Name, compared
                        // case-sensitively. If no name matches, the record is still re-added with
                        // the Year and Month it already had.
                        String columnName = amin8DataGridView1.Columns[e.ColumnIndex].Name;

                        if (columnName == "Min_Daily_Increase")
                        {
                            personalmonthProperties.PersonalAmount1 = Convert.ToDecimal(dr["Min_Daily_Increase"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 1;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }
                        else if (columnName == "Min_Daily_Allowance")
                        {
                            personalmonthProperties.PersonalAmount8 = Convert.ToDecimal(dr["Min_Daily_Allowance"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 2;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }
                        else if (columnName == "min_Monthly_Increase")
                        {
                            personalmonthProperties.PersonalAmount2 = Convert.ToDecimal(dr["min_Monthly_Increase"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 3;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }
                        else if (columnName == "Min_Monthly_Allowance")
                        {
                            personalmonthProperties.PersonalAmount7 = Convert.ToDecimal(dr["Min_Monthly_Allowance"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 4;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }
                        else if (columnName == "maxDailyIncrease")
                        {
                            personalmonthProperties.PersonalAmount3 = Convert.ToDecimal(dr["maxDailyIncrease"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 11;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }
                        else if (columnName == "MaxDailyAllowance")
                        {
                            personalmonthProperties.PersonalAmount9 = Convert.ToDecimal(dr["MaxDailyAllowance"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 12;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }
                        else if (columnName == "maxMonthlyIncrease")
                        {
                            personalmonthProperties.PersonalAmount4 = Convert.ToDecimal(dr["maxMonthlyIncrease"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 13;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }
                        else if (columnName == "maxMonthlyAllowance")
                        {
                            personalmonthProperties.PersonalAmount10 = Convert.ToDecimal(dr["maxMonthlyAllowance"]);
                            personalmonthProperties.Year = 0;
                            personalmonthProperties.Month = 14;
                            personalmonthProperties._DBStatus.dbs = enDBStatus.edit;
                        }

                        personalmonthProperties.PersonalId = Convert.ToInt32(dr["ID_Shakhs"]);

                        // RemoveAll followed by Add keeps one entry per person, Year and Month.
                        // For example, editing maxDailyIncrease for person 12 drops the entries
                        // with PersonalId 12, Year 0 and Month 11, then appends the updated
                        // record. If the found record is itself one of those entries, it is
                        // removed and appended again.
                        lstSettingDailyFunctionProperties.lst_SettingDailyFunction.RemoveAll(
                            f =>
                                f.PersonalId == Convert.ToInt32(dr["ID_Shakhs"]) &&
                                f.Month == personalmonthProperties.Month &&
                                f.Year == personalmonthProperties.Year);

                        lstSettingDailyFunctionProperties.lst_SettingDailyFunction.Add(personalmonthProperties);
                    }

                    SetGridColumnsWidth();
                }
            }
            catch (Exception ex)
            {

                // Any exception is shown through MyProg.ShowExceptionMessage instead of leaving
                // the event handler. This includes Convert.ToDecimal failing on a DBNull cell.
                MyProg.ShowExceptionMessage(ex);
            }
        }


        private void btnGhabol_Click(object sender, EventArgs e)
        {
            Confirm();
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatches on the button Name in the same way as Browse_Parameter, after moving
            // focus to the grid.
            amin8DataGridView1.Focus();

            if (e.Button.Name == ConstStr.TXT_Radif)
            {
                DoHome();
            }
            else if (e.Button.Name == ConstStr.TXT_next)
            {
                DoNext();
            }
            else if (e.Button.Name == ConstStr.TXT_last)
            {
                DoEnd();
            }
            else if (e.Button.Name == ConstStr.TXT_Add)
            {
                DoAdd();
            }
            else if (e.Button.Name == ConstStr.TXT_Edit)
            {
                DoEdit();
            }
            else if (e.Button.Name == ConstStr.TXT_Delete)
            {
                DoDelete();
            }
            else if (e.Button.Name == ConstStr.TXT_Exit)
            {
                DoExit();
            }
        }

        #endregion


        #region Routine
        private void DefineKey()
        {
            
        }

        private void fetch()
        {
            // Each record's Month selects the column that is overwritten in its person's row, and
            // other Month values are skipped. For example, PersonalId 12, Month 13 and
            // PersonalAmount4 50 write 50 into maxMonthlyIncrease of the row with ID_Shakhs 12.
            // The table is not bound yet, so these writes raise no grid events, and AcceptChanges
            // leaves the rows with no pending edits.
            dt = new clsDB_SettingDailyFunction(DataBaseControlers.LinqDataBaseDataContext.ConnectionString).FetchWithEmployeeData();

            foreach (_personalmonth item in lstSettingDailyFunctionProperties.lst_SettingDailyFunction)
            {
                switch (item.Month)
                {
                    case 1:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["Min_Daily_Increase"] = item.PersonalAmount1;
                            row.EndEdit();
                            dt.AcceptChanges();
                        }
                        break;
                    case 2:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["Min_Daily_Allowance"] = item.PersonalAmount8;
                            row.EndEdit();
                            dt.AcceptChanges();
                        }
                        break;
                    case 3:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["Min_Monthly_Increase"] = item.PersonalAmount2;
                            row.EndEdit();
                            dt.AcceptChanges();
                        }
                        break;
                    case 4:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["Min_Monthly_Allowance"] = item.PersonalAmount7;
                            row.EndEdit();
                            dt.AcceptChanges();
                        } break;
                    case 11:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["maxDailyIncrease"] = item.PersonalAmount3;
                            row.EndEdit();
                            dt.AcceptChanges();
                        } break;
                    case 12:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["MaxDailyAllowance"] = item.PersonalAmount9;
                            row.EndEdit();
                            dt.AcceptChanges();
                        } break;
                    case 13:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["maxMonthlyIncrease"] = item.PersonalAmount4;
                            row.EndEdit();
                            dt.AcceptChanges();
                        } break;
                    case 14:
                        {
                            DataRow row = dt.Select("ID_Shakhs =" + item.PersonalId, "", DataViewRowState.CurrentRows)[0];
                            row.BeginEdit();
                            row["maxMonthlyAllowance"] = item.PersonalAmount10;
                            row.EndEdit();
                            dt.AcceptChanges();
                        } break;
                }
            }

            amin8DataGridView1.DataSource = dt;

            SetGridColumnsWidth();

            // The Accept and Cancel buttons appear only in FrmSearch mode.
            btnGhabol.Visible = enSetrr == EnSetrr.FrmSearch ? true : false;
            btnRad.Visible = enSetrr == EnSetrr.FrmSearch ? true : false;
        }

        private bool CheckChanges()
        {
            // The result is always true.
            bool result = false;
            result = true;

            return result;
        }

        private void SetGridColumnsWidth()
        {


            //اگر در حالت انتخاب هستیم
            if (this.enSetrr == Utilities.EnSetrr.FrmSearch)
            {
                clmCodeKar.Visible = false;
                clmFirstName.Width = (int)(amin8DataGridView1.Width * 0.15);
                clmLastName.Width = (int)(amin8DataGridView1.Width * 0.15);
                clmLevel1.Width = (int)(amin8DataGridView1.Width * 0.10);
                clmLevel1Name.Width = (int)(amin8DataGridView1.Width * 0.10);
                clmLevel2.Width = (int)(amin8DataGridView1.Width * 0.10);
                clmLevel2Name.Width = (int)(amin8DataGridView1.Width * 0.10);
                clmLevel3.Width = (int)(amin8DataGridView1.Width * 0.10);
                clmLevel3Name.Width = (int)(amin8DataGridView1.Width * 0.10);
                clmLevel1.Visible = false;
                clmLevel2.Visible = false;
                clmLevel3.Visible = false;

            }
            //اگر در حالت عادی هستیم
            else
            {
                clmCodeKar.Width = (int)(amin8DataGridView1.Width * 0.05);
                clmFirstName.Width = (int)(amin8DataGridView1.Width * 0.1);
                clmLastName.Width = (int)(amin8DataGridView1.Width * 0.1);
                clmLevel1.Width = (int)(amin8DataGridView1.Width * 0.05);
                clmLevel1Name.Width = (int)(amin8DataGridView1.Width * 0.05);
                clmLevel2.Width = (int)(amin8DataGridView1.Width * 0.05);
                clmLevel2Name.Width = (int)(amin8DataGridView1.Width * 0.05);
                clmLevel3.Width = (int)(amin8DataGridView1.Width * 0.05);
                clmLevel3Name.Width = (int)(amin8DataGridView1.Width * 0.05);
            }
        }

        private void DoNext()
        {
            // Returns when there is no current cell or it is already on the last row; for example,
            // 5 rows and current row 4 give 4 + 1 >= 5. Scrolling and selecting do not move the
            // current cell, so all three steps target the same next row.
            if (amin8DataGridView1.CurrentCell == null || amin8DataGridView1.CurrentCell.RowIndex + 1 >= amin8DataGridView1.Rows.Count)
            {
                return;
            }
            amin8DataGridView1.FirstDisplayedScrollingRowIndex = amin8DataGridView1.Rows[amin8DataGridView1.CurrentCell.RowIndex + 1].Index;
            amin8DataGridView1.Rows[amin8DataGridView1.CurrentCell.RowIndex + 1].Selected = true;
            amin8DataGridView1.CurrentCell = amin8DataGridView1.Rows[amin8DataGridView1.CurrentCell.RowIndex + 1].Cells[0];
        }

        private void DoDelete()
        {
            // Runs only when dt has a row whose ID_Shakhs equals the current row's clmCode cell.
            DataRow[] drs = dt.Select("ID_Shakhs = " + amin8DataGridView1.CurrentRow.Cells["clmCode"].Value);

            if (drs.Length > 0)
            {

                DataTable mylDt = new DataTable();
                // Works on a copy of dt's current rows. Each selected grid row is removed from the
                // copy by ID, and the grid is bound to what remains. dt and the record list are
                // left unchanged.
                mylDt = System.Data.DataTableExtensions.CopyToDataTable(dt.Select(null, null, DataViewRowState.CurrentRows));

                foreach (DataGridViewRow row in amin8DataGridView1.SelectedRows)
                {
                    long RowId = Convert.ToInt64(((DataRowView)row.DataBoundItem)["ID"].ToString());
                    mylDt.Rows.Remove(mylDt.Select("ID = " + RowId, "", DataViewRowState.CurrentRows)[0]);
                }

                mylDt.AcceptChanges();

                DataRow[] remainingRows = mylDt.Select(null, null, DataViewRowState.CurrentRows);
                // CopyToDataTable throws on an empty sequence, so an empty result binds a
                // column-only clone instead.
                amin8DataGridView1.DataSource = remainingRows.Length > 0 ? System.Data.DataTableExtensions.CopyToDataTable(remainingRows) : mylDt.Clone();

                // The Cancel button stays enabled only while rows remain.
                btnRad.Enabled = amin8DataGridView1.Rows.Count > 0;
            }
        }

        private void DoEdit()
        {
            DataRow dr = ((DataRowView)(amin8DataGridView1.Rows[amin8DataGridView1.CurrentCell.RowIndex].DataBoundItem)).Row;
            // frmSearchShakhs opens for the row's person only when fillDBShakhs returns true for
            // that ID. whoIsCalling tells the form that it was opened for editing.
            if (clsDB_Shakhs.fillDBShakhs(Convert.ToInt32(dr["ID_Shakhs"]), DataBaseControlers.LinqDataBaseDataContext.ConnectionString))
            {

                frmSearchShakhs frm_AddEdit = new frmSearchShakhs(CurrentUser, enSetrr, Convert.ToInt32(dr["ID_Shakhs"]));
                frm_AddEdit.whoIsCalling = ConstStr.TXT_Edit;
                frm_AddEdit.ShowDialog();
            }
        }

        private void DoAdd()
        {
            // Opens frmSearchShakhs for adding, but only when the current row's clmCode matches a
            // row in dt. The grid is not reloaded afterwards.
            DataRow[] drs = dt.Select("ID_Shakhs = " + amin8DataGridView1.CurrentRow.Cells["clmCode"].Value);

            if (drs.Length > 0)
            {
                frmSearchShakhs frm_AddEdit = new frmSearchShakhs(CurrentUser, enSetrr);
                frm_AddEdit.whoIsCalling = ConstStr.TXT_Add;
                frm_AddEdit.ShowDialog();
            }
        }

        private void DoExit()
        {
            this.Close();
        }

        private void DoEnd()
        {
            // Scrolls so that the last row is shown at the top of the view where possible, without
            // changing the current cell.
            amin8DataGridView1.FirstDisplayedScrollingRowIndex = amin8DataGridView1.Rows[amin8DataGridView1.Rows.Count - 1].Index;
        }

        private void DoHome()
        {
            // Clears the selection, scrolls to row 0 and makes its first cell current.
            amin8DataGridView1.ClearSelection();
            amin8DataGridView1.FirstDisplayedScrollingRowIndex = amin8DataGridView1.Rows[0].Index;
            amin8DataGridView1.CurrentCell = amin8DataGridView1.Rows[0].Cells[0];
        }
        #endregion


    }

}
