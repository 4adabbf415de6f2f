/*
 * Lists machinery-interruption report rows returned by clsDBCostReportMachinerInteruption.GetList
 * for the date range, interruption kind, machine, reason and cost domain given to the constructor.
 * On Load, SetGrid lays out the columns, fetch queries and binds the list to the grid through
 * AList, and then DefineKey and Evaluate run. Each change the grid reports on its bound list calls
 * dgvCostMachineryInteruption_OnListChanged, which recomputes the total break time and the reason
 * caption in the two footer labels. Toolbar clicks are handed to the base form's
 * TabMenu_ButtenClick.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers.CorePrinting;
using DataBaseControlers.Class.F_Cost.Report;
using DevComponents.DotNetBar;
using Utilities;
using UserControls;
using System.Linq.Expressions;

namespace Elsanex.Menu__Cost.ReportCost
{
    public class Browse_CostMachineryInteruption : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private System.Windows.Forms.BindingSource bndCostMachineryInteruption;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewAmin8DataGridView dgvCostMachineryInteruption;
        public UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblSumTime;
        private UserControls.UCLabel lblRealUnitPriceTitle;
        #endregion Controls

        #region Vars
        /// <summary>
        /// Reads the current row through AList, which is null until fetch has run during Load.
        /// </summary>
        public clsDBCostReportMachinerInteruption SelectedCostMachineryInteruption { get { return AList.SaveCurrentAndGetCurrent(); } }
        /// <summary>
        /// Declares two fields: lstbndCostMachinery is created here and filled by fetch, while
        /// AList starts null and is pointed at the same list by fetch.
        /// </summary>
        DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Cost.clsDBCostReportMachinerInteruption> lstbndCostMachinery = new DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Cost.clsDBCostReportMachinerInteruption>(), AList;
        clsDBCostReportMachinerInteruption VCostMachineryInteruption;

        /// <summary>
        /// AzTarikh, TaTarikh, Normal, Machinery, Reason and CostDomainID are set once by the
        /// constructor and passed unchanged to GetList in fetch.
        /// </summary>
        private string AzTarikh;
        private string TaTarikh;
        private Utilities.EnNormalMachineryInteruptionReason Normal;
        private costmachinery Machinery;
        private clsViewCostMachineryInteruptionReason Reason;

        /// <summary>
        /// Defaults to 0 when the caller omits the constructor's last argument.
        /// </summary>
        private long CostDomainID;
        #endregion Vars 

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gp1 = new UserControls.NewUCGroupPanel();
            this.bndCostMachineryInteruption = new System.Windows.Forms.BindingSource(this.components);
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.dgvCostMachineryInteruption = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblSumTime = new UserControls.UCLabel();
            this.lblRealUnitPriceTitle = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostMachineryInteruption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostMachineryInteruption)).BeginInit();
            this.gp1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCostMachineryInteruption
            // 
            this.dgvCostMachineryInteruption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCostMachineryInteruption.Name = "dgvCostMachineryInteruption";
            this.dgvCostMachineryInteruption.TellsListChanges = true;
            this.dgvCostMachineryInteruption.OnListChanged += this.dgvCostMachineryInteruption_OnListChanged;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "";
            // 
            // lblRealUnitPriceTitle
            // 
            this.lblRealUnitPriceTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRealUnitPriceTitle.Name = "lblRealUnitPriceTitle";
            this.lblRealUnitPriceTitle.Text = "";
            // 
            // lblSumTime
            // 
            this.lblSumTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumTime.Name = "lblSumTime";
            this.lblSumTime.Text = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.lblRealUnitPriceTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumTime, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gp1
            // 
            this.gp1.Controls.Add(this.dgvCostMachineryInteruption);
            this.gp1.Controls.Add(this.tableLayoutPanel1);
            this.gp1.Controls.Add(this.lblSearch);
            this.gp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp1.Name = "gp1";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // Browse_CostMachineryInteruption
            // 
            this.Controls.Add(this.gp1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_CostMachineryInteruption";
            this.Load += new System.EventHandler(this.Browse_CostSarbar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bndCostMachineryInteruption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostMachineryInteruption)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gp1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer

        #region Constructor

        public Browse_CostMachineryInteruption(
              user pCurrentUsers,
              EnSetrr pESetrr,
              string azTarikh,
              string taTarikh,
              Utilities.EnNormalMachineryInteruptionReason normal,
              costmachinery machinery,
              DataBaseControlers.Class.F_Cost.clsViewCostMachineryInteruptionReason  reason,
        long costDomainID = 0)
            : base(pESetrr, pCurrentUsers)
        {
            // The designer controls must exist before the report parameters are stored, since Load
            // uses both.
            InitializeComponent(); this.CurrentUsers = pCurrentUsers;
            this.AzTarikh = azTarikh;
            this.TaTarikh = taTarikh;
            this.Normal = normal;
            this.Machinery = machinery;
            this.Reason=reason;
            this.CostDomainID = costDomainID;
        }
        #endregion Constructor 

        /// <summary>
        /// Both sums run over lstbndCostMachinery, so a blank row added by fetch for an empty
        /// result is included too. For rows with LineBreakTime 1.5 and 2 the first label gets 3.5
        /// as formatted by FormatedRoundedData.
        /// </summary>
        void dgvCostMachineryInteruption_OnListChanged(EnGridSummaryCall CallAs)
        {
            lblSumTime.Text = lstbndCostMachinery.Sum(z => ((double)z.LineBreakTime)).FormatedRoundedData();
            // The reason total is built with the format "#####0.0#", passed through
            // Convert.ToDecimal, and placed at {0} of the caption.
            lblRealUnitPriceTitle.Text = string.Format("علت عدم راه اندازی دستگاهها {0}",
                Convert.ToDecimal( GetMachineStatus.GetReason_BreakTimeSumSec(lstbndCostMachinery, "#####0.0#"))
                );
        }
        #region EventHandlers
        /// <summary>
        /// The columns are set up before fetch binds data, and key handling and Evaluate run only
        /// after the grid has its rows.
        /// </summary>
        private void Browse_CostSarbar_Load(object sender, EventArgs e)
        {
            SetGrid();
            fetch();
            DefineKey();
            Evaluate();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            TabMenu_ButtenClick(sender, e);
        }

        #endregion EventHandlers 

        #region Methods
        /// <summary>
        /// Clears and rebuilds the grid's columns, then calls SetCols with flags passed by name and
        /// the column order Factor, the consumed-item column, start shift, final shift and
        /// LineBreakTime.
        /// </summary>
        private void SetGrid()
        {
            dgvCostMachineryInteruption.CleanColumns();
            dgvCostMachineryInteruption.SetColumns();
            SetCols(dgvCostMachineryInteruption, colCaption: true, hideExcept: true, setWidth: true, DeleteExcept: true
                , colOrdered: "Factor," + clsViewCostMachineryInteruption.MCons.KALAMASRAFI + "," + clsViewCostMachineryInteruption.MCons.STARTSHIFT + "," + clsViewCostMachineryInteruption.MCons.FINALSHIFT + ",LineBreakTime");
        }
        /// <summary>
        /// running stays 0, so the GetList query runs only when the form's Datasource is null.
        /// </summary>
        private void fetch()
        {
            int running = 0;
            // The query and binding run only when StartSessionNotice returns true; the finally
            // block ends the notice even if GetList throws.
            if (UINotice.StartSessionNotice(this, "در حال دریافت اطلاعات از بانک"))
                try
                {
                    if (this.Datasource == null || running > 0)
                        lstbndCostMachinery.DataSource= clsDBCostReportMachinerInteruption.GetList(CurrentUsers,
                                                         CostDomainID,
                                                         AzTarikh,
                                                         TaTarikh,
                                                         Normal,
                                                         Machinery,
                                                         Reason
                                                        );

                    // An empty result gets one blank row, so the grid always has a row 0 for
                    // DoHome and DoEnd to select.
                    if (lstbndCostMachinery.Count == 0)
                    {
                        this.lstbndCostMachinery.AddNew();
                    }
                    AList = lstbndCostMachinery;

                    dgvCostMachineryInteruption.DataSource = AList;
                    
                }
                finally
                {
                    UINotice.EndSessionLater();
                }
        }

        /// <summary>
        /// A Contains filter on Factor is built here as a predicate on Factor; every other property
        /// or operand is handled by a new clsDBCostReportMachinerInteruption's own filterMethod.
        /// </summary>
        public Expression<Func<clsDBCostReportMachinerInteruption, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {

            if ((propertyName == "Factor") && filterOperand == FilterOperand.Contains)
            {
                return z => z.Factor.Contains(filterString);
            }
            else
                return new clsDBCostReportMachinerInteruption().filterMethod(propertyName, filterString, filterOperand);
        }
        private void DefineKey() { if (!this.IsMinimaxClicked) { this.ProccessKey(UCButton_Save, UCButton_Delete, UCButton_Add, UCButton_Edit, UCButton_Search, UCButton_New, UCButton_List, UCButton_Exit, UCButton_Print, UCButton_PrintSetting, UCButton_End, UCButton_Home, UCButton_Previous, UCButton_Next); } }
        /// <summary>
        /// DoPre and DoNext do nothing unless the grid has focus, and they move
        /// bndCostMachineryInteruption rather than the grid.
        /// </summary>
        private void DoPre() { if (!dgvCostMachineryInteruption.Focused) return; bndCostMachineryInteruption.MovePrevious(); }
        private void DoNext() { if (!dgvCostMachineryInteruption.Focused) return; bndCostMachineryInteruption.MoveNext(); }
        /// <summary>
        /// The form closes only when ShowMessage for ConfirmExit returns false.
        /// </summary>
        private void DoExit() { if (ShowMessage(enMessage.ConfirmExit)) return; this.Close(); }
        private void DoSelectAll() { ClsDataGridView.SelectAllRow(dgvCostMachineryInteruption); }
        private void DoAdd()
        {
        }
        private void DoPrint(bool Preview) { PrintF3(Preview); }
        private void PrintF3(bool Preview)
        {
        }
        private void DoEnter()
        {
        }
        /// <summary>
        /// Selects column 0 of the last row; RowCount is at least 1 because fetch adds a blank row
        /// to an empty list.
        /// </summary>
        private void DoEnd() { dgvCostMachineryInteruption.CurrentCell = dgvCostMachineryInteruption[0, dgvCostMachineryInteruption.RowCount - 1]; dgvCostMachineryInteruption.Focus(); }
        private void DoHome() { dgvCostMachineryInteruption.CurrentCell = dgvCostMachineryInteruption[0, 0]; dgvCostMachineryInteruption.Focus(); }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
        }
        /// <summary>
        /// Clears Is_Selected on every row, then raises one ItemAdded notification with index -1
        /// for the whole list after the loop.
        /// </summary>
        private void DoUnSelectAll()
        {
            foreach (var v in lstbndCostMachinery)
                v.Is_Selected = false;
            lstbndCostMachinery.ListChangedAnonymous(ListChangedType.ItemAdded, -1);
        }
        private void DoExportToWord()
        {
        }
        private void DoExportToExcel()
        {
        }
        #endregion Methods 
    }
}
