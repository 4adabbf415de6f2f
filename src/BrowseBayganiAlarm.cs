/*
 * Shows a DataTable supplied by the caller in a read-only grid, lets the user search, sort and
 * pick a row, and keeps that row's Baygani_ID for the caller to read. Binding happens in two
 * phases. Load runs Fetch, which wraps the table in a DataView and binds it. Shown runs SetGrid to
 * add columns from the stored grid-setting rows for this form, then SetGridSize to apply widths
 * from those same rows. The bubble-bar click handler sends each button to a Do method, and
 * Baygani_ID is the state that DoSetValue, DoDesign and the caller share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public partial class BrowseBayganiAlarm : Elsanex.Amin8Form
    {
        #region Define Variable

        #region define veribale
        private string NAlarmText;
        private string NBaygani_ID;
        private string NBaygani_Title;
        private string NDateAlarm;
        private string NTemplate_Name;
        private string NBayganiValue_ID;
        private string NTemplate_ID;
        ViewBayganiAlarm vb = new ViewBayganiAlarm();


        #endregion
       
        /// <summary>
        /// Caller's rows, set once through DTBaygani; Fetch builds the grid's view over them, and
        /// DoSearch uses their row count as the total.
        /// </summary>
        DataTable m_dtBaygani;
        int m_Baygani_ID;
        
        /// <summary>
        /// View bound to the grid; Fetch turns off its add, edit and delete flags, so the grid
        /// cannot change the caller's table.
        /// </summary>
        DataView dv;

        #endregion

        #region Public Variable

        public DataTable DTBaygani 
        {
            get { return m_dtBaygani; }
            set { m_dtBaygani = value; }
        }
        /// <summary>
        /// Result of the form: stays 0 until DoSetValue copies the current row's value in, and
        /// DoDesign closes the form only while it is 0 or below.
        /// </summary>
        public int Baygani_ID
        {
            get { return m_Baygani_ID; }
            set { m_Baygani_ID = value; }
        }

        #endregion

        /// <summary>
        /// Only stores its arguments; nothing is bound until Load calls Fetch, so DTBaygani can
        /// still be replaced before the form is shown.
        /// </summary>
        public BrowseBayganiAlarm(user pCurrentUser, EnSetrr pESetrr, string pTitle, DataTable pdt)
        {
            InitializeComponent();
            CurrentUser = pCurrentUser;
            ESetrr = pESetrr;
            Title = pTitle;
            DTBaygani = pdt;
        }

        #region Methods
        /// <summary>
        /// Registers five shortcuts with MyButton, each pairing an R-resolved name and text with a
        /// key: F3, F6, Escape, F9 and F10.
        /// </summary>
        private void DefineKey()
        {
            this.MyButton.Add(R.N("FT"), "FindErja", R.S("FT"), Keys.F3);
            this.MyButton.Add(R.N("Sort"), "Sort", R.S("Sort"), Keys.F6);
            this.MyButton.Add(R.N("Cancel"), "Cancel", R.S("Cancel"), Keys.Escape);
            this.MyButton.Add(R.N("Design"), "Design", R.S("Design"), Keys.F9);
            this.MyButton.Add(R.N("Send"), "Transfer", R.S("Send"), Keys.F10);
            
        }

        /// <summary>
        /// Runs from Load, before Shown builds any columns, so the grid receives its data source
        /// first and its columns afterward.
        /// </summary>
        private void Fetch()
        {
            DefineKey();
            // The first call finds dv null and builds a new DataView over the table; any later
            // call takes the table's DefaultView instead.
            if(dv != null)
              dv = DTBaygani.DefaultView;
            else dv = new DataView(DTBaygani);
            dv.AllowNew = false;
            dv.AllowDelete = false;
            dv.AllowEdit = false;

            // Assigning the source raises DataSourceChanged, which restores stored sizes unless
            // the BrowseBayganiAlarmId setting is above zero.
            grdBayGani.DataSource = dv;
            // With rows in both DTBaygani and dt, the form is marked Found and CurCode gets the
            // long*long*Id tag; otherwise it is marked Created and CurCode is turned off.
            if (DTBaygani.Rows.Count > 0 && dt.Rows.Count > 0)
            {
                this.DoTag(this, "CurCode", "long*long*Id");
                this.RecordStatus = enuRecord.Found;
            }
            else
            {
                this.RecordStatus = enuRecord.Created;
                DoTag(this, "CurCode", "off");
            }
        }
        private void CloseForm()
        {
            Close();
        }
        /// <summary>
        /// Must run after SetGrid, whose gcDataSource rows it reads; columns added by SetGrid have
        /// a null Tag, which converts to 0, so they keep their default width.
        /// </summary>
        private void SetGridSize()
        {
             foreach (DataGridViewColumn gc in grdBayGani.Columns)
             {

                 if (Convert.ToInt32(gc.Tag) != 0)
                 {
                     // Every non-zero tag must match an ID in gcDataSource, because the first
                     // matching row is indexed directly and its GridWidth becomes the column
                     // width.
                     DataRow dr = gcDataSource.Select("ID = '" + Convert.ToInt32(gc.Tag) + "'")[0];
                     gc.Width = Convert.ToInt32(dr["GridWidth"]);
                 }
             }
             
        }

        private void SetGrid()
        {
            this.grdBayGani.Visible = false;
            #region Create GridColumn
            // A BrowseGridSettingGroupName query is skipped when this setting is above zero; the
            // grid stays hidden only until BrowseBaygani_Shown makes it visible.
            if (Convert.ToInt32(OOrg.Settings["BrowseBayganiAlarmId"]) > 0) return;
            gcDataSource = GeneralFun.TableFill("Select * From [" + BrowseGridSettingGroupName + "] Where Type='GridColumn' and Format = '" + this.Name + "' and active=1 ");
            this.AllowGridSetting = false;
            for (int i = 0; i < gcDataSource.Rows.Count; i++)
            {
                // One column per setting row, named ColUsed_ plus the row index; SqlTitle is both
                // the header and the bound field, so it must name a column of the caller's table
                // for the cells to fill.
                int colIndex = grdBayGani.Columns.Add("ColUsed_" + i, gcDataSource.Rows[i]["SqlTitle"].ToString());
                grdBayGani.Columns[colIndex].DataPropertyName = gcDataSource.Rows[i]["SqlTitle"].ToString();
            }
            grdBayGani.AllowUserToAddRows = false;             
            #endregion

        }
        /// <summary>
        /// Acts only while the grid has focus, calling DoFocus with the form and its Name; DoEnd
        /// does the same.
        /// </summary>
        private void DoHome()
        {
            if (ActiveControl == this.grdBayGani)
            {
                this.DoFocus(this, this.Name);
                return;
            }
        }
        private void DoEnd()
        {
            if (ActiveControl == this.grdBayGani)
            {
                this.DoFocus(this, this.Name);
                return;
            }
        }
        private void DoExit()
        {
            CloseForm();
        }
        private void DoSort()
        {
            gcSort = new GridColumnSort(grdBayGani.Columns);
            gcSort.ShowDialog();
        }
        /// <summary>
        /// Runs only while the grid itself has focus.
        /// </summary>
        private void DoSearch()
        {
            if (grdBayGani.Focused)
            {
                User_BookMark Newfrm = new User_BookMark(this, Orders.FTDown, ESetrr, this.CurrentUser, "DataView", "Search");
                Newfrm.grdView.DataSource = this.grdBayGani.DataSource;
                Newfrm.Filter = Newfrm.Filter ;
                Newfrm.ShowDialog();
                string i = Newfrm.Filter;
                // Display only: a Convert of [Dat] to string inside the returned filter text is
                // shortened to plain [Dat].
                i = i.Replace("Convert([Dat] ,'System.String')","[Dat]"); 

                // Counts grid rows whose bound row is not Deleted and shows that count against the
                // table total; for example, 12 rows of 40 gives 12 / 40 ----- Filter : followed by
                // the filter text.
                var count = grdBayGani.Rows.OfType<DataGridViewRow>().Select(r => r.DataBoundItem as DataRowView).Count(r => r.Row.RowState != DataRowState.Deleted);
                lblSearch.Text =(count+" / "+DTBaygani.Rows.Count+" ----- Filter : " + i);
            }
        }
        private void DoDesign()
        {
            if (Baygani_ID>0)
                return;
            else CloseForm();
        }
        /// <summary>
        /// Needs a current grid row; that row's Baygani_ID becomes the property value the caller
        /// reads.
        /// </summary>
        private void DoSetValue()
        {

            DataRow dr = (this.grdBayGani.CurrentRow.DataBoundItem as DataRowView).Row;
            Baygani_ID = Convert.ToInt32(dr["Baygani_ID"]);
        }
        #endregion

        #region Event Methods
        private void BrowseBaygani_Load(object sender, EventArgs e)
        {
            Fetch();           

        }

        /// <summary>
        /// Order matters: SetGrid fills gcDataSource, then the grid is shown, then SetGridSize
        /// reads those rows for the widths.
        /// </summary>
        private void BrowseBaygani_Shown(object sender, EventArgs e)
        {
            SetGrid();
            grdBayGani.Visible = true;
            SetGridSize();
        }

        /// <summary>
        /// Fires when Fetch binds the view during Load, before SetGrid adds columns; it applies
        /// sizes saved under Title and the current user's ID.
        /// </summary>
        private void grdBayGani_DataSourceChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(OOrg.Settings["BrowseBayganiAlarmId"]) > 0) return;
            GeneralFun.SetGridSize(grdBayGani, Title, CurrentUser.ID);
        }

        /// <summary>
        /// Recenters on the primary screen after every resize; a form 900 pixels wide on a
        /// 1920-pixel screen gets Left = (1920 - 900) / 2 = 510.
        /// </summary>
        private void BrowseBaygani_SizeChanged(object sender, EventArgs e)
        {
             this.Left=(Screen.PrimaryScreen.Bounds.Width - this.Width) /2;
             this.Top=(Screen.PrimaryScreen.Bounds.Height -this.Height) /2;
        }

        #endregion

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            #region Change Pictures
            // For each code in ButtonCodes, a property named btn plus the code is found by
            // reflection, and each Button in its array gets the resource image named _ plus the
            // code.
            foreach(string name in Utilities.GeneralFun.ButtonCodes)
            {
                System.Reflection.PropertyInfo propInfo = this.GetType().GetProperty("btn"+name);
                if(propInfo != null)
                {
                    foreach(Button btn in (Array)propInfo.GetValue(this,null))
                        btn.BackgroundImage = (Image)MyResources.ButtonImage.ResourceManager.GetObject("_"+ name);  
                }  
                    
            }
            #endregion            

            #region Find Event Form
            // Each action runs only if its own button is enabled; any button name without a case
            // here is ignored.
            switch (e.Button.Name)
            {
                    
                case "mbtnHome":
                    #region mbtnHome
                    if (mbtnHome.Enabled)
                    {
                        DoHome();
                    }
                    #endregion
                    break;
                case "mbtnSearch":
                    #region mbtnSearch
                    if (mbtnSearch.Enabled)
                    {
                        DoSearch();
                    }
                    #endregion
                    break;
                case "mbtnExit":
                    #region mbtnExit
                    if (mbtnExit.Enabled)
                    {
                        DoExit();
                    }
                    #endregion
                    break;
                case "mbtnSort":
                    #region mbtnSort
                    if (mbtnSort.Enabled)
                    {
                        DoSort();
                    }
                    #endregion
                    break;
                case "mbtnEnd":
                    #region mbtnEnd
                    if (mbtnEnd.Enabled)
                    {
                        DoEnd();
                    }
                    #endregion
                    break;
                case "mbtnDesign":
                    #region mbtnDesign
                    if (mbtnDesign.Enabled)
                    {
                        DoDesign();
                    }
                    #endregion
                    break;
                case "mbtnSetValue":
                    #region mbtnSetValue
                    if (mbtnSetValue.Enabled)
                    {
                        DoSetValue();
                    }
                    #endregion
                    break;
             }
                    #endregion
        }

        private void BrowseBaygani_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by application exit or because the owner is closing is let through; every
            // other reason goes through CloseForm.
            switch(e.CloseReason)
            {
                case CloseReason.ApplicationExitCall:
                case CloseReason.FormOwnerClosing:
                    e.Cancel = false;
                    break;

                default :
                    CloseForm();
                    break;
            }
        }

        #region Designer
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCLabel lblSearch;
        private Amin8DataGridView grdBayGani;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDesign;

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
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.grdBayGani = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.mbtnDesign = new DevComponents.DotNetBar.BubbleButton();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(900, 85);
            this.amin8BubbleBar1.TabIndex = 0;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.mbtnDesign });
            this.bubbleBarTab1.Checked = true;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // mbtnDesign
            // 
            this.mbtnDesign.Name = "mbtnDesign";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 30);
            this.panel1.TabIndex = 1;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearch.Location = new System.Drawing.Point(0, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(900, 30);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.grdBayGani);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 115);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Padding = new System.Windows.Forms.Padding(20, 26, 20, 20);
            this.amin8GroupPanel1.Size = new System.Drawing.Size(900, 485);
            this.amin8GroupPanel1.TabIndex = 2;
            // 
            // grdBayGani
            // 
            this.grdBayGani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBayGani.Location = new System.Drawing.Point(20, 26);
            this.grdBayGani.Name = "grdBayGani";
            this.grdBayGani.Size = new System.Drawing.Size(860, 439);
            this.grdBayGani.TabIndex = 0;
            this.grdBayGani.DataSourceChanged += new System.EventHandler(this.grdBayGani_DataSourceChanged);
            // 
            // BrowseBayganiAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseBayganiAlarm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseBaygani_FormClosing);
            this.Load += new System.EventHandler(this.BrowseBaygani_Load);
            this.Shown += new System.EventHandler(this.BrowseBaygani_Shown);
            this.SizeChanged += new System.EventHandler(this.BrowseBaygani_SizeChanged);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
