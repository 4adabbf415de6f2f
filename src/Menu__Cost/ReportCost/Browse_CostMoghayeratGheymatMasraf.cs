/*
 * Shows clsViewMoghayeratGheymatMasraf rows in a grid for one work station and date range, and
 * lets the user sort, filter, search and print them. The constructor stores the report parameters
 * and binds bindingSource1 to an empty Amin8BindingList. Fetch refills that same list from the
 * database, SetGrid builds four columns over it, and DefineKey wires the grid's keys. Bubble-bar
 * buttons and grid clicks route to DoSort, DoSearch, the shared FilterControl helper or DoPrint,
 * and all of these work on lstbndCostDomain. Printing goes through the static Facade members
 * aliased as t1, which DoPrint fills before each print.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class;
using DataBaseControlers.Class.F_Cost;
using Utilities;
using Elsanex.Menu__Grid._Report.module;

using t1 = Elsanex.Facade<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_CostMoghayeratGheymatMasraf : Amin8Form
    {
        /// <summary>
        /// This is the one list instance the grid sees. bindingSource1 points at it from the
        /// constructor onward. Fetch, DoSort, DoSearch and the filter buttons change its contents
        /// rather than replacing the list.
        /// </summary>
        Amin8BindingList<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf> lstbndCostDomain;
        /// <summary>
        /// Fetch creates this object and every Sort call in DoSort receives it, so it is null until
        /// Fetch has run.
        /// </summary>
        DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf VMoghayeratGheymatMasraf;
        /// <summary>
        /// Fetch passes AzTarikh and TaTarikh through ConvertTarikh.Miladi_Miladi as the two date
        /// arguments of the select. Both print methods hand CostDomainName to PrintHelper.
        /// </summary>
        string AzTarikh, TaTarikh, CostDomainName;
        /// <summary>
        /// Fetch passes this as the last argument of the select.
        /// </summary>
        long WorkStationID;
        /// <summary>
        /// Both print methods hand this to PrintHelper, next to CostDomainName.
        /// </summary>
        string WorkStationName;
        long CostDomainID;
        EnDirectType EDirectType;


        
        // ----------------------------------
        ClsColumnProperties ColRealPrice, ColCalaCode, ColPredictedPrice,ColCalaName;

        /// <summary>
        /// The constructor only stores arguments and binds the empty list; it loads no rows. Fetch
        /// must run before the grid shows data and before DoSort has a non-null object to pass to
        /// Sort.
        /// </summary>
        public Browse_CostMoghayeratGheymatMasraf(user currentUsers, EnSetrr eSetrr, long CostDomainID,string CostDomainName, string azTarikh, string taTarikh, long workStationID, string workStationName, EnDirectType pEDirectType)
        {
            InitializeComponent();
            MSctlSearch = lblSearch;
            ESetrr = eSetrr;
            CurrentUser = currentUsers;
            AzTarikh = azTarikh;
            TaTarikh = taTarikh;
            WorkStationID = workStationID;
            WorkStationName = workStationName;
            this.CostDomainID = CostDomainID;
            this.CostDomainName = CostDomainName;
            EDirectType = pEDirectType;
            lstbndCostDomain = new Amin8BindingList<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>();
            bindingSource1.DataSource = lstbndCostDomain;
            gpMain.Text = "گزارش مغایرت گیری قیمت مصرف";
        }

        #region Grid Setting
        /// <summary>
        /// SetGrid rebuilds the columns from scratch. Columns.Clear runs first, so a repeated call
        /// does not duplicate columns and also drops any column added since the last call.
        /// </summary>
        void SetGrid()
        {
            // AutoGenerateColumns is turned off before DataSource is set, so the grid does not
            // make a column for every property of the row type; only the columns named below
            // appear.
            newAmin8DataGridView1.AutoGenerateColumns = false;
            newAmin8DataGridView1.DataSource = bindingSource1;

            newAmin8DataGridView1.Columns.Clear();
            // The lookups by name that follow rely on this call leaving columns with these four
            // names. The indexer returns null for a name it does not find.
            newAmin8DataGridView1.SetHeaderText(
                ClsColumnProperties.COL_CALACODE,
                ClsColumnProperties.COL_CALANAME,
                ClsColumnProperties.COL_PREDICTEDPRICE,
                ClsColumnProperties.COL_REALPRICE);

            newAmin8DataGridView1.Columns[ClsColumnProperties.COL_CALACODE].SetDefaultBehaviorColumn();
            newAmin8DataGridView1.Columns[ClsColumnProperties.COL_CALANAME].SetDefaultBehaviorColumn();

            // This hard cast throws InvalidCastException if the predicted price column is of any
            // type other than a text box column.
            System.Windows.Forms.DataGridViewTextBoxColumn colPredictedPrice = (System.Windows.Forms.DataGridViewTextBoxColumn)newAmin8DataGridView1.Columns[ClsColumnProperties.COL_PREDICTEDPRICE];
            colPredictedPrice.SetDefaultBehaviorIntegerColumn();

            // The code and name columns get width 0x50, which is 80 pixels, and both price columns
            // get 0x32, which is 50 pixels. Any other column keeps its width.
            foreach (System.Windows.Forms.DataGridViewColumn col in newAmin8DataGridView1.Columns)
            {
                switch (col.Name)
                {
                    case ClsColumnProperties.COL_CALACODE:
                    case ClsColumnProperties.COL_CALANAME:
                        col.Width = 0x00050;
                        // This check sits in the code and name cases, so it runs on whichever of
                        // those two columns the loop meets first. That pass sets the predicted
                        // price column to MiddleCenter, and the second pass finds it already set.
                        // An alignment that SetDefaultBehaviorIntegerColumn gave earlier is kept.
                        if (colPredictedPrice.DefaultCellStyle.Alignment == System.Windows.Forms.DataGridViewContentAlignment.NotSet)
                            colPredictedPrice.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                        break;
                    case ClsColumnProperties.COL_REALPRICE:
                    case ClsColumnProperties.COL_PREDICTEDPRICE:
                        col.Width = 0x00032;
                        break;
                }
            }


            // This call runs after the widths and alignment above, so anything it sets on the same
            // properties wins.
            Elsanex.Menu__Cost.A_Class.BrowseFormManagement.BrowseSetColumnProperties(newAmin8DataGridView1);
            newAmin8DataGridView1.ContextMenuStrip = contextMenuStrip1;
        }
        #endregion

        /// <summary>
        /// Fetch reloads the rows for the stored dates and WorkStationID into the existing list,
        /// with Wait set while the query runs. Each call makes a new VMoghayeratGheymatMasraf and
        /// keeps it for DoSort.
        /// </summary>
        private void Fetch()
        {
            Wait = true;

            lstbndCostDomain.Clear();
            VMoghayeratGheymatMasraf = new DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf();
            (lstbndCostDomain as IBindingList).DataSource = VMoghayeratGheymatMasraf.SelectByCostDomainID(ConvertTarikh.Miladi_Miladi(AzTarikh), ConvertTarikh.Miladi_Miladi(TaTarikh), WorkStationID);
            
            

            Wait = false;
        }

        #region Standard Methods
        /// <summary>
        /// filterMethod maps an operand to a predicate on the named property, built by
        /// clsFilterExpression. EQUAL and UNEQUAL get filterString as given. The text operands get
        /// filterString + String.Empty, which turns a null pattern into an empty string.
        /// UNSTARTSWITH and any operand value not listed fall to the default branch and give the
        /// not-starts-with predicate.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewMoghayeratGheymatMasraf, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {

            switch (filterOperand)
            {
                case FilterOperand.EQUAL:
                    return clsFilterExpression.GenerateEqualStatementForObject<clsViewMoghayeratGheymatMasraf>(propertyName, filterString);
                case FilterOperand.UNEQUAL:
                    return clsFilterExpression.GenerateUnEqualStatementForObject<clsViewMoghayeratGheymatMasraf>(propertyName, filterString);
                case FilterOperand.CONTAINS:
                    return clsFilterExpression.GenerateContainsStatementForObject<clsViewMoghayeratGheymatMasraf>(propertyName, filterString + String.Empty);
                case FilterOperand.UNCONTAINS:
                    return clsFilterExpression.GenerateUnContainsStatementForObject<clsViewMoghayeratGheymatMasraf>(propertyName, filterString + String.Empty);
                case FilterOperand.STARTSWITH:
                    return clsFilterExpression.GenerateStartsWithStatementForObject<clsViewMoghayeratGheymatMasraf>(propertyName, filterString + String.Empty);
                case FilterOperand.UNSTARTSWITH:
                default:
                    return clsFilterExpression.GenerateUnStartsWithStatementForObject<clsViewMoghayeratGheymatMasraf>(propertyName, filterString + String.Empty);
            }
        }
        //----------------------------------
        private void DefineKey()
        {
            // Each call adds another handler to the grid's KeyDown, so calling it twice would run
            // every action twice per key press. Modifiers are not checked: Ctrl+Home still reaches
            // DoHome, and Insert moves focus to barMainSearch.
            this.newAmin8DataGridView1.KeyDown += new KeyEventHandler((sender_1, e_1) =>
            {
                if (e_1.KeyCode == Keys.Escape)
                    DoExit();
                else if (e_1.KeyCode == Keys.Home)
                    DoHome();
                else if (e_1.KeyCode == Keys.End)
                    DoEnd();
                else if (e_1.KeyCode == Keys.Insert)
                    this.barMainSearch.Select();
            });
        }

        //----------------------------------

        private void DoExit()
        {
            this.Close();
        }
        //------------------
        private void DoHome()
        {
            // Moving through the binding source moves the grid's current row. bar1 then shows
            // deFirst as selected, in the same way that DoEnd shows deLast.
            bindingSource1.MoveFirst();

            bar1.SelectedItem = deFirst;
        }
        //------------------
        private void DoEnd()
        {
            bindingSource1.MoveLast();

            bar1.SelectedItem = deLast;
        }
        //------------------
        private void DoSort()
        {
            // DoSort sorts by the property behind GridColumnName: NameKooteh, CodeKooteh or
            // GheymatPishbin. Any other column, including the real price column, leaves the order
            // as it is.
            switch (GridColumnName)
            {
                case ClsColumnProperties.COL_CALANAME:
                    this.lstbndCostDomain.Sort(p => p.NameKooteh, VMoghayeratGheymatMasraf);
                    break;
                case ClsColumnProperties.COL_CALACODE:
                    this.lstbndCostDomain.Sort(p => p.CodeKooteh, VMoghayeratGheymatMasraf);
                    break;
                case ClsColumnProperties.COL_PREDICTEDPRICE:
                    this.lstbndCostDomain.Sort(p => p.GheymatPishbin, VMoghayeratGheymatMasraf);
                    break;
                    
            }

            // With no search property there is no column to mark, so the glyph update is skipped;
            // the list has already been sorted at this point.
            if (string.IsNullOrEmpty(CSearchProperty))
                return;


            // The target column is the one whose Name equals CSearchProperty, taken from the
            // columns this helper returns. An empty result ends the method before any glyph
            // changes.
            System.ComponentModel.BindingList<DataGridViewColumn> lstDGVCol = newAmin8DataGridView1.GetDataGridViewColumnByHeaderName();
            if (lstDGVCol.Count == 0)
                return;
            var z = from r in lstDGVCol where r.Name == CSearchProperty select r;
            var LLL = z.FirstOrDefault<DataGridViewColumn>();

            // Asc and Des select the matching sort button and set that column's glyph. None also
            // clears the glyph on every listed column. Any other CSortOrder string changes
            // nothing.
            switch (CSortOrder)
            {
                case "Asc":
                    barSort2.SelectedItem = mbtn_Az;
                    LLL.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
                case "Des":
                    barSort2.SelectedItem = mbtn_Za;
                    LLL.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;
                case "None":
                    barSort2.SelectedItem = mbtn_RasteChap;
                    LLL.HeaderCell.SortGlyphDirection = SortOrder.None;

                    lstDGVCol.ToList().ForEach(p2 => p2.HeaderCell.SortGlyphDirection = SortOrder.None);

                    break;
            }
        }
        //------------------
        private void DoSearch()
        {
            // DoSearch filters the bound list with the property, pattern and operand held by the
            // base form. It does not refresh any row-count display.
            this.lstbndCostDomain.Find(CSearchProperty, cSearchPattern,cFilterOperand);
        }
        //------------------
        private void DoPrint(bool Preview)
        {

            // Nothing is printed while the search combo has no items.
            if (CmbSearch.Items.Count == 0)
                return;


            // These members are static on Facade for this row type, so any form with the same row
            // type shares them. They are reassigned on every print so that t1.DoPrint works with
            // this grid, this form and these two callbacks.
            t1.UsedDataGridView = this.newAmin8DataGridView1;
            t1.UsedForm = this;
            t1.MethodForPrintPreview = DoPrintPreviesF2;
            t1.MethodForPrintWithOutPreview = DoPrintF2;

            t1.DoPrint(Preview);
        }
        //------------------
        private void DoPrintPreviesF2()
        {
            // Both print methods build the same PrintHelper from the cost domain and work station
            // names, the default DateTime value, two nulls, the report title, the grid and the
            // user. This one calls Print and then PrintPreview on it.
            PrintHelper PH = new PrintHelper(t1.TheRptViewer1, this.CostDomainName, this.WorkStationName, new DateTime(), null, null, "گزارش مغایرت گیری قیمت مصرف", newAmin8DataGridView1, CurrentUser);
            PH.Print();
            PH.PrintPreview();

        }
        //------------------
        private void DoPrintF2()
        {
            PrintHelper PH = new PrintHelper(t1.TheRptViewer1, this.CostDomainName, this.WorkStationName, new DateTime(), null, null, "گزارش مغایرت گیری قیمت مصرف", newAmin8DataGridView1, CurrentUser);

            PH.Print();

        }
        #endregion

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Buttons are matched by Name. mbtnSort and mbtnSort2 both sort. The six filter
            // buttons differ only in the number passed to SearchByCmbSelectedItemAndPattern. A
            // name not listed does nothing.
            switch (e.Button.Name)
            {
                case "mbtnExit":
                    DoExit();
                    break;

                case "mbtnMainSearch":
                    DoSearch();
                    break;

                case "mbtnSort":
                    DoSort();
                    break;

                case "mbtnSort2":
                    DoSort();
                    break;
                case "mbtnWebContains":
                    FilterControl<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>.SearchByCmbSelectedItemAndPattern(lstbndCostDomain , this, 2);
                    break;

                case "mbtnWebunContains":
                    FilterControl<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>.SearchByCmbSelectedItemAndPattern(lstbndCostDomain, this, 0);
                    break;

                case "mbtnWebEqual":
                    FilterControl<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>.SearchByCmbSelectedItemAndPattern(lstbndCostDomain, this, 3);
                    break;

                case "mbtnWebunEqual":
                    FilterControl<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>.SearchByCmbSelectedItemAndPattern(lstbndCostDomain, this, 1);
                    break;

                case "mbtnWebunStart":
                    FilterControl<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>.SearchByCmbSelectedItemAndPattern(lstbndCostDomain, this, 4);
                    break;

                case "mbtnWebStart":
                    FilterControl<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>.SearchByCmbSelectedItemAndPattern(lstbndCostDomain, this, 5);
                    break;

                case "mbtnPrintPreview":
                    DoPrint(true);
                    break;

                case "mbtnPrint":
                    DoPrint(false);
                    break;

            }
        }

        private void newAmin8DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are ignored while the search combo is empty, and on the header row, whose
            // RowIndex is -1.
            if (CmbSearch.Items.Count == 0)
                return;

            if (e.RowIndex < 0)
                return;


            // Only a click in the COL__TRADIF column does anything. It calls
            // ContainsFilterOnColumn with that column, the clicked row index, the bubble bar and
            // this form.
            switch (newAmin8DataGridView1.Columns[e.ColumnIndex].Name)
            {
                case ClsColumnProperties.COL__TRADIF:

                    FilterControl<DataBaseControlers.Class.F_Cost.clsViewMoghayeratGheymatMasraf>.ContainsFilterOnColumn(lstbndCostDomain, newAmin8DataGridView1, ClsColumnProperties.COL__TRADIF, e.RowIndex, amin8BubbleBar1, this);
                    break;
            }

        }

        /// <summary>
        /// The component container is disposed only when disposing is true, that is, on an explicit
        /// Dispose rather than from a finalizer. The base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        System.ComponentModel.IContainer components;
        Amin8BubbleBar amin8BubbleBar1;
        DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        UserControls.NewUCGroupPanel gpMain;
        public UserControls.UCLabel lblSearch;
        NewAmin8DataGridView newAmin8DataGridView1;
        System.Windows.Forms.BindingSource bindingSource1;
        UserControls.DataGridViewDisableButtonColumn colBtnEditBuyPrice;

    }
}
