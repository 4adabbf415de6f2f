/*
 * Lists the radif values of the factor list given to the constructor in a grid, and shows a
 * message panel instead when the list is empty. On load, Fetch sizes the form, queries the view
 * for those radif values, sets up the grid columns through the inherited Navigator and binds the
 * result. The panel's visibility is set in Fetch and again whenever the grid's data source or size
 * changes, each time from whether the grid has rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using ServiceControlers;

namespace Elsanex
{
    public class BrowseNotParentRadif : Amin8Form
    {
        /// <summary>
        /// Factors passed in by the caller; only their Radif values are used, as the keys for the
        /// view query in Fetch.
        /// </summary>
        List<factor> lstNotParentRadif;

        /// <summary>
        /// Reset to an empty list on every Fetch, and only this class can replace it.
        /// </summary>
        public List<long> SelectedNotParentRadif { get; private set; }

        public BrowseNotParentRadif(List<factor> lstNotParentRadif)
        {
            InitializeComponent();
            this.lstNotParentRadif = lstNotParentRadif;
        }

        void DefineKey()
        {
            lmethodexit.Add(delegate { DoExit(); });
        }
        void DoExit()
        {
            Close();
        }
        /// <summary>
        /// The order matters: the form is sized and the columns are defined before the data is
        /// bound. Both branches bind the same list, even an empty one, and differ only in whether
        /// the message panel is shown.
        /// </summary>
        void Fetch()
        {
            SetGridSize();
            lstViewNotParentRadif = clsViewNotParentRadif.SelectAll(lstNotParentRadif.Select(x => x.Radif).ToList());
            SetGrid();
            SelectedNotParentRadif = new List<long>() { };
            if (lstViewNotParentRadif.Count > 0)
            {
                paPayam.Visible = false;
                dgv.DataSource = lstViewNotParentRadif;
            }
            else
            {
                paPayam.Visible = true;
                dgv.DataSource = lstViewNotParentRadif;
            }
        }
        List<clsViewNotParentRadif> lstViewNotParentRadif { get; set; }
        clsViewNotParentRadif VNotParentRadif;
        /// <summary>
        /// The returned predicate compiles and runs the combined Or/And expression for each row it
        /// tests, and always passes true as the last argument.
        /// </summary>
        public Expression<Func<clsViewNotParentRadif, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return (s) => filterMethod_Or_And(filterOperand,
                lstViewProperties(lstViewSearchProperties(propertyName), filterString),
                true).Compile()(s);
        }
        private void SetGrid()
        {
            // Each column is set up, aligned and added to Navigator.GridColumns in turn. The set
            // is then passed, with the view's property list, to GetGridWithNavigation, which
            // builds the grid.
            Utilities.ClsColumnProperties c;
            var ccp = VNotParentRadif.PropertiesToList();

            #region StatementsColumns

            c = new ClsColumnProperties("Radif1", "Radif", true, int.MaxValue, null);
            c.CellsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Navigator.GridColumns.Add(c);

            c = new ClsColumnProperties("Factor1", "Factor", true, int.MaxValue, null) { HeaderText = "شماره فاکتور" };
            c.CellsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Navigator.GridColumns.Add(c);

            c = new ClsColumnProperties("Date1", "Date", true, null, null) { HeaderText = "تاریخ" };
            c.GridViewColumn.Width = 90;
            c.CellsStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Navigator.GridColumns.Add(c);

            c = new ClsColumnProperties("Selfcode1", "codecala", true, int.MaxValue, null);
            c.CellsStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c.GridViewColumn.Width = 60;
            this.Navigator.GridColumns.Add(c);

            c = new ClsColumnProperties("Namekala1", "namekala", true, null, null);
            c.CellsStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Navigator.GridColumns.Add(c);
            #endregion

            this.Navigator.SetColumnWidth(Grid_columns_Width.Auto);
            Navigator.GetGridWithNavigation(dgv, ccp, false, false, "", null, null, null);
        
        }

        /// <summary>
        /// Caps the form at 600 by 500 but keeps it 50 pixels smaller than the working area of its
        /// screen. On a 1366 by 728 area it gets 600 by 500; on an 500 by 400 area it gets 450 by
        /// 350.
        /// </summary>
        private void SetGridSize()
        {
            this.Width = 100;
            this.Height = 200;
            int w = 600, h = 500;

            Rectangle rect = Screen.GetWorkingArea(this);

            this.Width = Math.Min(w, rect.Width - 50);
            this.Height = Math.Min(h, rect.Height - 50);
        }

        #region Routin
        #region DoRoutin
        /// <summary>
        /// Stays on the current row and moves to its first cell; nothing happens when the grid has
        /// no rows.
        /// </summary>
        void DoHome()
        {
            if (dgv.Rows.Count != 0)
                dgv.CurrentCell = dgv.CurrentRow.Cells[0];
        }
        /// <summary>
        /// Moves to the second-to-last column of the current row, again only when the grid has
        /// rows.
        /// </summary>
        void DoEnd()
        {
            if (dgv.Rows.Count != 0)
                dgv.CurrentCell = dgv.CurrentRow.Cells[dgv.Columns.Count - 2];
        }
        #endregion
        void Exit()
        {
            Close();
        }


        #endregion

        private void BrowseNotParentRadif_Load(object sender, EventArgs e)
        {
            Fetch();
        }


        /// <summary>
        /// Keeps the message panel in step when the grid is rebound: it shows for zero rows and
        /// hides otherwise.
        /// </summary>
        private void amin8DataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            if (dgv.Rows.Count == 0)
                paPayam.Visible = true;
            else
                paPayam.Visible = false;
        }

        /// <summary>
        /// Applies the same zero-row rule after a resize, so the panel's state is rechecked
        /// whenever the layout changes.
        /// </summary>
        private void amin8DataGridView1_SizeChanged(object sender, EventArgs e)
        {
            if (dgv.Rows.Count == 0)
                paPayam.Visible = true;
            else
                paPayam.Visible = false;

        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            amin8BubbleBarTool_OnClick(sender, e, this);
        }

        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView dgv;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        internal UserControls.UCLabel laPayam1;
        private System.Windows.Forms.Panel paPayam;
        internal UserControls.UCLabel laPayam3;
        internal UserControls.UCLabel laPayam2;

        /// <summary>
        /// Disposes the designer container, and with it the components registered in it, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The message panel starts hidden and has Anchor None, so it keeps its relative place as
        /// the group panel resizes. The grid fills the rest of the group panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.paPayam = new System.Windows.Forms.Panel();
            this.laPayam1 = new UserControls.UCLabel();
            this.laPayam2 = new UserControls.UCLabel();
            this.laPayam3 = new UserControls.UCLabel();
            this.dgv = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            this.paPayam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.paPayam);
            this.newAmin8GroupPanel1.Controls.Add(this.dgv);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // paPayam
            // 
            this.paPayam.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.paPayam.Controls.Add(this.laPayam3);
            this.paPayam.Controls.Add(this.laPayam2);
            this.paPayam.Controls.Add(this.laPayam1);
            this.paPayam.Name = "paPayam";
            this.paPayam.Visible = false;
            // 
            // laPayam1
            // 
            this.laPayam1.Dock = System.Windows.Forms.DockStyle.Top;
            this.laPayam1.Name = "laPayam1";
            // 
            // laPayam2
            // 
            this.laPayam2.Dock = System.Windows.Forms.DockStyle.Top;
            this.laPayam2.Name = "laPayam2";
            // 
            // laPayam3
            // 
            this.laPayam3.Dock = System.Windows.Forms.DockStyle.Top;
            this.laPayam3.Name = "laPayam3";
            // 
            // dgv
            // 
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.DataSourceChanged += new System.EventHandler(this.amin8DataGridView1_DataSourceChanged);
            this.dgv.SizeChanged += new System.EventHandler(this.amin8DataGridView1_SizeChanged);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // BrowseNotParentRadif
            // 
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseNotParentRadif";
            this.Load += new System.EventHandler(this.BrowseNotParentRadif_Load);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.paPayam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
