/*
 * Lets the user pick one store from a grid and returns its code and name through public fields.
 * The constructor picks the code and name column captions from the store type. Load registers
 * keys, creates the store controller and calls fetch. fetch binds a table that is cached per store
 * type in a shared grid helper and reloaded only when missing or marked changed. Enter or a
 * double-click runs DoExit, which reads the chosen row and closes with OK, or with Cancel for a
 * blank row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PosInterface;

using Utilities;
using DevComponents.DotNetBar;
using System.Data;
using System.Data.SqlClient;
using DataBaseControlers;
using PcPosInterface;

namespace Elsanex
{
    public class Browse_SelectAnbar : Amin8Form
    {
        public DataView dv ;
        private DataTable dtAnbar;

        /// <summary>
        /// codeAnbar stays -1 and nameAnbar stays null until DoExit copies a chosen row; both are
        /// public so they can be read after the form closes.
        /// </summary>
        public int codeAnbar = -1;
        public string nameAnbar = null;
        string searchExpr;
        string[] searchFields;
        string finalFilter;
        DataBaseControlers.store VP ;
        string Cc_anbName;
        string Nn_anbName;
        List<ClsViewStore> lstSelectedStore;
        public List<ClsViewStore> LstSelectedStore { get { return lstSelectedStore; } set { lstSelectedStore = value; } }

        /// <summary>
        /// The constructor creates the list empty, so this reports 0 unless the list is replaced or
        /// filled through LstSelectedStore.
        /// </summary>
        public int CountAnbar { get{ return lstSelectedStore.Count; } }

        Utilities.EnStoreType storeType;

        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;
        private Amin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel gp;
        private ToolTip tlsSearch;
        private UserControls.MyCheckBox tlsSort;
        private StatusStrip statusStrip1;
        private ToolStripControlHost toolStripRecordCount1;

        /// <summary>
        /// storeTypeToShow defaults to همه, and it decides both the column captions and which
        /// cached table fetch binds.
        /// </summary>
        public Browse_SelectAnbar(user pCurrentUser, EnSetrr pESetrr
            , EnStoreType storeTypeToShow = EnStoreType.همه)
            : base(pESetrr, pCurrentUser)
        {
            InitializeComponent();

            lstSelectedStore = new List<ClsViewStore>();

            storeType = storeTypeToShow;


            // DoExit looks cells up by these captions, so they must match the grid's column names
            // for the chosen type. نمایشگاه gets its own pair, همه another, and every other value
            // shares the third pair.
            this.Cc_anbName = storeTypeToShow == EnStoreType.نمایشگاه ? "کد نمایشگاه" : storeTypeToShow == EnStoreType.همه ? "کد انبار" : "کد انبار خودرو";
            this.Nn_anbName = storeTypeToShow == EnStoreType.نمایشگاه ? "نام نمایشگاه" : storeTypeToShow == EnStoreType.همه ? "نام انبار" : "نام انبار خودرو";



            this.Load += new System.EventHandler(this.Browse_SelectAnbar_Load);
            this.Shown += new System.EventHandler(this.Browse_SelectAnbar_Shown);

        }
        private void DefineKey()
        {
            // Enter runs DoExit, the same selection path as a double-click; Escape closes without
            // setting DialogResult.
            DefineKeyDown(Keys.Enter, DoExit);
            DefineKeyDown(Keys.Escape, Close);
        }
        private void DoEnter()
        {
             DialogResult = System.Windows.Forms.DialogResult.OK;
             this.Close();
        }
        private void DoExit()
        {
            int index = 0;
            // An empty grid disposes the form without setting DialogResult, leaving codeAnbar at
            // -1 and nameAnbar null.
            if (dataGridView1.Rows.Count <= 0) { this.Dispose(); return; }
            // A selected row wins over the current cell's row; with neither, index stays 0, the
            // first row.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                index = this.dataGridView1.SelectedRows[0].Index;
            }
            else if (dataGridView1.CurrentRow != null)
                index = this.dataGridView1.CurrentRow.Index;
            // DataBoundItem is null for a row not backed by the bound table, and such a row is not
            // returned.
            if (this.dataGridView1.Enabled == true && index >= 0 && this.dataGridView1.Rows[index].DataBoundItem != null)
            {
                codeAnbar = checkInt.checknum(dataGridView1.Rows[index].Cells[Cc_anbName].Value.ToString());
                nameAnbar = dataGridView1.Rows[index].Cells[Nn_anbName].Value.ToString().Trim();
                // A row whose code comes out 0 and whose trimmed name is empty counts as no choice
                // and closes with Cancel.
                if (codeAnbar == 0 && nameAnbar == "")
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                else
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
        private void DoHome()
        {
        }
        private void DoEnd()
        {
        }
        private void DoEdit()
        {
        }
        private void DoAdd()
        {
        }
        private void DoDelete()
        {
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
        }
        private void SetGrid()
        {
        }
        private void SetGridSize()
        {
        }
        private void fetch()
        {
            mComponentUtility.Common_Grid.ApplyClientGridUIPreferences(dataGridView1);
            DataTable dt = new DataTable();
            if (storeType == EnStoreType.نمایشگاه)
            {
                // Each store type has its own slot in the shared dtData cache. The slot is
                // reloaded through VP only when it is empty or isViewChanged reports the view as
                // changed; otherwise the cached table is bound again without a query.
                if (mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_store_allowedToEnter] == null 
                    || mComponentUtility.Common_Grid.isViewChanged(EnUIViewName.View_Elsanex_store_allowedToEnter))
                {
                    mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_store_allowedToEnter] =
                        VP.Get_storesIsActive(EnStoreType.نمایشگاه);
                }
                dt = mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_store_allowedToEnter];
            }
            else if (storeType == EnStoreType.همه)
            {
                if (mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_storeV_creditCart_AnbarGeneralV_Service_Store] == null
                    || mComponentUtility.Common_Grid.isViewChanged(EnUIViewName.View_Elsanex_storeV_creditCart_AnbarGeneralV_Service_Store))
                {
                    mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_storeV_creditCart_AnbarGeneralV_Service_Store] =
                        VP.Get_storesIsActive(EnStoreType.همه);
                }
                dt = mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_storeV_creditCart_AnbarGeneralV_Service_Store];
            }
            else
            {
                if (mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_store_TipeSazyCarType] == null
                    || mComponentUtility.Common_Grid.isViewChanged(EnUIViewName.View_Elsanex_store_TipeSazyCarType))
                {
                    mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_store_TipeSazyCarType] =
                        VP.Get_storesIsActive(EnStoreType.انبار_خودرو);
                }
                dt = mComponentUtility.Common_Grid.dtData[(int)EnUIViewName.View_Elsanex_store_TipeSazyCarType];
            }
            dtAnbar = dt;            
            dataGridView1.DataSource = dtAnbar;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
        }
        private void Browse_SelectAnbar_Load(object sender, EventArgs e)
        {
            DefineKey();
              this.ActiveControl = dataGridView1;
            // VP has to exist before fetch runs at the end of Load, since fetch calls it whenever
            // the cache slot needs filling.
            VP = new store(CurrentUser);
            dataGridView1.DoStandardSetting();
            SetGrid();
            SetGridSize();
            dv = new DataView(dtAnbar);
            dataGridView1.FilterAndSortEnabled = true;
            tlsSearch.SetToolTip(lblSearch, "عبارت جستجو");
            tlsSearch.SetToolTip(tlsSort, "جستجوی دقیق");
            tlsSearch.SetToolTip(gp, "جستجو");
            fetch();
        }
        private void Browse_SelectAnbar_Shown(object sender, EventArgs e)
        {
            // Scrolls back to the first row once the form is visible, if that row is visible.
            if (dataGridView1.Rows.Count > 0 && dataGridView1.Rows[0].Visible)
                dataGridView1.FirstDisplayedScrollingRowIndex = 0;
            if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCellAddress != new System.Drawing.Point(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex))
                dataGridView1.CurrentCell.Selected = false;

        }
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {

        }
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // The record count goes to the status strip label, passing the form as well when
            // access.showArz is set.
            if (dataGridView1.DataSource == null) return;
            if (this.access.showArz)
                dataGridView1.ShowRecordCountInNavigator(toolStripRecordCount1.Control, this);
            else
                dataGridView1.ShowRecordCountInNavigator(toolStripRecordCount1.Control);
        }

        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
        }
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DoExit();
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls dock in reverse order of adding, so inside gp the last-added tlsSort takes the
        /// top edge first, lblSearch sits below it and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gp = new UserControls.NewUCGroupPanel();
            this.tlsSearch = new ToolTip(this.components);
            this.tlsSort = new UserControls.MyCheckBox();
            this.toolStripRecordCount1 = new ToolStripControlHost(new System.Windows.Forms.Label());
            this.statusStrip1 = new StatusStrip();
            this.gp.SuspendLayout();
            this.SuspendLayout();

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);

            this.gp.Name = "gp";
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp.Controls.Add(this.dataGridView1);
            this.gp.Controls.Add(this.lblSearch);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.tlsSort.Name = "tlsSort";
            this.tlsSort.Text = "جستجوی دقیق";
            this.tlsSort.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp.Controls.Add(this.tlsSort);
            this.statusStrip1.Items.Add(this.toolStripRecordCount1);

            this.Controls.Add(this.gp);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Browse_SelectAnbar";
            this.Text = "انتخاب انبار";
            this.gp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
