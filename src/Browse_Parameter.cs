/*
 * Lists parameters read by clsDB_parameter.fetchAll in a grid and lets the user browse, search,
 * sort, add, edit, delete or pick them. The constructor stores the year, month, code and type
 * filter. Load calls fetch, which builds dt from lst_parameters and binds it; the Search and Sort
 * dialogs then replace the grid's source with their DataView. The base form's ESetrr decides the
 * layout: FrmList shows Add and Delete and hides the check column, while FrmSearch shows the
 * selection buttons and the check column. DoSelect fills SelectedRows and m_SelectedParameter,
 * sets DialogResult and closes, so a caller reads SelectedParameter after ShowDialog returns OK.
 */
using DataBaseControlers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using PosInterface;

namespace Elsanex
{
    public partial class Browse_Parameter : Amin8Form
    {

        /// <summary>
        /// Scratch object that DoDelete fills with the current row's ID before it asks for
        /// confirmation.
        /// </summary>
        _parameter obj_parameter;
        /// <summary>
        /// Parameters from the last fetch. dt is built from this list, and the select-per-column
        /// action sets ParameterSelect on its items.
        /// </summary>
        List<_parameter> lst_parameters;

        /// <summary>
        /// Set by DoSelect: the parameter of the row chosen. It stays null when the form closes
        /// without a selected row.
        /// </summary>
        public _parameter SelectedParameter
        {
            get
            {
                return m_SelectedParameter;
            }
        }

        /// <summary>
        /// The four filter fields come from the constructor and are passed unchanged to every
        /// fetchAll call here. Their defaults are null year and month, ParameterCode.All and a null
        /// type.
        /// </summary>
        string year;
        string month;
        clsDB_parameter.ParameterCode parameterCode;
        string parameterType;
        /// <summary>
        /// Table bound by fetch. Search and Sort are always handed this full table, and the
        /// SizeChanged handler resizes columns only once it is set.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// View returned by the last Search or Sort dialog that ended with OK. The grid stays bound
        /// to it until the next fetch rebinds dt.
        /// </summary>
        public DataView dv;

        private string searchExpr;
        private string[] searchFields;
        private String finalFilter;

        _parameter m_SelectedParameter=null;

        /// <summary>
        /// In FrmSearch mode DoSelect clears this list and refills it. The setter replaces the list
        /// object itself, so a caller still holding the old list does not see later refills.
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

        #region events

        public Browse_Parameter(user pCurrentUser, EnSetrr pESetrr,
            string searchYear = null, 
            string searchMonth = null,
            clsDB_parameter.ParameterCode searchCode = clsDB_parameter.ParameterCode.All,
            string searchType = null)
            : base(pCurrentUser, pESetrr)
        {
            // InitializeComponent has to run first, because the switch and SetDefault use buttons
            // and grid columns that it creates.
            InitializeComponent();
            // searchType is compared as a string. For Nobat, Pezeshki, Kasri, Tatil and Mamoriat,
            // a matching digit makes the Select button visible, enabled and unchecked; for example
            // Tatil with "6" does this and Tatil with "7" does not. SetDefault runs afterwards and
            // sets Visible again in FrmList or FrmSearch mode, so in those modes the mode wins.
            // Enabled and Checked keep the values set here.
            switch (searchCode)
            {
                case clsDB_parameter.ParameterCode.Elat_Mamooriat:
                    break;
                case clsDB_parameter.ParameterCode.Jalase:
                    break;
                case clsDB_parameter.ParameterCode.Olgo_Mamoriat:
                    break;
                case clsDB_parameter.ParameterCode.Sayer:
                    break;
                case clsDB_parameter.ParameterCode.Settings111:
                    break;
                case clsDB_parameter.ParameterCode.TarifSal9:
                    break;
                case clsDB_parameter.ParameterCode.Ezafat:
                    break;
                case clsDB_parameter.ParameterCode.Morakhasi:
                    break;
                case clsDB_parameter.ParameterCode.GupPezeshki:
                    break;
                case clsDB_parameter.ParameterCode.Morekhasi:
                    break;
                case clsDB_parameter.ParameterCode.Nobat:
                    if (searchType == "8")
                    {
                        bubbleButton15.Visible = true;
                        bubbleButton15.Enabled = true;
                        bubbleButton15.Checked = false;
                    }
                    break;
                case clsDB_parameter.ParameterCode.Pezeshki:
                    if (searchType == "10")
                    {
                        bubbleButton15.Visible = true;
                        bubbleButton15.Enabled = true;
                        bubbleButton15.Checked = false;
                    }
                    break;
                case clsDB_parameter.ParameterCode.Kasri:
                    if (searchType == "7")
                    {
                        bubbleButton15.Visible = true;
                        bubbleButton15.Enabled = true;
                        bubbleButton15.Checked = false;
                    }
                    break;
                case clsDB_parameter.ParameterCode.Tatil:
                    if (searchType == "6")
                    {
                        bubbleButton15.Visible = true;
                        bubbleButton15.Enabled = true;
                        bubbleButton15.Checked = false;
                    }
                    break;
                case clsDB_parameter.ParameterCode.Mamoriat:
                    if (searchType == "9")
                    {
                        bubbleButton15.Visible = true;
                        bubbleButton15.Enabled = true;
                        bubbleButton15.Checked = false;
                    }
                    break;
                default:
                    break;
            }
            // The filters are only stored here. fetch and DoSelect read the database later, so the
            // constructor itself makes no database call.
            year = searchYear;
            month = searchMonth;
            parameterCode = searchCode;
            parameterType = searchType;
            SetDefault();
        }

        /// <summary>
        /// fetch runs on Load, after the constructor's first layout pass, and repeats SetGrid and
        /// SetGridSize once the grid holds data.
        /// </summary>
        private void Browse_Parameter_Load(object sender, EventArgs e)
        {
            fetch();
        }

        /// <summary>
        /// Focus moves to the grid once the form is visible, so the keys handled below act on the
        /// list straight away.
        /// </summary>
        private void Browse_Parameter_Shown(object sender, EventArgs e)
        {
            dataGridView1.Focus();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the grid does. F3
        /// searches, F5 sorts, F10 selects, Enter calls the empty DoEnter and Escape closes the
        /// form. Setting Handled stops the grid from also acting on those keys. Home and End are
        /// not marked handled.
        /// </summary>
        private void Browse_Parameter_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F3))
            {
                DoSearch();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.F5))
            {
                DoSort();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.F10))
            {
                DoSelect();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Enter))
            {
                DoEnter();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Escape))
            {
                DoExit();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Home)
            {
                // Clears the selection, scrolls to the top and makes the first cell of row 0
                // current.
                dataGridView1.ClearSelection();
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[0].Index;
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
            }
            else if (e.KeyCode == Keys.End)
            {
                // GetLastRow with Displayed returns the last row now on screen, not the last row
                // of the list. End therefore scrolls that row to the top of the view and leaves
                // the current cell where it was.
                Int32 RowIndex2 = dataGridView1.Rows.GetLastRow(DataGridViewElementStates.Displayed);
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[RowIndex2].Index;

                GC.Collect();
            }
        }

        private void Browse_Parameter_SizeChanged(object sender, EventArgs e)
        {
            // Nothing is resized until fetch has set dt. The same three widths as SetGridSize are
            // applied after the call.
            if (dt != null)
            {
                SetGridSize();
                dataGridView1.Columns["clmSelect"].Width = (int)(dataGridView1.Width * 0.1);
                dataGridView1.Columns["clmCode"].Width = (int)(dataGridView1.Width * 0.15);
                dataGridView1.Columns["clmName"].Width = (int)(dataGridView1.Width * 0.70);
            }

        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, so only a double-click on a data row
            // selects.
            if (e.RowIndex >= 0)
            {
                DoSelect();
            }
        }

        /// <summary>
        /// Dispatches on the clicked button's Name, compared with the ConstStr constants. Focus
        /// goes back to the grid first, so keyboard moves continue there after any button.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            dataGridView1.Focus();

            int ind;

            // on an empty list First, Next and Last do nothing
            if (e.Button.Name == ConstStr.TXT_Radif && dataGridView1.Rows.Count > 0)
            {
                // Same steps as the Home key, guarded by the row count.
                dataGridView1.ClearSelection();
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[0].Index;
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
            }
            else if (e.Button.Name == ConstStr.TXT_next && dataGridView1.Rows.Count > 0)
            {
                // GetNextRow returns -1 past the last row, so Next does nothing there. It asks for the next
                // visible row: under Mono no row matches the filter None.
                ind = dataGridView1.Rows.GetNextRow(dataGridView1.CurrentCell.RowIndex, DataGridViewElementStates.Visible);
                if (ind >= 0)
                {
                    dataGridView1.Rows[ind].Selected = true;
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[ind].Index;
                    // Selects the next row, scrolls it to the top of the view and moves the
                    // current cell to its name column.
                    dataGridView1.CurrentCell = dataGridView1.Rows[ind].Cells["clmName"];
                }
            }
            else if (e.Button.Name == ConstStr.TXT_last && dataGridView1.Rows.Count > 0)
            {
                // Like the End key, except that the current cell also moves to the name cell of
                // the last displayed row.
                Int32 RowIndex2 = dataGridView1.Rows.GetLastRow(DataGridViewElementStates.Displayed);
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[RowIndex2].Index;
                dataGridView1.CurrentCell = dataGridView1.Rows[RowIndex2].Cells["clmName"];

                GC.Collect();
            }
            else if (e.Button.Name == ConstStr.TXT_Search)
            {
                DoSearch();
            }
            else if (e.Button.Name == ConstStr.TXT_AllSelection)
            {
                // Writes true into the check cell of every row bound to the grid, so after a
                // search only the filtered rows are marked.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    row.Cells["clmSelect"].Value = true;
                }
            }
            else if (e.Button.Name == ConstStr.TXT_SelectPerColumn)
            {
                // Collects the ID of every row in the grid's current source, then sets
                // ParameterSelect on the matching items of lst_parameters. FindAll skips any ID
                // that has no item. DoSelect then runs as for the Select button.
                List<Int64> myLst = new List<long>();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    myLst.Add(Convert.ToInt64(((DataRowView)row.DataBoundItem).Row["ID"].ToString()));
                }
                foreach (_parameter item in lst_parameters.FindAll(f1=>myLst.Contains(f1.ID)))
                {
                    item.ParameterSelect = true;
                }
                DoSelect();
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
            else if (e.Button.Name == ConstStr.TXT_Select)
            {
                DoSelect();
            }
        }

        #endregion


        #region Routine

        /// <summary>
        /// Runs from the constructor, before any data is bound, so the widths come from the grid's
        /// size at that moment. fetch repeats both calls after binding.
        /// </summary>
        private void SetDefault()
        {
            SetGrid();
            SetGridSize();
        }

        /// <summary>
        /// FrmList hides the selection buttons and the check column and shows Add. FrmSearch does
        /// the reverse and also makes the check column editable and not sortable. Any other mode
        /// leaves these controls as designed. The last two settings apply in every mode: the grid
        /// is editable and Delete is visible only in FrmList.
        /// </summary>
        private void SetGrid()
        {

            if (ESetrr == Utilities.EnSetrr.FrmList)
            {
                bubbleButton15.Visible = false;
                bubbleButton18.Visible = false;
                bubbleButton29.Visible = false;
                bubbleButton7.Visible = true;
                bubbleButton7.Checked = false;

                dataGridView1.Columns["clmSelect"].Visible = false;
            }
            else if (ESetrr == EnSetrr.FrmSearch)
            {
                bubbleButton15.Visible = true;
                bubbleButton18.Visible = true;
                bubbleButton18.Enabled = true;
                bubbleButton29.Visible = true;
                bubbleButton29.Enabled = true;
                bubbleButton7.Visible = false;

                dataGridView1.Columns["clmSelect"].Visible = true;
                dataGridView1.Columns["clmSelect"].ReadOnly = false;
                dataGridView1.Columns["clmSelect"].Width = (int)(dataGridView1.Width * 0.1);
                dataGridView1.Columns["clmSelect"].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dataGridView1.ReadOnly = ESetrr == EnSetrr.FrmList ? false : true;

            bubbleButton20.Visible = ESetrr == EnSetrr.FrmList ? true : false;
            bubbleButton20.Checked = false;
            
        }

        private void SetGridSize()
        {
            // Widths are fractions of the grid width that add up to 95 percent. For a 600-pixel
            // grid they are 60, 90 and 420, leaving 30 pixels.
            dataGridView1.Columns["clmSelect"].Width = (int)(dataGridView1.Width * 0.1);
            dataGridView1.Columns["clmCode"].Width = (int)(dataGridView1.Width * 0.15);
            dataGridView1.Columns["clmName"].Width = (int)(dataGridView1.Width * 0.70);
        }

        private void fetch()
        {
            // Reads the list for the stored filters and converts it to a DataTable. The grid's
            // three columns bind by DataPropertyName to ID, ParameterName and ParameterSelect, so
            // the table must have columns with those names. Binding dt replaces any earlier search
            // or sort view.
            lst_parameters = clsDB_parameter.fetchAll(year, month, parameterCode, parameterType, DataBaseControlers.LinqDataBaseDataContext.ConnectionString);

            dt = lst_parameters.ToDataTable();

            dataGridView1.DataSource = dt;

            SetGrid();
            SetGridSize();

            // For TarifSal9 the whole button bar is disabled, but the form's keys still work. The
            // check column gets width 0 and the code and name columns get 35 percent each. A later
            // resize applies the standard widths again.
            if (parameterCode == clsDB_parameter.ParameterCode.TarifSal9)
            {
                amin8BubbleBar1.Enabled = false;
                dataGridView1.Columns["clmSelect"].Width = 0;
                dataGridView1.Columns["clmCode"].Width = (int)(dataGridView1.Width * 0.35);
                dataGridView1.Columns["clmName"].Width = (int)(dataGridView1.Width * 0.35);
            }
        }

        /// <summary>
        /// In FrmSearch mode the IDs in SelectedRows come from a fresh database read of the same
        /// filters, keeping each item whose stored ParameterSelect is true; they are not read from
        /// the grid cells. The current row's clmCode value is then used to load the full parameter.
        /// </summary>
        private void DoSelect()
        {
            if (ESetrr == Utilities.EnSetrr.FrmSearch)
            {
                //پاک کردن نتایج جستجو ی قبلی
                SelectedRows.Clear();
                List<_parameter> pp = clsDB_parameter.fetchAll(year, month, parameterCode, parameterType, "", DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                foreach (_parameter p in pp)
                {
                    if (p.ParameterSelect)
                    {
                        SelectedRows.Add(p.ID);
                    }
                }
                // With no current row, m_SelectedParameter keeps its earlier value, which is null
                // on the first call. In that case DialogResult becomes Cancel.
                if (dataGridView1.CurrentRow != null)
                    m_SelectedParameter = clsDB_parameter.getParameterProperties(Convert.ToInt64(dataGridView1.CurrentRow.Cells["clmCode"].Value), DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                DialogResult = m_SelectedParameter == null ? DialogResult.Cancel : DialogResult.OK;
                Close();
            }
            else
            {
                // Outside FrmSearch the first entry of the selected-row collection is used.
                // Cells[0] is the ID column. DialogResult is set to OK only when a row is
                // selected, and the form closes either way.
                DataGridViewSelectedRowCollection dataGridViewSelectedRows = dataGridView1.SelectedRows;
                if (dataGridViewSelectedRows.Count > 0)
                {
                    DataGridViewRow dr = dataGridViewSelectedRows[0];
                    m_SelectedParameter = clsDB_parameter.getParameterProperties(Convert.ToInt64(dr.Cells[0].Value), DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                    DialogResult = DialogResult.OK;
                }
            }


            Close();
        }

        private void DoSearch()
        {
            // The dialog gets the full dt, not the current view, so each search starts from all
            // fetched rows. If the dialog is cancelled, the previous source stays bound.
            Search SB = new Search(dt);

            if (SB.ShowDialog() == DialogResult.OK)
            {
                dv = SB.dv;
                dataGridView1.DataSource = dv;
            }
            dataGridView1.Focus();
        }

        private void DoSort()
        {
            // Like DoSearch, the dialog is handed dt rather than the current view. On OK its view
            // replaces the grid source.
            Sort SB = new Sort(dt);

            if (SB.ShowDialog() == DialogResult.OK)
            {
                dv = SB.dv;
                dataGridView1.DataSource = dv;
            }
            dataGridView1.Focus();
        }

        private void DoDelete()
        {
            // with no current row (an empty list) it does nothing
            if (dataGridView1.CurrentRow == null) return;
            if (dataGridView1.CurrentRow != null)
            {
                DataRow dr = ((DataRowView)(dataGridView1.CurrentRow.DataBoundItem)).Row;

                obj_parameter = new _parameter();

                obj_parameter.ID = Convert.ToInt64(dr["ID"].ToString());

                if (ShowMsg(EnMsg.Delete) == DialogResult.Cancel)
                {
                    return;
                }

                _parameter p = clsDB_parameter.getParameterProperties(obj_parameter.ID, DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                p.Parent.Childs.Remove(p);

                if (clsDB_parameter.saveChanges(p.Parent, DataBaseControlers.LinqDataBaseDataContext.ConnectionString))
                {
                    dataGridView1.Focus();
                    ShowMsg(EnMsg.SuccessDelete);
                }
            }
            if (this.dataGridView1.SelectedRows.Count > 0 ||
         this.dataGridView1.CurrentCell.ColumnIndex >= 0)
            {
                // Only the current row was deleted in the database: the selection leaves the grid
                // only when it is that row alone, else the current row leaves it.
                if (this.dataGridView1.SelectedRows.Count == 1 && this.dataGridView1.CurrentRow.Selected)
                {
                    // The loop counts down, so removing an entry does not shift the indices still
                    // to be visited. DataRowView.Delete marks the row deleted in its table, which
                    // takes it out of the bound view.
                    for (int i = this.dataGridView1.SelectedRows.Count; i > 0; i--)
                    {
                        if ((this.dataGridView1.SelectedRows[i - 1].DataBoundItem as System.Data.DataRowView) != null)
                            (this.dataGridView1.SelectedRows[i - 1].DataBoundItem as System.Data.DataRowView).Delete();
                    }
                }
                else
                {
                    // Marks the underlying DataRow as deleted, so it leaves the grid. The table
                    // itself is not saved from here.
                    System.Data.DataRowView row = this.dataGridView1.CurrentRow.DataBoundItem as System.Data.DataRowView;
                    if (row != null)
                        row.Row.Delete();
                }
            }
        }

        private void DoEdit()
        {
            // Opens parameterFrm for the current row's ID in the same mode. On OK fetch reloads
            // the whole list, which also drops any search or sort view.
            DataRow dr = ((DataRowView)(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].DataBoundItem)).Row;

            parameterFrm frm_AdEdit = new parameterFrm(CurrentUser, ESetrr, Convert.ToInt64(dr["ID"]));

            if (frm_AdEdit.ShowDialog() == DialogResult.OK)
                fetch();
        }

        private void DoAdd()
        {
            // Opens parameterFrm without an ID. On OK the list is reloaded as in DoEdit.
            parameterFrm frm_AdEdit = new parameterFrm(CurrentUser, ESetrr);

            if (frm_AdEdit.ShowDialog() == DialogResult.OK)
                fetch();
        }

        private void DoExit()
        {
            Close();
        }

        private void DoEnter()
        {
        }

        private void DoEnd()
        {
            // Same steps as the End key branch in KeyDown, without the GC.Collect call.
            Int32 RowIndex2 = dataGridView1.Rows.GetLastRow(DataGridViewElementStates.Displayed);
            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[RowIndex2].Index;
        }

        private void DoHome()
        {
            // Same steps as the Home key branch in KeyDown.
            dataGridView1.ClearSelection();
            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[0].Index;
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
        }
        #endregion

    }
}
