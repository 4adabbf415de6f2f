/*
 * Shows currency units in a grid and offers keyboard and toolbar commands to move through, select,
 * search and print them. The list comes from CurrencyUnits.FillNameCurrencyUnits and reaches the
 * grid through the ds binding source. The key handler and the button handler call the same Do
 * methods. After Home or End moves the selection, Evaluate copies the current row's first cell
 * into ViewCurrencyUnit. Once loaded, AListViewCurrencyUnit holds the full list while
 * ds.DataSource may hold a filtered one, so printing covers every loaded unit, not only the rows
 * on screen.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Elsanex.Reports;
using DataBaseControlers;
using DataBaseControlers.Class.F_CurrencyUnit;
using DevComponents.DotNetBar;
using Utilities;

namespace Elsanex.Menu__Warehouse.F_CurrencyUnit
{
    public partial class Browse_CurrencyUnit : Fennotro8Form
    {
        private Fennotro8BindingList<clsViewCurrencyUnits> AListViewCurrencyUnit;
        private clsViewCurrencyUnits v;
        private clsViewCurrencyUnits filterItem;
        private bool Ins;
        /// <summary>
        /// Set to an empty clsViewCurrencyUnits in Load and replaced by Evaluate; it becomes null
        /// when the chosen cell does not hold a clsViewCurrencyUnits.
        /// </summary>
        public clsViewCurrencyUnits ViewCurrencyUnit { get; set; }

        private System.ComponentModel.IContainer components;
        private NewFennotro8DataGridView dataGridView1;
        private BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private Panel panel1;
        private UserControls.NewUCGroupPanel fennotro8GroupPanel1;

        public Browse_CurrencyUnit(EnSetrr pESetrr, user pCurrentUser)
        {
            InitializeComponent();
            cAshk_Signhistory.CeTaBl = frmAssist.EnTable.CurrencyUnits;
            ESetrr = pESetrr;
            Ins = true;
            CurrentUsers = pCurrentUser;
        }

        private void Browse_CurrencyUnit_Load(object sender, EventArgs e)
        {
            Text_FormTitle = "Kinds of Currency";
            User_Info = USERINFO.USERINFO.GetAbout(CurrentUsers);
            if (!Ins)
                Location = new System.Drawing.Point(0, 0);
            DefineActionKey();
            SetGrid();
            DoActionButtons(true, false, true);
            ViewCurrencyUnit = new clsViewCurrencyUnits();
        }

        private void Browse_CurrencyUnit_Shown(object sender, EventArgs e)
        {
            // While the progress bar is visible the load is skipped, and the grid stays empty.
            if (roundProgressBar1.Visible)return;
            fetch();

        }

        private void Browse_CurrencyUnit_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyOut turns the pressed key into a value using PublicKeyDownAndUp and ActionKeys,
            // and that value picks the action. For example, Control+S selects all rows while a
            // plain S starts a search.
            switch (EnviromentSetting.KeyOut(PublicKeyDownAndUp, ActionKeys, e))
            {
                case Keys.Escape:
                    DoExit();
                    break;
                case Keys.End:
                    DoEnd();
                    break;
                case Keys.Home:
                    DoHome();
                    break;
                case Keys.S:
                    DoSearch();
                    break;

                case Keys.Insert:
                    DoSelectRow();
                    break;
                case Keys.S | Keys.Control:
                    DoSelectAll();
                    break;
                case Keys.R | Keys.Control:
                    DoReverseSelect();
                    break;
                case Keys.Control | Keys.A:
                    DoSort();
                    break;
            }
        }

        private void Browse_CurrencyUnit_KeyUp(object sender, KeyEventArgs e)
        {
            KeyUpFunction(e.KeyCode);
        }

        private void Browse_CurrencyUnit_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseFormSendOption(this, e);
        }

        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Captions are matched in Persian and English; Print and Preview both end in DoPrint,
            // with a different flag.
            switch (e.Button.Text)
            {
                case "ترتیب":
                case "Sort":
                    DoSort();
                    break;
                case "گزارش گیری":
                case "Print":
                    DoPrintWithOutPreview();
                    break;
                case "پیش نمایش":
                case "Preview":
                    DoPrintWithPreview();
                    break;
                case "جستجو":
                case "Search":
                    DoSearch();
                    break;
                case "انتخاب ردیف":
                case "Select row":
                    DoSelectRow();
                    break;
                case "انتخاب همه":
                case "Select All":
                    DoSelectAll();
                    break;
                case "انتخاب معکوس":
                case "Reverse Select":
                    DoReverseSelect();
                    break;
                case "خانه":
                case "Home":
                    DoHome();
                    break;
                case "انتها":
                case "End":
                    DoEnd();
                    break;
                case "پایان":
                case "Exit":
                    DoExit();
                    break;

            }
        }

        /// <summary>
        /// Does nothing without a current row. Otherwise it first moves the current cell to the
        /// first cell of the first selected row, then anchors it on the first column of the current
        /// row, falling back to row 0. It reads that cell's value with as, which gives null instead
        /// of throwing when the value is of another type.
        /// </summary>
        private void Evaluate()
        {
            if(dataGridView1.CurrentRow!=null)
            {
                if (dataGridView1.SelectedRows.Count > 0)
                dataGridView1.CurrentCell = dataGridView1.SelectedRows[0].Cells[0];
            dataGridView1.CurrentCell = dataGridView1.CurrentCell != null
                                            ? dataGridView1.CurrentRow.Cells[0]
                                            : dataGridView1.Rows[0].Cells[0];
            ViewCurrencyUnit = dataGridView1.CurrentCell.Value as clsViewCurrencyUnits;
            }
            
        }


        private void fetch()
        {
            // Replaces the cached list and the grid's source together, so the screen and printing
            // start from the same list.
            AListViewCurrencyUnit = CurrencyUnits.FillNameCurrencyUnits();
            ds.DataSource = AListViewCurrencyUnit;
        }

        public Expression<Func<clsViewCurrencyUnits, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Accepts every item: the predicate ignores the property name, the filter text and the
            // operand.
            return item => true;
        }

        private void SetGrid()
        {
            // Hides the empty new-row line, so Rows.Count, and the Rows.Count - 1 used in DoEnd,
            // count only data rows.
            dataGridView1.AllowUserToAddRows = false;
            Columns_Grd.AddColumns(dataGridView1, clsViewCurrencyUnits.CurrencyUnitName);
        }

        private void DoSort()
        {
        }

        /// <summary>
        /// Sorts on the first column, reloads the full list into AListViewCurrencyUnit, then
        /// filters whatever ds currently shows by the trimmed search label. When DoFilters1 returns
        /// null, the full list is shown instead. The search label is cleared afterwards.
        /// </summary>
        private void DoSearch()
        {
            dataGridView1.do_Sort1(dataGridView1.Columns[0]);
            AListViewCurrencyUnit = CurrencyUnits.FillNameCurrencyUnits();
            ds.DataSource = dataGridView1.DoFilters1(ds.DataSource as Fennotro8BindingList<clsViewCurrencyUnits>, lab_Search.Text.Trim(), fennotro8GroupPanel1) ??
                            AListViewCurrencyUnit;
            lab_Search.Text = "";
        }

        private void DoPrint(bool Preview)
        {
            // There is nothing to print before the first load or after a load that returns no
            // items; the message caption depends on RightToLeft.
            if (AListViewCurrencyUnit == null
                || AListViewCurrencyUnit.Count == 0)
            {
                XtraMessageBox.Show("هیچ قلمی برای چاپ وجود ندارد.",
                    (RightToLeft == RightToLeft.No ? "Example-Co" : "شرکت نمونه"));
                return;
            }
            Print p = new Print();
            // Prints the full cached list, not the filtered grid contents.
            p.DoGhalamPool(Preview, CurrentUsers, AListViewCurrencyUnit);
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        private void DoExit()
        {
            Close();
        }

        private void DoEnd()
        {
            // On a non-empty grid, selects the last row, scrolls to the index of the first entry
            // in SelectedRows, and refreshes ViewCurrencyUnit through Evaluate.
            if (dataGridView1.Rows.Count > 0)
            {
                if (dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected
                                                                                                             = true;
                else
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;

                if (dataGridView1.SelectedRows != null)
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.SelectedRows[0].Index;
                Evaluate();
            }
        }

        private void DoHome()
        {
            // Same as DoEnd but selects the first row; an empty grid is left alone.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.Rows[0].Selected = true;

                if (dataGridView1.SelectedRows != null)
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.SelectedRows[0].Index;
                Evaluate();
            }
        }

        private void DoSelectRow()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                var c_row = dataGridView1.CurrentRow;
                // Toggles only the current row's selection and leaves other rows as they are.
                if (c_row.Selected)
                    c_row.Selected = false;
                else
                    c_row.Selected = true;
            }
        }

        private void DoSelectAll()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.SelectAll();
            }
        }

        private void DoReverseSelect()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                // Flips each row's selection: with four rows where the first and third are
                // selected, the second and fourth end up selected.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Selected)
                        row.Selected = false;
                    else
                        row.Selected = true;
                }
            }
        }

        #region Key Events

        private void DefineKey()
        {
            // Escape, Control+P and Control+O fill the exit, preview and print key slots.
            Key1Exit = Keys.Escape;
            Key2Preview = Keys.Control | Keys.P;
            Key3Print = Keys.Control | Keys.O;
        }

        #endregion
    }
}
