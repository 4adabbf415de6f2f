/*
 * Lists clsViewReportBiometryHistory rows for one pool, period and pursuit, with sorting,
 * filtering, row selection and printing. On Load, Evaluate fills AList through
 * SelectByPoolIDPeriodIDAndPursuitID, SetGrid builds seven columns over ds, and DoSearch applies
 * the base form's current search. Shown then adds row colouring and the context menu. Button
 * clicks and, once DefineKey has run, key presses on the bubble bar first copy ds.Current into
 * View and then dispatch to the Do methods. The three ids are fixed at construction, and every
 * load reuses them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

using t1 = Elsanex.Facade<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory>;

namespace Elsanex.Menu__Shilat.F_ReportShilat
{
    public partial class BrowseReportBiometryHistory : Amin8Form
    {
        #region "Variable"

        /// <summary>
        /// ds is bound to this list once, in the constructor. Evaluate and fetch refill this
        /// instance, and DoSort, DoSearch and the selection methods change it in place.
        /// </summary>
        private Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory> AList;
        /// <summary>
        /// Evaluate and fetch assign this inside a using block, so after a load it holds an
        /// instance that the block has disposed. DoSort passes it as the second argument of every
        /// Sort. It is null before the first load.
        /// </summary>
        DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory v;

        #endregion
   //===========================================================
        #region "Ctr"

        public BrowseReportBiometryHistory(EnSetrr pESetrr,DataBaseControlers.user pCurrentUser,decimal pPoolID ,long pPeriodID,long pPursuitID)
        {
            // The search label reaches the base form as MSctlSearch. The ids are stored through
            // the private properties, and ds is bound to the list while it is still empty.
            InitializeComponent();
            MSctlSearch = lab_Search;
            ESetrr = pESetrr;
            CurrentUser = pCurrentUser;
            PoolID = pPoolID;
            PeriodID = pPeriodID;
            PursuitID = pPursuitID;

            AList = new DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory>();
            ds.DataSource = AList;
        }
        #endregion
        //===========================================================
        #region "Properties"

        private decimal poolID;
        /// <summary>
        /// PoolID is decimal, while PeriodID and PursuitID are long. All three reach both select
        /// methods unchanged.
        /// </summary>
        private decimal PoolID
        {
            get
            {
                return poolID;
            }
            set
            {
                poolID = value;
            }
        }

        private long periodID;
        private long PeriodID
        {
            get
            {
                return periodID + 0;
            }
            set
            {
                periodID = value;
            }
        }

        private long pursuitID;
        private long PursuitID
        {
            get
            {
                return pursuitID + 0;
            }
            set
            {
                pursuitID = value;
            }
        }

        
        private DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory view;
        /// <summary>
        /// View returns the binding source's current row whenever that row is of this type. The
        /// stored field is returned only when ds.Current is null or of another type. Example: with
        /// an empty list ds.Current is null, ButtonClick has just stored that null, so View is
        /// null.
        /// </summary>
        public DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory View
        {
            get
            {
                if (ds.Current is DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory)
                    return (DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory)ds.Current;
                else
                    return view;
            }
            set
            {
                view = value;
            }
        }
        #endregion
        //===========================================================
        //===========================================================
        #region "Events"
        private void BrowseReportPoolHistory_Load(object sender, EventArgs e)
        {
            // The order matters. Rows are loaded before SetGrid builds the columns, StateShow
            // first reports the full count, and DoSearch then reapplies the base form's search and
            // reports the filtered count.
            Evaluate();
            SetGrid();
            StateShow(AList.Count);
            DoSearch();
        }

        private void BrowseReportPoolHistory_Shown(object sender, EventArgs e)
        {
            // Row colouring and the context menu are applied on Shown, after Load has filled and
            // filtered the grid.
            SetBackColorDataGridViewBetweenTwoRow(dataGridView1);
            dataGridView1.ContextMenuStrip = GetContextMenu();
        }


        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // This hard cast throws if ds.Current holds an object of another type; a null current
            // row stores null. Refreshing View before the switch lets DoExit and the delete path
            // see the row that was current at the click.
            View = (DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory)ds.Current;

            // mbtnDeleteAll and mbtnDelete both call DoDeleteAn, and mbtnSort and mbtnSort2 both
            // call DoSort. A button name not listed does nothing.
            switch (e.Button.Name)
            {
                case "mbtnWebContains":
                    SearchByContains();
                    break;

                case "mbtnWebunContains":
                    SearchByUnContains();
                    break;

                case "mbtnWebEqual":
                    SearchByEqual();
                    break;

                case "mbtnWebunEqual":
                    SearchByUnEqual();
                    break;

                case "mbtnWebunStart":
                    SearchByUnStart();
                    break;

                case "mbtnWebStart":
                    SearchByStart();
                    break;

                case "mbtnDeleteAll":
                    DoDeleteAn();
                    break;

                case "mbtnMainSearch":
                    DoSearch();
                    break;

                case "mbtnDelete":
                    DoDeleteAn();
                    break;

                case "mbtnSort":
                    DoSort();
                    break;

                case "mbtnSort2":
                    DoSort();
                    break;

                case "mbtnExit":
                    DoExit();
                    break;

                case "mbtnHome":
                    DoHome();
                    break;

                case "mbtnEnd":
                    DoEnd();
                    break;

                case "mbtnPrintPreview":
                    DoPrint(true);
                    break;

                case "mbtnPrint":
                    DoPrint(false);
                    break;

            }
        }
        #endregion
        //===========================================================
        //===========================================================
        #region "Methods"

        private void Evaluate()
        {
            // Evaluate clears the list, then fills it from SelectByPoolIDPeriodIDAndPursuitID. The
            // using block disposes the new view object once its result has been assigned.
            AList.Clear();
            using (v = new DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory())
            {
                (AList as IBindingList).DataSource = v.SelectByPoolIDPeriodIDAndPursuitID(PoolID,PeriodID,PursuitID);
            }
        }


        private void fetch()
        {
            // fetch works like Evaluate but calls the ForShow select, with the same three ids.
            AList.Clear();
            using (v = new DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory())
            {
                (AList as IBindingList).DataSource = v.SelectByPoolIDPeriodIDAndPursuitIDForShow(PoolID, PeriodID, PursuitID);
            }
        }



        #region "Methods - filterMethod"
        /// <summary>
        /// filterMethod uses the same operand mapping written as an if-else chain. EQUAL and
        /// UNEQUAL pass filterString as given. The text operands append String.Empty, so a null
        /// pattern becomes an empty string. The final else covers UNSTARTSWITH and every other
        /// value.
        /// </summary>
        public Expression<Func<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {

            if (filterOperand == FilterOperand.EQUAL)
                return DataBaseControlers.clsFilterExpression.GenerateEqualStatementForObject<DataBaseControlers.Class.F_Shilat .clsViewReportBiometryHistory>(propertyName, filterString);
            else if (filterOperand == FilterOperand.UNEQUAL)
                return DataBaseControlers.clsFilterExpression.GenerateUnEqualStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory >(propertyName, filterString);

            else if (filterOperand == FilterOperand.CONTAINS)
                return DataBaseControlers.clsFilterExpression.GenerateContainsStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory>(propertyName, filterString + String.Empty);

            else if (filterOperand == FilterOperand.UNCONTAINS)
                return DataBaseControlers.clsFilterExpression.GenerateUnContainsStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory>(propertyName, filterString + String.Empty);

            else if (filterOperand == FilterOperand.STARTSWITH)
                return DataBaseControlers.clsFilterExpression.GenerateStartsWithStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory>(propertyName, filterString + String.Empty);

            else 
                return DataBaseControlers.clsFilterExpression.GenerateUnStartsWithStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory>(propertyName, filterString + String.Empty);

        }
        #endregion

        private void SetGrid()
        {
            // AutoGenerateColumns is off, so only the seven named columns appear. Columns.Clear
            // lets SetGrid run again without duplicating them.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = ds;

            dataGridView1.Columns.Clear();
            dataGridView1.SetHeaderText(
                 Utilities.ClsColumnProperties.COL_BRANCHCODE,
                 Utilities.ClsColumnProperties.COL_MANTAGHEH,
                 Utilities.ClsColumnProperties.COL_HOGOGHCODE,
                 Utilities.ClsColumnProperties.COL_HOGOGHNAME,
                 Utilities.ClsColumnProperties.COL_SERVICECOMMANDNAME,
                 Utilities.ClsColumnProperties.COL_SAMPLECOUNT,
                 Utilities.ClsColumnProperties.COL_SAMPLECOMMENT);

        }



        private void DoSort()
        {
            // Each of the seven columns sorts on one property. COL_HOGOGHCODE and COL_HOGOGHNAME
            // sort on MaliCode and MaliName, and COL_MANTAGHEH sorts on MantagheCode. A column not
            // listed leaves the order unchanged. Unlike the cost form, this method sets no sort
            // glyph.
            switch (GridColumnName)
            {
                case Utilities.ClsColumnProperties.COL_BRANCHCODE:
                    AList.Sort(p => p.BranchCode , v);
                    break;

                case Utilities.ClsColumnProperties.COL_MANTAGHEH:
                    AList.Sort(p => p.MantagheCode, v);
                    break;
                case Utilities.ClsColumnProperties.COL_HOGOGHCODE:
                    AList.Sort(p => p.MaliCode , v);
                    break;

                case Utilities.ClsColumnProperties.COL_HOGOGHNAME:
                    AList.Sort(p => p.MaliName , v);
                    break;

                case Utilities.ClsColumnProperties.COL_SERVICECOMMANDNAME:
                    AList.Sort(p => p.ServiceCommandName , v);
                    break;

                case Utilities.ClsColumnProperties.COL_SAMPLECOUNT:
                    AList.Sort(p => p.SampleCount , v);
                    break;
                case Utilities.ClsColumnProperties.COL_SAMPLECOMMENT:
                    AList.Sort(p => p.SampleComment, v);
                    break;


            }
        }
        private void DoSearch()
        {
            // DoSearch shows the full count, filters, then shows the filtered count. With 40 rows
            // of which 12 match, the status ends at 12.
            StateShow(AList.Count);
            AList.Find(CSearchProperty, cSearchPattern, cFilterOperand);
            StateShow(AList.CountOfFilteredItem);
        }
        //=========================================
        private void DoPrint(bool Preview)
        {
            // Nothing is printed while the search combo is empty. Otherwise the status goes back
            // to the full row count before printing.
            if (CmbSearch.Items.Count == 0)
                return;

            StateShow(AList.Count);

            // These members are static on Facade for this row type, so each print sets them again
            // before t1.DoPrint(Preview) runs.
            t1.UsedDataGridView = dataGridView1;
            t1.UsedForm = this;
            t1.MethodForPrintPreview = DoPrintWithPreview;
            t1.MethodForPrintWithOutPreview = DoPrintWithOutPreview;

            t1.DoPrint(Preview);
        }

        private void DoPrintWithPreview()
        {
            // Both print paths pass the Rptg01 report type and a one-space subtitle to the facade.
            t1.Print(typeof(Menu__Grid._Report.module.Rptg01), " ", "جدول تاریخچه نمونه گیری");
        }

        private void DoPrintWithOutPreview()
        {
            t1.PrintWithOutPreview(typeof(Menu__Grid._Report.module.Rptg01), " ", "جدول  تاریخچه نمونه گیری");
        }

        //=========================================



        private void DoExit()
        {
            // View is updated from the current row before the form closes, in every mode.
            View = (DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory)ds.Current;
            if (ESetrr != EnSetrr.SelectForReport)
            {
                this.Close();
                return;
            }

            this.Close();
        }

        private void DoEnd()
        {
            // Moving to the last row also resets the status to the full count, which replaces any
            // filtered count that DoSearch showed. DoHome does the same for the first row.
            ds.MoveLast();

            StateShow(AList.Count);
        }

        private void DoHome()
        {
            ds.MoveFirst();

            StateShow(AList.Count);
        }


        //------------------
        private void DoSelectRow()
        {
            // With no current row there is nothing to select, so SelectCur is not called.
            if (ds.Current == null)
                return;
            AList.SelectCur(ds);
        }

        private void DoSelectAll()
        {
            AList.SelectAll();
        }

        private void DoReverseSelect()
        {
            AList.Reverse();
        }

        #endregion
        //===========================================================
        //===========================================================
        //===========================================================
        #region "Define Key Short Cut"
        private void DefineKey()
        {
            // The handler is attached to the bubble bar, not the grid, and each call adds another
            // one. Every key press first refreshes View. Shift+Enter without Ctrl selects the
            // current row. Ctrl+Shift+Enter fails the first test because of !Control, so it
            // selects all. Home and End act only with Ctrl, and keys not listed do nothing.
            this.amin8BubbleBar1.KeyDown += new KeyEventHandler((sender_1, e_1) =>
                {
                    View = (DataBaseControlers.Class.F_Shilat.clsViewReportBiometryHistory)ds.Current;
                
                    if (e_1.KeyCode == Keys.Escape)
                        DoExit();
                    else if (e_1.Shift && !e_1.Control && e_1.KeyCode == Keys.Enter)
                        DoSelectRow();
                    else if (e_1.Control && e_1.Shift && e_1.KeyCode == Keys.Enter)
                        DoSelectAll();
                    else if (e_1.Control && e_1.KeyCode == Keys.I)
                        DoReverseSelect();
                    else if (e_1.Control && e_1.KeyCode == Keys.F)
                        lab_Search.Focus();
                    else if (e_1.Control && e_1.KeyCode == Keys.Home)
                        DoHome();
                    else if (e_1.Control && e_1.KeyCode == Keys.End)
                        DoEnd();

                }
            );
        }
        #endregion
        //===========================================================
        //===========================================================
        //===========================================================
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit Dispose; the base form then
            // releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //===========================================================
        System.ComponentModel.IContainer components;
        NewAmin8DataGridView dataGridView1;
        System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        Amin8BubbleBar amin8BubbleBar1;
        DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        System.Windows.Forms.Panel panel1;
        UserControls.NewUCGroupPanel amin8GroupPanel1;


    }
}
