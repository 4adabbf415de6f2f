/*
 * Shows a change-history list in a grid, narrows it by date range, entry code and description
 * text, and prints what remains. The caller hands the full list to the constructor, where it is
 * kept in ChangeHistoryList and bound at once through fetch; Load then builds the columns with
 * setGrid and the ribbon buttons with DefineKey. Ribbon clicks come back through
 * amin8BubbleBar1_ButtonClick, which dispatches on the method name registered in DefineKey.
 * btnSearch_Click filters the kept full list again on every press and rebinds the result with
 * fetch, so searches never stack on one another. The two Show flags decide which description field
 * a search reads and whether entries with RowVisible false or CauseChange not above zero are
 * dropped.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers.general;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Utilities;
using DataBaseControlers;
using UserControls;

#endregion

// ReSharper disable once CheckNamespace
namespace Elsanex
{
    /// <summary>
    /// Browse form whose ControlerHelper is the shared clsChangeHistory instance and whose ctlrMode
    /// is set to browse in the constructor.
    /// </summary>
    public class Browse_ChangeHistory : Amin8Form
    {
        private IContainer components;
        private NewAmin8DataGridView dgvChangeHistory;
        private UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndChangeHistory;
        /// <summary>
        /// Full list from the constructor, or an empty list when null was passed; searches filter
        /// copies of it and never replace it, and DoPrint and txtOpCode_Leave look codes up in it.
        /// </summary>
        private List<clsViewChangeHistory> ChangeHistoryList;
        private ClsColumnProperties ColDate;
        private ClsColumnProperties ColTime;
        private ClsColumnProperties ColCode;
        private ClsColumnProperties ColName;
        private ClsColumnProperties ColDescribtionUser;
        private ClsColumnProperties ColDescribtionBacker;
        private ClsColumnProperties ColDescribtionProgrammer;
        private ClsColumnProperties ColSvnVersion;
        private ClsColumnProperties ColPageNumber;
        private ClsColumnProperties ColProgrammer;
        private ClsColumnProperties ColRowVisible;
        private ClsColumnProperties ColExeBuildNumber;
        private ClsColumnProperties ColCauseChange;
        private ClsColumnProperties ColProductVersion;
        /// <summary>
        /// Rebuilt on every fetch; the BindingSource is pointed at the newest instance, so older
        /// ones are no longer shown.
        /// </summary>
        private Amin8BindingList<clsViewChangeHistory> lstbndChangeHistory;
        /// <summary>
        /// Entry last matched by txtOpCode_Leave, or null after text that matched no loaded entry.
        /// </summary>
        private clsViewChangeHistory VChangeHistory;
        public UCLabel laAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtAzTarikh;
        public UCLabel laTaTarikh;
        public UCLabel lblTCala;
        public UCLabel lblSetrr;
        /// <summary>
        /// Entry-code box; on Leave its text becomes "Code - Name" or is cleared, and search and
        /// print parse only the part before the first '-'.
        /// </summary>
        private Amin8TextBox txtOpCode;
        private TableLayoutPanel tableLayoutPanel1;
        private Amin8TextBox txtSharh;
        public UCLabel ucLabel1;
        private UCButton btnSearch;
        private string title;
        /// <summary>
        /// Backing fields of ShowBackerProgrammer and ShowProgrammer; both start false, which makes
        /// a search read DescribtionUser and drop entries with RowVisible false or CauseChange not
        /// above zero.
        /// </summary>
        private bool showDescribtionBacker;
        private bool showDescribtionProgrammer;

        #region Constructor/Destructor

        public Browse_ChangeHistory(EnSetrr pESetrr, user pCurrentUsers, List<clsViewChangeHistory> lstChangeHistory)
        {
            this.pEnSetrr = pESetrr;

            this.pCurrentUser = pCurrentUsers;
            this.Text = clsChangeHistory.GetInstance.GetTableName_Browse();
            // pCurrentUser is assigned just above, so CreatePermissionTable is called on the user
            // passed in.
            UserPermissionTable = pCurrentUser.CreatePermissionTable();
            ControlerHelper = clsChangeHistory.GetInstance;
            ThisRowHelperInheritsControlerHelper = false;
            // InitializeComponent has to run before fetch, because fetch writes to
            // bndChangeHistory and dgvChangeHistory, which exist only after it.
            InitializeComponent();
            base.ctlrMode = enCtlrMode.browse;
            base.pID = -995;
            this.ThisFieldOnForm = null;
            this.pCurrentUser = pCurrentUsers;
            // With a null argument the kept list is empty, so later searches and code lookups run
            // over no entries.
            ChangeHistoryList = lstChangeHistory ?? new List<clsViewChangeHistory>();
            // Binds the caller's list as passed, before Load has built any columns.
            fetch(lstChangeHistory);
        }

        /// <summary>
        /// components owns bubbleBarTab1 and bndChangeHistory, since both were created with it in
        /// InitializeComponent, so they are disposed here with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructor/Destructor

        #region Designer

        /// <summary>
        /// Builds the controls in code, with init and layout suspended until the end. The group
        /// panel is added first and docked Fill, so it takes only the space left after the Top
        /// controls; of those, the later-added ones sit higher, giving bubble bar, search label,
        /// then the ten-column filter row, then the grid from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dgvChangeHistory = new NewAmin8DataGridView();
            this.lab_search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.bndChangeHistory = new BindingSource(this.components);
            this.laAzTarikh = new UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UCLabel();
            this.lblTCala = new UCLabel();
            this.lblSetrr = new UCLabel();
            this.txtOpCode = new Amin8TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtSharh = new Amin8TextBox();
            this.ucLabel1 = new UCLabel();
            this.btnSearch = new UCButton();
            ((ISupportInitialize)(this.dgvChangeHistory)).BeginInit();
            ((ISupportInitialize)(this.bndChangeHistory)).BeginInit();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // lab_search
            // 
            this.lab_search.Dock = DockStyle.Top;
            this.lab_search.Name = "lab_search";
            // 
            // laAzTarikh
            // 
            this.laAzTarikh.Dock = DockStyle.Fill;
            this.laAzTarikh.Name = "laAzTarikh";
            this.laAzTarikh.Text = "از تاریخ :";
            // 
            // txtAzTarikh
            // 
            this.txtAzTarikh.Dock = DockStyle.Fill;
            this.txtAzTarikh.Name = "txtAzTarikh";
            // 
            // laTaTarikh
            // 
            this.laTaTarikh.Dock = DockStyle.Fill;
            this.laTaTarikh.Name = "laTaTarikh";
            this.laTaTarikh.Text = "تا تاریخ :";
            // 
            // txtTaTarikh
            // 
            this.txtTaTarikh.Dock = DockStyle.Fill;
            this.txtTaTarikh.Name = "txtTaTarikh";
            // 
            // lblTCala
            // 
            this.lblTCala.Dock = DockStyle.Fill;
            this.lblTCala.Name = "lblTCala";
            this.lblTCala.Text = "کد عملیات :";
            // 
            // txtOpCode
            // 
            this.txtOpCode.Dock = DockStyle.Fill;
            this.txtOpCode.Name = "txtOpCode";
            this.txtOpCode.Leave += this.txtOpCode_Leave;
            // 
            // ucLabel1
            // 
            this.ucLabel1.Dock = DockStyle.Fill;
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "شرح :";
            // 
            // txtSharh
            // 
            this.txtSharh.Dock = DockStyle.Fill;
            this.txtSharh.Name = "txtSharh";
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = DockStyle.Fill;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "جستجو";
            this.btnSearch.Click += this.btnSearch_Click;
            // 
            // lblSetrr
            // 
            this.lblSetrr.Dock = DockStyle.Fill;
            this.lblSetrr.Name = "lblSetrr";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.laAzTarikh, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAzTarikh, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.laTaTarikh, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTaTarikh, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTCala, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtOpCode, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSharh, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSetrr, 9, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Height = 32;
            // 
            // dgvChangeHistory
            // 
            this.dgvChangeHistory.Dock = DockStyle.Fill;
            this.dgvChangeHistory.Name = "dgvChangeHistory";
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgvChangeHistory);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // Browse_ChangeHistory
            // 
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lab_search);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ChangeHistory";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += this.Browse_ChangeHistory_Load;
            this.Shown += this.Browse_ChangeHistory_Shown;
            ((ISupportInitialize)(this.dgvChangeHistory)).EndInit();
            ((ISupportInitialize)(this.bndChangeHistory)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Dataset Fill

        /// <summary>
        /// Wraps the given list in a new Amin8BindingList, applies the "Code asc" sort spec and
        /// points the BindingSource at it; the grid is bound to the same BindingSource again, so
        /// each call replaces what the grid shows. The constructor calls it with the caller's list
        /// and btnSearch_Click with each filtered copy.
        /// </summary>
        void fetch(List<clsViewChangeHistory> lstChangeHistory)
        {
            lstbndChangeHistory = new Amin8BindingList<clsViewChangeHistory>(lstChangeHistory);
            lstbndChangeHistory.Sort("Code asc");
            bndChangeHistory.DataSource = lstbndChangeHistory;
            dgvChangeHistory.DataSource = bndChangeHistory;
        }

        #endregion

        #region filter(pass filter method to grid and define that you want to define onSort or onSearch)

        public Expression<Func<clsViewChangeHistory, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        #endregion

        #region setGrid
        /// <summary>
        /// Called once from Load. Each ClsColumnProperties supplies a grid column through .Column
        /// and is also registered in MatbakhColumnList; each DataPropertyName has to equal a
        /// clsViewChangeHistory property for its cells to show data.
        /// </summary>
        public void setGrid()
        {
            #region Create Column(set columnProperty for every column)

            ColDate = new ClsColumnProperties
            {
                Name = "Date",
                HeaderText = "تاریخ",
                ReadOnly = true,
                DataPropertyName = "Date",
                width = 90,
                ToolTipText = "سال/ماه/روز",
                ColumnType_Enum = enColumnType.PersianDateColumn,
            };

            ColTime = new ClsColumnProperties
            {
                Name = "Time",
                HeaderText = "زمان",
                ReadOnly = true,
                DataPropertyName = "Time",
                width = 70,
                ToolTipText = "HH:MM:SS",
                ColumnType_Enum = enColumnType.TimeColumn,
            };

            // Code and Name are Frozen, so they stay in view while the wide description columns
            // scroll; Code is numeric and shown without thousands separators.
            ColCode = new ClsColumnProperties
            {
                Name = "Code",
                HeaderText = "کد",
                ReadOnly = true,
                DataPropertyName = "Code",
                width = 70,
                ToolTipText = "کد کاربر",
                ColumnType_Enum = enColumnType.NumericColumn,
                ThousandsSeperator_FLD = false,
                Frozen = true,
            };

            ColName = new ClsColumnProperties
            {
                Name = "Name",
                HeaderText = "نام کاربر",
                ReadOnly = true,
                DataPropertyName = "Name",
                width = 150,
                ToolTipText = "نام کاربر",
                ColumnType_Enum = enColumnType.TextColumn,
                Frozen = true,
            };

            ColDescribtionUser = new ClsColumnProperties
            {
                Name = "DescribtionUser",
                HeaderText = "شرح برای کاربر",
                DataPropertyName = "DescribtionUser",
                width = 350,
                ToolTipText = "شرح تغییرات",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            // DescribtionBacker, DescribtionProgrammer, PageNumber, Programmer, RowVisible and
            // CauseChange all start hidden through Visible_fld = false.
            ColDescribtionBacker = new ClsColumnProperties
            {
                Name = "DescribtionBacker",
                HeaderText = "شرح برای واسیط عملیاتی",
                DataPropertyName = "DescribtionBacker",
                width = 300,
                ToolTipText = "بک اند - شرح تغییرات",
                ColumnType_Enum = enColumnType.TextColumn,
                Visible_fld =false
            };

            ColDescribtionProgrammer = new ClsColumnProperties
            {
                Name = "DescribtionProgrammer",
                HeaderText = "شرح برای برنامه نویس",
                DataPropertyName = "DescribtionProgrammer",
                width = 300,
                ToolTipText = "فرانت اند - شرح تغییرات",
                ColumnType_Enum = enColumnType.TextColumn,
                Visible_fld = false
            };

            ColSvnVersion = new ClsColumnProperties
            {
                Name = "SvnVersion",
                HeaderText = "Svn",
                DataPropertyName = "SvnVersion",
                width = 80,
                ToolTipText = "شماره سرشکن",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            ColPageNumber = new ClsColumnProperties
            {
                Name = "PageNumber",
                HeaderText = "شماره صفحه",
                DataPropertyName = "PageNumber",
                width = 100,
                ToolTipText = "شماره صفحه موجود در برنامه",
                ColumnType_Enum = enColumnType.TextColumn,
                Visible_fld = false
            };

            ColProgrammer = new ClsColumnProperties
            {
                Name = "Programmer",
                HeaderText = "نام برنامه نویس",
                DataPropertyName = "Programmer",
                width = 150,
                ToolTipText = "نام برنامه نویس",
                ColumnType_Enum = enColumnType.TextColumn,
                Visible_fld = false
            };

            ColRowVisible = new ClsColumnProperties
            {
                Name = "RowVisible",
                HeaderText = "دیده شود",
                DataPropertyName = "RowVisible",
                width = 100,
                ToolTipText = "کارشناس تغییرات بایستی موارد زیر را دیده باشد",
                ColumnType_Enum = enColumnType.TextColumn,
                Visible_fld = false
            };

            ColExeBuildNumber = new ClsColumnProperties
            {
                Name = "ExeBuildNumber",
                HeaderText = "شماره بیلد",
                DataPropertyName = "ExeBuildNumber",
                width = 90,
                ToolTipText = "شماره فایل اجرایی",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            ColCauseChange = new ClsColumnProperties
            {
                Name = "CauseChange",
                HeaderText = "انگیزه تغییر کننده",
                DataPropertyName = "CauseChange",
                width = 150,
                ToolTipText = "انگیزه تغییر کننده",
                ColumnType_Enum = enColumnType.TextColumn,
                Visible_fld = false
            };

            ColProductVersion = new ClsColumnProperties
            {
                Name = "ProductVersion",
                HeaderText = "نسخه",
                DataPropertyName = "ProductVersion",
                width = 100,
                ToolTipText = "شماره نسخه Setup",
                ColumnType_Enum = enColumnType.TextColumn,
            };

            #endregion

            // This column order fixes where DoHome (column index 1) and DoEnd (last index) land
            // and what IndexOf(ColCode.Column) returns in DoPrint.
            dgvChangeHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
           this.ColDate.Column, this.ColTime.Column,this.ColCode.Column,this.ColName.Column,this.ColDescribtionUser.Column,
           this.ColDescribtionBacker.Column, this.ColDescribtionProgrammer.Column,
            this.ColExeBuildNumber.Column,ColSvnVersion.Column,this.ColPageNumber.Column,
            this.ColProgrammer.Column,ColCauseChange.Column,this.ColRowVisible.Column,this.ColProductVersion.Column});

            dgvChangeHistory.MatbakhColumnList.Add(this.ColDate);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColTime);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColCode);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColName);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColDescribtionUser);           
            dgvChangeHistory.MatbakhColumnList.Add(this.ColDescribtionBacker);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColDescribtionProgrammer);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColExeBuildNumber);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColPageNumber);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColSvnVersion);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColProgrammer);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColCauseChange);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColRowVisible);
            dgvChangeHistory.MatbakhColumnList.Add(this.ColProductVersion);
            
            dgvChangeHistory.ColumnHeadersHeight = 50;
            dgvChangeHistory.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvChangeHistory.DataSource = this.bndChangeHistory;
            dgvChangeHistory.AutoGenerateColumns = false;
           
            // The handler registered here has an empty body in this form, so list changes trigger
            // no extra work.
            dgvChangeHistory.OnListChanged += dgvChangeHistory_OnListChanged;
        }
        #endregion

        #region ShowEctraRow
       
        void dgvChangeHistory_OnListChanged(EnGridSummaryCall CallAs)
        {

        }

        #endregion
        
        #region visibleDefineAboutShowBackendAndProgrammer
        /// <summary>
        /// Public switch read by btnSearch_Click. When true, the search matches txtSharh against
        /// DescribtionBacker and keeps entries whatever their CauseChange and RowVisible; it wins
        /// over ShowProgrammer when both are true.
        /// </summary>
        public bool ShowBackerProgrammer
        {
            get { return showDescribtionBacker; }
            set
            {
                showDescribtionBacker = value;
            }
        }

        /// <summary>
        /// Takes effect only while ShowBackerProgrammer is false: a search then matches
        /// DescribtionProgrammer and also skips the CauseChange and RowVisible restriction.
        /// </summary>
        public bool ShowProgrammer
        {
            get { return showDescribtionProgrammer; }
            set
            {
                showDescribtionProgrammer = value;
            }
        }
        #endregion        

        #region Key/Methods Methods

        /// <summary>
        /// Prints the grid's rows through Browse_Report_ChangeHistory, with or without preview, and
        /// does nothing on an empty grid. The report gets the index of the Code column, a summary
        /// of active column filters, a CurrencyManager only when the grid has summed columns, and
        /// the type flag worked out below.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (dgvChangeHistory.RowCount == 0)
                return;
            dgvChangeHistory.WhereSelect = false;
            // Filter
            string slhar = "";
            string param = string.Empty;
            // Only filters whose operand is not None count, and one whose formatted value is empty
            // is skipped. Each kept filter adds "(property: value),  ", so a single Code filter
            // formatted as 12 gives "(Code: 12),  ", trailing separator included.
            var ListFilter = dgvChangeHistory.GetListFilter().Where(p => p.filterOperand != FilterOperand.None).ToList();
            for (int i = 0; i < ListFilter.Count; i++)
            {
                param = dgvChangeHistory.fnGet_FilterStr(ListFilter[i]);
               
                if (string.IsNullOrEmpty(param)) continue;
                slhar += "(";
                slhar += ListFilter[i].propertyName + ": ";
                slhar += param;
                slhar += "),  ";
               
            }
            // End Filter
            
            long printCode;
            string type = txtSharh.Text != "" && long.TryParse(txtOpCode.Text.Split('-')[0], out printCode) ? 
                (ChangeHistoryList.Where(i => i.Code == printCode).Count() == 0 ? "1" : "2")
            : "1";
            // type is "2" only when the description box has text and the code in txtOpCode matches
            // a loaded entry, otherwise "1". An empty or non-numeric code box also gives "1".
            Browse_Report_ChangeHistory d = new Browse_Report_ChangeHistory(dgvChangeHistory.Columns.IndexOf(ColCode.Column),
                                                                                                              ShowExtraRow,
                                                                                                              (dgvChangeHistory.ColumnsToBeSummedCollection.Count == 0)
                                                                                                                  ? null
                                                                                                                  : (CurrencyManager)
                                                                                                                  BindingContext
                                                                                                                  [dgvChangeHistory.DataSource,
                                                                                                                   dgvChangeHistory.
                                                                                                                   DataMember],
                                                                                                              dgvChangeHistory, "",
                                                                                                              "", Application.ProductName, "", "",
                                                                                                              pEnSetrr, pCurrentUser, null, null, null, null,
                                                                                                              slhar,null,type);
            // Preview is set before prnt is called, so the choice made by the ribbon button is in
            // place when printing starts.
            d.Preview = Preview;
            d.prnt();
        }

        void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        /// <summary>
        /// An Exit while a cell or the form is in edit mode only cancels the edit and keeps the
        /// form open; the next Exit closes it. After a preview, AccessToControl runs before the
        /// state becomes Exit and the form closes.
        /// </summary>
        void DoExit()
        {
            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode)
            {
                dgvChangeHistory.CancelEdit();
                return;
            }
            if (pEnVaziatEmal == enVaziatEmal.DidPreview)
                AccessToControl();

            pEnVaziatEmal = enVaziatEmal.Exit;
            Close();
        }

        /// <summary>
        /// Moves to row 0, column index 1 (the grid indexer takes the column first). Needs a
        /// current cell and at least one row, and is ignored while editing.
        /// </summary>
        void DoHome()
        {
            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode) return;
            if (dgvChangeHistory.CurrentCell == null) return;
            if (dgvChangeHistory.RowCount <= 0) return;
            dgvChangeHistory.CurrentCell = dgvChangeHistory[1, 0];
        }

        /// <summary>
        /// Moves to the last column of the last row; with 14 columns and 30 rows that is cell [13,
        /// 29]. Same guards as DoHome.
        /// </summary>
        void DoEnd()
        {
            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode) return;
            if (dgvChangeHistory.CurrentCell == null) return;
            if (dgvChangeHistory.RowCount <= 0) return;
            dgvChangeHistory.CurrentCell = dgvChangeHistory[dgvChangeHistory.ColumnCount - 1, dgvChangeHistory.RowCount - 1];
        }

        /// <summary>
        /// The Enter step: while editing it ends the edit and commits the value, otherwise, if the
        /// grid has focus, it starts editing. In every case focus then moves to the control after
        /// LastCntrlThatHasFocus, going backwards in tab order when ReverseColumnPosition is set.
        /// </summary>
        void doEnter()
        {

            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode)
            {
                dgvChangeHistory.doEndEditEnterKey();
                dgvChangeHistory.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            else if (dgvChangeHistory.Focused)
            {
                dgvChangeHistory.doBeginEditEnterKey();
            }

            var nextControl = GetNextControl(LastCntrlThatHasFocus, ReverseColumnPosition ? false : true);
            // When the next control is a numeric box its whole text is selected, so typing
            // replaces it; if Moalef0Rag is above zero and the box holds zero, its text is first
            // reset to "0".
            if (nextControl is Amin8NumericTextBox)
            {
                Amin8NumericTextBox ANT = nextControl as Amin8NumericTextBox;
                if (Amin8NumericTextBox.Moalef0Rag > 0 && ANT.Text.UnFormat() == 0M)
                    ANT.Text = "0";
                ANT.SelectionStart = 0;
                ANT.SelectionLength = ANT.Text.Length;
            }
            nextControl.Focus();
            GetNextControl(nextControl, true);
        }
        
        /// <summary>
        /// Sort is handed to the grid only when nothing is being edited.
        /// </summary>
        void DoSort()
        {
            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode) return;
            dgvChangeHistory.DoSort();
        }

        /// <summary>
        /// Search has the same edit-mode guard as DoSort.
        /// </summary>
        void DoSearch()
        {
            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode) return;
            dgvChangeHistory.DoSearch();
        }

        /// <summary>
        /// Needs CanEdit permission for this form's pEnSetrr and a current cell. When every row is
        /// already selected, the selection is cleared first, and this clear happens even if the
        /// edit-mode check below then returns; otherwise SelectRowMethod acts on the current row.
        /// </summary>
        void DoSelectRow()
        {
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit)) return;
            if (dgvChangeHistory.CurrentCell == null) return;
            if(dgvChangeHistory.GetSelectedRowCount == dgvChangeHistory.RowCount)
                dgvChangeHistory.DoUnSelectAll();

            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode) return;
            if (dgvChangeHistory.CurrentCell == null) return;
            dgvChangeHistory.SelectRowMethod();
        }

        /// <summary>
        /// Needs CanEdit permission on pEnSetrr and no edit in progress before the grid selects
        /// every row.
        /// </summary>
        void DoSelectAll()
        {
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit)) return;
            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode) return;

            dgvChangeHistory.SelectAllRowMethod();
        }
        
        /// <summary>
        /// Same permission and edit-mode checks as DoSelectAll, then the grid reverses the
        /// selection.
        /// </summary>
        void DoReverseSelect()
        {
            if (!pCurrentUser.CheckPermission_2Param(pEnSetrr.ToString(), EnPermissionTypes.CanEdit)) return;
            if (dgvChangeHistory.IsCurrentCellInEditMode || IsInEditMode) return;

            dgvChangeHistory.ReverseSelect();
        }

        /// <summary>
        /// Registers the ribbon tabs and buttons. The method-name string given to each button is
        /// what amin8BubbleBar1_ButtonClick switches on, so renaming a method means changing both
        /// places; a name with no case, such as "SelectMethod", goes to
        /// ShowMessageMethodProperties. Each icon follows the current FlatUI style: an Office2007
        /// set, an Office2010 set, or a third set for any other style.
        /// </summary>
        void DefineKey()
        {
            #region define print and preview
            // Define Print Menu
            ClsMethodPropertiesCollection ls = Amin8BubbleBar.AddMainTab("PM", "تهیه گزارش");
            ls.AddPropertyAndMethods(dgvChangeHistory, "DoPrint");
            ls.EnStdMethod = enStdMethod.Report;
            ls.CheckCorrectOperation_BeforeRun = true;
            // Both print buttons carry the method name "DoPrint"; the bool Tag set here is what
            // the click handler tests to choose preview (true) over direct print (false).
            ls.btn(Print_32, "📘مشاهده گزارش", "DoPrint", true).Tag = false;
            ls.btn(Preview_32, "📗پیش نمایش گزارش", "DoPrint", true).Tag = true;
            ls.style(eButtonStyle.ImageAndText);
            #endregion

            #region Sort and Search
            //Sort and Search Property All together
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.AddPropertyAndMethods(dgvChangeHistory, "DoSort|DoSearch");
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.sort77 :
                      FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.sort1 :
                      Properties.Resources.sort16, "مرتب سازی ", "DoSort");
            ls.EnStdMethod = enStdMethod.setFilterColumn; // For Filter Grid
            ls.ColumnHeader_lsColumnSearchProperties_NOT_SORT = true;
            ls.Hotkey = "$";
            ls.style(eButtonStyle.ImageAndText);




            // Search Method Rib
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.search77 :
                       FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.Search1 :
                       Properties.Resources.search16, "جستجو", "DoSearch");
            ls.style(eButtonStyle.ImageAndText);
            #endregion

            #region Select
            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.Edit);
            ls.AddPropertyAndMethods(dgvChangeHistory, "DoSelectRow|DoSelectAll|DoReverseSelect");
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.Select777 :
                      FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.Select1 :
                      Properties.Resources.Select16, "انتخاب رکوردها", "SelectMethod");
            ls.btnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.starw : Properties.Resources.shitTable, "انتخاب رکورد", EnumShortcutKeyStyle.CtrlShfitA, "DoSelectRow");
            ls.btnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.full : Icons24.Thumbs_Up_24x24, "انتخاب همه رکوردها", EnumShortcutKeyStyle.CtrlShfitS, "DoSelectAll");
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.Empty777 : Icons24.Thumbs_Down_24x24, "انتخاب برعکس", EnumShortcutKeyStyle.CtrlShfitR, "DoReverseSelect");
            ls.InFormSetrr(pEnSetrr);
            ls.style(eButtonStyle.ImageAndText);
            #endregion

            #region Navigation
            // Search Method Rib

            ls = Amin8BubbleBar.AddRTab(clsDefaultRibbonTab.View);
            // Navigation shortcuts: CtrlA runs DoHome, CtrlSaMad runs DoEnd and Esc runs DoExit;
            // the continue button below calls doEnter.
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.Begin777 : Properties.Resources.Back1, "اول", EnumShortcutKeyStyle.CtrlA, "DoHome");
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.End777 : Properties.Resources.Forward1, "آخر", EnumShortcutKeyStyle.CtrlSaMad, "DoEnd");
            ls.sglbtnSF2(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.exit77 :
                         FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2010 ? Properties.Resources.exit1 :
                         Properties.Resources.exit16, "خروج", EnumShortcutKeyStyle.Esc, "DoExit");
            ls.sglbtn(FlatUI.GetInstance.Light.FlatStyle == eAmin8FlatStyle.Office2007 ? Properties.Resources.enter77 : Properties.Resources.posNext_24, "ادامه", "doEnter", true, true);

            ls.style(eButtonStyle.ImageAndText);
            #endregion

        }


        private void SetSetrr()
        {
        }

        #endregion

        #region Button Click

        /// <summary>
        /// Items without a Tag are ignored; otherwise the Tag is taken as the ClsMethodProperties
        /// built in DefineKey, and its MethodName picks the action.
        /// </summary>
        void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e.Item.Tag == null) return;
            ClsMethodProperties ls1 = (ClsMethodProperties)e.Item.Tag;
            switch (ls1.MethodName)
            {
                case "DoHome":
                    DoHome();
                    break;
                case "doEnter":
                    doEnter();
                    break;
                case "DoEnd":
                    DoEnd();
                    break;
                case "DoSelectRow":
                    DoSelectRow();
                    break;
                case "DoSelectAll":
                    DoSelectAll();
                    break;
                case "DoReverseSelect":
                    DoReverseSelect();
                    break;
                case "DoPrint":
                    // Only a Tag that is the boolean true chooses preview; false, null or a value
                    // of another type prints directly.
                    if (ls1.Tag is bool && (bool)ls1.Tag)
                        DoPrintWithPreview();
                    else
                        DoPrintWithOutPreview();
                    break;
                case "DoSort":
                    DoSort();
                    break;
                case "DoSearch":
                    DoSearch();
                    break;
                case "DoExit":
                    DoExit();
                    break;
                default:
                    ShowMessageMethodProperties(ls1);
                    break;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// One-time setup: rebind, build the columns, define column sums, register the ribbon
        /// buttons, reset the error list, then SetActionMethodsShortcutString. DefineColumnSum and
        /// DefineKey run after setGrid, when the columns already exist.
        /// </summary>
        private void Browse_ChangeHistory_Load(object sender, EventArgs e)
        {
            this.dgvChangeHistory.DataSource = bndChangeHistory;
            setGrid();
            DefineColumnSum();
            DefineKey();
            ListErrorForThisClass = new List<ErrorCheck>();
            SetActionMethodsShortcutString();
        }

        /// <summary>
        /// Once the form is on screen, the ribbon's control state is reset and AccessToThisControl
        /// is applied.
        /// </summary>
        private void Browse_ChangeHistory_Shown(object sender, EventArgs e)
        {
            amin8BubbleBar1.ResetControlState();
            AccessToThisControl();
        }

        /// <summary>
        /// Accepts either a bare code or the "code - name" text this handler writes back: "12" and
        /// "12 - name" both give code 12, since only the part before the first '-' is parsed and
        /// long.TryParse allows the surrounding spaces. A match rewrites the box as "Code - Name";
        /// no match clears it. Text not starting with a number also clears it, and when two
        /// entries share the code the first one is taken.
        /// </summary>
        private void txtOpCode_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box changes nothing and keeps VChangeHistory as it was.
            if (txtOpCode.Text != "")
            {
                long code;
                VChangeHistory = long.TryParse(txtOpCode.Text.Split('-')[0], out code) ?
                    ChangeHistoryList.FirstOrDefault(i => i.Code == code) : null;
                txtOpCode.Text = VChangeHistory != null ? VChangeHistory.Code + " - " + VChangeHistory.Name : "";
            }
        }

        /// <summary>
        /// Rebuilds the grid from the full ChangeHistoryList by filtering in stages: entry code,
        /// date range, visibility, then description text. The result goes to fetch, and
        /// ChangeHistoryList itself is not changed, so each search starts from the complete list.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A date box still showing only its empty mask "    /  /  " leaves that end open: the
            // start becomes DateTime.MinValue and the end DateTime.Now. Any other text is passed
            // through ToLatinNumbersAndAlhpabet and then ToMildiDate.
            DateTime aztarikh = txtAzTarikh.Text == "    /  /  " ? DateTime.MinValue : clsMyExtensionMethod.ToLatinNumbersAndAlhpabet(txtAzTarikh.Text).ToMildiDate();
            DateTime tatarikh = txtTaTarikh.Text == "    /  /  " ? DateTime.Now : clsMyExtensionMethod.ToLatinNumbersAndAlhpabet(txtTaTarikh.Text).ToMildiDate();
            // A mouse click that moves focus off txtOpCode has already run its Leave handler, so
            // the text is "Code - Name" or empty; "12 - name" parses here as 12. An empty box
            // means code 0 and no code filter.
            long opCode = (txtOpCode.Text) == "" ? 0 : long.Parse(txtOpCode.Text.Split('-')[0]);
            // An entry matches when its Code equals the parsed number or when MyCompare on Code
            // against the raw box text returns true.
            List<clsViewChangeHistory> ChangeHistory = (txtOpCode.Text) == "" ? ChangeHistoryList.ToList() : ChangeHistoryList.Where(p => p.Code == opCode
                                    || p.Code.MyCompare(txtOpCode.Text)).ToList();
            // Both bounds are inclusive; with both date boxes empty, every entry dated up to the
            // current moment passes.
            ChangeHistory = ChangeHistory.Where(p => p.Date >= aztarikh && p.Date <= tatarikh ).ToList();
         
            if (ShowBackerProgrammer || ShowProgrammer)
                SetSetrr();

            // With neither Show flag set, only entries with CauseChange above zero and RowVisible
            // true remain; with either flag set, this step is skipped.
            if (!ShowBackerProgrammer && !ShowProgrammer)
                ChangeHistory = ChangeHistory.Where(p => p.CauseChange>0 && p.RowVisible==true).ToList();

            // Description text is matched as a case-sensitive substring by string.Contains, so an
            // empty box keeps every entry with a non-null description. ShowBackerProgrammer is
            // tested first, so it decides the field when both flags are true.
            if (ShowBackerProgrammer)
            {
                ChangeHistory = ChangeHistory.Where(p => p.DescribtionBacker.Contains(txtSharh.Text)).ToList();

            }
            else if (ShowProgrammer)
            {
                ChangeHistory = ChangeHistory.Where(p => p.DescribtionProgrammer.Contains(txtSharh.Text)).ToList();

            }
            else
            {
                ChangeHistory = ChangeHistory.Where(p => p.DescribtionUser.Contains(txtSharh.Text)).ToList();
            }

            // fetch wraps the filtered copy and applies the "Code asc" sort spec again before it
            // is shown.
            fetch(ChangeHistory);
        }
        #endregion

    }
}
