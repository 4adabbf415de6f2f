/*
 * Shows a grid of workflow tasks filtered by one chosen user, a date range and a status list. It
 * also lets the user open a task's detail or reassign a row's From or To user. The constructor
 * builds the controls, fills the filter lists, lays out the grid columns and binds the toolbar
 * keys. The first query runs only when the form is Shown. Later queries run from the Show button
 * or toolbar button 0 through DoSearch, which wraps Fetch in the SAKS search calls. Fetch stores
 * the result in vt and feeds its list to bndCartable, which the grid displays. The column
 * positions SetGrid creates are the indexes that CellClick tests.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Linq;
using UserControls;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Elsanex
{
    public partial class BrowseCartable : Amin8Form
    {
        #region Define Variable

        /// <summary>
        /// Container that owns the binding source and the bubble bar tab, both created with it in
        /// InitializeComponent, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private Amin8DataGridView grdCartable;
        /// <summary>
        /// CheckData rewrites this label with a summary of the filters before each query.
        /// </summary>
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
        /// InitializeComponent builds one instance for each of these fields. SetGrid replaces the
        /// ones it puts in the grid with new instances that carry header text, a bound column and a
        /// sort member.
        /// </summary>
        private Utilities.ClsColumnProperties ColPro__Btn;
        private Utilities.ClsColumnProperties ColPro__TicketTaskDescription;
        private Utilities.ClsColumnProperties ColPro__Flow_ID;
        private Utilities.ClsColumnProperties ColPro__ToDoTitle;
        private Utilities.ClsColumnProperties ColPro__FromUser_ID;
        private Utilities.ClsColumnProperties ColPro__FromUser_Name;
        private Utilities.ClsColumnProperties ColPro__ToUser_ID;
        private Utilities.ClsColumnProperties ColPro__ToUser_Name;
        private Utilities.ClsColumnProperties ColPro__Date;
        private Utilities.ClsColumnProperties ColPro__Time;
        private Utilities.ClsColumnProperties ColPro__DoDate;
        private Utilities.ClsColumnProperties ColPro__DoTime;
        private Utilities.ClsColumnProperties ColPro__CommentOldTask;
        private Utilities.ClsColumnProperties ColPro__Comment;
        private Utilities.ClsColumnProperties ColPro__Priority;
        private Utilities.ClsColumnProperties ColPro__UserName;
        private Utilities.ClsColumnProperties ColPro__RefText;
        private Utilities.ClsColumnProperties ColPro__telTitle;
        private Utilities.ClsColumnProperties ColPro__TodoStatusName;
        private Utilities.ClsColumnProperties ColPro__WorkflowTask_ID;
        private Utilities.ClsColumnProperties ColPro__TelID;
        private Utilities.ClsColumnProperties ColPro__ChkTemplate_ID;
        private Utilities.ClsColumnProperties ColPro__Operation;
        private Utilities.ClsColumnProperties ColPro__Factor;
        private Utilities.ClsColumnProperties ColPro__Delay;
        private Utilities.ClsColumnProperties ColPro__DelayDay;
        private Utilities.ClsColumnProperties ColPro__DelayHour;
        private Utilities.ClsColumnProperties ColPro__DelayMinute;
        private Utilities.ClsColumnProperties ColPro__TotalDelay;
        private Utilities.ClsColumnProperties ColPro__TotalDelayDay;
        private Utilities.ClsColumnProperties ColPro__TotalDelayHour;
        private Utilities.ClsColumnProperties ColPro__TotalDelayMinute;

        /// <summary>
        /// SetDefaultValueAndEvaluate seeds this with date and time bounds read from the text
        /// boxes. Each Fetch replaces it with the query result, whose Error, Messages and L decide
        /// what the grid shows.
        /// </summary>
        private ViewCRMCartable vt;
        /// <summary>
        /// Users whose tasks are queried. btnSelectUser_Click replaces it with a one-user list,
        /// Fetch maps it to ID strings, and CheckData prints its names.
        /// </summary>
        private List<user> _ListUser;
        /// <summary>
        /// Scratch holder for combo data. SetDefaultValueAndEvaluate overwrites it, then
        /// FillCmbTodoType does so twice, so after construction it holds the status list that
        /// FillCmbTodoType loaded.
        /// </summary>
        private List<ListCombo> lst;

        #endregion

        #region Designer

        /// <summary>
        /// Releases the components container (binding source, bubble bar tab) before the base form
        /// cleans up. components is null only if InitializeComponent never ran.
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
        /// Layout is suspended while controls are added and resumed at the end, so docking is
        /// computed once. Controls added later to the same parent are docked first. The bubble bar,
        /// added after splitContainer1, therefore takes the top strip and the split container fills
        /// the rest. Every child of pnlFilter docks Top, so they appear top-down in reverse order
        /// of addition: tblUser first and btnShow last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.grdCartable = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndCartable = new System.Windows.Forms.BindingSource(this.components);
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
            this.ColBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.txtFlowID = new Amin8TextBox();
            this.laFlowID = new UserControls.UCLabel();
            this.ColPro__Btn = new Utilities.ClsColumnProperties(index: 0);
            this.ColPro__TicketTaskDescription = new Utilities.ClsColumnProperties("TicketTaskDescription", "TicketTaskDescription");
            this.ColPro__Flow_ID = new Utilities.ClsColumnProperties("Flow_ID", "Flow_ID");
            this.ColPro__ToDoTitle = new Utilities.ClsColumnProperties("ToDoTitle", "ToDoTitle");
            this.ColPro__FromUser_ID = new Utilities.ClsColumnProperties("FromUser_ID", "FromUser_ID");
            this.ColPro__FromUser_Name = new Utilities.ClsColumnProperties("FromUser_Name", "FromUser_Name");
            this.ColPro__ToUser_ID = new Utilities.ClsColumnProperties("ToUser_ID", "ToUser_ID");
            this.ColPro__ToUser_Name = new Utilities.ClsColumnProperties("ToUser_Name", "ToUser_Name");
            this.ColPro__Date = new Utilities.ClsColumnProperties("Date", "Date");
            this.ColPro__Time = new Utilities.ClsColumnProperties("Time", "Time");
            this.ColPro__DoDate = new Utilities.ClsColumnProperties("DoDate", "DoDate");
            this.ColPro__DoTime = new Utilities.ClsColumnProperties("DoTime", "DoTime");
            this.ColPro__CommentOldTask = new Utilities.ClsColumnProperties("CommentOldTask", "CommentOldTask");
            this.ColPro__Comment = new Utilities.ClsColumnProperties("Comment", "Comment");
            this.ColPro__Priority = new Utilities.ClsColumnProperties("Priority", "Priority");
            this.ColPro__UserName = new Utilities.ClsColumnProperties("UserName", "UserName");
            this.ColPro__RefText = new Utilities.ClsColumnProperties("RefText", "RefText");
            this.ColPro__telTitle = new Utilities.ClsColumnProperties("telTitle", "telTitle");
            this.ColPro__TodoStatusName = new Utilities.ClsColumnProperties("TodoStatusName", "TodoStatusName");
            this.ColPro__WorkflowTask_ID = new Utilities.ClsColumnProperties("WorkflowTask_ID", "WorkflowTask_ID");
            this.ColPro__TelID = new Utilities.ClsColumnProperties("TelID", "TelID");
            this.ColPro__ChkTemplate_ID = new Utilities.ClsColumnProperties("ChkTemplate_ID", "ChkTemplate_ID");
            this.ColPro__Operation = new Utilities.ClsColumnProperties("Operation", "Operation");
            this.ColPro__Factor = new Utilities.ClsColumnProperties("Factor", "Factor");
            this.ColPro__Delay = new Utilities.ClsColumnProperties("Delay", "Delay");
            this.ColPro__DelayDay = new Utilities.ClsColumnProperties("DelayDay", "DelayDay");
            this.ColPro__DelayHour = new Utilities.ClsColumnProperties("DelayHour", "DelayHour");
            this.ColPro__DelayMinute = new Utilities.ClsColumnProperties("DelayMinute", "DelayMinute");
            this.ColPro__TotalDelay = new Utilities.ClsColumnProperties("TotalDelay", "TotalDelay");
            this.ColPro__TotalDelayDay = new Utilities.ClsColumnProperties("TotalDelayDay", "TotalDelayDay");
            this.ColPro__TotalDelayHour = new Utilities.ClsColumnProperties("TotalDelayHour", "TotalDelayHour");
            this.ColPro__TotalDelayMinute = new Utilities.ClsColumnProperties("TotalDelayMinute", "TotalDelayMinute");
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.tblUser.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.SuspendLayout();
            //
            // amin8BubbleBar1
            //
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            //
            // splitContainer1
            //
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.splitContainer1.Panel1.Controls.Add(this.pnlFilter);
            this.splitContainer1.Panel2.Controls.Add(this.grpAll);
            //
            // pnlFilter
            //
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Controls.Add(this.btnShow);
            this.pnlFilter.Controls.Add(this.chlStatus);
            this.pnlFilter.Controls.Add(this.ucLabel1);
            this.pnlFilter.Controls.Add(this.chbOlaviat);
            this.pnlFilter.Controls.Add(this.ucLabel2);
            this.pnlFilter.Controls.Add(this.txtFlowID);
            this.pnlFilter.Controls.Add(this.laFlowID);
            this.pnlFilter.Controls.Add(this.txtToTime);
            this.pnlFilter.Controls.Add(this.amin8Label5);
            this.pnlFilter.Controls.Add(this.txtToDate);
            this.pnlFilter.Controls.Add(this.amin8Label4);
            this.pnlFilter.Controls.Add(this.txtFromDate);
            this.pnlFilter.Controls.Add(this.amin8Label1);
            this.pnlFilter.Controls.Add(this.amin8Label2);
            this.pnlFilter.Controls.Add(this.tblUser);
            //
            // tblUser
            //
            this.tblUser.Name = "tblUser";
            this.tblUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblUser.Controls.Add(this.amin8Label3);
            this.tblUser.Controls.Add(this.btnSelectUser);
            this.tblUser.Controls.Add(this.labNameUser);
            //
            // amin8Label3
            //
            this.amin8Label3.Name = "amin8Label3";
            this.amin8Label3.Text = "کاربر";
            //
            // btnSelectUser
            //
            this.btnSelectUser.Name = "btnSelectUser";
            this.btnSelectUser.Text = "...";
            this.btnSelectUser.Click += new System.EventHandler(this.btnSelectUser_Click);
            //
            // labNameUser
            //
            this.labNameUser.Name = "labNameUser";
            //
            // amin8Label2
            //
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8Label2.Text = "بازه زمانی";
            //
            // amin8Label1
            //
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8Label1.Text = "از تاریخ";
            //
            // txtFromDate
            //
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // amin8Label4
            //
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8Label4.Text = "تا تاریخ";
            //
            // txtToDate
            //
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // amin8Label5
            //
            this.amin8Label5.Name = "amin8Label5";
            this.amin8Label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8Label5.Text = "تا ساعت";
            //
            // txtToTime
            //
            this.txtToTime.Name = "txtToTime";
            this.txtToTime.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // laFlowID
            //
            this.laFlowID.Name = "laFlowID";
            this.laFlowID.Dock = System.Windows.Forms.DockStyle.Top;
            this.laFlowID.Text = "شماره گردش";
            //
            // txtFlowID
            //
            this.txtFlowID.Name = "txtFlowID";
            this.txtFlowID.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // ucLabel2
            //
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLabel2.Text = "اولویت";
            //
            // chbOlaviat
            //
            this.chbOlaviat.Name = "chbOlaviat";
            this.chbOlaviat.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // ucLabel1
            //
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLabel1.Text = "وضعیت";
            //
            // chlStatus
            //
            this.chlStatus.Name = "chlStatus";
            this.chlStatus.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // btnShow
            //
            this.btnShow.Name = "btnShow";
            this.btnShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            //
            // grpAll
            //
            this.grpAll.Name = "grpAll";
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Controls.Add(this.grdCartable);
            this.grpAll.Controls.Add(this.lblSearch);
            //
            // lblSearch
            //
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // ColBtn
            //
            this.ColBtn.Name = "ColBtn";
            this.ColBtn.HeaderText = "";
            //
            // grdCartable
            //
            this.grdCartable.Name = "grdCartable";
            this.grdCartable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCartable.Columns.Add(this.ColBtn);
            this.grdCartable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdCartable_DataError);
            this.grdCartable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCartable_CellClick);
            //
            // BrowseCartable
            //
            this.Name = "BrowseCartable";
            this.Text = "کارتابل";
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Shown += new System.EventHandler(this.BrowseCartable_Shown);
            this.tblUser.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Method

        #region CtorCalls

        /// <summary>
        /// InitializeComponent must come first because every later step touches its controls.
        /// SetDefaultValueAndEvaluate fills chlStatus and chbOlaviat directly, then FillCmbTodoType
        /// sets DataSource and the Value/ID members on the same two controls. SetGrid then rebuilds
        /// the columns and binds bndCartable, and DefineKey hooks the shortcuts. Nothing is fetched
        /// here; BrowseCartable_Shown runs the first query.
        /// </summary>
        public BrowseCartable(EnSetrr pESetrr, user PCurrentUser)
        {
            InitializeComponent();
            FCurrentUser = PCurrentUser;
            FTaskOpen = clsEnumTask.enBrowse;
            ETSetrr = clsEnumTask.enBrowse;



            #region Cmb

            // Load ToolBar setting
            LoadControlSetting(this);
            // Load ToolBar setting
            LoadControlSetting(amin8BubbleBar1);
            SetDefaultValueAndEvaluate();
            FillCmbTodoType();
            SetGrid();
            DefineKey();

            #endregion
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Two separate try blocks mean a failure loading priorities does not stop the status list
        /// from loading; each failure gets its own dialog. Setting SelectedIndex to 0 on an empty
        /// priority list throws, and the first catch reports it.
        /// </summary>
        private void FillCmbTodoType()
        {
            try
            {
                lst = new ListCombo().SelectToDoPriority();
                chbOlaviat.DataSource = lst;
                chbOlaviat.DisplayMember = "Value";
                chbOlaviat.ValueMember = "ID";
                chbOlaviat.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                new MessageShow(ex).ShowDialog();
            }

            try
            {
                lst = new ListCombo().SelectToDoStatus();
                chlStatus.DataSource = lst;
                chlStatus.DisplayMember = "Value";
                chlStatus.ValueMember = "ID";
                amin8BubbleBar1.AddControlButtons(chlStatus);
            }
            catch (Exception ex)
            {
                new MessageShow(ex).ShowDialog();
            }


        }
        #region SetGrid
        #endregion
        #region Fetch
        /// <summary>
        /// Statuses come from GetChecked, which shows a message and returns null when no value
        /// equals 1; that result goes to SelectViewCRMCartable as it is. Users go as ID text
        /// through userIdSelector, and the dates as the LKey values of the two boxes. The wait
        /// cursor covers only the database call. An exception at any step ends in an exception
        /// dialog and leaves the binding as it stood at that point.
        /// </summary>
        private void Fetch()
        {

            try
            {
                using (new SetWaitCursor())
                {
                    vt = new ViewCRMCartable().SelectViewCRMCartable(GetChecked(), _ListUser.Select(userIdSelector).ToList(), txtFromDate.LKey, txtToDate.LKey, FCurrentUser);
                }

                // the position comes back inside the list handed over below, which may be shorter; a list of none
                // holds no position, so the rows shown leave one by one, no more than were there, and the position goes with them
                if (vt.Error || vt.L == null)
                    for (int left = bndCartable.Count; left > 0 && bndCartable.Count > 0; left--) bndCartable.RemoveAt(0);
                else
                    bndCartable.Position = Math.Min(bndCartable.Position, vt.L.Count - 1);

                // Example of the clamp above: position 5 and a new list of 3 rows gives
                // Math.Min(5, 2) = 2. With no error, a null list shows a not-found message and is
                // still bound, which leaves the grid empty. With an error, the query messages are
                // shown and the binding source is detached from any list.
                if (vt.Error == false)
                {
                    if (vt.L == null)
                    {
                        MessageShow.ShowMessage("اطلاعاتی برای نمایش یافت نشد" + " \n" + "شما به این تاریخ دسترسی ندارید" + "\n");
                    }
                    bndCartable.DataSource = vt.L;
                }
                else
                {
                    MessageShow.ShowMessage(vt.Messages);
                    bndCartable.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                new MessageShow(ex).ShowDialog();
            }

        }
        #endregion
        #region DefineKey

        /// <summary>
        /// Every shortcut is registered on the bubble bar. Ctrl+Up shows the filter panel,
        /// Ctrl+Down hides it, Enter moves focus to the grid and Ctrl+X exits through the bar.
        /// </summary>
        private void DefineKey()
        {
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Up, DoCtrlUp);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Down, DoCtrlDown);
            amin8BubbleBar1.DefineKey(Keys.Enter, DoEnter);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.X, DoExit);
        }
        #endregion
        #region DoCtrlUp

        private void DoCtrlUp()
        {
            //نمایش
            amin8BubbleBar1.DoShowAndFocus(pnlFilter, 0);
        }
        #endregion
        #region DoCtrlDown

        private void DoCtrlDown()
        {
            //پنهان کردن
            amin8BubbleBar1.DoHideAndFocus(pnlFilter, 0);
        }

        #endregion
        #region DoEnter

        /// <summary>
        /// Focus moves into the grid only when the group panel, or a control named amin8BubbleBar1,
        /// is active. From any other control this method leaves focus alone.
        /// </summary>
        private void DoEnter()
        {
            if (this.ActiveControl == grpAll || ActiveControl.Name == "amin8BubbleBar1")
            {
                grdCartable.Select();
            }
        }

        #endregion
        #region DoExit

        private void DoExit()
        {
            amin8BubbleBar1.DoExit(this);

        }
        #endregion
        #region Get Checked

        /// <summary>
        /// Converts the values from GetListPrimitive to ints and returns the whole list when any of
        /// them equals 1. Otherwise it shows a message and returns null. q is deferred, so Count
        /// and ToList each run the conversion again. Example: [3, 1, 4] returns [3, 1, 4]; [3, 4]
        /// returns null. On both the null path and the exception path, BeginInvoke queues
        /// InvokeMethod to run on the UI thread after the current handler finishes.
        /// </summary>
        private List<int> GetChecked()
        {
            try
            {
                var q = chlStatus.GetListPrimitive().Select(p => Convert.ToInt32(p));

                var s = q.Where(p => p == 1);

                if (s.Count() > 0)
                {
                    return q.ToList();
                }
                else
                {
                    MessageShow.ShowMessage(
                                          "حداقل یک وضعیت باید تیک زده شود" + "\n" +
                                          "پیشنها می شود برای تمامی وضعیت ها تیک بزنید");
                    BeginInvoke(new ThreadStart(InvokeMethod));

                    return null;
                }

            }
            catch (Exception ex)
            {
                new MessageShow(ex).ShowDialog();
                BeginInvoke(new ThreadStart(InvokeMethod));
                return null;
            }

        }

        #endregion

        /// <summary>
        /// Moves to the first cell of the first row and expects the grid to hold at least one row.
        /// </summary>
        private void DoHome()
        {
            grdCartable.CurrentCell = grdCartable.Rows[0].Cells[0];
        }

        /// <summary>
        /// AllowUserToAddRows is false (set in SetGrid), so Rows.Count - 1 is the last data row
        /// rather than a new-row placeholder. With 10 rows this selects Rows[9].
        /// </summary>
        private void DoEnd()
        {
            grdCartable.CurrentCell =
            grdCartable.Rows[grdCartable.Rows.Count - 1].Cells[0];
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

        /// <summary>
        /// SetSearch runs before the query and SetAfterSearch after it, both keyed by the grid, the
        /// current user's ID and this form. An exception from any step skips what follows,
        /// SetAfterSearch included, and shows a dialog.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                //درست کردن جدولی که سیو می شود
                Utilities.SAKS.SetSearch(grdCartable, FCurrentUser.User_ID, this);

                if (CheckData())
                {
                    Fetch();
                }
                Utilities.SAKS.SetAfterSearch(grdCartable, FCurrentUser.User_ID, this);
            }
            catch (Exception ex)
            {
                new MessageShow(ex).ShowDialog();
            }

        }

        #endregion

        #region Event

        #region Check Data
        /// <summary>
        /// Rebuilds the label from a single space. It appends each selected user's name plus three
        /// spaces, then the from and to date texts and a closing phrase about the statuses. For
        /// users U1 and U2 the label starts " U1   U2   ". It always returns true, so DoSearch
        /// always fetches.
        /// </summary>
        private bool CheckData()
        {
            lblSearch.Text = " ";

            //بردن اسم یوزر های انتخاب شده به فرم
            foreach (user p in _ListUser)
            {
                lblSearch.Text += p.User_Name + "   ";
            }

            //بردن تاریخ به فرم
            lblSearch.Text += "از تاریخ" + txtFromDate.Text + "   ";
            lblSearch.Text += "تا پایان" + txtToDate.Text + "   ";
            lblSearch.Text += "چک لیست های به وضعیت انتخاب شده";



            return true;
        }
        #endregion

        #region <BrowseCartable.Shown>
        #endregion

        #region Button
        /// <summary>
        /// The picker is modal. A chosen user replaces _ListUser entirely, so the next query covers
        /// that one user. The user's ID goes into the button's LKey and the name into labNameUser.
        /// When the picker returns no user, the previous selection stays.
        /// </summary>
        private void btnSelectUser_Click(object sender, EventArgs e)
        {
            var fSelectOneUser = new frmSelectOneUser(FCurrentUser, false, this);
            fSelectOneUser.ShowDialog();
            if (fSelectOneUser.CurrentUser != null)
            {
                btnSelectUser.LKey = fSelectOneUser.CurrentUser.User_ID;
                labNameUser.Text = fSelectOneUser.CurrentUser.User_Name;
                _ListUser = new List<user>();
                _ListUser.Add(fSelectOneUser.CurrentUser);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        #endregion

        #region Bar
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
        #region Grid

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored. Column indexes follow SetGrid's
        /// order: 0 is the detail button, 4 and 5 are the From user ID and name, and 6 and 7 are
        /// the To user ID and name.
        /// </summary>
        private void grdCartable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                //نمایش بقیه
                var fShowCartable = new FrmShowCartableDetail(FCurrentUser, (ViewWorkFlowTask)bndCartable.Current, this);
                // The detail dialog receives bndCartable.Current cast to ViewWorkFlowTask.
                fShowCartable.ShowDialog();

                // On OK the dialog's diagram becomes the main window's static workflowDiagram.
                // InvalidateVisual forces it to re-render, and this form closes.
                if (fShowCartable.DialogResult == DialogResult.OK)
                {
                    Elsanex_Main.workflowDiagram = fShowCartable.Diagram;
                    Elsanex_Main.workflowDiagram.InvalidateVisual();
                    Close();
                }
            }

            // Columns 4 and 6 work alike: a picked user's ID and name go into that column and the
            // one after it. Widths are refit, and pending changes are submitted through the shared
            // CurrentContext. Cancelling the picker changes nothing.
            if (e.ColumnIndex == 4)
            {
                var fSelectOneUser = new frmSelectOneUser(FCurrentUser, false, this);
                fSelectOneUser.ShowDialog();
                if (fSelectOneUser.CurrentUser != null)
                {
                    grdCartable.CurrentRow.Cells[4].Value = fSelectOneUser.CurrentUser.User_ID;
                    grdCartable.CurrentRow.Cells[5].Value = fSelectOneUser.CurrentUser.User_Name;
                    grdCartable.refreshColSize();

                    DataBaseControlers.LinqDataBaseDataContext.CurrentContext.SubmitChanges();
                }
            }
            else if (e.ColumnIndex == 6)
            {
                var fSelectOneUser = new frmSelectOneUser(FCurrentUser, false, this);
                fSelectOneUser.ShowDialog();
                if (fSelectOneUser.CurrentUser != null)
                {
                    grdCartable.CurrentRow.Cells[6].Value = fSelectOneUser.CurrentUser.User_ID;
                    grdCartable.CurrentRow.Cells[7].Value = fSelectOneUser.CurrentUser.User_Name;
                    grdCartable.refreshColSize();

                    DataBaseControlers.LinqDataBaseDataContext.CurrentContext.SubmitChanges();
                }
            }



        }
        #endregion
        #region AmianBar
        #endregion
        #endregion

        #region /*MOVE TO DataBaseControlers*/
        /// <summary>
        /// Fetch uses this static delegate to turn each user into its User_ID as text; User_ID 42
        /// becomes "42".
        /// </summary>
        private static Func<user, string> userIdSelector = GetUserId;

        private static string GetUserId(user p)
        {
            return p.User_ID.ToString();
        }
        #endregion
        #endregion
        // Moved from BrowseCartable.cs, which stays out of the build: the fuller copies of these members.
        /// <summary>
        /// Resets the filters. The selected user goes back to the current user, the status and
        /// priority lists are refilled, and Enter is bound to the Show button.
        /// </summary>
        private void SetDefaultValueAndEvaluate()
        {
            user = CurrentUser;
            // The bounds are read from the boxes at this moment, with FromTime taken from
            // txtFromDate's Time. The query in Fetch passes the boxes' LKey values rather than
            // these fields, and replaces vt with its result.
            vt = new ViewCRMCartable()
            {
                FromDate = txtFromDate.MiladiDate,
                FromTime = txtFromDate.Time,
                ToDate = txtToDate.MiladiDate,
                ToTime = txtToTime.Time
            };
            
            GrdRowInfo = new GridViewRowInfo(grdCartable);
            // The status list is fixed in code: nine entries with IDs 1 to 5, 7, -1, -2 and 6, in
            // that display order. Each entry is added straight to Items, with Name shown and ID as
            // the value.
            lst = new List<ListCombo>(new ListCombo[]
            {
                new ListCombo(){ID = 1 , Name="ارجاع"},
                new ListCombo(){ID = 2 , Name="پیگیری"},
                new ListCombo(){ID = 3 , Name="پیگیری بعدی"},
                new ListCombo(){ID = 4 , Name="چاره اندیشی انجام نشده"},
                new ListCombo(){ID = 5 , Name="چاره اندیشی تکمیل شده"},
                new ListCombo(){ID = 7 , Name="فعال"},
                
                new ListCombo(){ID = -1 , Name="غیر فعال"},
                new ListCombo(){ID = -2 , Name="خاتمه"},
                new ListCombo(){ID = 6 , Name="خطا"}

            });
            chlStatus.Items.Clear();
            foreach (var item in lst)
            {
                chlStatus.Items.Add(item);


            }
            chlStatus.DisplayMember = "Name";
            chlStatus.ValueMember = "ID";
            // The priority combo is filled from the enum's descriptions. FillCmbTodoType later
            // assigns the priority list as DataSource on the same combo.
            chbOlaviat.FillWithEnumDescription(typeof(E_FlowPriorityLevel));



     
            this.AcceptButton = btnShow;
        }
        /// <summary>
        /// Columns.Clear drops the designer's ColBtn, so the button column added next is column 0.
        /// Every later column's position is what CellClick tests. Only the Date and DoDate columns
        /// use the Mechanic sort mode; every other column is added as NotSortable.
        /// </summary>
        void SetGrid()
        {
            // With no placeholder row, Rows.Count counts data rows only, which DoEnd relies on.
            grdCartable.AllowUserToAddRows = false;
            grdCartable.Columns.Clear();
            GrdCommonFunctions = new CommonFunctions(grdCartable);
            GrdCommonFunctions.AddDataGridViewButtonColumn(ColPro__Btn = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_details")), DataGridViewColumnSort.NotSortable);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TicketTaskDescription = new ClsColumnProperties("شماره رد و بدل") { BoundColumn = "TicketTaskDescription", SortMember = "TicketTaskDescription" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 40);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Flow_ID = new ClsColumnProperties("شماره فلو") { BoundColumn = "Flow_ID", SortMember = "Flow_ID" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 40);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__ToDoTitle = new ClsColumnProperties("عنوان") { BoundColumn = "ToDoTitle", SortMember = "ToDoTitle" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 40);
            // FromUser_ID here and ToUser_ID below are hidden, yet they still hold indexes 4 and
            // 6, which CellClick checks.
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__FromUser_ID = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_FromUserID")) { BoundColumn = "FromUser_ID", SortMember = "FromUser_ID", Visible = false }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__FromUser_Name = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_FromUserNameRow")) { BoundColumn = "FromUser_Name", SortMember = "FromUser_Name" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__ToUser_ID = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_ToUserID")) { BoundColumn = "ToUser_ID", SortMember = "ToUser_ID", Visible = false }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 50);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__ToUser_Name = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_ToUserNameRow")) { BoundColumn = "ToUser_Name", SortMember = "ToUser_Name" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Date = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowDateMiladi")) { BoundColumn = "Date", SortMember = "Date" }, DataGridViewColumnSort.Mechanic, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Time = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowTime")) { BoundColumn = "Time", SortMember = "Time" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DoDate = new ClsColumnProperties("تاریخ انجام") { BoundColumn = "DoDate", SortMember = "DoDate" }, DataGridViewColumnSort.Mechanic, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DoTime = new ClsColumnProperties(ClsMain.GetResourceStr("زمان انجام")) { BoundColumn = "DoTime", SortMember = "DoTime" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__CommentOldTask = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowComment")) { BoundColumn = "CommentOldTask", SortMember = "CommentOldTask" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Comment = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowDescription")) { BoundColumn = "Comment", SortMember = "Comment" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TodoStatusName = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_Status")) { BoundColumn = "TodoStatusName", SortMember = "TodoStatusName" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
         

            // From Operation on, several columns set BoundColumn without a SortMember.
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Operation = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_Operation")) { BoundColumn = "Operation" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Factor = new ClsColumnProperties( "ضریب" ) { BoundColumn = "Factor" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Delay = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_DelayTimespan")) { BoundColumn = "Delay" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DelayDay = new ClsColumnProperties("تاخیر روز") { BoundColumn = "DelayDay", SortMember = "DelayDay" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DelayHour = new ClsColumnProperties("تاخیر ساعت") { BoundColumn = "DelayHour", SortMember = "DelayHour" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DelayMinute = new ClsColumnProperties("تاخیر دقیقه") { BoundColumn = "DelayMinute", SortMember = "DelayMinute" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TotalDelayDay = new ClsColumnProperties("تاخیر کل روز") { BoundColumn = "TotalDelayDay", SortMember = "TotalDelayDay" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TotalDelayHour = new ClsColumnProperties("تاخیر کل ساعت") { BoundColumn = "TotalDelayHour", SortMember = "TotalDelayHour" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TotalDelayMinute = new ClsColumnProperties("تاخیر کل دقیقه") { BoundColumn = "TotalDelayMinute", SortMember = "TotalDelayMinute" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            
            // The binding source is attached after all columns exist.
            grdCartable.DataSource = bndCartable;
        }
        /// <summary>
        /// Shown fires once, after the form is first displayed; the first query runs here rather
        /// than in the constructor.
        /// </summary>
        private void BrowseCartable_Shown(object sender, EventArgs e)
        {
            Fetch();
        }
        /// <summary>
        /// Handling DataError keeps DataGridView from showing its default error dialog when a cell
        /// value fails to format or parse; Cancel is set on every such error.
        /// </summary>
        private void grdCartable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// Dispatches on the button's position on the bar. 0 search, 1 sort, 2 add, 3 edit, 4
        /// delete, 5 enter, 6 home, 7 end, 8 hide filter, 9 show filter, 10 exit; other indexes do
        /// nothing. Reordering the bar's buttons changes which action runs.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 0:
                    {
                        DoSearch();
                    }
                    break;
                case 1:
                    {
                        DoSort();
                    }
                    break;
                case 2:
                    {
                        DoAdd();
                    }
                    break;
                case 3:
                    {
                        DoEdit();
                    }
                    break;
                case 4:
                    {
                        DoDelete();
                    }
                    break;
                case 5:
                    {
                        DoEnter();
                    }
                    break;
                case 6:
                    {
                        DoHome();
                    }
                    break;
                case 7:
                    {
                        DoEnd();
                    }
                    break;
                case 8:
                    {
                        DoCtrlDown();
                    }
                    break;
                case 9:
                    {
                        DoCtrlUp();
                    }
                    break;
                case 10:
                    {
                        DoExit();
                    }
                    break;
            }
        }
        /// <summary>
        /// Reads p.ID, while userIdSelector above reads User_ID; Fetch passes the lowercase
        /// userIdSelector.
        /// </summary>
        private static Func<user, string> UserIdSelector = new Func<user, string>(p => p.ID.ToString());
    }

}
