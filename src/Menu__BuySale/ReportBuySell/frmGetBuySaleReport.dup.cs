// Copies of frmGetBuySaleReport members that frmGetBuySaleReport.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__BuySale.ReportBuySell
{
    partial class frmGetBuySaleReport
    {
        /// <summary>
        /// A modal dialog that collects report filter values and exposes them to its caller through
        /// public properties. The caller assigns ListAnbar and ListViewAnbar, and optionally
        /// DtSelected and DtSelected_2, before showing the form. Load sorts those lists, fills the
        /// title labels through objSelects and hands the lists and tables to ucLevel. While the
        /// dialog is open, the two choose buttons replace or clear the selection tables, and
        /// leaving a code box refreshes the title beside it. After OK, the caller reads the dates,
        /// the code properties (which parse the box text on every read) and the ucLevel
        /// pass-throughs.
        /// </summary>
        private IContainer components;
        private Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private UserControls.NewUCGroupPanel gpMain;
        private Panel paAll;
        private Panel paDate;
        public UserControls.UCLabel laAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtAzTarikh;
        public UserControls.UCLabel laTaTarikh;
        private Panel paFactorType_2;
        private UserControls.UCLabel labNoeAmaliat_2;
        private UserControls.UCButton btnChoose_2;
        private UserControls.UCLabel laNoeAmaliat_2;
        private Panel paFactorType;
        private UserControls.UCLabel labNoeAmaliat;
        private UserControls.UCButton btnChoose;
        private UserControls.UCLabel laNoeAmaliat;
        private Panel paAnbar;
        public UserControls.UCLabel laCodeAnbar;
        internal Amin8TextBox txtCodeAnbar;
        public UserControls.UCLabel labTitleAnbar;
        private Panel paListAnbar;
        public UserControls.UCLabel ucLabel1;
        internal Amin8TextBox txtListCodeAnbar;
        public UserControls.UCLabel labListTitleAnbar;
        private Panel paCodeGorouhKala;
        internal UserControls.UCLabel labNameGorouhKala;
        internal Amin8TextBox txtCodeGorouhKala;
        internal UserControls.UCLabel laCodeGorouhKala;
        private Panel paHesab;
        internal UserControls.UCLabel laNameHesab;
        internal Amin8TextBox txtCodeHesab;
        internal UserControls.UCLabel laCodeHesab;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;
        /// <summary>
        /// Created in the constructor and used by Load, the Leave handlers and NameAnbar, so none
        /// of these can run before construction finishes.
        /// </summary>
        private Selects objSelects;
        public List<anbar> ListAnbar;
        public string AzTarikh
        {
            get => azTarikh;
            private set => azTarikh = value;
        }
        public string TaTarikh
        {
            get => taTarikh;
            private set => taTarikh = value;
        }
        public DataTable DtSelected
        {
            get => dtSelected;
            set => dtSelected = value;
        }
        /// <summary>
        /// Get-only and never reassigned; after Load it holds [0, 1], and btnChoose_Click hands
        /// this same list object to frmGetFactorMode.
        /// </summary>
        public List<int> listTitleCode { get; } = new List<int>();
        public DataTable DtSelected_2
        {
            get => dtSelected_2;
            set => dtSelected_2 = value;
        }
        /// <summary>
        /// The second chooser's list, which holds [3, 4] after Load.
        /// </summary>
        public List<int> listTitleCode_2 { get; } = new List<int>();
        public int CodeAnbar
        {
            get
            {
                // A blank or whitespace-only box counts as 0. Any other non-integer text, or a
                // value outside the int range, makes int.Parse throw.
                string str = txtCodeAnbar.Text.Trim().Length > 0 ? txtCodeAnbar.Text : "0";
                // int.Parse accepts surrounding spaces, so " 12 " gives 12, while "   " is
                // replaced by "0" and gives 0.
                int codeAnbar = int.Parse(str);
                return codeAnbar;
            }
        }
        public string NameAnbar
        {
            get
            {
                // This calls objSelects on every read, not the label shown on screen, so it
                // follows the current box text.
                string nameAnbar = objSelects.GetTitleAnbar(CodeAnbar);
                return nameAnbar;
            }
        }
        public decimal CodeGorouhKala
        {
            get
            {
                // A blank box gives 0. Non-numeric text makes decimal.Parse throw, including on
                // the Leave handler and during Load.
                decimal codeGorouhKala = txtCodeGorouhKala.Text.Trim().Length > 0 ? decimal.Parse(txtCodeGorouhKala.Text) : 0;
                return codeGorouhKala;
            }
            // Writing a code here does not refresh labNameGorouhKala, because that label changes
            // only in EvaluateForm or when the box loses focus. For example, setting 5 shows "5"
            // next to the old name.
            set => txtCodeGorouhKala.Text = value.ToString();
        }
        public string NameGorouhKala
        {
            // Unlike NameAnbar, this returns whatever the label last showed, not a fresh lookup of
            // the current code.
            get => labNameGorouhKala.Text.Trim();
            set => labNameGorouhKala.Text = value;
        }
        public List<ClsViewStore> ListViewAnbar { get => listViewAnbar; set => listViewAnbar = value; }
        public decimal CodeHesab
        {
            get
            {
                // Same rule as CodeGorouhKala: blank means 0, and unparsable text throws.
                decimal codeHesab = txtCodeHesab.Text.Trim().Length > 0 ? decimal.Parse(txtCodeHesab.Text) : 0;
                return codeHesab;
            }
        }
        public string NameHesab
        {
            get
            {
                // laNameHesab is filled only by txtCodeHesab_Leave, because EvaluateForm does not
                // set it, so this stays empty until the user has left the account box once.
                string nameHezineh = laNameHesab.Text.Trim();
                return nameHezineh;
            }
        }
        /// <summary>
        /// These pass straight through to ucLevel, so they reflect the control's state at the time
        /// of reading, not at the time OK was pressed.
        /// </summary>
        public string TitleExpLevelAfloat => ucLevel.TitleExplan;
        public List<long> ListIDLevel1 => ucLevel.ListIDLevel1;
        public List<long> ListIDLevel2 => ucLevel.ListIDLevel2;
        public List<long> ListIDLevel3 => ucLevel.ListIDLevel3;
        public ViewLevelAfloat VLevelAfloat1 => ucLevel.LevelAfloat1;
        public ViewLevelAfloat VLevelAfloat2 => ucLevel.LevelAfloat2;
        public ViewLevelAfloat VLevelAfloat3 => ucLevel.LevelAfloat3;
        public frmGetBuySaleReport(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            // The enum is stored as its int value, and both choosers receive it unchanged.
            CallerKind = (int)pESetrr;
            // Neither value is read in the code shown here; each is only stored.
            CurrentUser = pCurrentUsers;
            Text = "" + "گزارش فاکتور های خرید";

            // objSelects is created after InitializeComponent, but no handler that uses it can
            // fire before Load, so the order holds.
            objSelects = new Selects();
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization, and the
            // base class then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The order matters here. The titles are filled and the lists sorted before ucLevel
        /// receives ListAnbar and the two selection tables. Those tables are null unless the caller
        /// set DtSelected or DtSelected_2 before showing the form.
        /// </summary>
        private void frmGetBuySaleReport_Load(object sender, EventArgs e)
        {
            SetDefault();
            SetLocSize();
            EvaluateForm();
            ucLevel.Clear();
            ucLevel.SetLevel(ListAnbar, dtSelected, dtSelected_2);

            // The filter lists are filled only after Load, so any use before the form is shown
            // sees them empty. Either choose button passes its own list to frmGetFactorMode.
            listTitleCode.Add(0);
            listTitleCode.Add(1);

            listTitleCode_2.Add(3);
            listTitleCode_2.Add(4);
        }
        private void btnChoose_Click(object sender, EventArgs e)
        {
            var cg = CallerKind;
            // The chooser receives the caller kind from the constructor and the live listTitleCode
            // list.
            var fn = new frmGetFactorMode(cg, listTitleCode);

            var dgr = fn.ShowDialog();

            // OK replaces the first selection. Cancel clears it, so closing the chooser discards
            // an earlier choice. Any other result leaves the selection unchanged.
            if (dgr == DialogResult.OK)
            {
                dtSelected = fn.DtSelected;
                // The label takes the chooser's display text, so what the user sees matches the
                // table that ucLevel would receive on a later Load.
                labNoeAmaliat.Text = fn.LabSelected.Text;
            }
            else if (dgr == DialogResult.Cancel)
            {
                dtSelected = null;
                labNoeAmaliat.Text = "";
            }
        }
        private void btnChoose_2_Click(object sender, EventArgs e)
        {
            var cg = CallerKind;
            var fn = new frmGetFactorMode(cg, listTitleCode_2);

            var dgr = fn.ShowDialog();

            // Same rules as btnChoose_Click, applied to the second selection.
            if (dgr == DialogResult.OK)
            {
                dtSelected_2 = fn.DtSelected;
                labNoeAmaliat_2.Text = fn.LabSelected.Text;
            }
            else if (dgr == DialogResult.Cancel)
            {
                dtSelected_2 = null;
                labNoeAmaliat_2.Text = "";
            }
        }
        private void txtCodeGorouhKala_Leave(object sender, EventArgs e)
        {
            // Leave fires only on focus loss, so typing a code and pressing OK without tabbing
            // away leaves the old title shown even though CodeGorouhKala already returns the new
            // value.
            labNameGorouhKala.Text = objSelects.GetTitleGorouhKala(CodeGorouhKala);
        }
        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            labTitleAnbar.Text = objSelects.GetTitleAnbar(CodeAnbar);
        }
        private void txtListCodeAnbar_Leave(object sender, EventArgs e)
        {
            // The raw box text is passed unparsed, so any format the lookup accepts, such as a
            // separated list, passes through unchanged.
            labListTitleAnbar.Text = objSelects.GetTitleListAnbar(txtListCodeAnbar.Text);
        }
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            laNameHesab.Text = objSelects.GetTitleAnbar(CodeHesab);
        }
        /// <summary>
        /// The dates are copied only here, as raw unchecked text. After Cancel, AzTarikh and
        /// TaTarikh keep their earlier values, which are null on a fresh form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            AzTarikh = txtAzTarikh.Text;
            TaTarikh = txtTaTarikh.Text;
            // Setting DialogResult on a modal form ends ShowDialog with OK, and the caller should
            // read the public properties only after that.
            DialogResult = DialogResult.OK;
            Close();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // DtSelected and DtSelected_2 are not reset here, so after Cancel they still hold
            // whatever the choosers last set.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void DefineKey()
        {
        }
        private void DoPre()
        {
        }
        private void DoNext()
        {
        }
        private void DoExit()
        {
        }
        private void SetDefault()
        {
        }
        private void SetLocSize()
        {
        }
        /// <summary>
        /// Callers must assign ListAnbar and ListViewAnbar before showing the form; a null list
        /// throws here during Load. Both are sorted in place by ascending ID, so the caller's lists
        /// come back reordered.
        /// </summary>
        private void EvaluateForm()
        {
            // Both sorts compare IDs with CompareTo, so equal IDs keep no guaranteed relative
            // order, because List.Sort is not stable.
            ListAnbar.Sort(delegate(anbar x, anbar y) { return x.ID.CompareTo(y.ID); }); 
            listViewAnbar.Sort(delegate(ClsViewStore x, ClsViewStore y) { return x.ID.CompareTo(y.ID); });

            // On a fresh form the boxes are empty, so both lookups run with code 0.
            labTitleAnbar.Text = objSelects.GetTitleAnbar(CodeAnbar);
            labNameGorouhKala.Text = objSelects.GetTitleGorouhKala(CodeGorouhKala);
            // With no list entered yet, the title is read for "0".
            labListTitleAnbar.Text = objSelects.GetTitleListAnbar("0");
        }
        /// <summary>
        /// Builds every control in code and wires the Click, Leave and Load handlers. Within paAll
        /// the Top-docked panels stack in reverse order of adding, so paDate, added last, sits
        /// uppermost, paHesab lowest, and tLPanelLevelAfloat fills the rest. On the form, paBtn is
        /// added after gpMain and so takes the bottom strip before gpMain fills the remainder.
        /// ResumeLayout(false) lifts the suspension without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            paBtn = new Panel();
            btnExit = new UserControls.UCButton();
            btnOK = new UserControls.UCButton();
            gpMain = new UserControls.NewUCGroupPanel();
            paAll = new Panel();
            paDate = new Panel();
            laAzTarikh = new UserControls.UCLabel();
            txtTaTarikh = new Amin8TextBox();
            txtAzTarikh = new Amin8TextBox();
            laTaTarikh = new UserControls.UCLabel();
            paFactorType_2 = new Panel();
            labNoeAmaliat_2 = new UserControls.UCLabel();
            btnChoose_2 = new UserControls.UCButton();
            laNoeAmaliat_2 = new UserControls.UCLabel();
            paFactorType = new Panel();
            labNoeAmaliat = new UserControls.UCLabel();
            btnChoose = new UserControls.UCButton();
            laNoeAmaliat = new UserControls.UCLabel();
            paAnbar = new Panel();
            laCodeAnbar = new UserControls.UCLabel();
            txtCodeAnbar = new Amin8TextBox();
            labTitleAnbar = new UserControls.UCLabel();
            paListAnbar = new Panel();
            ucLabel1 = new UserControls.UCLabel();
            txtListCodeAnbar = new Amin8TextBox();
            labListTitleAnbar = new UserControls.UCLabel();
            paCodeGorouhKala = new Panel();
            labNameGorouhKala = new UserControls.UCLabel();
            txtCodeGorouhKala = new Amin8TextBox();
            laCodeGorouhKala = new UserControls.UCLabel();
            paHesab = new Panel();
            laNameHesab = new UserControls.UCLabel();
            txtCodeHesab = new Amin8TextBox();
            laCodeHesab = new UserControls.UCLabel();
            ucLevel = new Amin8LevelAfloat();
            tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            SuspendLayout();

            // paBtn
            btnOK.Name = "btnOK";
            btnOK.Text = "تایید";
            btnOK.Location = new Point(10, 6);
            btnOK.Size = new Size(90, 28);
            btnOK.Click += btnOK_Click;
            btnExit.Name = "btnExit";
            btnExit.Text = "خروج";
            btnExit.Location = new Point(110, 6);
            btnExit.Size = new Size(90, 28);
            btnExit.Click += btnExit_Click;
            paBtn.Name = "paBtn";
            paBtn.Dock = DockStyle.Bottom;
            paBtn.Height = 40;
            paBtn.Controls.Add(btnOK);
            paBtn.Controls.Add(btnExit);

            // paDate
            laAzTarikh.Name = "laAzTarikh";
            laAzTarikh.Text = "از تاریخ";
            laAzTarikh.Location = new Point(420, 6);
            laAzTarikh.Size = new Size(80, 22);
            txtAzTarikh.Name = "txtAzTarikh";
            txtAzTarikh.Location = new Point(310, 6);
            txtAzTarikh.Size = new Size(100, 22);
            laTaTarikh.Name = "laTaTarikh";
            laTaTarikh.Text = "تا تاریخ";
            laTaTarikh.Location = new Point(200, 6);
            laTaTarikh.Size = new Size(80, 22);
            txtTaTarikh.Name = "txtTaTarikh";
            txtTaTarikh.Location = new Point(90, 6);
            txtTaTarikh.Size = new Size(100, 22);
            paDate.Name = "paDate";
            paDate.Dock = DockStyle.Top;
            paDate.Height = 34;
            paDate.Controls.Add(laAzTarikh);
            paDate.Controls.Add(txtAzTarikh);
            paDate.Controls.Add(laTaTarikh);
            paDate.Controls.Add(txtTaTarikh);

            // paFactorType
            laNoeAmaliat.Name = "laNoeAmaliat";
            laNoeAmaliat.Text = "نوع عملیات";
            laNoeAmaliat.Location = new Point(420, 6);
            laNoeAmaliat.Size = new Size(80, 22);
            btnChoose.Name = "btnChoose";
            btnChoose.Text = "انتخاب";
            btnChoose.Location = new Point(340, 4);
            btnChoose.Size = new Size(70, 26);
            btnChoose.Click += btnChoose_Click;
            labNoeAmaliat.Name = "labNoeAmaliat";
            labNoeAmaliat.Location = new Point(10, 6);
            labNoeAmaliat.Size = new Size(320, 22);
            paFactorType.Name = "paFactorType";
            paFactorType.Dock = DockStyle.Top;
            paFactorType.Height = 34;
            paFactorType.Controls.Add(laNoeAmaliat);
            paFactorType.Controls.Add(btnChoose);
            paFactorType.Controls.Add(labNoeAmaliat);

            // paFactorType_2
            laNoeAmaliat_2.Name = "laNoeAmaliat_2";
            laNoeAmaliat_2.Text = "نوع عملیات";
            laNoeAmaliat_2.Location = new Point(420, 6);
            laNoeAmaliat_2.Size = new Size(80, 22);
            btnChoose_2.Name = "btnChoose_2";
            btnChoose_2.Text = "انتخاب";
            btnChoose_2.Location = new Point(340, 4);
            btnChoose_2.Size = new Size(70, 26);
            btnChoose_2.Click += btnChoose_2_Click;
            labNoeAmaliat_2.Name = "labNoeAmaliat_2";
            labNoeAmaliat_2.Location = new Point(10, 6);
            labNoeAmaliat_2.Size = new Size(320, 22);
            paFactorType_2.Name = "paFactorType_2";
            paFactorType_2.Dock = DockStyle.Top;
            paFactorType_2.Height = 34;
            paFactorType_2.Controls.Add(laNoeAmaliat_2);
            paFactorType_2.Controls.Add(btnChoose_2);
            paFactorType_2.Controls.Add(labNoeAmaliat_2);

            // paAnbar
            laCodeAnbar.Name = "laCodeAnbar";
            laCodeAnbar.Text = "کد انبار";
            laCodeAnbar.Location = new Point(420, 6);
            laCodeAnbar.Size = new Size(80, 22);
            txtCodeAnbar.Name = "txtCodeAnbar";
            txtCodeAnbar.Location = new Point(310, 6);
            txtCodeAnbar.Size = new Size(100, 22);
            txtCodeAnbar.Leave += txtCodeAnbar_Leave;
            labTitleAnbar.Name = "labTitleAnbar";
            labTitleAnbar.Location = new Point(10, 6);
            labTitleAnbar.Size = new Size(290, 22);
            paAnbar.Name = "paAnbar";
            paAnbar.Dock = DockStyle.Top;
            paAnbar.Height = 34;
            paAnbar.Controls.Add(laCodeAnbar);
            paAnbar.Controls.Add(txtCodeAnbar);
            paAnbar.Controls.Add(labTitleAnbar);

            // paListAnbar
            ucLabel1.Name = "ucLabel1";
            ucLabel1.Text = "لیست انبار";
            ucLabel1.Location = new Point(420, 6);
            ucLabel1.Size = new Size(80, 22);
            txtListCodeAnbar.Name = "txtListCodeAnbar";
            txtListCodeAnbar.Location = new Point(310, 6);
            txtListCodeAnbar.Size = new Size(100, 22);
            txtListCodeAnbar.Leave += txtListCodeAnbar_Leave;
            labListTitleAnbar.Name = "labListTitleAnbar";
            labListTitleAnbar.Location = new Point(10, 6);
            labListTitleAnbar.Size = new Size(290, 22);
            paListAnbar.Name = "paListAnbar";
            paListAnbar.Dock = DockStyle.Top;
            paListAnbar.Height = 34;
            paListAnbar.Controls.Add(ucLabel1);
            paListAnbar.Controls.Add(txtListCodeAnbar);
            paListAnbar.Controls.Add(labListTitleAnbar);

            // paCodeGorouhKala
            laCodeGorouhKala.Name = "laCodeGorouhKala";
            laCodeGorouhKala.Text = "کد گروه کالا";
            laCodeGorouhKala.Location = new Point(420, 6);
            laCodeGorouhKala.Size = new Size(80, 22);
            txtCodeGorouhKala.Name = "txtCodeGorouhKala";
            txtCodeGorouhKala.Location = new Point(310, 6);
            txtCodeGorouhKala.Size = new Size(100, 22);
            txtCodeGorouhKala.Leave += txtCodeGorouhKala_Leave;
            labNameGorouhKala.Name = "labNameGorouhKala";
            labNameGorouhKala.Location = new Point(10, 6);
            labNameGorouhKala.Size = new Size(290, 22);
            paCodeGorouhKala.Name = "paCodeGorouhKala";
            paCodeGorouhKala.Dock = DockStyle.Top;
            paCodeGorouhKala.Height = 34;
            paCodeGorouhKala.Controls.Add(laCodeGorouhKala);
            paCodeGorouhKala.Controls.Add(txtCodeGorouhKala);
            paCodeGorouhKala.Controls.Add(labNameGorouhKala);

            // paHesab
            laCodeHesab.Name = "laCodeHesab";
            laCodeHesab.Text = "کد حساب";
            laCodeHesab.Location = new Point(420, 6);
            laCodeHesab.Size = new Size(80, 22);
            txtCodeHesab.Name = "txtCodeHesab";
            txtCodeHesab.Location = new Point(310, 6);
            txtCodeHesab.Size = new Size(100, 22);
            txtCodeHesab.Leave += txtCodeHesab_Leave;
            laNameHesab.Name = "laNameHesab";
            laNameHesab.Location = new Point(10, 6);
            laNameHesab.Size = new Size(290, 22);
            paHesab.Name = "paHesab";
            paHesab.Dock = DockStyle.Top;
            paHesab.Height = 34;
            paHesab.Controls.Add(laCodeHesab);
            paHesab.Controls.Add(txtCodeHesab);
            paHesab.Controls.Add(laNameHesab);

            // tLPanelLevelAfloat
            ucLevel.Name = "ucLevel";
            ucLevel.Dock = DockStyle.Fill;
            tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            tLPanelLevelAfloat.Dock = DockStyle.Fill;
            tLPanelLevelAfloat.Controls.Add(ucLevel);

            // paAll
            paAll.Name = "paAll";
            paAll.Dock = DockStyle.Fill;
            paAll.Controls.Add(tLPanelLevelAfloat);
            paAll.Controls.Add(paHesab);
            paAll.Controls.Add(paCodeGorouhKala);
            paAll.Controls.Add(paListAnbar);
            paAll.Controls.Add(paAnbar);
            paAll.Controls.Add(paFactorType_2);
            paAll.Controls.Add(paFactorType);
            paAll.Controls.Add(paDate);

            // gpMain
            gpMain.Name = "gpMain";
            gpMain.Dock = DockStyle.Fill;
            gpMain.Controls.Add(paAll);

            // frmGetBuySaleReport
            ClientSize = new Size(520, 460);
            Controls.Add(gpMain);
            Controls.Add(paBtn);
            Name = "frmGetBuySaleReport";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmGetBuySaleReport_Load;
            ResumeLayout(false);
        }
    }
}
