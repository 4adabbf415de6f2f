/*
 * Collects a date range, opening and closing inventory values and report options, then builds a
 * data table and passes it to the Crystal report runner. The radio-button handlers set Calmojodi,
 * and SetMojodiye_Aval_Payan_Dore later reads it, so the pricing choice must be made before the
 * inventory is recomputed. SetMojodiye_Aval_Payan_Dore fills the inventory lists and can write
 * computed amounts back into the text boxes. BtnOK_Click then re-reads those boxes. It picks one
 * of two report paths from sReportType: GetSoratSoodVaIzian or TarazeAzmayeshi1. Either path stops
 * without a report when the table comes back null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using DataBaseControlers;
using System.Data;
using Facets;
using PosInterface;

namespace Elsanex
{
    public partial class frmSoratSoodVaZiyan1 : Amin8Form
    {
        #region Designer

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel groupBox1;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel label3;
        private UserControls.UCLabel label2;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton BtnOK;
        private Amin8TextBox txtTaTarikh;
        private Amin8TextBox txtMojodiyeAvalDore;
        private Amin8TextBox txtMojodiyePayanDore;
        private UserControls.NewUCGroupPanel GPnlMojodi;
        private UserControls.MyRadioButton RBtnAuto;
        private UserControls.MyRadioButton RBtnDasti;
        private UserControls.NewUCGroupPanel amin8GroupPanel2;
        private UserControls.NewUCGroupPanel GPanelType;
        private UserControls.MyRadioButton RBtnLastPrice;
        private UserControls.MyRadioButton RBtnMoadleKharid;
        private UCMojodi ucMojodi1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private UserControls.MyRadioButton RBtnPattern;
        private System.Windows.Forms.Panel panel5;
        private Amin8TextBox txtAzTarikh;
        private UserControls.UCLabel amin8Label1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private UserControls.MyRadioButton RBtnFilter;
        private UserControls.MyRadioButton RBtnFirst;
        private UserControls.MyCheckBox ckLevel3;
        private UserControls.MyCheckBox ckLevel2;
        private UserControls.MyCheckBox ckLevel1;
        private System.Windows.Forms.Panel pnlWithSerialKala2;
        private UserControls.MyCheckBox ckSeriall;
        private UserControls.MyCheckBox ckLevel;
        private System.Windows.Forms.TableLayoutPanel tLPnlWithLevel;
        private System.Windows.Forms.Panel pnlWithOutCostCodeHesab;
        private UserControls.MyCheckBox ChBoxWithOutCostCodeHesab;
        private System.Windows.Forms.Panel panel9;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and wires the handlers. The constructor calls it before anything
        /// else because every control field is null until then.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.label5 = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.ucLevel = new Amin8LevelAfloat();
            this.btnExit = new UserControls.UCButton();
            this.BtnOK = new UserControls.UCButton();
            this.txtTaTarikh = new Amin8TextBox();
            this.txtMojodiyeAvalDore = new Amin8TextBox();
            this.txtMojodiyePayanDore = new Amin8TextBox();
            this.GPnlMojodi = new UserControls.NewUCGroupPanel();
            this.RBtnAuto = new UserControls.MyRadioButton();
            this.RBtnDasti = new UserControls.MyRadioButton();
            this.amin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.GPanelType = new UserControls.NewUCGroupPanel();
            this.RBtnLastPrice = new UserControls.MyRadioButton();
            this.RBtnMoadleKharid = new UserControls.MyRadioButton();
            this.ucMojodi1 = new UCMojodi();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RBtnPattern = new UserControls.MyRadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtAzTarikh = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.RBtnFilter = new UserControls.MyRadioButton();
            this.RBtnFirst = new UserControls.MyRadioButton();
            this.ckLevel3 = new UserControls.MyCheckBox();
            this.ckLevel2 = new UserControls.MyCheckBox();
            this.ckLevel1 = new UserControls.MyCheckBox();
            this.pnlWithSerialKala2 = new System.Windows.Forms.Panel();
            this.ckSeriall = new UserControls.MyCheckBox();
            this.ckLevel = new UserControls.MyCheckBox();
            this.tLPnlWithLevel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlWithOutCostCodeHesab = new System.Windows.Forms.Panel();
            this.ChBoxWithOutCostCodeHesab = new UserControls.MyCheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            this.txtTaTarikh.Leave += new EventHandler(this.txtTaTarikh_Leave);
            this.RBtnFilter.CheckedChanged += new EventHandler(this.RBtnFilter_CheckedChanged);
            this.RBtnDasti.CheckedChanged += new EventHandler(this.RBtnDasti_CheckedChanged);
            this.RBtnMoadleKharid.CheckedChanged += new EventHandler(this.RBtnMoadleKharid_CheckedChanged);
            this.RBtnLastPrice.CheckedChanged += new EventHandler(this.RBtnLastPrice_CheckedChanged);
            this.RBtnPattern.CheckedChanged += new EventHandler(this.RBtnPattern_CheckedChanged);
            this.ckLevel.CheckedChanged += new EventHandler(this.ck_CheckedChanged);
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.btnExit);
            this.Name = "frmSoratSoodVaZiyan1";
            this.ResumeLayout(false);
        }

        #endregion Designer

        #region Fields

        /// <summary>
        /// Backing fields for the AzTarikh, TaTarikh, TableLevelAfloat and TitleLevelAfloat
        /// properties.
        /// </summary>
        private string _AzTarikh;
        private string _TaTarikh;
        private string _TableLevelAfloat;
        private string _TitleLevelAfloat;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Applies the option flags straight to controls. ShowWithOutCostCodeHesab sets the panel's
        /// visibility. Title is used both as the group caption and as TitleLevelAfloat.
        /// </summary>
        public frmSoratSoodVaZiyan1(EnSetrr pESetrr, user pCurrentUsers,
            bool IsDaemi, int Mojodi1, int Mojodi2,
            string Title = "صورت سود و زيان", bool ShowWithOutCostCodeHesab = false, bool WithDetailsPricePayanDore = false)
        {
            InitializeComponent();

            // The parameter drives the panel directly. The ShowWithOutCostCodeHesab property is
            // not assigned here.
            this.pnlWithOutCostCodeHesab.Visible = ShowWithOutCostCodeHesab;
            this.groupBox1.Text = Title;

            this.SStatus = pESetrr;
            this.CurrentUsers = pCurrentUsers;

            this.IsDaemi = IsDaemi;
            this._TitleLevelAfloat = Title;

            this.WithDetailsPricePayanDore = WithDetailsPricePayanDore;

            // Starts the level panels in step with the current check states. ck_CheckedChanged and
            // RBtnFilter_CheckedChanged keep them in step afterwards.
            this.GPnlMojodi.Visible = this.ckLevel.Checked;
            this.GPnlMojodi.Width = 120;
            this.Load += new EventHandler(frmSoratSoodVaZiyan1_Load);
            this.tLPnlWithLevel.Visible = this.RBtnFilter.Checked;

            this.disposer.AddForClosing(UtilitiesElsanex.ERepository);
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Read live from the check box, so it reflects the state at the moment of reading, not at
        /// OK time.
        /// </summary>
        public bool WithOutCostCodeHesab => this.ChBoxWithOutCostCodeHesab.Checked;
        public bool ShowWithOutCostCodeHesab { get; set; }
        public bool WithDetailsPricePayanDore { get; set; }
        public string AzTarikh
        {
            get { return this._AzTarikh; }
            set { this._AzTarikh = value; }
        }
        public string TaTarikh
        {
            get { return this._TaTarikh; }
            set { this._TaTarikh = value; }
        }
        public List<clsViewMojoudiAdvance> lstMojoudiAdvanceAvalDore { get; set; }
        public Decimal MojodiyeAvalDore { get; set; }
        public List<clsViewMojoudiAdvance> lstMojoudiAdvancePayanDore { get; set; }
        public List<clsViewMojoudiAdvance> lstMojoudiAdvancePayanDoreMahsol { get; set; }
        public List<clsViewMojoudiAdvance> lstMojoudiAdvancePayanDoreMavad { get; set; }
        public Decimal MojodiyePayanDore { get; set; }
        public Decimal MojodiyePayanDoreMavad { get; set; }
        public Decimal MojodiyePayanDoreMahsol { get; set; }
        /// <summary>
        /// The setter also ticks the matching level check box. Any value other than the three group
        /// table keys falls back to ckLevel1. Boxes that are already checked are never cleared
        /// here.
        /// </summary>
        public string TableLevelAfloat
        {
            get { return this._TableLevelAfloat; }
            set
            {
                this._TableLevelAfloat = value;
                switch (this._TableLevelAfloat)
                {
                    case Keys.KeyTableNameProductGroup1:
                        this.ckLevel1.Checked = true;
                        break;
                    case Keys.KeyTableNameProductGroup2:
                        this.ckLevel2.Checked = true;
                        break;
                    case Keys.KeyTableNameProductGroup3:
                        this.ckLevel3.Checked = true;
                        break;
                    default:
                        this.ckLevel1.Checked = true;
                        break;
                }
            }
        }
        public string TitleLevelAfloat => this._TitleLevelAfloat;
        /// <summary>
        /// Returns "1" whenever ckLevel is unchecked, whatever ucLevel holds.
        /// </summary>
        public string codeLevelAfloat => this.ckLevel.Checked ? this.ucLevel.codeLevelAfloat : "1";
        /// <summary>
        /// Both WithKala2 and WithSerial are fixed at true and ignore ckSeriall and
        /// pnlWithSerialKala2.
        /// </summary>
        public bool WithKala2 => true;
        public bool WithSerial => true;
        public bool Level1 => this.ckLevel1.Checked;
        public bool Level2 => this.ckLevel2.Checked;
        public bool Level3 => this.ckLevel3.Checked;
        public bool IsDaemi { get; set; }
        private bool AzTaTarikh => this.RBtnFilter.Checked;
        /// <summary>
        /// Stays non until one of the three pricing radio buttons is checked. While it is non,
        /// SetMojodiye_Aval_Payan_Dore skips the automatic calculation.
        /// </summary>
        private EnCalculateMojodiye Calmojodi { get; set; }

        public List<Decimal> ListCostproducts { get; set; }

        #endregion Properties

        #region Enum

        /// <summary>
        /// Each value other than non is set by exactly one radio button: معدل by RBtnMoadleKharid,
        /// اخرین by RBtnLastPrice and الگو by RBtnPattern.
        /// </summary>
        private enum EnCalculateMojodiye
        {
            non,
            معدل,
            اخرین,
            الگو
        }

        #endregion Enum

        #region Event

        /// <summary>
        /// On load, ucMojodi1.Mojodi1 is taken from MojodiDKomak.Mojodi1.IsTrue(0).
        /// RBtnDasti_CheckedChanged resets it to the same expression.
        /// </summary>
        private void frmSoratSoodVaZiyan1_Load(object sender, EventArgs e) => this.ucMojodi1.Mojodi1 = (MojodiDKomak.Mojodi1.IsTrue(0));


        /// <summary>
        /// Leaving the end-date box recomputes both inventory values, so they follow the newest
        /// date.
        /// </summary>
        private void txtTaTarikh_Leave(object sender, EventArgs e) => this.SetMojodiye_Aval_Payan_Dore();

        private void RBtnFilter_CheckedChanged(object sender, EventArgs e) =>
            this.tLPnlWithLevel.Visible = this.RBtnFilter.Checked;

        /// <summary>
        /// Checking RBtnDasti hides the cost-code option and zeroes Mojodi1. Unchecking it
        /// recomputes the inventory and shows the panel again, even if the constructor had hidden
        /// it.
        /// </summary>
        private void RBtnDasti_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBtnDasti.Checked)
            {
                this.pnlWithOutCostCodeHesab.Visible = false;
                this.ucMojodi1.Mojodi1 = (0);
            }
            else
            {
                this.SetMojodiye_Aval_Payan_Dore();
                this.pnlWithOutCostCodeHesab.Visible = true;
                this.ucMojodi1.Mojodi1 = (MojodiDKomak.Mojodi1.IsTrue(0));
            }
        }

        /// <summary>
        /// These three handlers act only on the button being checked. The one being unchecked does
        /// nothing, so the last checked button wins.
        /// </summary>
        private void RBtnMoadleKharid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBtnMoadleKharid.Checked)
                this.Calmojodi = EnCalculateMojodiye.معدل;
        }

        private void RBtnLastPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBtnLastPrice.Checked)
                this.Calmojodi = EnCalculateMojodiye.اخرین;
        }

        private void RBtnPattern_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RBtnPattern.Checked)
                this.Calmojodi = EnCalculateMojodiye.الگو;
        }

        /// <summary>
        /// Shared by ckLevel; the inventory group panel follows its checked state.
        /// </summary>
        private void ck_CheckedChanged(object sender, EventArgs e)
        {
            this.GPnlMojodi.Visible = this.ckLevel.Checked;
        }

        /// <summary>
        /// Reads the dates and amounts again at click time, so edits made after the last recompute
        /// are used.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.AzTarikh = this.txtAzTarikh.nDate;
            this.TaTarikh = this.txtTaTarikh.nDate;
            this.MojodiyeAvalDore = this.txtMojodiyeAvalDore.IntText;
            this.MojodiyePayanDore = this.txtMojodiyePayanDore.IntText;

            switch (this.sReportType)
            {
                case EnReportType.سود_و_زیان:
                {
                    // For a non-permanent report where neither RBtnDasti nor RBtnFirst is checked,
                    // ListCostproducts starts as an empty list before the table is built.
                    if (!this.IsDaemi && !this.RBtnDasti.Checked && !this.RBtnFirst.Checked)
                        this.ListCostproducts = new List<decimal>();

                    var MainTabl = this.GetSoratSoodVaIzian();
                    // A null table ends the case without adding a table or running a report.
                    if (MainTabl == null)
                        break;

                    this.ERepository.CrystalReport_AddTable(MainTabl); // اضافه کردن جدول مورد نظر به لیست جداول

                    RunReport(ReportName: this.ReportName, AddRecordSelectionFormula: true, Title: this.LTitle, Orientation: 2,
                        AddColumnSortIfFieldExists: false, AddColumnSortOrder: true, OnlySetPageSetup: true);

                    break;
                }

                case EnReportType.تراز_آزمایشی:
                {
                    EnTarazAzmayeshi sType;

                    if (this.IsDaemi)
                    {
                        // Dasti maps to Kol_Moin_B, First to Kol_Moin_B_M and anything else to
                        // Filter. This choice is the same in both branches; only ReportName and
                        // LTitle depend on IsDaemi.
                        sType = this.RBtnDasti.Checked ? EnTarazAzmayeshi.Kol_Moin_B : this.RBtnFirst.Checked ? EnTarazAzmayeshi.Kol_Moin_B_M : EnTarazAzmayeshi.Filter;

                        this.ReportName = this.RBtnDasti.Checked ? "rptTarazAzmayeshiKolMoin1Daemi" : this.RBtnFirst.Checked ? "rptTarazAzmayeshiKolMoinMojodiDaemi" : "rptTarazAzmayeshiKolMoinMojodiDaemiFilter";
                        this.LTitle = "تراز ازمایشی کل و معین";
                    }
                    else
                    {
                        sType = this.RBtnDasti.Checked ? EnTarazAzmayeshi.Kol_Moin_B : this.RBtnFirst.Checked ? EnTarazAzmayeshi.Kol_Moin_B_M : EnTarazAzmayeshi.Filter;

                        this.ReportName = this.RBtnDasti.Checked ? "rptTarazAzmayeshiKolMoin1" : this.RBtnFirst.Checked ? "rptTarazAzmayeshiKolMoinMojodiMovaghat" : "rptTarazAzmayeshiKolMoinMojodiMovaghatFilter";
                        this.LTitle = "تراز ازمایشی کل و معین موقت";
                    }

                    var MainTabl = this.TarazeAzmayeshi1(sType);
                    if (MainTabl == null)
                        break;
                    // An empty table is reported to the user as an error and no report runs,
                    // unlike the null case, which ends silently.
                    if (MainTabl.Rows.Count == 0)
                    {
                        Messages_Error("جهت محاسبه تراز آزمایشی دوره ای ابتدا محاسبه تراز آزمایشی انجام شده و دوره ثبت گردد.");
                        break;
                    }

                    this.ERepository.CrystalReport_AddTable(MainTabl); // اضافه کردن جدول مورد نظر به لیست جداول

                    RunReport(ReportName: this.ReportName, AddRecordSelectionFormula: true, AddColumnSortIfFieldExists: false, AddColumnSortOrder: true,
                        Title: this.LTitle, Orientation: 2, OnlySetPageSetup: true);

                    break;
                }
            }
        }

        /// <summary>
        /// Exits through DoExit so the settings are saved before closing.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) => this.DoExit();

        #endregion Event

        #region Method

        /// <summary>
        /// With Shift held, focus first steps back one control and then forward one. Without Shift,
        /// only the forward step runs.
        /// </summary>
        private void EvaluateForm()
        {
            this.SelectPreviousControl();
            this.SelectNextControl();
        }

        private void SelectPreviousControl()
        {
            // Tests the Shift bit of the current modifier mask, so Shift combined with other
            // modifiers still counts.
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != System.Windows.Forms.Keys.Shift) return;
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
        }

        private void SelectNextControl()
        {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// Lays the form out at a fixed width of 650. The exit button sits at 540 and OK at 415.
        /// </summary>
        private void reSizeForm()
        {
            this.Width = 650;
            this.Height = this.groupBox1.Height + 50;
            new mReSize().reSizeControl(this, true);
            this.spButtons1.Top = this.groupBox1.Height + 20;
            this.btnExit.Left = 650 - 110;
            this.BtnOK.Left = 650 - 235;
            this.CenterToParent();
            // This overrides CenterToParent by centering on _FormReactngle. For example, Right
            // 1300 and Width 650 give x = 650 - 325 = 325.
            var formReactngle = _FormReactngle;
            this.Location = new System.Drawing.Point((formReactngle.Right / 2) - (this.Width / 2),
                (formReactngle.Bottom / 2) - (this.Height / 2));
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Close is queued with BeginInvoke, so it runs after the current click handler returns
        /// rather than inside it.
        /// </summary>
        private void DoExit()
        {
            this.SaveFormSetting();
            System.Windows.Forms.MethodInvoker DGetRes = this.Close;
            this.BeginInvoke(DGetRes);
        }

        /// <summary>
        /// The start-date box and its label are shown and enabled only in filter mode.
        /// </summary>
        private void AzTarikhEnabled()
        {
            this.txtAzTarikh.Enabled = this.RBtnFilter.Checked;
            this.txtAzTarikh.Visible = this.RBtnFilter.Checked;
            this.amin8Label1.Visible = this.RBtnFilter.Checked;
        }

        /// <summary>
        /// Recomputes the opening and closing inventory. Each amount is first taken from its text
        /// box and then refined by the calls below. The final lines split the closing list by item,
        /// so lstMojoudiAdvancePayanDore must be a list by then.
        /// </summary>
        private void SetMojodiye_Aval_Payan_Dore()
        {
            this.AzTarikh = this.txtAzTarikh.nDate;
            this.TaTarikh = this.txtTaTarikh.nDate;
            this.MojodiyeAvalDore = this.txtMojodiyeAvalDore.IntText;
            this.MojodiyePayanDore = this.txtMojodiyePayanDore.IntText;

            // Automatic pricing applies only when the combo box is on index 1.
            var aMojoudi1 = this.ucMojodi1.ComboBox.SelectedIndex == 1;
            // The opening result is discarded; only the effect on txtMojodiyeAvalDore and the
            // opening list is kept.
            _ = clsMojoodySetrresh.sGetMojodisetrresht_Advance(false, this.AzTarikh, txtMojodiyeAvalDore, lstMojoudiAdvanceAvalDore);
            // Without an end date, the closing amount and list stay as they were.
            if (this.TaTarikh != null)
            {
                var MojodyPayanDore = clsMojoodySetrresh.sGetMojodisetrresht_Advance(false, this.TaTarikh, this.txtMojodiyePayanDore, lstMojoudiAdvancePayanDore,
                    Database.Tgoods, null, 0, false);
                // A negative closing result clears both the closing amount and its list.
                if (MojodyPayanDore < 0)
                {
                    this.MojodiyePayanDore = 0;
                    this.lstMojoudiAdvancePayanDore = new List<clsViewMojoudiAdvance>();
                }
            }

            // Only a pricing method other than non, together with combo index 1, triggers the
            // calculation from the goods table.
            if (aMojoudi1 && this.Calmojodi != EnCalculateMojodiye.non)
            {
                var sMunfirdKala = Database.Tgoods.ToList(typeGood: 1);
                var TotalMojodi = sMunfirdKala.Sum(z => z.Mojoodi);
                // A positive amount typed by the user is kept. Only zero or negative amounts are
                // replaced.
                if (this.MojodiyeAvalDore <= 0)
                {
                    this.lstMojoudiAdvanceAvalDore.Clear();
                    // اخرین sums FiAvalieye × Mojoodi, and الگو sums CostPattern × Mojoodi.
                    // Math.Abs turns a negative total positive, and an empty goods list gives 0.
                    if (this.Calmojodi == EnCalculateMojodiye.اخرین)
                        this.MojodiyeAvalDore = Math.Abs(sMunfirdKala.Select(z => z.FiAvalieye * z.Mojoodi).DefaultIfEmpty().Sum());
                    else if (this.Calmojodi == EnCalculateMojodiye.الگو)
                        this.MojodiyeAvalDore = Math.Abs(sMunfirdKala.Select(z => z.CostPattern * z.Mojoodi).DefaultIfEmpty().Sum());
                    else
                    {
                        // معدل gives a quantity-weighted average price, not a total. For example,
                        // prices 10 × 2 and 20 × 3 give (20 + 60) / 5 = 16. When the total
                        // quantity is zero, the result is set to 0 to avoid dividing by zero.
                        if (TotalMojodi != 0)
                            this.MojodiyeAvalDore = Math.Abs(sMunfirdKala.Select(z => z.FiAvalieye * z.Mojoodi).Sum() / TotalMojodi);
                        else
                            this.MojodiyeAvalDore = 0;
                    }
                    // Written back so that BtnOK_Click, which reads the text box, sees the
                    // computed value.
                    this.txtMojodiyeAvalDore.IntText = this.MojodiyeAvalDore;
                }
                // The closing amount follows the same three rules as the opening amount above.
                if (this.MojodiyePayanDore <= 0)
                {
                    this.lstMojoudiAdvancePayanDore.Clear();
                    if (this.Calmojodi == EnCalculateMojodiye.اخرین)
                        this.MojodiyePayanDore = Math.Abs(sMunfirdKala.Select(z => z.FiAvalieye * z.Mojoodi).Sum());
                    else if (this.Calmojodi == EnCalculateMojodiye.الگو)
                        this.MojodiyePayanDore = Math.Abs(sMunfirdKala.Select(z => z.CostPattern * z.Mojoodi).DefaultIfEmpty().Sum());
                    else
                    {
                        if (TotalMojodi != 0)
                            this.MojodiyePayanDore = Math.Abs(sMunfirdKala.Select(z => z.FiAvalieye * z.Mojoodi).Sum() / TotalMojodi);
                        else
                            this.MojodiyePayanDore = 0;
                    }
                    this.txtMojodiyePayanDore.IntText = this.MojodiyePayanDore;
                }
            }

            // The two filters are complements. Items whose Guid_Kala is one of the two material
            // GUIDs go to Mavad, and all others go to Mahsol.
            this.lstMojoudiAdvancePayanDoreMahsol = this.lstMojoudiAdvancePayanDore.Where(z => z.Guid_Kala != Elsanex.Query.SqlGuidKalaMavadAvalieh && z.Guid_Kala != Elsanex.Query.SqlGuidKalaMavadYadakhteh).ToList();
            this.lstMojoudiAdvancePayanDoreMavad = this.lstMojoudiAdvancePayanDore.Where(z => z.Guid_Kala == Elsanex.Query.SqlGuidKalaMavadAvalieh || z.Guid_Kala == Elsanex.Query.SqlGuidKalaMavadYadakhteh).ToList();
        }

        /// <summary>
        /// Enables or disables both inventory amount boxes together.
        /// </summary>
        private void SetTxtEnable(bool Value)
        {
            this.txtMojodiyeAvalDore.Enabled = Value;
            this.txtMojodiyePayanDore.Enabled = Value;
        }

        /// <summary>
        /// Adds three decimal price columns. Adding a column name the table already has throws, so
        /// this can run only once per table. Rows matching one of the six listed group codes copy
        /// PriceSell into all three columns. All other rows leave them null.
        /// </summary>
        private void AddColumnPrice(DataTable dt)
        {
            dt.Columns.Add("PriceMG", typeof(decimal));
            dt.Columns.Add("PriceLP", typeof(decimal));
            dt.Columns.Add("Price", typeof(decimal));
            {
                var withBlock = dt;
                foreach (DataRow _mItem in withBlock.Rows)
                {
                    // The code is converted to an int and then back to a string, so it is compared
                    // with the Codes constants in text form, e.g. 12 becomes "12".
                    var _TyepeTableCode = _mItem["TypeTableCode"].ToInt();
                    if (new[] { Codes.Group_Forosh, Codes.GroupAlert_Forosh, Codes.GroupShortAlert_Forosh, Codes.GroupMarjooee_Forosh, Codes.GroupShortMarjooee_Forosh, Codes.GroupBarkashtbazargani }.Contains(_TyepeTableCode + ""))
                    {
                        _mItem["PriceMG"] = _mItem["PriceSell"];
                        _mItem["PriceLP"] = _mItem["PriceSell"];
                        _mItem["Price"] = _mItem["PriceSell"];
                    }
                }
            }
        }

        /// <summary>
        /// Passes the short date format and the start of the current year to the end-date box's
        /// BeforeEnter.
        /// </summary>
        private void SetMinMaxDate()
        {
            this.txtTaTarikh.BeforeEnter(System.Windows.Forms.DateTimePickerFormat.Short, DateTime.Now.BeginningOfYear());
        }

        /// <summary>
        /// Each entry lists the modifier keys, then the key, then the handler: Ctrl+P for print,
        /// Ctrl+Shift+R for the data table view and Ctrl+Shift+D for the designer.
        /// </summary>
        private void DefineKey()
        {
            this.ccKeyItems.AddRange(new object[]
            {
                new object[]{System.Windows.Forms.Keys.Control, System.Windows.Forms.Keys.P, new EventHandler(printToolStripMenuItem_Click)},
                new object[]{System.Windows.Forms.Keys.Control, System.Windows.Forms.Keys.Shift, System.Windows.Forms.Keys.R, new EventHandler(dataTableViewToolStripMenuItem_Click)},
                new object[]{System.Windows.Forms.Keys.Control, System.Windows.Forms.Keys.Shift, System.Windows.Forms.Keys.D, new EventHandler(designerToolStripMenuItem_Click)},
            });
        }

        #endregion Method
    }
}
