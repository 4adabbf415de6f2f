/*
 * Declares a Windows Forms window, derived from Fennotro8Form, that holds report data for a grid.
 * That data is a DataTable (m_dt) with a DataView (dv), a second DataTable (m_dtSelected), a
 * DstFennotro reference, three column arrays, the int settings sizePage, sizeFont and state, and
 * an ArrayList named FilterStr. The public properties dt, dst and dtSelected hand out and replace
 * those references directly, so the form and its caller share the same objects rather than copies.
 * Grid layout, printing, search, sort and navigation are split into private methods beside
 * handlers for load, shown, key down, bubble bar clicks and grid size changes.
 */
namespace Elsanex
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public class BrowsePreviewReports : Fennotro8Form
    {
        /// <summary>
        /// These three flags start as false, because no initializer sets them, and stay false until
        /// some method or handler assigns them.
        /// </summary>
        private bool SetSizeComplete;
        private bool HasOperation;
        private bool FirstTime;
        private string SelectCode;
        /// <summary>
        /// colName and colType are string arrays and colSize is an int array. Each starts null and
        /// must be assigned before it is indexed, or a NullReferenceException follows.
        /// </summary>
        private string[] colName;
        private string[] colType;
        private int[] colSize;
        private int sizePage;
        private int sizeFont;
        private int state;
        private string nameReport;
        /// <summary>
        /// This is an untyped ArrayList, so each element comes back as object and needs a cast.
        /// Inside the constructor, the parameter of the same name hides this field, which can then
        /// be reached only as this.FilterStr.
        /// </summary>
        private ArrayList FilterStr;
        /// <summary>
        /// This is the backing field of the dt property, and it starts null until the constructor
        /// or a caller sets it.
        /// </summary>
        private DataTable m_dt;
        private DataView dv;
        private DstFennotro m_dst;
        private DataTable m_dtSelected;
        private IContainer components;
        private NewUCGroupPanel fennotro8GroupPanel1;
        public UCLabel lblSearch;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel to1;
        private ToolStripStatusLabel too1;
        private ToolStripStatusLabel to2;
        private ToolStripStatusLabel too2;
        private ToolStripStatusLabel to3;
        private ToolStripStatusLabel too3;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel too4;
        private Panel pnlAll;
        private Panel pnlTitle;
        public UCLabel lblTitle;
        private Panel pnlSum;
        private Panel pnlGrid;
        private Fennotro8DataGridView grdReports;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnSetting;

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own frame in stack
        /// traces and profilers. Every method and accessor in this class carries the same
        /// attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BrowsePreviewReports(user pCurrentUser, EnSetrr pESetrr, string pTitle, string pSelectCode = "", DataTable pdt = null, DstFennotro pdst = null, ArrayList FilterStr = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTableLayout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fennotro8BubbleBar1_ButtonClick_1(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowsePreviesReports_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowsePreviesReports_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowsePreviesReports_Shown(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoAdd()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoDelete()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoDesign()
        {
        }
        /// <summary>
        /// In the standard dispose pattern, disposing is true when called through Dispose() and
        /// false when called from a finalizer. In the false case, managed members such as
        /// components must not be touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEdit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrint(bool Preview)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintSetting()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EvaluateForm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Fetch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grdBayGani_DataSourceChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grdReports_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grdReports_SizeChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SavePrintSetting()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGridSize()
        {
        }

        /// <summary>
        /// Exposes m_dt without a copy, so rows a caller adds or removes are seen by the form, and
        /// the reverse. The setter accepts null and leaves dv as it was.
        /// </summary>
        public System.Data.DataTable dt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_dt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_dt = value;
            }
        }

        /// <summary>
        /// This returns and stores the DstFennotro reference unchanged. The setter only swaps the
        /// field, and null is accepted.
        /// </summary>
        public DstFennotro dst
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_dst;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_dst = value;
            }
        }

        /// <summary>
        /// Works like dt but for m_dtSelected: the same reference goes in and out, null is allowed,
        /// and nothing else changes on set.
        /// </summary>
        public System.Data.DataTable dtSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_dtSelected;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_dtSelected = value;
            }
        }
    }
}
