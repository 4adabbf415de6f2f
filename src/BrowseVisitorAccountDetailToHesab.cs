/*
 * Shows detail accounts of the status in EAccountStatus in a grid whose status column can be
 * edited, and turns the rows marked approved into accounts. The constructor builds the controls,
 * sets the status to awaiting approval (در_انتظار_تایید) and defines the grid columns. Load then
 * runs fetch, which loads the list through clsDBAccountDetail, binds it through the binding source
 * and updates the record-count label. The OK button runs SelectHesab: it commits pending edits,
 * converts the approved rows, saves every row's status and fetches again. Escape and the exit
 * button close the form.
 */
namespace Elsanex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;

    using System.Windows.Forms;
    using System.Linq;
    using System.Linq.Expressions;
    using Utilities;
    using DataBaseControlers;

    public class BrowseVisitorAccountDetailToHesab : Elsanex.Amin8Form
    {
        #region Fileds
        /// <summary>
        /// نتیجه کلیک دکمه
        /// </summary>
        private DialogResult DResult = DialogResult.None;
        private viewhesab vhesabWeb = new viewhesab();
        /// <summary>
        /// Replaced with a new instance on every fetch. SelectHesab and the count label always read
        /// the current instance.
        /// </summary>
        private Amin8BindingList<clsViewAccountDetail> lstAccountDetail = new Amin8BindingList<clsViewAccountDetail>();
        clsDBAccountDetail objDBAccountDetail = new clsDBAccountDetail();
        clsAccountDetail objAccountDetail = new clsAccountDetail();
        DataBaseControlers.clsViewAccountDetail Accdetail = new DataBaseControlers.clsViewAccountDetail();
        /// <summary>
        /// Col_RecordID and Col_hesabCode are replaced in setGrid, while Col_AccountStatus is set
        /// up in place through Initialize.
        /// </summary>
        Utilities.ClsColumnProperties Col_hesabCode = new Utilities.ClsColumnProperties();
        Utilities.ClsColumnProperties Col_RecordID = new Utilities.ClsColumnProperties();
        Utilities.ClsColumnProperties Col_AccountStatus = new Utilities.ClsColumnProperties();
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvSabtBazaryabDaryaftNaghdi;
        private UserControls.UCLabel lab_search;
        private System.Windows.Forms.BindingSource bndSabtBazaryabDaryaftNaghdi;
        private Amin8BubbleBar bb;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private DevComponents.DotNetBar.BubbleButton mbtnAddJoin;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        #endregion

        #region Properties
        /// <summary>
        /// وضعیت حساب ها
        /// </summary>
        public Utilities.EnAccountStatus EAccountStatus
        {
            get; set;
        }
        /// <summary>
        /// نوع دستور ارسال
        /// </summary>
        public Utilities.EnOrderSendAs EOrderSendAs
        {
            get; set;
        }
        /// <summary>
        /// تایپ دستور تایید حساب ها
        /// </summary>
        public Utilities.EnTypeCnfHesab ETypeCnfHesab
        {
            get; set;
        }
        /// <summary>
        /// رویداد مورد نظر
        /// </summary>
        public Utilities.EventTypes EventType
        {
            get; set;
        }
        /// <summary>
        /// All three level flags start true, and nothing shown changes them. The public properties
        /// below only read them.
        /// </summary>
        private bool showLevel1 = true;
        /// عنوان جدول سطح 1
        internal string OnvanLevel1;
        private bool showLevel2 = true;
        /// عنوان جدول سطح 2
        internal string OnvanLevel2;
        private bool showLevel3 = true;
        /// عنوان جدول سطح 3
        internal string OnvanLevel3;
        public bool ShowLevel1
        {
            get
            {
                return showLevel1;
            }
        }
        public bool ShowLevel2
        {
            get
            {
                return showLevel2;
            }
        }
        public bool ShowLevel3
        {
            get
            {
                return showLevel3;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run before setGrid, because setGrid works on the grid it
        /// creates. EAccountStatus is set here, before Load runs fetch, so a caller that sets it
        /// after construction and before showing the form lists another status.
        /// </summary>
        public BrowseVisitorAccountDetailToHesab(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            InitializeComponent();
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUsers;
            this.EAccountStatus = Utilities.EnAccountStatus.در_انتظار_تایید;
            DefineKey();
            setGrid();
        }

        #endregion

        #region Events
        private void BrowseVisitorAccountDetailToHesab_Load(object sender, EventArgs e)
        {
            // The flag passed to fetch is not read inside fetch.
            fetch(true);
        }
        private void BrowseVisitorAccountDetailToHesab_Shown(object sender, EventArgs e)
        {
            dgvSabtBazaryabDaryaftNaghdi.Focus();
        }
        /// <summary>
        /// Escape closes the form, and returning true stops the key from going any further. Every
        /// other key goes to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DoExit();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }
        /// <summary>
        /// Runs both from the grid's OnListChanged event and from fetch after rebinding, so the
        /// label always counts the list that is bound at that moment.
        /// </summary>
        private void dgvSabtBazaryabDaryaftNaghdi_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
            lab_search.Text = "جستجوی پیشرفته - تعدادرکورد : " + lstAccountDetail.Count;
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectHesab();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clears the column list before adding, so a second call does not duplicate columns. The
        /// three text and number columns are made read-only. The status column is a combo whose
        /// ValueMember is the enum's int, the same int that SelectHesab compares against.
        /// </summary>
        public void setGrid()
        {
            Col_RecordID = new Utilities.ClsColumnProperties("ردیف", "RecordID", false,
                DataBaseControlers.Utilities.ValidationMethod.None, DataBaseControlers.Utilities.CellContentType.Numeric,
                "11111111", 20, 60, false, false);
            Col_hesabCode = new Utilities.ClsColumnProperties("کد حساب", "hesabCode", false,
                DataBaseControlers.Utilities.ValidationMethod.None, DataBaseControlers.Utilities.CellContentType.Numeric,
                "111111111111111111", 100, 120, false, false);
            Utilities.ClsColumnProperties Col_Onvan = new Utilities.ClsColumnProperties("عنوان حساب", "Onvan", false,
                DataBaseControlers.Utilities.ValidationMethod.None, DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                StringInt.UlString, 100, 220, false, false);
            Col_RecordID.ReadOnly = Col_hesabCode.ReadOnly = Col_Onvan.ReadOnly = true;
            Col_AccountStatus.Initialize("AccountStatus", "وضعیت", new DataGridViewComboBoxColumn { DataSource = FillAccountStatus(), DisplayMember = "Name", ValueMember = "ID", Width = 120 }, null, this, null);
            dgvSabtBazaryabDaryaftNaghdi.ColumnProperties.Clear();
            dgvSabtBazaryabDaryaftNaghdi.ColumnProperties.Add(Col_RecordID);
            dgvSabtBazaryabDaryaftNaghdi.ColumnProperties.Add(Col_hesabCode);
            dgvSabtBazaryabDaryaftNaghdi.ColumnProperties.Add(Col_Onvan);
            dgvSabtBazaryabDaryaftNaghdi.ColumnProperties.Add(Col_AccountStatus);
            SetPersianGrid(dgvSabtBazaryabDaryaftNaghdi);
        }
        
        /// <summary>
        /// Builds one item for each enum value, with underscores shown as spaces and the enum's int
        /// as the value. For example, در_انتظار_تایید is shown as "در انتظار تایید".
        /// </summary>
        private List<ListCombo> FillAccountStatus()
        {
            return Enum.GetValues(typeof(Utilities.EnAccountStatus)).Cast<Utilities.EnAccountStatus>()
                .Select(s => new ListCombo(s.ToString().Replace('_', ' '), (int)s)).ToList();
        }
        
        /// <summary>The visitors' detail accounts of the status the screen shows.</summary>
        private void fetch(bool IsLoade)
        {
            // Wraps the fresh database result in a new list, so any change not yet saved on the
            // old list is dropped.
            lstAccountDetail = new Amin8BindingList<clsViewAccountDetail>(objDBAccountDetail.GetListAccountDetail(EAccountStatus));
            bndSabtBazaryabDaryaftNaghdi.DataSource = lstAccountDetail;
            dgvSabtBazaryabDaryaftNaghdi_OnListChanged(Utilities.EnGridSummaryCall.AfterGridFetch);
        }

        /// <summary>Each approved account becomes an account, unless an account of its code exists (those are named
        /// and stay in the list, awaiting review); the other statuses chosen are kept.</summary>
        private void SelectHesab()
        {
            // Commits the cell being edited and then the binding source, so the last combo choice
            // reaches the row object before the filter below reads AccountStatus. Without this, a
            // status changed in the current cell would be missed.
            dgvSabtBazaryabDaryaftNaghdi.EndEdit();
            bndSabtBazaryabDaryaftNaghdi.EndEdit();
            List<string> refused = new List<string>();
            // ToList fixes the set of approved rows before any row's status is changed inside the
            // loop.
            foreach (clsViewAccountDetail row in lstAccountDetail.Where(r => r.AccountStatus == (int)Utilities.EnAccountStatus.تایید).ToList())
                if (!objDBAccountDetail.AccountDetailToHesab(row))
                {
                    // For example, if rows 101 and 102 are approved and an account with code 102
                    // already exists, 101 is converted, while 102 is reset and listed as "102 -
                    // its title".
                    refused.Add(row.hesabCode + " - " + row.Onvan);
                    row.AccountStatus = (int)Utilities.EnAccountStatus.در_انتظار_تایید;
                }
            // Saves the whole list, including rows the user gave other statuses, and the reset
            // ones in their awaiting state.
            objDBAccountDetail.SaveAccountStatus(lstAccountDetail);
            DResult = DialogResult.OK;
            fetch(false);
            // The error is shown after the refetch, so the grid already shows the reloaded list
            // behind the message.
            if (refused.Count > 0)
                Messages.AminMessages.ShowErrorMessage("حساب با این کد وجود دارد :" + Environment.NewLine + string.Join(Environment.NewLine, refused));
        }

        /// <summary>
        /// Returns null whatever the arguments.
        /// </summary>
        public Expression<Func<clsViewAccountDetail, bool>> filterMethod(String propertyName, String filterString, Utilities.FilterOperand filterOperand)
        {
            return null;

        }

        /// <summary>
        /// Returns null whatever the arguments.
        /// </summary>
        public Expression<Func<clsViewAccountDetail, bool>> filterMethod2(String propertyName, String filterString, Utilities.FilterOperand filterOperand)
        {
            return null;

        }
        
        /// <summary>
        /// بررسی هر کد حساب تفصیلی دارای رکورد روی سرویس
        /// </summary>
        private bool surveyOrderLevelAfloatCode(out ViewLevelAfloatHesabTitle VLevelAfloatHesabTitle, List<ViewLevelAfloatHesabTitle> LstViewLevelAfloatHesabTitle, clsViewAccountDetail ViewAccountDetail, decimal CodeHesab, EnLevel ELevel)
        {
            // Returns true and sets the out value to null when no title in the list holds an entry
            // at the given level with CodeHesabIn equal to CodeHesab; an empty list also gives
            // true. Otherwise it returns false and puts the first matching title in the out value.
            // For example, with code 1001 found only in the second title's level-2 list, a level-2
            // call returns false with that title.
            bool IsOkOrderLevelAfloatCode = true;
            VLevelAfloatHesabTitle = null;
            switch (ELevel)
            {
                #region سطح1
                case EnLevel.Level1:
                    foreach (ViewLevelAfloatHesabTitle _VLevelAfloatHesabTitle in LstViewLevelAfloatHesabTitle)
                    {
                        var q = from x in _VLevelAfloatHesabTitle.lstClsLevelAfloatHesab_Level1
                                where x.CodeHesabIn == CodeHesab
                                select x;
                        // Count() walks the whole match, but gives the same result as the Any()
                        // used in the other two levels.
                        if (q.Count() > 0)
                        {
                            IsOkOrderLevelAfloatCode = false;
                            VLevelAfloatHesabTitle = _VLevelAfloatHesabTitle;
                            return IsOkOrderLevelAfloatCode;
                        }
                    }
                    return IsOkOrderLevelAfloatCode;
                #endregion

                #region سطح2
                case EnLevel.Level2:
                    foreach (ViewLevelAfloatHesabTitle _VLevelAfloatHesabTitle in LstViewLevelAfloatHesabTitle)
                    {
                        var q = _VLevelAfloatHesabTitle.lstClsLevelAfloatHesab_Level2.Where(p => p.CodeHesabIn == CodeHesab).Any();
                        if (q == true)
                        {
                            IsOkOrderLevelAfloatCode = false;
                            VLevelAfloatHesabTitle = _VLevelAfloatHesabTitle;
                            return IsOkOrderLevelAfloatCode;
                        }
                    }
                    return IsOkOrderLevelAfloatCode;
                #endregion

                #region سطح3
                case EnLevel.Level3:
                    foreach (ViewLevelAfloatHesabTitle _VLevelAfloatHesabTitle in LstViewLevelAfloatHesabTitle)
                    {
                        var q = _VLevelAfloatHesabTitle.lstClsLevelAfloatHesab_Level3.Where(p => p.CodeHesabIn == CodeHesab).Any();
                        if (q == true)
                        {
                            IsOkOrderLevelAfloatCode = false;
                            VLevelAfloatHesabTitle = _VLevelAfloatHesabTitle;
                            return IsOkOrderLevelAfloatCode;
                        }
                    }
                    return IsOkOrderLevelAfloatCode;
                #endregion

                default:
                    // Any level other than the three handled throws, and the message carries the
                    // level's int value.
                    throw new Exception("این سطح وجود ندارد" + (int)ELevel);
            }
        }
        #endregion

        #region CellEvents
        public void DoPrint(bool Preview)
        {
        }
        private void DoPrintWithPreview()
        {
        }
        private void DoPrintWithOutPreview()
        {
        }
        /// <summary>
        /// Shared by the exit button and the Escape key.
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }
        private void DoHome()
        {
        }
        private void DoEnd()
        {
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
        }
        private void DoSetNaghd()
        {
        }
        private void DoSelectRow()
        {
        }
        private void DoSelectAll()
        {
        }
        private void DoReverseSelect()
        {
        }
        private void DefineKey()
        {
        }
        #endregion

        #region Asisstance Functions
        private void ShowMessageNaghd()
        {
        }
        private void SetDefault()
        {
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The components container owns the binding source and the bubble bar tab, so both are
            // disposed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// AutoGenerateColumns is false, so the grid shows only the columns defined in setGrid.
        /// Docking is laid out from the last control added to the first. The bubble bar takes the
        /// very bottom, panel1 sits above it and the group panel fills the rest. Inside the group
        /// panel, the label docks at the top and the grid fills what is left. Load and Shown are
        /// wired here, and Load is what starts the first fetch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bndSabtBazaryabDaryaftNaghdi = new System.Windows.Forms.BindingSource(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel { Name = "newAmin8GroupPanel1", Dock = DockStyle.Fill, Text = "حساب های تفصیلی بازاریاب در انتظار تایید" };
            this.lab_search = new UserControls.UCLabel { Name = "lab_search", Dock = DockStyle.Top, Height = 23, ForeColor = System.Drawing.Color.Maroon, TextAlign = System.Drawing.ContentAlignment.TopRight };
            this.dgvSabtBazaryabDaryaftNaghdi = new NewAmin8DataGridView { Name = "dgvSabtBazaryabDaryaftNaghdi", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false };
            this.panel1 = new System.Windows.Forms.Panel { Name = "panel1", Dock = DockStyle.Bottom, Height = 36 };
            this.btnOK = new UserControls.UCButton { Name = "btnOK", Text = "تایید", Dock = DockStyle.Right, Width = 100 };
            this.btnExit = new UserControls.UCButton { Name = "btnExit", Text = "خروج", Dock = DockStyle.Left, Width = 100 };
            this.bb = new Amin8BubbleBar { Name = "bb", Dock = DockStyle.Bottom, Height = 40 };
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components) { Name = "bubbleBarTab2" };
            this.mbtnAddJoin = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnAddJoin" };
            this.SuspendLayout();
            this.dgvSabtBazaryabDaryaftNaghdi.DataSource = this.bndSabtBazaryabDaryaftNaghdi;
            this.dgvSabtBazaryabDaryaftNaghdi.OnListChanged += new ListChanged(this.dgvSabtBazaryabDaryaftNaghdi_OnListChanged);
            this.newAmin8GroupPanel1.Controls.Add(this.dgvSabtBazaryabDaryaftNaghdi);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnExit);
            this.bubbleBarTab2.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.mbtnAddJoin });
            this.bb.TabItems.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] { this.bubbleBarTab2 });
            this.bb.BubbleBarButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bb);
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Name = "BrowseVisitorAccountDetailToHesab";
            this.Text = "حساب های تفصیلی بازاریاب در انتظار تایید";
            this.Load += new EventHandler(this.BrowseVisitorAccountDetailToHesab_Load);
            this.Shown += new EventHandler(this.BrowseVisitorAccountDetailToHesab_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
