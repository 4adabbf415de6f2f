/*
 * Lists the ViewCalaFilter rows for the current level code in a grid and lets the user add, delete
 * and reload them. DoSearch runs the query with the txt condition, copies the results into an
 * array and binds that array through bindingSource1 to grdBayGani. DoAdd and DoDelete each end by
 * calling DoSearch, so the grid is rebuilt after every change. The Load handler registers keys,
 * loads the list and only then calls SetGrid. Toolbar clicks are dispatched by button name.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Utilities;
using System.Linq;
using DataBaseControlers;
using System.Data.SqlClient;
using UserControls;

namespace Elsanex
{
    using PrjDataContext = DataBaseControlers.LinqDataBaseDataContext;


    public partial class BrowseCalaFilter :Amin8Form
    {
        /// <summary>
        /// db is the context DoDelete uses to find and remove a row; vt starts as a filter record
        /// carrying the level code and is later replaced by the row being deleted.
        /// </summary>
        LinqDataBaseDataContext db = new DataBaseControlers.LinqDataBaseDataContext();
        ViewCalaFilter vt = new DataBaseControlers.ViewCalaFilter();
        System.Data.DataTable _dtCalaFilter;
        System.Data.DataTable _dtSelected;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel grpTakhfifat;
        private Amin8DataGridView grdBayGani;
        public UCLabel lblSearch;

        public DataTable DtCalaFilter
        {
            get
            {
                return _dtCalaFilter;
            }

            set
            {
                _dtCalaFilter = value;
            }
        }
        public DataTable dtSelected
        {
            get
            {
                return _dtSelected;
            }
            set
            {
                _dtSelected = value;
            }
        }
        public BrowseCalaFilter(string pTitle, FormState PFS, user pCurrentUser, EnSetrr pESetrr) : base(pTitle, PFS, pCurrentUser, pESetrr)
        {
            InitializeComponent();
            // Print and edit commands are hidden, delete is shown, and _WhereStatment starts
            // empty.
            MnuPrintVisible = false;
            MnuEditVisible = false;
            MnuDeleteVisible = true;
            vt.CalafGoroupCode = VLevelAfloat.code;
            _WhereStatment = "";
        }
        private void DoSearch()
        {
            // Builds the column set for ViewCalaFilter, runs the query with txt and copies the
            // PCount results into a new array that becomes the binding source's data.
            ISerPrinter2Colm<ViewCalaFilter> set = JConv34<ViewCalaFilter>();
            IENumGMainTable Result = ListByConditionExecByContext(txt, set);
            IGMainTable[] list = new KarimGMainTable[Result.PCount];
            Result.CopyToArray(list, 0);
            bindingSource1.Position = 0; // the grid moves to the old position in the new list (Mono): the first row is in every list that has rows
            bindingSource1.DataSource = list;

            // On each position change, an empty Select value on the current row becomes false. A
            // negative Position falls back to row 0, and an empty list returns before any row is
            // read.
            bindingSource1.PositionChanged +=
                (se, ev) =>
                {
                    if (bindingSource1.Count == 0) return;
                    int Pos = bindingSource1.Count - 1 >= 0 && bindingSource1.Position >= 0 ? bindingSource1.Position : 0;
                    KarimGMainTable _SelectedValue = (KarimGMainTable)bindingSource1[Pos];
                    if (_SelectedValue.GetValue("Select").ToString() == "")
                    {
                        _SelectedValue.SetColumn<bool>("Select", false);
                    }

                };
            grdBayGani.DataSource = bindingSource1;
            // With two or more rows the highlight moves from row 0 to row 1; with fewer rows the
            // default selection stays.
            if (grdBayGani.Rows.Count >= 2)
            {
                grdBayGani.Rows[0].Selected = false;
                grdBayGani.Rows[1].Selected = true;
            }
            labCountRows.Text = grdBayGani.Rows.Count.ToString() + " " + MefrdStr;
            SetSomeData(txt, true);
        }
        void DoSort()
        {
            // Primary order is tarikh descending, then random_number descending; the extra
            // condition and second condition are cleared and no search column is set. Nothing is
            // reloaded here; an information message follows.
            pOrderByCond = "tarikh";
            pIsSortByCond = true;
            pIsSortByCondDesc = true;
            pOrderBy1 = "random_number";
            pIsOrderBy1Desc = true;
            pIsSortByCond1Desc = true;
            pExtraCondition = "";
            pOrderByCond1 = "";
            ColumntSearchState1.ColumnToSearch = null;

            MessageBox.Show("سر ستون مورد نظر سه بار کلیک شود تا مرتب شود", Shared.PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        void DoDelete()
        {
            // The prompt shows the second selected cell's value, and on Yes the first selected
            // cell is parsed as the id. Int32.Parse throws on a non-numeric cell, and Single
            // throws unless exactly one row has that id.
            if (DialogResult.Yes == ClsMain.MyMessageBox(ClsSpecMessage.mesDelete + "[ " + grdBayGani.SelectedCells[1].Value.ToString() + " ]" + "?", lblTitle.Text,
                         EnMessageBoxButtons.YesNo, EnMessageBoxIcon.Question))
            {
                vt = db.ViewCalaFilter.Single(p => p.id == Int32.Parse(grdBayGani.SelectedCells[0].Value.ToString()));
                db.ViewCalaFilter.DeleteOnSubmit(vt);
                db.SubmitChanges();
                // The log is written after SubmitChanges from the in-memory vt, whose fields still
                // hold the deleted row's values.
                ftch.AddLog("مشخصات جدول کالای محدود شده حذف شد به شماره تعداد" + vt.id.ToString() +
                      "  و  شماره کالا " + vt.code_cala.ToString() +
    " و شماره حساب " + vt.code_hesab.ToString() +
    "  و شماره یکتا شعبه " + vt.code_yektaShobe.ToString() +
                " ", EnLogCategory.delete);
                // The list reloads only when NotExit returns false for the deleted row.
                if (!ClsToolCanProccess.NotExit(vt))
                {
                    DoSearch();
                }
            }
        }

        private void DoEdit()
        {
        }
        private void DoAdd()
        {
            // The add dialog is modal and receives the same level record. using disposes it, and
            // the list reloads whether or not a row was added.
            using (frmCalaFilter frmKala = new frmCalaFilter("کالای محدود شده  جدید", FormState.AddState, _LUser, _LSetrr))
            {
                frmKala.VLevelAfloat = VLevelAfloat;
                frmKala.ShowDialog();
            }

            DoSearch();
        }


        #region MenuMethodes
        private void DoExit()
        {
            Close();
            Dispose();
        }

        private void DoEnd()
        {
            // Moves to the name cell of the last row (Count - 1), only when some cell is selected;
            // DoHome does the same for row 0.
            if (grdBayGani.SelectedCells.Count > 0)
            {
                int curRow = bindingSource1.Count - 1;
                grdBayGani.CurrentCell = grdBayGani.Rows[curRow].Cells[(int)EnColumn.name];
            }
        }
        private void DoHome()
        {
            if (grdBayGani.SelectedCells.Count > 0)
            {
                int curRow = 0;
                grdBayGani.CurrentCell = grdBayGani.Rows[curRow].Cells[(int)EnColumn.name];
            }
        }
        #endregion MenuMethodes
        private void SetGrid()
        {
            grdBayGani.SetColumnMyApp(EnColumn.Select, ColPro__Select);

            grdBayGani.Columns[EnColumn.Select.ToString()].HeaderText = "انتخاب";
            grdBayGani.Columns[EnColumn.Select.ToString()].Visible = false;
        }

        void Fetch()
        {
        }
        void DefineKey()
        {
            keyDefiner1.AddKey(Keys.Escape, DoExit);
            keyDefiner1.AddKey(Keys.End, DoEnd);
            keyDefiner1.AddKey(Keys.Home, DoHome);
            grdBayGani.Parent = this;
            // Each key press records the current row and lets keyDefiner1 run any mapped command,
            // setting Handled from the result. The current cell is then put back on that row's
            // Select column.
            grdBayGani.KeyDown +=
                                       (s, e) =>
                                       {
                                           int curRow = grdBayGani.CurrentRow.Index;
                                           e.Handled = keyDefiner1.CheckCommand(e.KeyCode);
                                           grdBayGani.CurrentCell = grdBayGani.Rows[curRow].Cells[(int)EnColumn.Select];
                                       };

        }
        void DoEnter()
        {
            // Only Enter on the name column triggers DoSelect.
            switch (grdBayGani.CurrentCell.ColumnIndex)
            {
                case (int)EnColumn.name: DoSelect(); break;
            }
        }
        void Browse_Takhfifat_Load(object sender, System.EventArgs e)
        {
            // Keys are registered first, then the list is loaded and bound, then SetGrid adjusts
            // the bound grid's columns.
            DefineKey();
            DoSearch();
            SetGrid();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            #region CommandFromMenu
            // btnRefresh runs DoSearchCondition, while btnSearch reloads through DoSearch; unknown
            // names are ignored.
            switch (e.Button.Name)
            {
                case "btnExit": DoExit(); break;
                case "btnAdd": DoAdd(); break;
                case "btnRefresh": DoSearchCondition(); break;
                case "btnSearch": DoSearch(); break;
                case "btnDelete": DoDelete(); break;
            }
            #endregion CommandFromMenu
        }
    }
}
