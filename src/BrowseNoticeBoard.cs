/*
 * Lists notice-board entries in a grid and, for a chosen row, opens a form that assigns target
 * users to that entry. SetGrid turns the column descriptor fields into grid columns. Fetch
 * projects every NoticeBoards row into clsNoticeBoard objects, including a count of that entry's
 * NoticeBoardUsers rows with Status 0. btnShow_Click chains SetGrid and Fetch, then sorts by
 * NoticeBoard_ID descending. The Shown event also runs Fetch, and bubble-bar buttons and dedicated
 * keys route to the Do methods.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.Windows.Forms;
using System.Linq;
using DataBaseControlers;
namespace Elsanex
{
    public class BrowseNoticeBoard : Amin8Form
    {
        #region Variables

        /// <summary>
        /// Hidden column bound to the ID property; the cell-click handler reads this cell to find
        /// which notice board to open.
        /// </summary>
        ClsColumnProperties ColID = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_ID"))
        {
            BoundColumn = "ID",
            Visible = false
        };



        /// <summary>
        /// Row-number column; like the other descriptors, its header text comes from a resource key
        /// through GetResourceStr.
        /// </summary>
        ClsColumnProperties ColRadif = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_Row"))
        {
            BoundColumn = "radif"
        };

        ClsColumnProperties ColUserName_Sabt = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowRecorder"))
        {
            BoundColumn = "UserName_Sabt",
            SortMember = "UserName_Sabt"
        };
        ClsColumnProperties ColSubject = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowTitle"))
        {
            BoundColumn = "Subject",
            SortMember = "Subject"
        };

        ClsColumnProperties ColMessage = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowMessage"))
        {
            BoundColumn = "Message",
            SortMember = "Message"
        };

        /// <summary>
        /// Descriptor for the button column; it has no BoundColumn, and its Index is how
        /// grdNoticeBoard_CellClick recognises a button click.
        /// </summary>
        ClsColumnProperties ColBtn = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_DeterminingTargetUser"));

        ClsColumnProperties ColDate = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowSubmitDateMiladi"))
        {
            BoundColumn = "Date",
            SortMember = "Date"
        };

        ClsColumnProperties ColTime = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowSubmitTime"))
        {
            BoundColumn = "Time",
            SortMember = "Time",

        };



        ClsColumnProperties ColHaveAttach = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_AtatchStatus"))
        {
            BoundColumn = "HaveAttach",
            SortMember = "HaveAttach"
        };

        ClsColumnProperties ColCountUserSee = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowNumberSeen"))
        {
            BoundColumn = "CountUserSee",
            SortMember = "CountUserSee"
        };

        ClsColumnProperties ColDeactiveName = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_WaitingSituations"))
        {
            BoundColumn = "DeactiveName",
            SortMember = "DeactiveName",

        };



        ViewCRMNoticeBoard vCRMNoticeBoard;
        private List<user> _ListUser;
        /// <summary>
        /// Data context of the latest query; Fetch and the cell-click handler each replace it with
        /// a new instance.
        /// </summary>
        private LinqDataBaseDataContext db = null;
        /// <summary>
        /// Set to true once btnShow_Click has loaded and sorted the grid.
        /// </summary>
        private bool stateShow = false;
        /// <summary>
        /// Status entries offered in chlStatus, built by SetDefaultValueAndEvaluate.
        /// </summary>
        private List<ListCombo> lst;
        #endregion Variables

        #region Controls

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private Amin8DataGridView grdNoticeBoard;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndNoticeBoard;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlFilter;
        private UserControls.UCCheckedListBox chlStatus;
        private UserControls.UCButton btnShow;
        public Amin8TextBox txtToDate;
        private UserControls.UCLabel laToDate;
        public Amin8TextBox txtFromDate;
        private UserControls.UCLabel laFromDate;
        private UserControls.UCLabel laStatus;
        private System.Windows.Forms.DataGridViewButtonColumn colBtn;
        private UserControls.UCLabel laShowDetail;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, releasing the bubble-bar
        /// tab and binding source created with it, then defers to the base form.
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
        /// bubble bar, with the filter panel above and the notice-board grid below; layout is
        /// resumed once after all children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.chlStatus = new UserControls.UCCheckedListBox();
            this.btnShow = new UserControls.UCButton();
            this.txtToDate = new Amin8TextBox();
            this.laToDate = new UserControls.UCLabel();
            this.txtFromDate = new Amin8TextBox();
            this.laFromDate = new UserControls.UCLabel();
            this.laStatus = new UserControls.UCLabel();
            this.laShowDetail = new UserControls.UCLabel();
            this.grdNoticeBoard = new Amin8DataGridView();
            this.colBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndNoticeBoard = new System.Windows.Forms.BindingSource(this.components);
            this.grpAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFilter.SuspendLayout();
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
            this.splitContainer1.Panel2.Controls.Add(this.grdNoticeBoard);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.chlStatus);
            this.pnlFilter.Controls.Add(this.btnShow);
            this.pnlFilter.Controls.Add(this.txtToDate);
            this.pnlFilter.Controls.Add(this.laToDate);
            this.pnlFilter.Controls.Add(this.txtFromDate);
            this.pnlFilter.Controls.Add(this.laFromDate);
            this.pnlFilter.Controls.Add(this.laStatus);
            this.pnlFilter.Controls.Add(this.laShowDetail);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Name = "pnlFilter";
            // 
            // chlStatus
            // 
            this.chlStatus.Name = "chlStatus";
            // 
            // btnShow
            // 
            this.btnShow.Name = "btnShow";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // txtToDate
            // 
            this.txtToDate.Name = "txtToDate";
            // 
            // laToDate
            // 
            this.laToDate.Name = "laToDate";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Name = "txtFromDate";
            // 
            // laFromDate
            // 
            this.laFromDate.Name = "laFromDate";
            // 
            // laStatus
            // 
            this.laStatus.Name = "laStatus";
            // 
            // laShowDetail
            // 
            this.laShowDetail.Name = "laShowDetail";
            // 
            // grdNoticeBoard
            // 
            this.grdNoticeBoard.Columns.Add(this.colBtn);
            this.grdNoticeBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNoticeBoard.Name = "grdNoticeBoard";
            this.grdNoticeBoard.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNoticeBoard_CellClick);
            // 
            // colBtn
            // 
            this.colBtn.Name = "colBtn";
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
            // BrowseNoticeBoard
            // 
            this.Controls.Add(this.grpAll);
            this.Name = "BrowseNoticeBoard";
            this.Shown += new System.EventHandler(this.BrowseNoticeBoard_Shown);
            this.pnlFilter.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Controls

        #region Constructor
        public BrowseNoticeBoard(EnSetrr pESetrr, DataBaseControlers.user PCurrentUser)
            : base("BrowseNoticeBoard", pESetrr, PCurrentUser)
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Method&Event

        #region Utility
        /// <summary>
        /// Resets the filters: selects the current user, refills chlStatus with two entries whose
        /// IDs are -1 and 1, shown by Name and valued by ID, creates the row-info helper for the
        /// grid and makes btnShow the accept button so Enter runs a show.
        /// </summary>
        private void SetDefaultValueAndEvaluate()
        {
            user = CurrentUser;
            lst = new List<ListCombo>{
                new ListCombo(){ ID = -1 , Name = "غیر فعال" },
                 new ListCombo(){ ID = 1 , Name = "فعال" }              
            };
            // Items are cleared first so repeated resets do not duplicate the two entries.
            chlStatus.Items.Clear();
            foreach (var item in lst)
            {
                chlStatus.Items.Add(item);
            }
            chlStatus.DisplayMember = "Name";
            chlStatus.ValueMember = "ID";

            GrdRowInfo = new GridViewRowInfo(grdNoticeBoard);
            this.AcceptButton = btnShow;
        }
        #endregion Utility

        #region AllButton
        /// <summary>
        /// Binds Ctrl+Up, Ctrl+Down, Ctrl+Escape and Ctrl+Enter, the last added once for DoEnter
        /// and once for DoShow.
        /// </summary>
        private void DefineKey()
        {
            EzKeyProcess.KeyDedicate ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Up, this.DoCtrlUp);
            this.DedicatedKeyList.Add(ky);
            ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Down, this.DoCtrlDown);
            this.DedicatedKeyList.Add(ky);
            ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Enter, this.DoEnter);
            this.DedicatedKeyList.Add(ky);
            ky = new EzKeyProcess.KeyDedicate(Keys.Control | Keys.Enter, this.DoShow);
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
        /// <summary>
        /// Reuses the button handler with null arguments; btnShow_Click does not read sender or e.
        /// </summary>
        private void DoShow()
        {
            btnShow_Click(null, null);
        }
        private void DoExit()
        {
            this.Close();
        }


        /// <summary>
        /// Clears the existing columns, binds a new CommonFunctions helper to the grid and adds
        /// each descriptor in display order with its alignment and width, the button descriptor
        /// through AddDataGridViewButtonColumn. Every column is added as not sortable, and the grid
        /// is bound to bndNoticeBoard only after the columns exist.
        /// </summary>
        private void SetGrid()
        {
            grdNoticeBoard.Columns.Clear();
            this.GrdCommonFunctions = new CommonFunctions(grdNoticeBoard);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColID, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 40);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColRadif, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 100);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColUserName_Sabt, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 150);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColSubject, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 250);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColMessage, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 300);
            this.GrdCommonFunctions.AddDataGridViewButtonColumn(ColBtn, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 100);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColDate, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 80);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColTime, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 80);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColHaveAttach, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 80);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColCountUserSee, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 150);
            this.GrdCommonFunctions.AddDataGridViewColumn(ColDeactiveName, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleLeft, 200);
            grdNoticeBoard.DataSource = bndNoticeBoard;

        }


        /// <summary>
        /// Builds a query over every NoticeBoards row, with radif fixed at 1 and CountUserSee set
        /// to the number of NoticeBoardUsers rows for the same notice board whose Status is 0. The
        /// query is deferred and runs only at ToList, which also leaves the binding source holding
        /// a List&lt;clsNoticeBoard&gt; that btnShow_Click casts back.
        /// </summary>
        private void Fetch()
        {

            db = new LinqDataBaseDataContext();
            var q = from item in db.NoticeBoards
                    select new clsNoticeBoard()
                    {
                        NoticeBoard_ID = item.NoticeBoard_ID,
                        radif = 1,
                        Subject = item.Subject,
                        Message = item.Message,
                        User_ID_Sabt = item.User_ID_Sabt,
                        Date = item.Date,
                        Time = item.Time,
                        File_ID_Attach = item.File_ID_Attach,
                        CountUserSee = (from item2 in db.NoticeBoardUsers where item2.Status == 0 && item2.NoticeBoard_ID == item.NoticeBoard_ID select item2.NoticeBoardUser_ID).Count(),
                        Deactive = item.Deactive,
                        Roles = item.Roles,
                        Owner_ID = item.Owner_ID,
                        UserRoleName_Sabt = item.UserRoleName_Sabt
                    };
            bndNoticeBoard.DataSource = q.ToList();
        }



        /// <summary>
        /// Returns the IDs of the checked status entries. With both entries checked, for example -1
        /// and 1, the count is 2 and an empty list is returned instead, the same result as checking
        /// none.
        /// </summary>
        private List<int> GetChecked()
        {
            List<int> lstResult = new List<int>();
            foreach (var obj in chlStatus.CheckedItems)
            {
                lstResult.Add(((ListCombo)obj).ID);
            }
            if (lstResult.Count == 2)
            {
                lstResult=new List<int>();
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
        private void DoSearch()
        {
        }
        #endregion AllButton

        #region MainMethod
        private void FillCmbNoticeBoardStatus()
        {
        }
        #endregion MainMethod

        /// <summary>
        /// Rebuilds the status choices and restores the filter defaults.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            FillCmbNoticeBoardStatus();
            SetDefaultValueAndEvaluate();
        }

        /// <summary>
        /// Maps bubble-bar button positions 0 to 10 to the Do methods, for example index 2 runs
        /// DoAdd and index 10 closes the form through DoExit; any other index does nothing.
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
        /// On display, VerifyData runs and then Fetch loads the notice boards into the binding
        /// source.
        /// </summary>
        private void BrowseNoticeBoard_Shown(object sender, EventArgs e)
        {
            VerifyData();
            Fetch();
        }





        /// <summary>
        /// Rebuilds the columns, fetches the data, applies grid settings and replaces the fetched
        /// list with a copy ordered by NoticeBoard_ID descending, so the highest ID is on top. The
        /// cast works only because Fetch set a List&lt;clsNoticeBoard&gt;.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                SetGrid();
                Fetch();
                ClsMain.DataGridViewSetting(grdNoticeBoard);
                bndNoticeBoard.DataSource = ((List<clsNoticeBoard>)bndNoticeBoard.DataSource).OrderByDescending(x => x.NoticeBoard_ID).ToList();
                stateShow = true;
            }
        }
        private bool CheckData()
        {
            return true;
        }
        private void grdNoticeBoard_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Responds only to a click on the button column of a data row whose ID cell holds a
            // number.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex == ColBtn.Index)
            {
                if (ClsMain.IsNumeric(grdNoticeBoard[ColID.Index, e.RowIndex].Value))
                {
                    // Asks for a user allowed by the NoticeBoard role; a returned ID of 0 stops
                    // here and nothing opens.
                    user pUser = new DataBaseControlers.user().F_SelectUserBaseAccreditationAccessFormights(CurrentUser.RoleUsers.NoticeBoard);

                    if (pUser.ID != 0)
                    {
                        // Opens the target-user form for the picked user with frozen parameters,
                        // setting the MDI window state to Normal before centring it.
                        F_NoticeBoardUsers pNoticeBoardUsers = new F_NoticeBoardUsers(EnSetrr.DoParametersFrozen, pUser);
                        MdiWindowState = FormWindowState.Normal;
                        LSayInTheCenter(pNoticeBoardUsers);
                        pNoticeBoardUsers.Text = ClsMain.GetResourceStr("Elsanex_DeterminingTargetUser");
                        db = new LinqDataBaseDataContext();
                        // Loads the notice board whose NoticeBoard_ID equals the row's ID cell;
                        // Single throws unless exactly one row matches.
                        pNoticeBoardUsers.noticeBoard = (from item in db.NoticeBoards where item.NoticeBoard_ID == (int)grdNoticeBoard[ColID.Index, e.RowIndex].Value select item).Single();
                        pNoticeBoardUsers.CurrentUser = CurrentUser;
                        pNoticeBoardUsers.Show();

                    }
                }
            }
        }
        #endregion Method&Event


    }
}
