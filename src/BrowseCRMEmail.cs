/*
 * Shows a browse window that lists CRM email records in a grid, filtered by a Persian date range,
 * a status and a user. When the form is shown, it sizes itself, fills in default filter values and
 * the status combo, and then takes the same load path as the Show button. Fetch opens a fresh data
 * context, reloads the user list, asks VCRMEmail to rebuild its entity list, rebuilds the user
 * menu and redraws the grid through SetGrid. The select action stores the chosen row's ID in the
 * static ViewCRMEmail.DummyID before exiting, and SetGrid uses that same ID to reselect a row
 * after each reload.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using System.Data.Linq;
using DataBaseControlers;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class BrowseCRMEmail : Fennotro8Form
    {
        /// <summary>
        /// Each descriptor pairs a grid-row property with the header caption shown for it and a
        /// number. SetGrid places the descriptors by position, and DoColorFore and DoColorBack find
        /// columns by these same caption texts, so changing a caption here also changes which
        /// column gets colored.
        /// </summary>
        ClsColumnProperties ColProEmail__ID = new ClsColumnProperties("ID", "کد", 50);
        ClsColumnProperties ColProEmail__Name = new ClsColumnProperties("Name", "نام", 100);
        ClsColumnProperties ColProEmail__Mail = new ClsColumnProperties("Mail", "ایمیل فرستنده", 120);
        ClsColumnProperties ColProEmail__ToEMail = new ClsColumnProperties("ToEMail", "ایمیل گیرنده", 120);
        ClsColumnProperties ColProEmail__Subject = new ClsColumnProperties("Subject", "موضوع", 100);
        ClsColumnProperties ColProEmail__Message = new ClsColumnProperties("Message", "متن پیام", 300);
        ClsColumnProperties ColProEmail__Date = new ClsColumnProperties("Date", "تاریخ", 100);
        ClsColumnProperties ColProEmail__Time = new ClsColumnProperties("Time", "زمان", 100);
        ClsColumnProperties ColProEmail__StatusName = new ClsColumnProperties("StatusName", "وضعیت", 100);
        ClsColumnProperties ColProEmail__radif = new ClsColumnProperties("radif", "ردیف", 50);
        ClsColumnProperties ColProEmail__UserName = new ClsColumnProperties("UserName", "ایجاد کننده", 150);
        /// <summary>
        /// VCRMEmail owns the entity list the grid binds to and the filter state (UserID,
        /// StatusID). Fetch, GetListStatus and the user menu write into it before SetGrid reads
        /// EntityList.
        /// </summary>
        ViewCRMEmail VCRMEmail = new ViewCRMEmail();
        /// <summary>
        /// Fetch assigns a new context to db before each query, so the value set in the constructor
        /// is replaced on the first load.
        /// </summary>
        LinqDataBaseDataContext db;
        /// <summary>
        /// Holds the users from the latest Fetch, without the super-admin account. The same list
        /// feeds the user-ID list passed to the query and the items of the user menu.
        /// </summary>
        List<user> _ListUser;
        #region ConstructorAndMethods

        /// <summary>
        /// No data is loaded here. The first load happens in the Shown handler, after the filter
        /// controls have their default values.
        /// </summary>
        public BrowseCRMEmail(EnSetrr pESetrr, user PCurrentUser, LinqDataBaseDataContext pdb = null)
        {
            InitializeComponent();

            this.Icon = Elsanex.Properties.Resources.ICO_Email;
            // The shared email icon is cropped to the width and height of the panel's current
            // icon, so the panel keeps its icon size.
            grpAll.Icon = Utilities.TSUtilities.Crop(Elsanex.Properties.Resources.ICO_Email, grpAll.Icon.Width, grpAll.Icon.Height);

            // A context passed by the caller is used as given; with null, a new one is built from
            // the shared connection string.
            db = pdb ?? new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            Set_ESetrr(pESetrr);

            EvenProperty();
        }

        /// <summary>
        /// Resets the selection marker to -1, which SetGrid then looks for as a row ID. It also
        /// empties the entity list and sets the date range to run from two years before today up to
        /// today, both as Persian date strings.
        /// </summary>
        private void SetDefaultValueAndEvaluate()
        {
            ViewCRMEmail.DummyID = -1;
            VCRMEmail.BuildEmptyEntityBindingList();
            txtFromDate.SetValue(DateTime.Now.AddYears(-2).ToString().GetPersianDateFromString());
            // Fetch later reads both date boxes back through GetPersianDateFromString, so they
            // must hold text that this converter accepts.
            txtToDate.SetValue(DateTime.Now.ToString().GetPersianDateFromString());
            cmbStatus.SelectedIndex = 0;
            labNameUser.Text = "همه";
        }

        private void FillCmbStatus()
        {
            // Rebuilds the status items from VCRMEmail.BuildCmbStatus with an extra first entry
            // for all statuses, then selects index 0, that first entry.
            Utilities.ListCombo.BuildListCombo(cmbStatus, VCRMEmail.BuildCmbStatus(), UltraDropDownStyle.DropDownList, "کلیه وضعیت ها", "");
            cmbStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds new handlers each time it runs, so calling it twice would make every key fire
        /// twice; the Shown handler calls it once, after the first load. KeyPreview, set in
        /// InitializeComponent, lets these form-level handlers see keys typed into child controls.
        /// </summary>
        private void DefineKey()
        {
            this.KeyDown += (s, e) =>
            {
                // Ctrl+D is split: the key press asks for the move-first sub button and the key
                // release asks for the move-focus sub button.
                if (e.Control == true && e.KeyCode == Keys.D)
                    DoCtrlDown();

                if (e.Control == false && e.KeyCode == Keys.Enter)
                    DoEnter();
            };
            this.KeyUp += (s, e) =>
            {
                if (e.Control == false && e.KeyCode == Keys.Escape)
                    DoExit();

                if (e.Control == true && e.KeyCode == Keys.D)
                    DoCtrlUp();
            };
        }

        private void DoCtrlDown()
        {
            fennotro8BubbleBar1.subButtonBuilder(BubbleBarButton.BubbleSubButton.DoMoveFirst);
        }
        private void DoCtrlUp()
        {
            fennotro8BubbleBar1.subButtonBuilder(BubbleBarButton.BubbleSubButton.DoMoveFocus);
        }

        /// <summary>
        /// Enter, pressed without Ctrl, is routed to the bubble bar's select button builder; Escape
        /// exits on key release.
        /// </summary>
        private void DoEnter()
        {
            fennotro8BubbleBar1.mainButtonBuilder(BubbleBarButton.BubbleMainButton.DoSelect);
        }

        private void DoExit()
        {
            fennotro8BubbleBar1.subButtonBuilder(BubbleBarButton.BubbleSubButton.DoExit);
        }

        /// <summary>
        /// The data source is cleared first. With an empty list, the grid stays unbound and no
        /// columns or colors are set. Otherwise columns 1 to 11 are added, starting with the row
        /// number, and then colored. Finally the grid moves to the last row and tries to select the
        /// row whose ID equals DummyID.
        /// </summary>
        private void SetGrid()
        {
            grdEmail.DataSource = null;
            if (VCRMEmail.EntityList.Count != 0)
            {
                grdEmail.DataSource = VCRMEmail.EntityList;

                grdEmail.Col_Add(1, ColProEmail__radif);
                grdEmail.Col_Add(2, ColProEmail__ID);
                grdEmail.Col_Add(3, ColProEmail__Name);
                grdEmail.Col_Add(4, ColProEmail__Mail);
                grdEmail.Col_Add(5, ColProEmail__ToEMail);
                grdEmail.Col_Add(6, ColProEmail__Subject);
                grdEmail.Col_Add(7, ColProEmail__Message);
                grdEmail.Col_Add(8, ColProEmail__Date);
                grdEmail.Col_Add(9, ColProEmail__Time);
                // The status and user columns cannot be toggled from the column chooser, which is
                // hidden a few lines below in any case.
                grdEmail.Col_Add(10, ColProEmail__StatusName).EnabledInChooser = false;
                grdEmail.Col_Add(11, ColProEmail__UserName).EnabledInChooser=false;
                grdEmail.StyleChanged();
                // A comma list names whole columns by caption. A "caption:value" string instead
                // colors rows by cell value, so a row whose status cell holds the failed text gets
                // red text on a dark salmon background.
                grdEmail.DoColorFore("نام,ایمیل فرستنده", Color.Blue);
                grdEmail.DoColorFore("ایمیل گیرنده,موضوع,متن پیام,تاریخ,زمان,ایجاد کننده", Color.Gray);
                grdEmail.DoColorFore("وضعیت:ارسال شده", Color.Green);
                grdEmail.DoColorFore("وضعیت:ناموفق", Color.Red);
                grdEmail.DoColorFore("وضعیت:در لیست انتظار", Color.SlateBlue);

                grdEmail.DoColorBack("وضعیت:ارسال شده", Color.LightSalmon);
                grdEmail.DoColorBack("وضعیت:ناموفق", Color.DarkSalmon);
                grdEmail.DoColorBack("وضعیت:در لیست انتظار", Color.Gainsboro);
                VCRMEmail.CallBackColor();
                grdEmail.ChooserState = Janus.Windows.GridEX.ChooserState.Hidden;
                grdEmail.MoveToEnd();
                // MoveToEnd runs before this, so the last row is the current position when the
                // match on DummyID is tried.
                grdEmail.SelectOneRowByPropertyValue<clsViewCRMEmail>(clsViewCRMEmail.ColPro_ID, ViewCRMEmail.DummyID);
            }
        }

        /// <summary>
        /// Every call builds a fresh context, so Show always queries current data rather than a
        /// context's cached entities. The status step only updates VCRMEmail.StatusID before the
        /// grid is redrawn; its returned list is not kept.
        /// </summary>
        private void Fetch()
        {
            grpAll.SuspendLayout();

            db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);

            // Everyone except the super-admin account becomes part of the user list, and their
            // UserIDs, together with the two parsed dates, are sent to BuildGridAndList.
            _ListUser = db.user.Where(p => p.ID != ViewAminsetting.SuperAdminUserId).ToList();

            VCRMEmail.BuildGridAndList(enShowRecords.All,
                Utilities.TSUtilities.BuildStringListFromProperty<user>(user.ColPro_UserID, _ListUser), Utilities.TSUtilities.GetPersianDateFromString(txtFromDate.Text), Utilities.TSUtilities.GetPersianDateFromString(txtToDate.Text));

            grpAll.ResumeLayout();

            // The old menu is removed first, so each Fetch starts from an empty menu before
            // AdjustToolStrip builds items from _ListUser.
            btnSelectUser.RemoveContexMenu();
            // Picking a user only sets VCRMEmail.UserID and redraws the grid from the list already
            // in memory; no new query runs until Show is pressed again.
            Lib.AdjustToolStrip(btnSelectUser,
                Utilities.TSUtilities.ConvertListCombo(TSUtilities.BuildCmbSelected<user>(_ListUser, user.ColPro_UserID, user.ColPro_UserName)),
                new Action<user>(p => { VCRMEmail.UserID = p.UserID; SetGrid(); }));

            // the status chosen is the one the list keeps
            GetListStatus();
            SetGrid();

        }

        /// <summary>
        /// A selected value of "0" means all statuses: StatusID becomes 0 and the result holds
        /// every status ID from BuildCmbStatus. Any other value is parsed by GetInt and becomes
        /// both StatusID and the single list item, so a value of "3" gives StatusID 3 and the list
        /// [3]. SelectedValue must not be null here.
        /// </summary>
        private List<int> GetListStatus()
        {
            if (cmbStatus.SelectedValue.ToString() == "0")
            {
                VCRMEmail.StatusID = 0;
                return VCRMEmail.BuildCmbStatus().Select(b => b.StatusID).ToList();
            }
            else
            {
                VCRMEmail.StatusID = Utilities.TSUtilities.GetInt(cmbStatus.SelectedValue.ToString());
                return new List<int>() { Utilities.TSUtilities.GetInt(cmbStatus.SelectedValue.ToString()) };
            }
        }
        #endregion

        #region Events

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        /// <summary>
        /// The print, previous and next buttons are accepted but do nothing. Select copies the
        /// first selected record's ID into the static DummyID, which outlives this form, and exits
        /// even when no row is selected.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.ClickedControlName)
            {
                case BubbleBarButton.BubbleMainButton.DoPrint:
                    break;
                case BubbleBarButton.BubbleMainButton.DoSort:
                    DoSort();
                    break;
                case BubbleBarButton.BubbleMainButton.DoSearch:
                    DoSearch();
                    break;
                case BubbleBarButton.BubbleMainButton.DoMoveFirst:
                    DoHome();
                    break;
                case BubbleBarButton.BubbleMainButton.DoMovePrevious:
                    break;
                case BubbleBarButton.BubbleMainButton.DoMoveNext:
                    break;
                case BubbleBarButton.BubbleMainButton.DoMoveLast:
                    DoEnd();
                    break;
                case BubbleBarButton.BubbleMainButton.DoSelect:
                    if (grdEmail.GetFirstSelectedRecord<clsViewCRMEmail>() != null)
                    {
                        ViewCRMEmail.DummyID = grdEmail.GetFirstSelectedRecord<clsViewCRMEmail>().ID;
                    }
                    DoExit();
                    break;
            }
        }

        private void DoHome()
        {
            grdEmail.MoveToBegin();
        }

        private void DoEnd()
        {
            grdEmail.MoveToEnd();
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
            grdEmail.SetSort();
        }

        private void DoSearch()
        {
            grdEmail.SetFilter();
        }

        /// <summary>
        /// Opens the menu just below the button. The menu is attached by Fetch, so it exists only
        /// after a load.
        /// </summary>
        private void btnSelectUser_Click(object sender, EventArgs e)
        {
            this.btnSelectUser.ContextMenuStrip.Show(this.btnSelectUser, new System.Drawing.Point(0, this.btnSelectUser.Height));
        }

        /// <summary>
        /// Any error from the reload is shown in a message rather than thrown. The border
        /// animations on the user table and status combo run only when Fetch finishes without an
        /// exception.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                Fetch();
                AnimationBorderColorIncrease(tblUser);
                AnimationBorderColorIncrease(cmbStatus);
            }
            catch (Exception ex)
            {
                Lib.ShowException(ex);
            }
        }

        /// <summary>
        /// The order matters here. Defaults and the status combo must be set before btnShow_Click,
        /// because Fetch reads txtFromDate, txtToDate and cmbStatus. Key handlers are attached only
        /// after the first load.
        /// </summary>
        private void BrowseCRMEmail_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                TSUtilities.SetFormSizeAndLoc(this, pESetrr);
                SetDefaultValueAndEvaluate();
                FillCmbStatus();
                btnShow_Click(null, null);
                DefineKey();
                grpAll.Focus();
            }
            catch (Exception ex)
            {
                Lib.ShowException(ex);
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private Fennotro8DataGridView grdEmail;
        public UserControls.UCLabel lblSearch;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndEmail;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlFilter;
        private UserControls.MyComboBox cmbStatus;
        private UserControls.UCTableLayoutPanel tblUser;
        private UserControls.UCLabel fennotro8Label3;
        private UserControls.UCButton btnSelectUser;
        public UserControls.UCLabel labNameUser;
        private UserControls.UCButton btnShow;
        private UserControls.UCLabel fennotro8Label4;
        public Fennotro8TextBox txtToDate;
        private UserControls.UCLabel fennotro8Label1;
        public Fennotro8TextBox txtFromDate;
        private UserControls.UCLabel fennotro8Label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The filter panel sits in the first split panel and the grid in the second, with the
        /// search label and bubble bar docked at the bottom. The tab's buttons are given the same
        /// names that fennotro8BubbleBar1_ButtonClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.fennotro8Label1 = new UserControls.UCLabel();
            this.txtFromDate = new Fennotro8TextBox();
            this.fennotro8Label2 = new UserControls.UCLabel();
            this.txtToDate = new Fennotro8TextBox();
            this.fennotro8Label4 = new UserControls.UCLabel();
            this.cmbStatus = new UserControls.MyComboBox();
            this.tblUser = new UserControls.UCTableLayoutPanel();
            this.fennotro8Label3 = new UserControls.UCLabel();
            this.btnSelectUser = new UserControls.UCButton();
            this.labNameUser = new UserControls.UCLabel();
            this.btnShow = new UserControls.UCButton();
            this.grdEmail = new Fennotro8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndEmail = new System.Windows.Forms.BindingSource(this.components);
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
            this.grpAll.Controls.Add(this.fennotro8BubbleBar1);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.splitContainer1.Panel1.Controls.Add(this.pnlFilter);
            this.splitContainer1.Panel2.Controls.Add(this.grdEmail);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnShow);
            this.pnlFilter.Controls.Add(this.cmbStatus);
            this.pnlFilter.Controls.Add(this.fennotro8Label4);
            this.pnlFilter.Controls.Add(this.txtToDate);
            this.pnlFilter.Controls.Add(this.fennotro8Label2);
            this.pnlFilter.Controls.Add(this.txtFromDate);
            this.pnlFilter.Controls.Add(this.fennotro8Label1);
            this.pnlFilter.Controls.Add(this.tblUser);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Name = "pnlFilter";
            // 
            // fennotro8Label1
            // 
            this.fennotro8Label1.Name = "fennotro8Label1";
            this.fennotro8Label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8Label1.Text = "از تاریخ";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // fennotro8Label2
            // 
            this.fennotro8Label2.Name = "fennotro8Label2";
            this.fennotro8Label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8Label2.Text = "تا تاریخ";
            // 
            // txtToDate
            // 
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // fennotro8Label4
            // 
            this.fennotro8Label4.Name = "fennotro8Label4";
            this.fennotro8Label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8Label4.Text = "وضعیت";
            // 
            // cmbStatus
            // 
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // tblUser
            // 
            this.tblUser.Controls.Add(this.fennotro8Label3);
            this.tblUser.Controls.Add(this.btnSelectUser);
            this.tblUser.Controls.Add(this.labNameUser);
            this.tblUser.Name = "tblUser";
            this.tblUser.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // fennotro8Label3
            // 
            this.fennotro8Label3.Name = "fennotro8Label3";
            this.fennotro8Label3.Text = "کاربر";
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
            // btnShow
            // 
            this.btnShow.Name = "btnShow";
            this.btnShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // grdEmail
            // 
            this.grdEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEmail.Name = "grdEmail";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            // 
            // fennotro8BubbleBar1
            // 
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // the tab's buttons, each named after the action of fennotro8BubbleBar1_ButtonClick it runs
            foreach (var button in new[] {
                new { Name = BubbleBarButton.BubbleMainButton.DoMoveFirst, Text = "ابتدا" }, new { Name = BubbleBarButton.BubbleMainButton.DoMoveLast, Text = "انتها" },
                new { Name = BubbleBarButton.BubbleMainButton.DoSort, Text = "مرتب سازی" }, new { Name = BubbleBarButton.BubbleMainButton.DoSearch, Text = "جستجو" },
                new { Name = BubbleBarButton.BubbleMainButton.DoSelect, Text = "انتخاب" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button.Name, Text = button.Text, Tooltip = button.Text });
            // 
            // BrowseCRMEmail
            // 
            this.Controls.Add(this.grpAll);
            this.KeyPreview = true;
            this.Name = "BrowseCRMEmail";
            this.Shown += new System.EventHandler(this.BrowseCRMEmail_Shown);
            this.tblUser.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
