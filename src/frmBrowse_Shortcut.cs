/*
 * Lists keyboard shortcuts in a read-only grid. On Load, Fetch uses the table the caller put in
 * DTShortcut, or else builds a Key/ShortcutID table from clsPublicVariable.UserShortcuts, then
 * binds a DataView of it to grdShortcut. Binding fires DataSourceChanged, which runs SetGrid to
 * set the headers and widths, and every resize of the grid runs SetGridSize again. Alt+N/E/D/S,
 * Escape, Home, End and the bubble bar buttons all go to the Do* methods, and of these only DoExit
 * does anything: it closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UserControls;
using Janus.Windows.GridEX;
using DataBaseControlers;
using Utilities;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win.Gauges.Digital;


namespace Elsanex
{
    public class frmBrowse_Shortcut : Amin8Form
    {
        #region Members

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        public UserControls.UCLabel lblSearch;
        private Amin8DataGridView grdShortcut;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private int TemplateID;
        private DataTable m_dtShortcut;
        private DataView dv;
        private string m_Title;
        #endregion
        #region Properties



        /// <summary>
        /// Only has an effect if it is set before the form loads, because Fetch builds its own
        /// table only while this is still null.
        /// </summary>
        public DataTable DTShortcut
        {
            set { m_dtShortcut = value; }
            get { return m_dtShortcut; }
        }

        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        #endregion

        #region Constructors
        public frmBrowse_Shortcut(user pCurrentUser, EnSetrr pESetrr, string pTitle)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            Title = pTitle;
            // Customization of the bubble bar is turned on only when pESetrr is
            // ESetrr_EnableCustomize. Any other value turns it off.
            amin8BubbleBar1.BarParent.EnableCustomize = pESetrr == EnSetrr.ESetrr_EnableCustomize;

        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.grdShortcut = new Amin8DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.grpAll.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.grdShortcut);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            // 
            // grdShortcut
            // 
            this.grdShortcut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdShortcut.Name = "grdShortcut";
            this.grdShortcut.SizeChanged += new System.EventHandler(this.grdShortcut_SizeChanged);
            this.grdShortcut.DataSourceChanged += new System.EventHandler(this.grdShortcut_DataSourceChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.BarParent.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // frmBrowse_Shortcut
            // 
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmBrowse_Shortcut";
            this.Load += new System.EventHandler(this.frmBrowse_Shortcut_Load);
            this.Shown += new System.EventHandler(this.frmBrowse_Shortcut_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBrowse_Shortcut_KeyDown);
            this.grpAll.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

      
        #region Events
        private void CloseForm()
        {
        }
        private void SetDefault()
        {
        }

        private void SetGridSize()
        {
            // The key takes a third of the grid's width and the shortcut's number the rest.
            if (grdShortcut.Columns.Contains("Key"))
            {
                // The cast cuts off the fraction: a grid 405 wide gives Key 121 and ShortcutID
                // 263.
                grdShortcut.Columns["Key"].Width = (int)(grdShortcut.Width * 0.3);
                // A table that has a Key column must also have a ShortcutID column, or this lookup
                // finds no column.
                grdShortcut.Columns["ShortcutID"].Width = (int)(grdShortcut.Width * 0.65);
            }
        }
        /// <summary>
        /// Lists the table the caller gave, else the user's shortcuts: each key and the number of
        /// what it opens.
        /// </summary>
        private void Fetch()
        {
            // A table the caller supplied is shown as it is, so it must use the column names Key
            // and ShortcutID for the headers and widths to be applied.
            if (m_dtShortcut == null)
            {
                m_dtShortcut = new DataTable();
                m_dtShortcut.Columns.Add("Key");
                m_dtShortcut.Columns.Add("ShortcutID", typeof(int));
                foreach (ShortcutStruct shortcut in clsPublicVariable.UserShortcuts)
                    m_dtShortcut.Rows.Add(shortcut.Key, shortcut.ShortcutID);
            }
            // Each call makes a new view over the same table, so the grid shows whatever rows the
            // table holds at that moment.
            dv = new DataView(m_dtShortcut);
            // Setting the source fires grdShortcut_DataSourceChanged, so SetGrid runs here and
            // then again when Load calls it.
            grdShortcut.DataSource = dv;
        }

        private void SetGrid()
        {
            grdShortcut.ReadOnly = true;
            grdShortcut.AllowUserToAddRows = false;
            // The columns exist only after binding, and SizeChanged can fire during layout before
            // that. This check skips the headers until then.
            if (grdShortcut.Columns.Contains("Key"))
            {
                grdShortcut.Columns["Key"].HeaderText = "کلید";
                grdShortcut.Columns["ShortcutID"].HeaderText = "شماره میانبر";
            }
            SetGridSize();
        }
        private void DoSearch()
        {
        }
        private void DoSort()
        {
        }

        private void DoDelete()
        {
        }
        private void DoEdit()
        {
        }
        private void DoAdd()
        {
           
        }
        private void DoExit()
        {
            // Closes any open popup of the bubble bar before the form itself closes.
            amin8BubbleBar1.BarParent.IsPopupOpen = false;
            Close();
        }
        private void DoEnd()
        {
        }
        private void DoHome()
        {

        }
        #endregion

        #region EventHandler

        private void frmBrowse_Shortcut_Load(object sender, EventArgs e)
        {
            Fetch();
            SetGrid();
        }
        private void frmBrowse_Shortcut_KeyDown(object sender, KeyEventArgs e)
        {
            // Each letter needs Alt and nothing else, because Modifiers is compared for equality:
            // Alt+Shift+N does nothing. Escape, Home and End work with any modifiers.
            switch (e.KeyCode)
            {
                case Keys.N:
                    if (e.Modifiers == Keys.Alt)
                        DoAdd();
                    break;
                case Keys.E:
                    if (e.Modifiers == Keys.Alt)
                        DoEdit();
                    break;
                case Keys.D:
                    if (e.Modifiers == Keys.Alt)
                        DoDelete();
                    break;
                case Keys.S:
                    if (e.Modifiers == Keys.Alt)
                        DoSearch();
                    break;

                case Keys.Escape:
                    DoExit();
                    break;

                case Keys.End:
                    DoEnd();
                    break;
                case Keys.Home:
                    DoHome();
                    break;
            }
        }
        private void frmBrowse_Shortcut_Shown(object sender, EventArgs e)
        {
            SetDefault();
        }

        #endregion

        private void grdShortcut_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void grdShortcut_DataSourceChanged(object sender, EventArgs e)
        {
            SetGrid();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Buttons are matched by their Name. Any name not listed here is ignored, and the
            // Select button closes the form.
            switch(e.Button.Name)
            {
                case "BubblebarAdd" :
                    DoAdd();
                    break;
                case "BubblebarEdit" :
                    DoEdit();
                    break;
                case "BubblebarDelete" :
                    DoDelete();
                    break;
                case "BubblebarSelect":
                    DoExit();
                    break;
                
            }
        }
    }


}
