/*
 * Lists notice-board entries in a grid filtered by status and a from/to date text. It lets the
 * user add, edit, delete, sort, and assign a notice to a user. The constructor lays out the grid,
 * binds keys, sets default dates and loads the status list; nothing is queried until a search. A
 * search runs Fetch with every user loaded at construction and the values of the status list. A
 * successful Fetch binds the result to bndNoticeBoard, sets stateShow, hides the filter panel and
 * focuses the grid. stateShow then gates DoShow and the reload after an add. Toolbar buttons are
 * matched by name, not position.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Linq;

namespace Elsanex
{
    public class BrowseNoticeBoard : Amin8Form
    {
        #region Define Variable

        /// <summary>
        /// Each column property names a bound member and its header text. Grid position comes from
        /// the order of SetGrid's calls, not field order; ColBtn goes first, which makes it column
        /// 0.
        /// </summary>
        private ClsColumnProperties ColID = new ClsColumnProperties("ColID", "ID");
        private ClsColumnProperties ColRadif = new ClsColumnProperties("ColRadif", "ردیف", "بردن به رکورد");
        private ClsColumnProperties ColUserName_Sabt = new ClsColumnProperties("UserName_Sabt", "کاربر ایجاد کننده", "بردن به رکورد");
        private ClsColumnProperties ColSubject = new ClsColumnProperties("Subject", "موضوع", "بردن به رکورد");
        private ClsColumnProperties ColMessage = new ClsColumnProperties("Message", "شرح");
        private ClsColumnProperties ColBtn = new ClsColumnProperties(index: 0);
        private ClsColumnProperties ColDate = new ClsColumnProperties("Date", "تاریخ ایجاد", "بردن به رکورد");
        private ClsColumnProperties ColTime = new ClsColumnProperties("Time", "زمان ایجاد", "بردن به رکورد");
        private ClsColumnProperties ColHaveAttach = new ClsColumnProperties("HaveAttach", "دارای پیوست", "بردن به رکورد");
        private ClsColumnProperties ColCountUserSee = new ClsColumnProperties("CountUserSee", "تعداد افراد دیده اند", "بردن به رکورد");
        private ClsColumnProperties ColDeactiveName = new ClsColumnProperties("DeactiveName", "وضعیت", "بردن به رکورد");

        private ViewCRMNoticeBoard vCRMNoticeBoard;
        /// <summary>
        /// Loaded with user.SelectAll() when the form is constructed, so every Fetch filters on
        /// that same set of users.
        /// </summary>
        private List<user> _ListUser = user.SelectAll();
        /// <summary>
        /// A context of this form's own, used only for the store call in CellClick; DoDelete goes
        /// through the shared CurrentContext instead.
        /// </summary>
        private LinqDataBaseDataContext db = new LinqDataBaseDataContext();
        /// <summary>
        /// False until a Fetch succeeds, then stays true; DoShow and DoAdd read it.
        /// </summary>
        private bool stateShow;
        private List<ListCombo> lst;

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
        #endregion
        #region Method
        #region Construct

        /// <summary>
        /// InitializeComponent comes first. LoadControlSetting receives the bar and the grid before
        /// SetGrid clears and rebuilds the grid's columns. Default dates and permissions follow,
        /// and the status list is loaded last. No query runs here, and Shown only focuses the
        /// from-date box.
        /// </summary>
        public BrowseNoticeBoard(EnSetrr pESetrr, user PCurrentUser)
        {
            InitializeComponent();
            FCurrentUser = PCurrentUser;
            FTaskOpen = clsEnumTask.enBrowse;
            ETSetrr = clsEnumTask.enBrowse;
            // Load ToolBar setting
            LoadControlSetting(this);
            // Load ToolBar setting
            LoadControlSetting(amin8BubbleBar1, grdNoticeBoard);


            SetGrid();


            DefineKey();

            SetDefaultValueAndEvaluate();
            FillCmbNoticeBoardStatus();

        }
        #endregion
        #region Set Default Value And Evaluate
        /// <summary>
        /// With a company default of N days, the from date is GetDate(DayCount - N). For example,
        /// DayCount 1000 and N 30 gives GetDate(970). Otherwise it is the literal "000". The to
        /// date is GetDate() with no argument.
        /// </summary>
        private void SetDefaultValueAndEvaluate()
        {
            if (WorkingCompany.ADefaultFromDateSearch > 0)
            {
                txtFromDate.Text = LocalMachine.GetDate((int)(DateAndTime.DayCount - WorkingCompany.ADefaultFromDateSearch));
            }
            else
            {
                txtFromDate.Text = @"000";
            }
            txtToDate.Text = LocalMachine.GetDate();

            // ETSetrr is enBrowse here, set by the constructor before this call.
            amin8BubbleBar1.EvaluatePermission(ETSetrr);

            amin8BubbleBar1.ImageList = Elsanex_Main.ImlResource;
            amin8BubbleBar1.ImageIndex = 0;
        }
        #endregion
        #region Define Key
        /// <summary>
        /// Same shortcuts as the cartable browser, plus Ctrl+S for DoShow.
        /// </summary>
        private void DefineKey()
        {
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Up, DoCtrlUp);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Down, DoCtrlDown);
            amin8BubbleBar1.DefineKey(Keys.Enter, DoEnter);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.S, DoShow);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.X, DoExit);
        }
        #endregion
        #region Do CtrlUp
        private void DoCtrlUp()
        {
            // The bar call is followed by an explicit Visible change so the panel state does not
            // depend on what the bar does.
            amin8BubbleBar1.DoShowAndFocus(pnlFilter, 0);
            pnlFilter.Visible = true;

        }
        #endregion
        #region Do CtrlDown
        private void DoCtrlDown()
        {
            amin8BubbleBar1.DoHideAndFocus(pnlFilter, 0);
            pnlFilter.Visible = false;
        }
        #endregion
        #region Do Enter
        private void DoEnter()
        {
            grdNoticeBoard.Select();
        }
        #endregion
        #region Do Show
        /// <summary>
        /// Acts only in browse mode. Once a fetch has succeeded, it toggles the filter panel;
        /// before that it shows a message instead.
        /// </summary>
        private void DoShow()
        {
            if (ETSetrr == clsEnumTask.enBrowse)
            {
                if (stateShow)
                {
                    if (pnlFilter.Visible == false)
                    {

                        pnlFilter.Visible = true;
                    }
                    else
                    {
                        pnlFilter.Visible = false;
                    }
                }
                else
                {
                    MessageShow.ShowMessage("لطفا برروزرسانی نمایید");
                }
            }

        }
        #endregion
        #region DoExit
        private void DoExit()
        {
            amin8BubbleBar1.DoExit(this);
        }
        #endregion
        #region Set Grid
        /// <summary>
        /// Clearing removes the designer's colBtn, so ColBtn, added first, is column 0, which
        /// CellClick tests. Date and Time go in through SetColumnItem, and ColID is added last.
        /// </summary>
        private void SetGrid()
        {
            //بقیه ردیف
            grdNoticeBoard.AllowUserToAddRows = false;
            grdNoticeBoard.Columns.Clear();
            grdNoticeBoard.AddColumn(ColBtn).MinimumWidth = 30;
            grdNoticeBoard.AddColumn(ColHaveAttach);
            grdNoticeBoard.AddColumn(ColRadif);
            grdNoticeBoard.SetColumnItem(ColDate, ColTime);
            grdNoticeBoard.AddColumn(ColSubject);
            grdNoticeBoard.AddColumn(ColMessage);
            grdNoticeBoard.AddColumn(ColCountUserSee);
            grdNoticeBoard.AddColumn(ColDeactiveName);
            grdNoticeBoard.AddColumn(ColUserName_Sabt);
            grdNoticeBoard.AddColumn(ColID);
            grdNoticeBoard.AutoGenerateColumns = false; // the columns above, not the list's own members
            grdNoticeBoard.DataSource = bndNoticeBoard;



        }
        #endregion
        #region Fetch
        /// <summary>
        /// There is no try here. DoSearch catches exceptions from this method, but DoAdd, DoEdit
        /// and DoDelete call it directly. Dates go as raw box text, possibly "000". Statuses go
        /// straight from GetListPrimitive, without GetChecked's check for a 1. On error only the
        /// message is shown; the binding, stateShow and the panel stay as they were.
        /// </summary>
        private void Fetch()
        {


            using (new SetWaitCursor())
            {
                vCRMNoticeBoard = new ViewCRMNoticeBoard().
                              SelectShowManage(_ListUser.Select(p => p.User_ID).ToList(), chlStatus.GetListPrimitive().Select(p => Convert.ToInt32(p)).ToList()
                                  , txtFromDate.Text, txtToDate.Text);

            }


            if (vCRMNoticeBoard.Error == true)
            {
                MessageShow.ShowMessage(vCRMNoticeBoard.Messages);
            }
            else
            {


                bndNoticeBoard.DataSource = vCRMNoticeBoard.L;

                stateShow = true;
                pnlFilter.Visible = false;
                grdNoticeBoard.Select();
            }
        }
        #endregion
        #region Get Checked
        /// <summary>
        /// Returns the converted values when any equals 1; for example [2, 1] returns [2, 1] and
        /// [2, 3] returns null. The null path and the exception path both show a message and queue
        /// InvokeMethod on the UI thread with BeginInvoke.
        /// </summary>
        private List<int> GetChecked()
        {
            try
            {
                var q = chlStatus.GetListPrimitive()
                                .Select(p => Convert.ToInt32(p));

                var s = q.Where(p => p == 1);

                if (s.Count() > 0)
                {
                    return q.ToList();
                }
                else
                {
                    MessageShow.ShowMessage("حداقل یک وضعیت باید تیک زده شود" + "\n" + "پیشنها می شود برای تمامی وضعیت ها تیک بزنید");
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
        #region  متد های عمومی از منو

        #region select idu id last
        private void DoHome()
        {
            //بردن به اول لیست
            grdNoticeBoard.CurrentCell = grdNoticeBoard.Rows[0].Cells[0];
        }
        /// <summary>
        /// AllowUserToAddRows is false (SetGrid), so the last index is a data row; the grid must
        /// hold at least one row.
        /// </summary>
        private void DoEnd()
        {
            grdNoticeBoard.CurrentCell = grdNoticeBoard.Rows[grdNoticeBoard.Rows.Count - 1].Cells[0];
        }
        #endregion
        #region DoAdd
        /// <summary>
        /// The dialog is disposed by the using block. A reload happens only when the dialog returns
        /// OK and a list has already been shown, so adding never forces a first query.
        /// </summary>
        private void DoAdd()
        {
            using (
                var fAddNoticeBoardProperties = new frmAddEditNoticeBoardProperties(FCurrentUser,
                                                                                    this))
            {
                // the new notice joins the notices shown, as after an edit
                if (fAddNoticeBoardProperties.ShowDialog() == DialogResult.OK && stateShow)
                    Fetch();
            }
        }

        #endregion
        #region DoEdit
        /// <summary>
        /// Needs a current row. The dialog receives the current bound item, and OK reloads without
        /// checking stateShow.
        /// </summary>
        private void DoEdit()
        {
            if (grdNoticeBoard.CurrentRow == null)
            {
                return;
            }
            using (
                var fEditNoticeBoardProperties = new frmAddEditNoticeBoardProperties(
                                                                                    FCurrentUser, this))
            {
                fEditNoticeBoardProperties.Properties =
                    (ViewCRMNoticeBoard)bndNoticeBoard.Current;

                fEditNoticeBoardProperties.ShowDialog();

                if (fEditNoticeBoardProperties.DialogResult == DialogResult.OK)
                {
                    Fetch();
                }
            }
        }
        #endregion
        #region DoDelete
        /// <summary>
        /// Needs a current row. The question names the notice's Subject, and any answer other than
        /// Yes stops. The delete goes through the shared CurrentContext with the notice's DL.ID and
        /// the current user's ID, then the list reloads.
        /// </summary>
        private void DoDelete()
        {
            if (grdNoticeBoard.CurrentRow == null)
            {
                return;
            }

            var EditQuestionSettingItem = (ViewCRMNoticeBoard)bndNoticeBoard.Current;

            DialogResult dlg = MessageShow.ShowQuestion(" " + " مطمئن هستید اطلاعات   \"" + EditQuestionSettingItem.Subject + "\"  \n" +

                                                        " به صورت دائمی پاک شود " + "؟");

            if (dlg != DialogResult.Yes)
            {
                return;
            }

            LinqDataBaseDataContext.CurrentContext.DeleteNoticeBoardAttach(EditQuestionSettingItem.DL.ID, FCurrentUser.User_ID);

            Fetch();
        }
        #endregion
        #region DoSort
        #endregion

        #region /*DoSearch*/
        /// <summary>
        /// CheckData always returns true here, so the try turns any exception from Fetch into a
        /// dialog.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                if (CheckData())
                {
                    Fetch();
                }
            }
            catch (Exception ex)
            {
                new MessageShow(ex).ShowDialog();
            }
        }
        #endregion


        #endregion

        /// <summary>
        /// Binds the status list with Value shown and ID as the value; a load failure shows a
        /// dialog and leaves the list empty.
        /// </summary>
        private void FillCmbNoticeBoardStatus()
        {
            try
            {
                lst = new ListCombo().SelectCRMNoticeBoardStatus();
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

        #region خروج
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region amin8BubbleBar1_ButtonClick
        /// <summary>
        /// Buttons are matched by name. btnCancel has its own if, so after Close the else-if chain
        /// is still tested. The btnShow branch toggles the same way btnShow_Click does, and then
        /// focus returns to the grid.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (amin8BubbleBar1.ContainsButton(e.Button, "btnCancel"))
            {
                btnCancel_Click(sender, e);
            }

            if (amin8BubbleBar1.ContainsButton(e.Button, "btnAdd"))
            {
                DoAdd();
            }
            else if (amin8BubbleBar1.ContainsButton(e.Button, "btnEdit"))
            {
                DoEdit();
            }
            else if (amin8BubbleBar1.ContainsButton(e.Button, "btnDelete"))
            {
                DoDelete();
            }
            else if (amin8BubbleBar1.ContainsButton(e.Button, "btnSearch"))
            {
                DoSearch();
            }
            else if (amin8BubbleBar1.ContainsButton(e.Button, "btnShow"))
            {

                // Showing the filter hides the grid and docks the panel Top. Hiding it restores
                // the grid and undocks the panel, and the button caption switches between two
                // labels.
                if (pnlFilter.Visible == false)
                {
                    amin8BubbleBar1.DoShowAndFocus(pnlFilter, 0);
                    grdNoticeBoard.Visible = false;
                    pnlFilter.Visible = true;
                    pnlFilter.Dock = DockStyle.Top;
                    btnShow.Text = "نمای درختی";
                }
                else
                {

                    pnlFilter.Visible = false;
                    grdNoticeBoard.Visible = true;
                    pnlFilter.Dock = DockStyle.None;
                    btnShow.Text = "فیلتر جستجو";
                }

                grdNoticeBoard.Select();
            }
        }
        #endregion


        #region بودن <تنظیمات پشت> فرم <تغییر اسم پشت فرم>

        /// <summary>
        /// Only moves focus to the from-date box; the list stays empty until a search.
        /// </summary>
        private void BrowseNoticeBoard_Shown(object sender, EventArgs e)
        {

            txtFromDate.Select();
        }
        #endregion

        #region btnShow فیلتر نمایش
        /// <summary>
        /// Same toggle as the btnShow branch in amin8BubbleBar1_ButtonClick, without moving focus
        /// to the grid afterwards.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (pnlFilter.Visible == false)
            {
                amin8BubbleBar1.DoShowAndFocus(pnlFilter, 0);
                grdNoticeBoard.Visible = false;
                pnlFilter.Visible = true;
                pnlFilter.Dock = DockStyle.Top;
                btnShow.Text = "نمای درختی";
            }
            else
            {

                pnlFilter.Visible = false;
                grdNoticeBoard.Visible = true;
                pnlFilter.Dock = DockStyle.None;
                btnShow.Text = "فیلتر جستجو";
            }
        }
        #endregion

        #region بودن <تنظیمات پشت> فرم <تغییر نام فرم به ازای هر جدول>
        /// <summary>
        /// Always returns true, so DoSearch always fetches.
        /// </summary>
        private bool CheckData()
        {
            return true;
        }
        #endregion
        #region grdNoticeBoard

        /// <summary>
        /// Header clicks (RowIndex -1) are ignored. Column 0 is ColBtn; it opens the user picker,
        /// and OK passes the current notice's DL.ID, the picked user's ID and the current user's ID
        /// to the store call on db.
        /// </summary>
        private void grdNoticeBoard_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                var fSelectOneUser = new frmSelectOneUser(FCurrentUser, true, this);

                fSelectOneUser.ShowDialog();

                if (fSelectOneUser.DialogResult == DialogResult.OK)
                {
                   db.CRM_NoticeBoard_ShowManageStoreNewVersion(
                     ((ViewCRMNoticeBoard)bndNoticeBoard.Current).DL.ID,
                     fSelectOneUser.CurrentUser.User_ID,
                     FCurrentUser.User_ID);
                }
            }
        }


        #endregion
        #endregion

        #region Designer

        /// <summary>
        /// Releases the components container before the base form cleans up.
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
        /// The Horizontal orientation puts the filter panel above the grid panel. Later-added Top
        /// controls dock first, so in grpAll btnShow sits at the very top, then lblSearch and
        /// laShowDetail, and the grid fills the rest. The filter reads top-down laFromDate,
        /// txtFromDate, laToDate, txtToDate, laStatus, chlStatus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.grdNoticeBoard = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndNoticeBoard = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.chlStatus = new UserControls.UCCheckedListBox();
            this.btnShow = new UserControls.UCButton();
            this.txtToDate = new Amin8TextBox();
            this.laToDate = new UserControls.UCLabel();
            this.txtFromDate = new Amin8TextBox();
            this.laFromDate = new UserControls.UCLabel();
            this.laStatus = new UserControls.UCLabel();
            this.colBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.laShowDetail = new UserControls.UCLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFilter.SuspendLayout();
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
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.pnlFilter);
            this.splitContainer1.Panel2.Controls.Add(this.grpAll);
            //
            // pnlFilter
            //
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Controls.Add(this.chlStatus);
            this.pnlFilter.Controls.Add(this.laStatus);
            this.pnlFilter.Controls.Add(this.txtToDate);
            this.pnlFilter.Controls.Add(this.laToDate);
            this.pnlFilter.Controls.Add(this.txtFromDate);
            this.pnlFilter.Controls.Add(this.laFromDate);
            //
            // laFromDate
            //
            this.laFromDate.Name = "laFromDate";
            this.laFromDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.laFromDate.Text = "از تاریخ";
            //
            // txtFromDate
            //
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // laToDate
            //
            this.laToDate.Name = "laToDate";
            this.laToDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.laToDate.Text = "تا تاریخ";
            //
            // txtToDate
            //
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // laStatus
            //
            this.laStatus.Name = "laStatus";
            this.laStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.laStatus.Text = "وضعیت";
            //
            // chlStatus
            //
            this.chlStatus.Name = "chlStatus";
            this.chlStatus.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // grpAll
            //
            this.grpAll.Name = "grpAll";
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Controls.Add(this.grdNoticeBoard);
            this.grpAll.Controls.Add(this.laShowDetail);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.Controls.Add(this.btnShow);
            //
            // btnShow
            //
            this.btnShow.Name = "btnShow";
            this.btnShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnShow.Text = "فیلتر جستجو";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            //
            // lblSearch
            //
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            //
            // laShowDetail
            //
            this.laShowDetail.Name = "laShowDetail";
            this.laShowDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.laShowDetail.Text = "نمایش جزئیات";
            //
            // colBtn
            //
            this.colBtn.Name = "colBtn";
            this.colBtn.HeaderText = "";
            //
            // grdNoticeBoard
            //
            this.grdNoticeBoard.Name = "grdNoticeBoard";
            this.grdNoticeBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNoticeBoard.Columns.Add(this.colBtn);
            this.grdNoticeBoard.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNoticeBoard_CellClick);
            //
            // BrowseNoticeBoard
            //
            this.Name = "BrowseNoticeBoard";
            this.Text = "تابلو اعلانات";
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Shown += new System.EventHandler(this.BrowseNoticeBoard_Shown);
            this.pnlFilter.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        // Moved from BrowseNoticeBoard.cs, which stays out of the build: the fuller copies of these members.
        /// <summary>
        /// Sorts ascending on the current cell's column. It does nothing when no cell is current.
        /// </summary>
        private void DoSort()
        {
            if (grdNoticeBoard.CurrentCell == null)
            {
                return;
            }
            // Sorting a bound grid this way needs the list behind bndNoticeBoard to support
            // sorting. Each call sorts ascending on that column.
            grdNoticeBoard.Sort(grdNoticeBoard.Columns[grdNoticeBoard.CurrentCell.ColumnIndex], System.ComponentModel.ListSortDirection.Ascending);
        }
    }

}
