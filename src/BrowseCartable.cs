/*
 * Shows the task list that WorkFlowRule.F_GetCartableList returns for a chosen user, filtered by a
 * date and time range, the checked status entries, the selected index of chbOlaviat and a flow ID
 * text. FillCmbTodoType builds the list of users the current user may browse. btnSelectUser_Click
 * picks one of them into the shared user field. btnShow_Click then rebuilds the grid, calls Fetch
 * to bind the query result to bndCartable, applies grid settings and sorts the rows. Clicking the
 * button column of a row reads that row's IDs and checks view access to its flow.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using DataBaseControlers;
using Utilities;


namespace Elsanex
{
    public class BrowseCartable : Amin8Form
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private Amin8DataGridView grdCartable;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndCartable;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlFilter;
        private UserControls.UCCheckedListBox chlStatus;
        private UserControls.MyComboBox chbOlaviat;
        private UserControls.UCTableLayoutPanel tblUser;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCButton btnSelectUser;
        public UserControls.UCLabel labNameUser;
        private UserControls.UCButton btnShow;
        private UserControls.UCLabel amin8Label4;
        public Amin8TextBox txtToDate;
        private UserControls.UCLabel amin8Label1;
        public Amin8TextBox txtFromDate;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label5;
        public Amin8TextBox txtToTime;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        private System.Windows.Forms.DataGridViewButtonColumn ColBtn;
        public Amin8TextBox txtFlowID;
        private UserControls.UCLabel laFlowID;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not from a finalizer, which
        /// also releases the bubble-bar tab and binding source created with it, then lets the base
        /// form release its controls.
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
        /// Builds the layout: grpAll fills the form with the split container, search label and
        /// bubble bar, the upper split panel holds the filters and the lower one the grid. Layout
        /// is suspended while children are added and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.chlStatus = new UserControls.UCCheckedListBox();
            this.chbOlaviat = new UserControls.MyComboBox();
            this.tblUser = new UserControls.UCTableLayoutPanel();
            this.amin8Label3 = new UserControls.UCLabel();
            this.btnSelectUser = new UserControls.UCButton();
            this.labNameUser = new UserControls.UCLabel();
            this.btnShow = new UserControls.UCButton();
            this.amin8Label4 = new UserControls.UCLabel();
            this.txtToDate = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtFromDate = new Amin8TextBox();
            this.amin8Label2 = new UserControls.UCLabel();
            this.amin8Label5 = new UserControls.UCLabel();
            this.txtToTime = new Amin8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.txtFlowID = new Amin8TextBox();
            this.laFlowID = new UserControls.UCLabel();
            this.grdCartable = new Amin8DataGridView();
            this.ColBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndCartable = new System.Windows.Forms.BindingSource(this.components);
            this.grpAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.tblUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.splitContainer1);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.Controls.Add(this.amin8BubbleBar1);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.pnlFilter);
            this.splitContainer1.Panel2.Controls.Add(this.grdCartable);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.chlStatus);
            this.pnlFilter.Controls.Add(this.chbOlaviat);
            this.pnlFilter.Controls.Add(this.tblUser);
            this.pnlFilter.Controls.Add(this.btnShow);
            this.pnlFilter.Controls.Add(this.amin8Label4);
            this.pnlFilter.Controls.Add(this.txtToDate);
            this.pnlFilter.Controls.Add(this.amin8Label1);
            this.pnlFilter.Controls.Add(this.txtFromDate);
            this.pnlFilter.Controls.Add(this.amin8Label2);
            this.pnlFilter.Controls.Add(this.amin8Label5);
            this.pnlFilter.Controls.Add(this.txtToTime);
            this.pnlFilter.Controls.Add(this.ucLabel1);
            this.pnlFilter.Controls.Add(this.ucLabel2);
            this.pnlFilter.Controls.Add(this.txtFlowID);
            this.pnlFilter.Controls.Add(this.laFlowID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Name = "pnlFilter";
            // 
            // chlStatus
            // 
            this.chlStatus.Name = "chlStatus";
            // 
            // chbOlaviat
            // 
            this.chbOlaviat.Name = "chbOlaviat";
            // 
            // tblUser
            // 
            this.tblUser.Controls.Add(this.amin8Label3);
            this.tblUser.Controls.Add(this.btnSelectUser);
            this.tblUser.Controls.Add(this.labNameUser);
            this.tblUser.Name = "tblUser";
            // 
            // amin8Label3
            // 
            this.amin8Label3.Name = "amin8Label3";
            // 
            // btnSelectUser
            // 
            this.btnSelectUser.Name = "btnSelectUser";
            this.btnSelectUser.Click += new System.EventHandler(this.btnSelectUser_Click);
            // 
            // labNameUser
            // 
            this.labNameUser.Name = "labNameUser";
            // 
            // btnShow
            // 
            this.btnShow.Name = "btnShow";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // amin8Label4
            // 
            this.amin8Label4.Name = "amin8Label4";
            // 
            // txtToDate
            // 
            this.txtToDate.Name = "txtToDate";
            // 
            // amin8Label1
            // 
            this.amin8Label1.Name = "amin8Label1";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Name = "txtFromDate";
            // 
            // amin8Label2
            // 
            this.amin8Label2.Name = "amin8Label2";
            // 
            // amin8Label5
            // 
            this.amin8Label5.Name = "amin8Label5";
            // 
            // txtToTime
            // 
            this.txtToTime.Name = "txtToTime";
            // 
            // ucLabel1
            // 
            this.ucLabel1.Name = "ucLabel1";
            // 
            // ucLabel2
            // 
            this.ucLabel2.Name = "ucLabel2";
            // 
            // txtFlowID
            // 
            this.txtFlowID.Name = "txtFlowID";
            // 
            // laFlowID
            // 
            this.laFlowID.Name = "laFlowID";
            // 
            // grdCartable
            // 
            this.grdCartable.Columns.Add(this.ColBtn);
            this.grdCartable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCartable.Name = "grdCartable";
            this.grdCartable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCartable_CellClick);
            this.grdCartable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdCartable_DataError);
            // 
            // ColBtn
            // 
            this.ColBtn.Name = "ColBtn";
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // BrowseCartable
            // 
            this.Controls.Add(this.grpAll);
            this.Name = "BrowseCartable";
            this.Shown += new System.EventHandler(this.BrowseCartable_Shown);
            this.tblUser.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Controls

        #region Variables

        /// <summary>
        /// Column descriptors for the task grid; the cell-click handler finds cells through their
        /// Index, so each descriptor it reads must be attached to grdCartable before a row is
        /// clicked.
        /// </summary>
        ClsColumnProperties ColPro__Btn,
       ColPro__TicketTaskDescription,
       ColPro__Flow_ID,
       ColPro__ToDoTitle,
       ColPro__FromUser_ID,
       ColPro__FromUser_Name,
       ColPro__ToUser_ID,
       ColPro__ToUser_Name,
       ColPro__Date,
       ColPro__Time,
       ColPro__DoDate,
       ColPro__DoTime,
       ColPro__CommentOldTask,
       ColPro__Comment,
       ColPro__Priority,
       ColPro__UserName,
       ColPro__RefText,
       ColPro__telTitle,
       ColPro__TodoStatusName,
       ColPro__WorkflowTask_ID,
       ColPro__TelID,
       ColPro__ChkTemplate_ID,
       ColPro__Operation,
       ColPro__Factor,
       ColPro__Delay,
       ColPro__DelayDay,
       ColPro__DelayHour,
       ColPro__DelayMinute,
       ColPro__TotalDelay,
       ColPro__TotalDelayDay,
       ColPro__TotalDelayHour,
       ColPro__TotalDelayMinute;


        ViewCRMCartable vt;
        /// <summary>
        /// Users whose tasks may be browsed; FillCmbTodoType appends to it and btnSelectUser_Click
        /// limits the user picker to these IDs.
        /// </summary>
        private List<user> _ListUser = new List<user>();
        private List<ListCombo> lst;
        #endregion Variables

        #region Constructor
        public BrowseCartable(EnSetrr pESetrr, DataBaseControlers.user PCurrentUser)
            : base("BrowseCartable", pESetrr, PCurrentUser)
        {
            InitializeComponent();
        }
        #endregion Constructor
        #region Method&Event

        #region AllButton
        /// <summary>
        /// Binds Ctrl+Up, Ctrl+Down, Ctrl+Enter and Ctrl+Escape through the base form's dedicated
        /// key list; Ctrl+Escape closes the form.
        /// </summary>
        private void DefineKey()
        {
            EzKeyProcess.KeyDedicate ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Up, this.DoCtrlUp);
            this.DedicatedKeyList.Add(ky);
            ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Down, this.DoCtrlDown);
            this.DedicatedKeyList.Add(ky);
            ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Enter, this.DoEnter);
            this.DedicatedKeyList.Add(ky);
            ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Escape, this.DoExit);
            this.DedicatedKeyList.Add(ky);
        }
        private void DoCtrlUp()
        {

        }
        private void DoCtrlDown()
        {
        }
        private void DoEnter()
        {


        }
        private void DoExit()
        {
            this.Close();
        }
        /// <summary>
        /// Returns the ID of each checked status entry in list order; every checked item must be a
        /// ListCombo or the cast throws, and with nothing checked the list is empty.
        /// </summary>
        private List<int> GetChecked()
        {
            List<int> lstResult = new List<int>();
            foreach (var obj in chlStatus.CheckedItems)
            {
                lstResult.Add(((ListCombo)obj).ID);
            }
            return lstResult;
        }
        private void DoHome()
        {
        }
        private void DoEnd()
        {
        }
        private void DoAdd()
        {
        }
        private void DoEdit()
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
        #endregion AllButton

        #region MainMethod
        /// <summary>
        /// Unbinds the grid, then for every active report link whose target is the current user
        /// adds the users that F_GetUserViewer returns for the link's source user with the Tabdili
        /// access status, and finally adds the current user so they stay selectable even with no
        /// links.
        /// </summary>
        private void FillCmbTodoType()
        {
            grdCartable.DataSource = null;
            WorkFlowRule db = new WorkFlowRule();

            var q = (from Report_user in db.Report_users
                     where Report_user.ToUser_ID == CurrentUser.ID && Report_user.IsActive
                     select Report_user).ToList();
            foreach (var item in q)
                _ListUser.AddRange(db.F_GetUserViewer(item.FromUser_ID, E_AccessStatus.Tabdili, false));

            _ListUser.Add(CurrentUser);
        }
        #endregion MainMethod

        #region utility


        void Fetch()
        {
            List<int> lst = GetChecked();


            // Queries tasks for the current user and for the user held in the shared user field,
            // which must not be null because its ID is read here. The start date and start time
            // both come from txtFromDate, while the end time comes from txtToTime.
            bndCartable.DataSource = new DataBaseControlers.WorkFlowRule().F_GetCartableList(CurrentUser.ID, txtFromDate.MiladiDate, txtFromDate.Time, txtToDate.MiladiDate, txtToTime.Time, user.ID, chbOlaviat.SelectedIndex, null ?? "",txtFlowID.Text, lst.ToArray());
        }

        private bool CheckData()
        {
            return true;
        }
        #endregion utility



        private void btnSelectUser_Click(object sender, EventArgs e)
        {
            // Opens the user picker limited to the IDs in _ListUser, passing the current user's
            // admin role flag.
            user = new DataBaseControlers.user().F_SelectUserBrowseUser(CurrentUser.RoleUsers.admin, _ListUser.Select(UserIdSelector).ToArray());
            // A cancelled pick returns null; falling back to the current user keeps user non-null
            // for Fetch.
            if (user == null)
            {
                user = CurrentUser;
            }
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                SetGrid();
                Fetch();

                ClsMain.DataGridViewSetting(grdCartable);
                // Sorting runs after Fetch has bound the rows, using ColPro__TicketTaskDescription
                // as the sort column.
                grdCartable.Sort(ColPro__TicketTaskDescription, System.ComponentModel.ListSortDirection.Descending);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears the flow ID filter, rebuilds the browsable-user list and restores the default
            // filter values.
            txtFlowID.Text = null;
            FillCmbTodoType();
            SetDefaultValueAndEvaluate();
        }


        private void grdCartable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on a data row in the button column; header clicks report RowIndex -1 and
            // are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex == ColPro__Btn.Index)
            {
                // The flow ID cell is tested for a number before any of the unboxing casts below
                // run.
                if (ClsMain.IsNumeric(grdCartable[ColPro__Flow_ID.Index, e.RowIndex].Value))
                {


                    // Direct casts unbox the cell values, so these cells must hold boxed int
                    // values; any other type throws InvalidCastException.
                    int intMeetingID = (int)grdCartable[ColPro__WorkflowTask_ID.Index, e.RowIndex].Value;
                    int intTelID = (int)grdCartable[ColPro__TelID.Index, e.RowIndex].Value;
                    int intFlowID = (int)grdCartable[ColPro__Flow_ID.Index, e.RowIndex].Value;
                    int intFromUser_ID = (int)grdCartable.Rows[e.RowIndex].Cells[ColPro__FromUser_ID.Index].Value;

                    // Checks view access to this flow for the current user; on denial a
                    // view-access message is shown.
                    if (ClsMain.ThisUserAccess(intFlowID, 0, E_AccessStatus.view, CurrentUser))
                    {
                        
                    }
                    else
                    {
                        ClsMain.AccessMessage(E_AccessStatus.view);
                    }
                }
            }
        }
   

        #endregion Method&Event






    }
}
