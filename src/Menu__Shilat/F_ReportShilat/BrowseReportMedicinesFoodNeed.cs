/*
 * Lists clsViewReportMedicinesFoodNeed rows for a date range and a CodeGorouhKala value. A check
 * box switches the IsFood flag passed to the select. The constructor stores the parameters, binds
 * ds to an empty AList and adds chkMedicines to the search label. Load removes the delete-all
 * button in SelectForReport mode, then loads rows, builds the grid and applies the current search.
 * Toggling the check box reloads through Evaluate and refreshes the count. Sorting, filtering,
 * selection, keys and printing work through the base form and the Do methods, with View following
 * the current row.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

using t1 = Elsanex.Facade<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>;

namespace Elsanex.Menu__Shilat.F_ReportShilat
{
    public partial class BrowseReportMedicinesFoodNeed : Amin8Form
    {
        /// <summary>
        /// ds is bound to this list once. Evaluate and fetch refill the same instance, including on
        /// every check box toggle.
        /// </summary>
        private Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed> AList;
        /// <summary>
        /// Evaluate or fetch assigns this inside a using block, so after a load it refers to an
        /// already disposed instance. DoSort passes it to every Sort. It is null before the first
        /// load.
        /// </summary>
        DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed v;

        /// <summary>
        /// chkMedicines already exists here, because field initializers run before the constructor
        /// body. That is what allows it to be added to lab_Search and subscribed below.
        /// </summary>
        public BrowseReportMedicinesFoodNeed(EnSetrr pESetrr, DataBaseControlers.user pCurrentUser, string pFromDate, string pToDate, decimal pCodeGorouhKala)
        {
            InitializeComponent();
            MSctlSearch = lab_Search;
            ESetrr = pESetrr;
            CurrentUser = pCurrentUser;

            FromDate = pFromDate;
            ToDate = pToDate;

            CodeGorouhKala = pCodeGorouhKala;


            AList = new DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>();
            ds.DataSource = AList;
            this.Text = "گزارش کالاهای درخواستی به مرکز پخش ";
            // Checked, the medicines are listed in place of the foods.
            lab_Search.Controls.Add(chkMedicines);
            // Each toggle reloads from the database with the flipped IsFood and shows the new
            // total. DoSearch is not called here.
            chkMedicines.CheckedChanged += (s, e) => { Evaluate(); StateShow(AList.Count); };
        }

        /// <summary>
        /// The box is docked left inside the search label and sized to its text. It starts
        /// unchecked, so IsFood is true on the first load.
        /// </summary>
        private readonly CheckBox chkMedicines = new CheckBox { Name = "chkMedicines", Text = "داروها", Dock = DockStyle.Left, AutoSize = true };

        #region "Properties"

        private string fromDate;
        /// <summary>
        /// Appending String.Empty turns a null date into an empty string, so the selects never
        /// receive null for either date; ToDate does the same.
        /// </summary>
        private string FromDate
        {
            get
            {
                return fromDate + String.Empty;
            }
            set
            {
                fromDate = value;
            }
        }

        private string toDate;
        private string ToDate
        {
            get
            {
                return toDate + String.Empty;
            }
            set
            {
                toDate = value;
            }
        }

        private decimal codeGorouhKala;
        /// <summary>
        /// CodeGorouhKala is stored once and passed as the third argument of both selects.
        /// </summary>
        private decimal CodeGorouhKala
        {
            get
            {
                return codeGorouhKala;
            }
            set
            {
                codeGorouhKala = value;
            }
        }

        /// <summary>
        /// True unless the medicines box is checked. It is passed as the last argument of both
        /// SelectAll and SelectByCodeForShow.
        /// </summary>
        public bool IsFood
        {
            get
            {
                return !chkMedicines.Checked;
            }
        }


        private DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed view;
        /// <summary>
        /// View returns ds.Current when it is a row of this type, and the stored value otherwise.
        /// ButtonClick, DoExit and each key press store the current row here.
        /// </summary>
        public DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed View
        {
            get
            {
                if (ds.Current is DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed)
                    return (DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed)ds.Current;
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
        //===========================================================
        #region "Events"
        private void BrowseReportMedicinesFoodNeed_Load(object sender, EventArgs e)
        {
            // In SelectForReport mode the delete-all button is taken off the bar before anything
            // loads, so its case in ButtonClick cannot be reached. mbtnDelete still calls
            // DoDeleteAn.
            if (ESetrr == EnSetrr.SelectForReport)
                amin8BubbleBar1.Buttons.Remove(mbtnDeleteAll);


            // Rows are loaded before SetGrid attaches ds. StateShow then reports the full count,
            // and DoSearch narrows it.
            Evaluate();
            SetGrid();
            StateShow(AList.Count);
            DoSearch();
        }

        private void BrowseReportMedicinesFoodNeed_Shown(object sender, EventArgs e)
        {
            // Row colouring and the context menu are applied once the form is first displayed,
            // after Load has filled the grid.
            SetBackColorDataGridViewBetweenTwoRow(dataGridView1);
            dataGridView1.ContextMenuStrip = GetContextMenu();
        }


        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // This hard cast throws if ds.Current is of another type; a null current row stores
            // null. A button name not listed in the switch does nothing.
            View = (DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed)ds.Current;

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
        //===========================================================
        #region "Methods"

        private void Evaluate()
        {
            // SelectAll receives both dates, CodeGorouhKala and IsFood, so the state of the check
            // box at the moment of the call decides which rows come back.
            AList.Clear();
            using (v = new DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed())
            {
                (AList as IBindingList).DataSource = v.SelectAll(FromDate,ToDate,CodeGorouhKala,IsFood);
            }
        }


        private void fetch()
        {
            // fetch works like Evaluate but calls SelectByCodeForShow with the same four
            // arguments.
            AList.Clear();
            using (v = new DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed())
            {
                (AList as IBindingList).DataSource = v.SelectByCodeForShow(FromDate, ToDate, CodeGorouhKala, IsFood); 
            }
        }



        #region "Methods - filterMethod"
        /// <summary>
        /// filterMethod uses the same if-else mapping. EQUAL and UNEQUAL pass filterString as
        /// given. The text operands append String.Empty, so a null pattern becomes an empty string.
        /// The final else covers UNSTARTSWITH and any other operand value.
        /// </summary>
        public Expression<Func<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {

            if (filterOperand == FilterOperand.EQUAL)
                return DataBaseControlers.clsFilterExpression.GenerateEqualStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>(propertyName, filterString);
            else if (filterOperand == FilterOperand.UNEQUAL)
                return DataBaseControlers.clsFilterExpression.GenerateUnEqualStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>(propertyName, filterString);

            else if (filterOperand == FilterOperand.CONTAINS)
                return DataBaseControlers.clsFilterExpression.GenerateContainsStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>(propertyName, filterString + String.Empty);

            else if (filterOperand == FilterOperand.UNCONTAINS)
                return DataBaseControlers.clsFilterExpression.GenerateUnContainsStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>(propertyName, filterString + String.Empty);

            else if (filterOperand == FilterOperand.STARTSWITH)
                return DataBaseControlers.clsFilterExpression.GenerateStartsWithStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>(propertyName, filterString + String.Empty);

            else 
                return DataBaseControlers.clsFilterExpression.GenerateUnStartsWithStatementForObject<DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed>(propertyName, filterString + String.Empty);

        }
        #endregion

        private void SetGrid()
        {
            // Unlike the other forms, this one attaches ds only at the end, after all seven
            // columns exist and four of them have new DataPropertyName values.
            dataGridView1.AutoGenerateColumns = false;

            dataGridView1.Columns.Clear();
            dataGridView1.SetHeaderText(
                 Utilities.ClsColumnProperties.COL_CALAcODE,
                 Utilities.ClsColumnProperties.COL_CALANAME,
                 Utilities.ClsColumnProperties.COL_PERANDAZEH,
                 Utilities.ClsColumnProperties.COL_TEDAD,
                 Utilities.ClsColumnProperties.COL_CALAGROUPNAME,
                 Utilities.ClsColumnProperties.COL_CALATYPENAME,
                 Utilities.ClsColumnProperties.COL_SHOBENAME);
            // The code, name, measure and quantity columns show the row's fields of other names.
            dataGridView1.Columns[Utilities.ClsColumnProperties.COL_CALAcODE].DataPropertyName = "CodeKala";
            dataGridView1.Columns[Utilities.ClsColumnProperties.COL_CALANAME].DataPropertyName = "NameKala";
            dataGridView1.Columns[Utilities.ClsColumnProperties.COL_PERANDAZEH].DataPropertyName = "PurchaseMeasure";
            dataGridView1.Columns[Utilities.ClsColumnProperties.COL_TEDAD].DataPropertyName = "Shomarker2";
            // Binding last means the grid's first fill already reads CodeKala, NameKala,
            // PurchaseMeasure and Shomarker2. The group, type and branch name columns keep the
            // property that SetHeaderText gave them.
            dataGridView1.DataSource = ds;

        }



        private void DoSort()
        {
            // The sort properties match the remapped columns, so the code, name, measure and count
            // columns order by the values shown on screen. A column not listed leaves the order
            // unchanged.
            switch (GridColumnName)
            {
                case Utilities.ClsColumnProperties.COL_CALAcODE:
                    AList.Sort(p => p.CodeKala, v);
                    break;

                case Utilities.ClsColumnProperties.COL_CALANAME:
                    AList.Sort(p => p.NameKala, v);
                    break;
                case Utilities.ClsColumnProperties.COL_PERANDAZEH:
                    AList.Sort(p => p.PurchaseMeasure, v);
                    break;

                case Utilities.ClsColumnProperties.COL_TEDAD:
                    AList.Sort(p => p.Shomarker2 , v);
                    break;

                case Utilities.ClsColumnProperties.COL_CALAGROUPNAME:
                    AList.Sort(p => p.CalaGroupName , v);
                    break;

                case Utilities.ClsColumnProperties.COL_CALATYPENAME:
                    AList.Sort(p => p.CalaTypeName  , v);
                    break;
                case Utilities.ClsColumnProperties.COL_SHOBENAME:
                    AList.Sort(p => p.ShobeName, v);
                    break;


            }
        }
        private void DoSearch()
        {
            // DoSearch shows the full count, filters, then shows the filtered count. For example,
            // with 30 rows of which 5 match, the status ends at 5.
            StateShow(AList.Count);
            AList.Find(CSearchProperty, cSearchPattern, cFilterOperand);
            StateShow(AList.CountOfFilteredItem);
        }
        //=========================================
        private void DoPrint(bool Preview)
        {
            // Nothing is printed while the search combo is empty. Otherwise the status goes back
            // to the full row count first.
            if (CmbSearch.Items.Count == 0)
                return;

            StateShow(AList.Count);

            // These members are static on Facade for this row type and are shared with any form
            // using it. Each print therefore sets them again before t1.DoPrint(Preview).
            t1.UsedDataGridView = dataGridView1;
            t1.UsedForm = this;
            t1.MethodForPrintPreview = DoPrintWithPreview;
            t1.MethodForPrintWithOutPreview = DoPrintWithOutPreview;

            t1.DoPrint(Preview);
        }

        private void DoPrintWithPreview()
        {
            // Both print paths pass the Rptg01 report type and a one-space subtitle to the facade.
            t1.Print(typeof(Menu__Grid._Report.module.Rptg01), " ", "جدول گزارش کالاهای پر مصرف مراکز فرعی");
        }

        private void DoPrintWithOutPreview()
        {
            t1.PrintWithOutPreview(typeof(Menu__Grid._Report.module.Rptg01), " ", "جدول گزارش کالاهای پر مصرف  مراکز فرعی");
        }

        //=========================================



        private void DoExit()
        {
            // View is still recorded, and the form closes in every mode.
            View = (DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed)ds.Current;
            if (ESetrr != EnSetrr.SelectForReport)
            {
                this.Close();
                return;
            }

            this.Close();
        }

        private void DoEnd()
        {
            // Moving to the last row also resets the status to the full count, which replaces a
            // filtered count shown by DoSearch. DoHome does the same for the first row.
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
            // With no current row, SelectCur is not called.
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
            // The handler is attached to the bubble bar, and each call adds another one. Every key
            // press first refreshes View from ds.Current. Shift+Enter without Ctrl selects the
            // current row. Ctrl+Shift+Enter fails the first test because of !Control, so it
            // selects all. Ctrl+I, Ctrl+F, Ctrl+Home and Ctrl+End need Ctrl, and keys not listed
            // do nothing.
            this.amin8BubbleBar1.KeyDown += new KeyEventHandler((sender_1, e_1) =>
                {
                    View = (DataBaseControlers.Class.F_Shilat.clsViewReportMedicinesFoodNeed)ds.Current;
                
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
