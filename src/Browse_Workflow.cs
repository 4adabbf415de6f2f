/*
 * Lists workflow records in a grid and routes bubble-bar button clicks to the matching Do* action
 * by button name. The constructor stores the mode and user, builds the controls, sets the wait
 * state and then checks the mode. Fetch calls SetGrid, which rebuilds the columns, picks a sort
 * order and loads a DataTable into the BindingSource behind the grid. Fetch then reports an empty
 * result when a filter is active. Add and edit open a modal add/edit form and then reload the
 * grid, so the data shared through filterString, OrderByStatement and VWorkflow is queried again
 * after every change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using System.Linq.Expressions;
using System.Linq;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class Browse_Workflow : Elsanex.Amin8Form
    {
        #region ClsColumnProperties
        /// <summary>
        /// Name and caption pairs for the columns; DoHome looks up a grid column by ColID.Name.
        /// </summary>
        ClsColumnProperties ColID = new ClsColumnProperties("ID", "ID");
        ClsColumnProperties ColCode = new ClsColumnProperties("Code", "کد");
        ClsColumnProperties ColName = new ClsColumnProperties("Name", "نام");
        #endregion
        /// <summary>
        /// View object that is passed by ref to Set_ViewCurrentRegion before each query and then
        /// handed to GetView as part of that query.
        /// </summary>
        clsViewWorkflow VWorkflow = new clsViewWorkflow();
        /// <summary>
        /// ESetrr and CurrentUser are assigned before InitializeComponent, and the state and mode
        /// checks come after the controls exist.
        /// </summary>
        public Browse_Workflow(EnSetrr pESetrr, user PCurrentUser, FormState pformState)
        {
            ESetrr = pESetrr;
            CurrentUser = PCurrentUser;
            // Prg_Ids is copied only when a user is supplied, so a null user is allowed here.
            if (CurrentUser != null)
                CurrentUser.Prg_Ids = PrgIds;
            StartPosition = FormStartPosition.CenterScreen;


            InitializeComponent();

            formState = FormState.wait;
            // DefineKey throws ArgumentOutOfRangeException for every mode except SelectMulti, so
            // construction succeeds only in that mode.
            DefineKey();
        }
        List<clsViewWorkflow> _lstSelected;
        /// <summary>
        /// Holds the selected rows for callers; the methods here do not read or write it.
        /// </summary>
        public List<clsViewWorkflow> LstSelected { get => _lstSelected; set => _lstSelected = value; }
        private void DefineKey()
        {
            switch (ESetrr)
            {
                case EnSetrr.SelectMulti:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Acts only in the browse or idle state with at least one selected row: Browse mode edits
        /// the current row and SelectMulti calls DoSelect.
        /// </summary>
        private void DoEnter()
        {
            if (((formState == FormState.browse || formState == FormState.idle) &&
                dgvWorkflow.SelectedRows.Count > 0)
                )
            {
                switch (ESetrr)
                {
                    case EnSetrr.Browse:
                        DoEdit();
                        break;
                    case EnSetrr.SelectMulti:
                        DoSelect();
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }
        }
        private void DoExit()
        {
            // Closes with Cancel while browsing or when the cancel button is hidden; in the edit
            // or modify state it cancels the edit instead of closing.
            if (formState == FormState.browse || btnCancel.Visible == false)
                Quit(System.Windows.Forms.DialogResult.Cancel);
            else
                if (formState == FormState.edit || formState == FormState.modify)
                DoCancel();
        }
        /// <summary>
        /// Columns are built by hand with AutoGenerateColumns off, so only these columns show, each
        /// bound to a clsViewWorkflow property through Name_Prop.
        /// </summary>
        private void SetGrid()
        {
            #region dgvWorkflow
            #region ColumnDefine
            dgvWorkflow.AutoGenerateColumns = false;
            dgvWorkflow.Columns.Clear();
            #region dgvcID
            DataGridViewCell cell5 = new DataGridViewTextBoxCell();
            DataGridViewColumn dgcID = new DataGridViewColumn();
            dgcID.DataPropertyName = Name_Prop(typeof(clsViewWorkflow), "ID");
            dgcID.CellTemplate = cell5;
            dgcID.Visible = false;
            dgvWorkflow.Columns.Add(dgcID);
            #endregion
            #region dgvcCode
            DataGridViewCell cell2 = new DataGridViewTextBoxCell();
            DataGridViewColumn dgCode = new DataGridViewColumn();
            dgCode.DataPropertyName = Name_Prop(typeof(clsViewWorkflow), "Name_W");
            dgCode.CellTemplate = cell2;
            // The name column is 270 pixels wide and the code column 50.
            dgCode.Width = 270;
            dgvWorkflow.Columns.Add(dgCode);
            #endregion

            #region dgvcID
            DataGridViewCell cell3 = new DataGridViewTextBoxCell();
            DataGridViewColumn dgID = new DataGridViewColumn();
            dgID.DataPropertyName = Name_Prop(typeof(clsViewWorkflow), "ID");
            dgID.CellTemplate = cell3;
            dgID.Visible = false;
            dgvWorkflow.Columns.Add(dgID);
            #endregion
            #region dgvcCentralCode
            DataGridViewCell cell4 = new DataGridViewTextBoxCell();
            DataGridViewColumn dgcCode = new DataGridViewColumn();
            dgcCode.DataPropertyName = Name_Prop(typeof(clsViewWorkflow), "Code_W");
            dgcCode.Width = 50;
            dgcCode.CellTemplate = cell4;
            dgvWorkflow.Columns.Add(dgcCode);
            #endregion
            #endregion

            #region BindingSource
            // Detaches the old table before the query runs, and the new DataTable is attached at
            // the end.
            this.bndWorkflow.DataSource = null;

            #region OrderbyStatement
            // The default order is ascending ID, and a known SortColumnName then overrides it. For
            // example, "Name_W" with Down gives descending Name_W, an unknown name with Down gives
            // descending ID, and a sort type that is neither Up nor Down keeps ascending ID.
            OrderByStatement = orderBy<clsViewWorkflow>.By(x => x.ID);
            if (ensortType == EnsortType.Up)
                OrderByStatement = orderBy<clsViewWorkflow>.By(x => x.ID);
            else if (ensortType == EnsortType.Down)
                OrderByStatement = orderBy<clsViewWorkflow>.ByDescending(x => x.ID);

            switch (SortColumnName)
            {
                case "Code_W":
                    if (ensortType == EnsortType.Up)
                        OrderByStatement = orderBy<clsViewWorkflow>.By(x => x.Code_W);
                    else if (ensortType == EnsortType.Down)
                        OrderByStatement = orderBy<clsViewWorkflow>.ByDescending(x => x.Code_W);
                    break;
                case "Name_W":
                    if (ensortType == EnsortType.Up)
                        OrderByStatement = orderBy<clsViewWorkflow>.By(x => x.Name_W);
                    else if (ensortType == EnsortType.Down)
                        OrderByStatement = orderBy<clsViewWorkflow>.ByDescending(x => x.Name_W);
                    break;
                default:
                    break;
            }
            #endregion
            // Sets the region on VWorkflow before it is used in the query below.
            RetentionData<clsViewWorkflow>.Set_ViewCurrentRegion(ref VWorkflow);

            // The view result becomes a DataTable that holds every clsViewWorkflow column, which
            // lets DoEdit read "ID" from the bound DataRowView even though that grid column is
            // hidden.
            System.Data.DataTable dt = RetentionData<clsViewWorkflow>.FillDataSource_ToDataTable2(
                RetentionData<clsViewWorkflow>.GetView(OrderByStatement, filterString, true, VWorkflow)
                , hfGetAllColumnNames(typeof(clsViewWorkflow)));
            bndWorkflow.DataSource = dt;
            #endregion
            #endregion
        }
        private void Fetch()
        {
            SetGrid();

            // The old message is cleared first, so a notice from an earlier search does not stay
            // on screen.
            UCMessage.Clear();
            if (dgvWorkflow.RowCount == 0)
            {
                // An empty result is reported only when a filter is set; an unfiltered empty list
                // shows no message.
                if (filterString != "")
                {
                    UCMessage.Text = CaptionMessage.GetMessageCaption(22065, Caption.Aced_ActionNotAccepted);
                    UCMessage.ShowMessage(MessageType.Attention);
                }
            }
        }
        /// <summary>
        /// Builds a predicate on one clsViewWorkflow property through CmplBuilder.GetLambda,
        /// passing the operand and the current sort type along.
        /// </summary>
        public Expression<Func<clsViewWorkflow, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return CmplBuilder.GetLambda<clsViewWorkflow>(propertyName, filterString, ensortType, filterOperand);
        }

        #region Events
        private void DoGridSetting()
        {

        }
        private void DoExportToWord()
        {
            // Exports the grid as it is currently shown, with its columns and rows, to Word;
            // DoExportToExcel does the same for Excel.
            ApplicationWord.Export_Grid_In_Word(dgvWorkflow, GetLabelText(""));
        }
        private void DoExportToExcel()
        {
            ApplicationExcel.Export_Excel_Grid(dgvWorkflow, GetLabelText(""));
        }
        private void DoHome()
        {
            DataGridViewCell CellForSelect;
            if (dgvWorkflow.Columns.Contains(ColID.Name))
            {
                // Stops at the first row whose ID cell passes the comparison and stores its value
                // as FirstID; HomeSelect then moves the selection and its result is kept in
                // Current_Row.
                for (int intRow = 0; intRow < dgvWorkflow.RowCount; intRow++)
                {
                    CellForSelect = dgvWorkflow[ColID.Name, intRow];
                    if (CellForSelect != null && CellForSelect.Value == this.ActiveControl)
                    {
                        FirstID = (int)CellForSelect.Value;
                        break;
                    }
                }
            }

            Current_Row = dgvWorkflow.HomeSelect();

            
        }
        private void DoEnd()
        {
        }
        private void DoAdd()
        {
            // The dialog is modal, and the grid is rebuilt after it closes whatever its result, so
            // a newly saved record shows up.
            using (var frm = new frmAddEditWorkflow(ESetrr, CurrentUser))
                frm.ShowDialog(this);
            dgvWorkflow.Columns.Clear();
            Fetch();
        }
        private void DoEdit()
        {
            // Returns without doing anything when no row is current.
            if (dgvWorkflow.CurrentRow == null)
                return;
            // The record ID comes from the "ID" field of the bound DataRowView and is cast to int,
            // so that column must hold an int.
            using (var frm = new frmAddEditWorkflow(ESetrr, CurrentUser, (int)((DataRowView)dgvWorkflow.CurrentRow.DataBoundItem)["ID"]))
                frm.ShowDialog(this);
            dgvWorkflow.Columns.Clear();
            Fetch();
        }
        private void DoDelete()
        {
        }
        private void DoSort()
        {

        }
        private void DoSearch()
        {
            if (UCSearch.Enmsearch == EnSearch.Show)
            {
                // Re-queries only when the search panel is shown and its where clause has changed,
                // which avoids reloading for an unchanged filter.
                if (filterString != UCSearch.CmdWhere)
                {
                    filterString = UCSearch.CmdWhere;
                    Fetch();
                }
            }
        }
        #endregion

        #region BubbleBar
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both branches close with Cancel, so the result is the same in every mode.
            if (ESetrr == EnSetrr.SelectMulti)
            {
                Quit(DialogResult.Cancel);
            }
            else
            {
                Quit(DialogResult.Cancel);
            }
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatches on the clicked button's Name; the designer adds only btnAdd and btnEdit,
            // and a name with no branch does nothing.
            if (e.Button.Name == "btnHome")
                DoHome();

            else if (e.Button.Name == "btnSearch")
                DoSearch();

            else if (e.Button.Name == "btnSort")
                DoSort();

            else if (e.Button.Name == "btnEnd")
                DoEnd();

            else if (e.Button.Name == "btnSettings")
                DoGridSetting();

            else if (e.Button.Name == "btnExit")
                DoExit();

            else if (e.Button.Name == "btnExportWord")
                DoExportToWord();

            else if (e.Button.Name == "btnExportExcel")
                DoExportToExcel();

            else if (e.Button.Name == "btnAdd")
                DoAdd();

            else if (e.Button.Name == "btnEdit")
                DoEdit();

            else if (e.Button.Name == "btnDelete")
                DoDelete();
        }
        #endregion
    }
}
