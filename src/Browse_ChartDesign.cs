namespace Elsanex
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    /// <summary>
    /// Screen for browsing saved chart designs, where users add, design, rename, show, edit and
    /// delete a design and move to the first or last row.
    /// </summary>
    public class Browse_ChartDesign : Amin8Form
    {
        private IContainer components;
        private ToolStripStatusLabel ss1_tssl1;
        private ToolStripStatusLabel toolStripStatusLabel_search;
        private UCLabel lblSearch;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private DstAmin dstAmin;
        private Amin8DataGridView tblChkTemplateDataGridView;
        private ToolStripStatusLabel stsEdit;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleButton bubbleButton1;
        private BubbleButton bubbleButton2;
        private BubbleButton mbtnRename;
        private BubbleButton mbtnShowChart;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        /// <summary>
        /// Backing field for dtColumnReport; null until a table is assigned.
        /// </summary>
        private DataTable m_dtColumnReport;

        public Browse_ChartDesign(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
        }

        private void Browse_ChartDesign_Load(object sender, EventArgs e)
        {
        }

        private void Browse_ChartDesign_Shown(object sender, EventArgs e)
        {
        }

        private void DefineKey()
        {
        }

        /// <summary>
        /// Under the Windows Forms dispose pattern, disposing is true from Dispose() and false from
        /// a finalizer, where managed members must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void DoAdd()
        {
        }

        private void DoDelete()
        {
        }

        private void DoDesign()
        {
        }

        private void DoEdit()
        {
        }

        private void DoEnd()
        {
        }

        private void DoExit()
        {
        }

        private void DoHome()
        {
        }

        private void DoRename()
        {
        }

        private void DoShow()
        {
        }

        private void Fetch()
        {
        }

        private void InitializeComponent()
        {
        }

        private void SetCount()
        {
        }

        private void SetGrid()
        {
        }

        private void SetGridSize()
        {
        }

        private void tblChkTemplateDataGridView_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void tblChkTemplateDataGridView_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The setter keeps the given reference without copying, so the caller and this form share
        /// one table; null is accepted.
        /// </summary>
        public DataTable dtColumnReport
        {
            get { return m_dtColumnReport; }
            set { m_dtColumnReport = value; }
        }
    }
}
