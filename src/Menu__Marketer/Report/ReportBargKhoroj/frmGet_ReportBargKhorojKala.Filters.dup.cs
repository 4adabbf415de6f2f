// Copies of frmGet_ReportBargKhorojKala members that frmGet_ReportBargKhorojKala.Filters.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    partial class frmGet_ReportBargKhorojKala
    {
        private Selects objSelects = new Selects();
        public List<DataBaseControlers.ViewFactorAmaliat> ListViewFactorAmaliat;
        private List<ClsViewReportBargKhorojKala> ListViewReportBargKhorojKala;
        private DataTable dtSelected;
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private Amin8LevelAfloat ucLevel;
        private System.Windows.Forms.Panel pnlFilterBy;
        private System.Windows.Forms.Panel paDate;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private System.Windows.Forms.Panel paHesab;
        internal UserControls.UCLabel laNameHesab;
        internal Amin8TextBox txtCodeHesab;
        internal UserControls.UCLabel laCodeHesab;
        public UserControls.UCLabel laAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtAzTarikh;
        public UserControls.UCLabel laTaTarikh;
        private System.Windows.Forms.Panel pnlFactor;
        private Amin8TextBox TxtFactor;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LabFactor;
        private System.Windows.Forms.Panel paType;
        private UserControls.MyRadioButton RBtnReportID;
        private UserControls.MyRadioButton RBtnFilterBy;
        private System.Windows.Forms.Panel pnlReportID;
        private Amin8TextBox TxtReportID;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel LblReportID;
        /// <summary>
        /// Null until the first report lookup has run. After that it holds the IDs from the latest
        /// lookup.
        /// </summary>
        public List<int> ListReportID
        {
            get
            {
                if (ListViewReportBargKhorojKala != null)
                    return ListViewReportBargKhorojKala.Select(z => z.ID).ToList();
                return null;
            }
        }
        /// <summary>
        /// Null unless the filter mode is checked, so no date range reaches the data query in
        /// report-number mode. TaTarikh follows the same rule.
        /// </summary>
        public string AzTarikh
        {
            get
            {
                if (RBtnFilterBy.Checked == true)
                {
                    return txtAzTarikh.Text;
                }
                return null;
            }
        }
        public string TaTarikh
        {
            get
            {
                if (RBtnFilterBy.Checked == true)
                {
                    return txtTaTarikh.Text;
                }
                return null;
            }
        }
        public DataTable DtSelected
        {
            get { return dtSelected; }
            set { dtSelected = value; }
        }
        /// <summary>
        /// Distinct factor codes from the latest lookup on TxtFactor. Null before any lookup.
        /// </summary>
        public List<int> listTitleCode
        {
            get
            {
                if (ListViewFactorAmaliat != null)
                {
                    return ListViewFactorAmaliat.Select(z => z.CodeFactor).Distinct().ToList(); ;
                }
                return null;
            }
        }
        /// <summary>
        /// Both paths give the first ID of the latest lookup. FirstOrDefault on an empty list gives
        /// 0, so 0 means no report was found, and btnOK_Click stops on it.
        /// </summary>
        public int ReportID
        {
            get
            {
                if (ListViewReportBargKhorojKala != null)
                {
                    int intReportID = 0;
                    if (RBtnReportID.Checked == true)
                    {
                        try
                        {
                            intReportID = ListViewReportBargKhorojKala.Select(z => z.ID).FirstOrDefault();
                            return intReportID;
                        }
                        catch { }
                    }
                    intReportID = ListViewReportBargKhorojKala.Select(z => z.ID).FirstOrDefault();
                    return intReportID;
                }
                return 0;
            }

            // GetReportID reads TxtReportID.Text, so the second lookup must come after the
            // assignment for the list to match the new number. Both lookups run without messages.
            set
            {
                RBtnReportID.Checked = true;
                GetReportID(ChekMode.BackGround, false);
                TxtReportID.Text = value.ToString();
                GetReportID(ChekMode.BackGround, true);
            }
        }
        /// <summary>
        /// The account field treats 0 as all accounts; see txtCodeHesab_Leave.
        /// </summary>
        public decimal CodeHesab { get { return txtCodeHesab.Text.ToDecimal(); } }
        public string NameHesab { get { return laNameHesab.Text; } }
        /// <summary>
        /// Each level property returns null instead of throwing when the level control is absent.
        /// </summary>
        public string TitleExpLevelAfloat
        {
            get
            {
                if (ucLevel == null)
                    return null;
                return ucLevel.Title;
            }
        }
        public string ExpLevelAfloat
        {
            get
            {
                if (ucLevel == null)
                    return null;
                return ucLevel.Exp;
            }
        }
        public List<long> ListIDLevel1
        {
            get
            {
                if (ucLevel == null)
                    return null;
                return ucLevel.ListIDLevel1;
            }
        }
        public List<long> ListIDLevel2
        {
            get
            {
                if (ucLevel == null)
                    return null;
                return ucLevel.ListIDLevel2;
            }
        }
        public List<long> ListIDLevel3
        {
            get
            {
                if (ucLevel == null)
                    return null;
                return ucLevel.ListIDLevel3;
            }
        }
        public ViewLevelAfloat VLevelAfloat1
        {
            get
            {
                return null;
            }
        }
        public ViewLevelAfloat VLevelAfloat2
        {
            get
            {
                return null;
            }
        }
        public ViewLevelAfloat VLevelAfloat3
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// DefineKey attaches to the form's KeyDown. With KeyPreview set, the handler sees keys
        /// before the focused control does.
        /// </summary>
        public frmGet_ReportBargKhorojKala(EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            DefineKey();
        }
        /// <summary>
        /// Focus is set in Shown because a control cannot take focus while the form is not yet
        /// visible, as during Load.
        /// </summary>
        private void frmGet_ReportBargKhorojKala_Shown(object sender, EventArgs e)
        {
            ucLevel.txtCode1.Select();
        }
        private void TxtFactor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (TxtFactor.Text.Trim() == "")
                {
                    GetFactor(ChekMode.FiledMode, true);
                }
            }
        }
        private void TxtFactor_Leave(object sender, EventArgs e)
        {
            GetFactor(ChekMode.BackGround, false);
        }
        /// <summary>
        /// Matches the trimmed text exactly against CodeFactor. The list is overwritten on every
        /// call. Returns false when nothing matched, with a balloon tip only if showMessage is set.
        /// </summary>
        private bool GetFactor(ChekMode mode, bool showMessage = false)
        {
            InitializedViewListArgs viewListArgs = new InitializedViewListArgs();
           
            viewListArgs.BaseTableMode = BaseTableOperation.PatternOperation;
            viewListArgs.CodeFilter = TxtFactor.Text.Trim();
            viewListArgs.CurrentUsers = CurrentUsers;
            viewListArgs.filterOperand = FilterOperand.Equal;
            viewListArgs.ESetrr = ESetrr;
            viewListArgs.propertyName = "CodeFactor";
            ListViewFactorAmaliat = (List<ViewFactorAmaliat>)DataBaseControlers.Class.FactorAmaliat.objInstance.GetAllViewFactorAmaliat(viewListArgs);
            StringBuilder sb = new StringBuilder();
            if (ListViewFactorAmaliat == null || ListViewFactorAmaliat.Count == 0)
                sb.Append("المان بازیابی نشد");
            if (sb.Length > 0)
            {
                if (showMessage == true)
                {
                    clsFunction.ShowBalloonTip(this, TxtFactor, sb.ToString());
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// The level filters are checked first, with messages. The report is then looked up again
        /// from the current text, so a number typed without leaving the field still counts. A
        /// ReportID of 0 ends here without loading anything.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ucLevel.GetLevelAfloat(ChekMode.FiledMode, true) == false) return;
            GetReportID(ChekMode.FiledMode, true);
            if (this.ReportID == 0) return;

            DataBaseControlers.Class.ReportBargKhorojKalaMablagh.objInstance.GetListDetailReportBargKhorojKala(this.ReportID);

            // AzTarikh and TaTarikh are null in report-number mode.
            DtSelected = clsReportFactor.objInstance.GetDataSetReportBargKhorojKalaMablagh(this.ReportID,this.NameHesab,CodeHesab,AzTarikh, TaTarikh, CurrentUsers.CodeUser, ListIDLevel1, ListIDLevel2, ListIDLevel3);

        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void DoPre()
        {
            ucLevel.DoPrevious();
        }
        private void DoNext()
        {
            ucLevel.DoNext();
        }
        private void DoExit()
        {
            Close();
        }
        private void SetLocSize()
        {
        }
        /// <summary>
        /// Focus moves into the input area of the chosen mode.
        /// </summary>
        private void RBtnReportID_CheckedChanged(object sender, EventArgs e)
        {
            if (RBtnReportID.Checked == true)
            {
                TxtReportID.Select();
            }
            else
            {
                paDate.Select();
            }
        }
        /// <summary>
        /// Leaving the field reruns the lookup without messages, so the list always follows the
        /// last typed number.
        /// </summary>
        private void TxtReportID_Leave(object sender, EventArgs e)
        {
            GetReportID(ChekMode.BackGround, false);
        }
        /// <summary>
        /// Matches the untrimmed text exactly against ID. The list is replaced on each call, so a
        /// failed lookup also drops any earlier match and ReportID falls to 0.
        /// </summary>
        private bool GetReportID(ChekMode mode, bool showMessage = false)
        {
            InitializedViewListArgs argsView = new InitializedViewListArgs();
            argsView.BaseTableMode = BaseTableOperation.PatternOperation;
            argsView.CurrentUsers = CurrentUsers;
            argsView.CodeFilter = TxtReportID.Text;
            argsView.ESetrr = ESetrr;
            argsView.filterOperand = FilterOperand.Equal;
            argsView.propertyName = "ID";
            ListViewReportBargKhorojKala = (List<ClsViewReportBargKhorojKala>)DataBaseControlers.Class.ReportBargKhorojKalaMablagh.objInstance.GetAllViewReportBargKhorojKala(argsView);
            if (ListViewReportBargKhorojKala == null || ListViewReportBargKhorojKala.Count == 0)
            {
                if (showMessage == true)
                {
                    clsFunction.ShowBalloonTip(this, TxtReportID, "شماره مالی وارد شده در لیست طرح های مالی موجود نمی باشد.");
                }
                return false;
            }
            return true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Top-docked panels stack in reverse order of adding. ucLevel, added last, sits on top,
        /// followed by the type choice, the report number, the filters and the factor panel. The
        /// buttons dock at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.ucLevel = new Amin8LevelAfloat();
            this.pnlFilterBy = new System.Windows.Forms.Panel();
            this.paDate = new System.Windows.Forms.Panel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.paHesab = new System.Windows.Forms.Panel();
            this.laCodeHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.laNameHesab = new UserControls.UCLabel();
            this.pnlFactor = new System.Windows.Forms.Panel();
            this.LabFactor = new UserControls.UCLabel();
            this.TxtFactor = new Amin8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.paType = new System.Windows.Forms.Panel();
            this.RBtnReportID = new UserControls.MyRadioButton();
            this.RBtnFilterBy = new UserControls.MyRadioButton();
            this.pnlReportID = new System.Windows.Forms.Panel();
            this.LblReportID = new UserControls.UCLabel();
            this.TxtReportID = new Amin8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnOK = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.gpMain.SuspendLayout();
            this.pnlFilterBy.SuspendLayout();
            this.paDate.SuspendLayout();
            this.paHesab.SuspendLayout();
            this.pnlFactor.SuspendLayout();
            this.paType.SuspendLayout();
            this.pnlReportID.SuspendLayout();
            this.paBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // paDate
            // 
            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.paDate.Name = "paDate";
            // 
            // paHesab
            // 
            this.paHesab.Controls.Add(this.laCodeHesab);
            this.paHesab.Controls.Add(this.txtCodeHesab);
            this.paHesab.Controls.Add(this.laNameHesab);
            this.paHesab.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHesab.Name = "paHesab";
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            // 
            // pnlFilterBy
            // 
            this.pnlFilterBy.Controls.Add(this.paHesab);
            this.pnlFilterBy.Controls.Add(this.paDate);
            this.pnlFilterBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilterBy.Name = "pnlFilterBy";
            // 
            // pnlFactor
            // 
            this.pnlFactor.Controls.Add(this.LabFactor);
            this.pnlFactor.Controls.Add(this.TxtFactor);
            this.pnlFactor.Controls.Add(this.ucLabel1);
            this.pnlFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFactor.Name = "pnlFactor";
            this.TxtFactor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtFactor_KeyDown);
            this.TxtFactor.Leave += new System.EventHandler(this.TxtFactor_Leave);
            // 
            // paType
            // 
            this.paType.Controls.Add(this.RBtnReportID);
            this.paType.Controls.Add(this.RBtnFilterBy);
            this.paType.Dock = System.Windows.Forms.DockStyle.Top;
            this.paType.Name = "paType";
            this.RBtnReportID.CheckedChanged += new System.EventHandler(this.RBtnReportID_CheckedChanged);
            // 
            // pnlReportID
            // 
            this.pnlReportID.Controls.Add(this.LblReportID);
            this.pnlReportID.Controls.Add(this.TxtReportID);
            this.pnlReportID.Controls.Add(this.ucLabel2);
            this.pnlReportID.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReportID.Name = "pnlReportID";
            this.TxtReportID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtReportID_KeyDown);
            this.TxtReportID.Leave += new System.EventHandler(this.TxtReportID_Leave);
            // 
            // paBtn
            // 
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Name = "paBtn";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ucLevel
            // 
            this.ucLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLevel.Name = "ucLevel";
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.paBtn);
            this.gpMain.Controls.Add(this.pnlFactor);
            this.gpMain.Controls.Add(this.pnlFilterBy);
            this.gpMain.Controls.Add(this.pnlReportID);
            this.gpMain.Controls.Add(this.paType);
            this.gpMain.Controls.Add(this.ucLevel);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            // 
            // frmGet_ReportBargKhorojKala
            // 
            this.Controls.Add(this.gpMain);
            this.KeyPreview = true;
            this.Name = "frmGet_ReportBargKhorojKala";
            this.Load += new System.EventHandler(this.frmGet_ReportBargKhorojKala_Load);
            this.Shown += new System.EventHandler(this.frmGet_ReportBargKhorojKala_Shown);
            this.paBtn.ResumeLayout(false);
            this.pnlReportID.ResumeLayout(false);
            this.paType.ResumeLayout(false);
            this.pnlFactor.ResumeLayout(false);
            this.paHesab.ResumeLayout(false);
            this.paDate.ResumeLayout(false);
            this.pnlFilterBy.ResumeLayout(false);
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
