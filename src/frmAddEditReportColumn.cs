using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using DevComponents.DotNetBar;
using System.Drawing.Drawing2D;
using UserControls;
using DevComponents.AdvTree;

namespace Elsanex
{
    /// <summary>
    /// Dialog for editing a report's column setup, with name and title fields, a column grid, and
    /// bubble-bar buttons for sorting, filtering, formulas and whole-row operations.
    /// </summary>
    public class frmAddEditReportColumn : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8DataGridView grdColumns;
        private UserControls.NewUCGroupPanel amin8GroupPanel2;
        private Amin8TextBox txtTitle;
        private UserControls.UCLabel amin8Label1;
        private Amin8TextBox txtName;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCButton btnOk;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnEdit;
        private UserControls.UCLabel lblColumnType;
        /// <summary>
        /// Two bubble bars each hold one tab; the sort, operation, formula, filter and
        /// column-formula buttons are all BubbleButtons in these bars.
        /// </summary>
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private Amin8BubbleBar amin8BubbleBar2;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private DevComponents.DotNetBar.BubbleButton mbtnOrder;
        private DevComponents.DotNetBar.BubbleButton mbtnOperation;
        private DevComponents.DotNetBar.BubbleButton mbtnFormul;
        private DevComponents.DotNetBar.BubbleButton mbtnFilter;
        private DevComponents.DotNetBar.BubbleButton mbtnColumnFormul;

        private System.Data.DataView dv;
        private int FirstChartID;
        private Dictionary<int, clsChartField> dic;
        int ChktxtBox_ID = 0;

        private DstAmin m_dst;
        private System.Data.DataTable m_dtColumnReport;
        private System.Data.DataTable m_dt;
        private int m_ChkTemplate_ID;
        private int maxCount;

        public DstAmin dst
        {
            get { return null; }
            set { }
        }
        public System.Data.DataTable dtColumnReport
        {
            get { return null; }
            set { }
        }
        public System.Data.DataTable dt
        {
            get { return null; }
            set { }
        }
        public int ChkTemplate_ID
        {
            get { return 0; }
            set { }
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// The base constructor runs first with the current user and pESetrr, so
        /// InitializeComponent only runs once the base form has been set up.
        /// </summary>
        public frmAddEditReportColumn(user pCurrentUser, EnSetrr pESetrr)
            : base(pCurrentUser, pESetrr)
        {            
            InitializeComponent();            
        }        

        private void LoadData()
        {
        }
        private bool CheckData()
        {

            return (true);
        }
        private bool SaveData()
        {
            return (true);
        }
        private void DoDelete()
        {
        }
        private void SaveSetrr(int Template_ID)
        {
        }
        private void SaveTemplate()
        {
        }
        private void SaveColumns()
        {
        }
        private void SaveFilters()
        {

        }
        private void SetDefault()
        {
        }
        
        private void DoAddEditSort()
        {
        }
        private void DoAddEditFilter()
        {
        }
        private void DoAddEditColumnFurmol()
        {
        }
        private void DoAddEditFurmol()
        {
        }
        private void DoAllRowsOperation()
        {
        }
        private void DoAddEditColumn()
        {
        }

        private void SetGrid()
        {
        }

        private void SetGridSize()
        {
        }

        private void Fetch()
        {
        }

        private void changeRow()
        {
        }

        private void DoEnter()
        {
        }
        private void DoExit()
        {
        }
        private bool IsUpdate()
        {
            return (true);
        }
        private void frmAddEditReportColumn_Load(object sender, EventArgs e)
        {
        }
        private void frmAddEditReportColumn_Shown(object sender, EventArgs e)
        {
        }
        private void frmAddEditReportColumn_SizeChanged(object sender, EventArgs e)
        {
        }
        private void frmAddEditReportColumn_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void frmAddEditReportColumn_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void grdColumns_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void grdColumns_DataSourceChanged(object sender, EventArgs e)
        {
        }
        private void grdColumns_Enter(object sender, EventArgs e)
        {
        }
        private void grdColumns_Leave(object sender, EventArgs e)
        {
        }
        private void grdColumns_CurrentCellChanged(object sender, EventArgs e)
        {
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// One handler serves the whole second bubble bar; the pressed button comes from the
        /// ClickEventArgs, not from a separate handler per button.
        /// </summary>
        private void amin8BubbleBar2_ButtonClick(object sender, ClickEventArgs e)
        {
        }
    }
}
