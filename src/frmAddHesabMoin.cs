/*
 * Collects and stores a subsidiary account that sits under a general account code. The data covers
 * title, classification, credit ceiling, registration number, agreed amount, picture, bank
 * accounts and floating levels. Load wires the handlers, fills the combo boxes from enums, and
 * then either loads the existing record (Edit) or resets fields to ClsFunctions defaults. btnEslah
 * validates, checks for a duplicate code, inserts through objDBHesab, saves the picture and adds
 * shared credit-ceiling rows, while btnRad (Edit only) updates the account and its blocked-cheque
 * rows. DialogResult starts as Cancel, and DoExit turns anything but OK into No before starting
 * the fade-out timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Form for adding or editing a subsidiary account under a general account. The mode comes from
    /// _ESetrr, and DialogResult is OK only after a successful save.
    /// </summary>
    public partial class frmAddHesabMoin : Elsanex.Amin8Form
    {
        #region InitializeComponent

        /// <summary>
        /// Holds designer components. Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Amin8DataGridView dgv;
        private UserControls.UCButton btnRad;
        private UserControls.UCButton btnGhabol;
        private UserControls.UCButton btnEslah;
        private Amin8TextBox atxtNameMoin;
        private Amin8TextBox mtxtCodeKol;
        private UserControls.UCLabel laCodeKol;
        private UserControls.UCLabel laNameMoin;
        private UserControls.MyCheckBox ch2;
        private UserControls.UCLabel labNameKol;
        private Amin8TextBox mtxtCodeMoin;
        private UserControls.UCLabel laCodeMoin;
        private UserControls.UCButton btnSelectPicture;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private UserControls.MyComboBox comMahHesab;
        private UserControls.UCLabel amin8Label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UserControls.UCLabel labDetailHesab;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel label2;
        private UserControls.UCButton btnLevelAfloat;
        private UserControls.UCLabel labMahHesab;
        private UserControls.UCLabel amin8Label1;
        private UserControls.NewUCGroupPanel gb2;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCButton btnHazfPicture;
        private UserControls.UCButton BtnBankAccount;
        private UserControls.MyComboBox CmBoxTypDude;
        private UserControls.UCLabel ucLabel2;
        private Amin8TextBox TxtFatherName;
        private UserControls.UCLabel ucLabel3;
        private System.Windows.Forms.Panel panel6;
        private UserControls.MyComboBox CmBoxSaghfEtbar;
        private UserControls.UCLabel ucLabel5;
        private System.Windows.Forms.Panel pnlSaghfEtbar;
        private Amin8TextBox mtxtSaghfEtbar;
        private UserControls.UCLabel laSaghfAtbar;
        private UserControls.MyComboBox CmBoxDefaultPricc;
        private UserControls.UCLabel ucLabel6;
        private Amin8TextBox txtHesabRole;
        private System.Windows.Forms.Panel pnlPlight;
        private UserControls.MyCheckBox ChBoxPlight;
        private UserControls.UCLabel LabTopicDatePlight;
        private Amin8TextBox txtDatePlight;
        private UserControls.UCLabel laMablagTavafogi;
        private UserControls.UCLabel ucLabel7;
        private Amin8TextBox mtxtMablagTavafogi;
        private Amin8TextBox mtxtShSabt;
        private UserControls.UCLabel laShSabt;
        private System.Windows.Forms.Panel panel3;
        private UserControls.UCButton btnPhon;
        private Amin8TextBox TxtDepartment;
        private UserControls.UCLabel ucLabel1;
        private Amin8TextBox TxtContractID;
        private UserControls.UCLabel ucLabel4;

        /// <summary>
        /// Releases the container only on an explicit dispose; the finalizer path (disposing false)
        /// goes straight to the base class.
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
        /// Creates every control and nests the credit-ceiling and plate controls inside
        /// pnlSaghfEtbar and pnlPlight. Toggling a panel's Visible therefore shows or hides its
        /// whole group. Only four handlers are attached here; Load attaches the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgv = new Amin8DataGridView();
            this.btnRad = new UserControls.UCButton();
            this.btnGhabol = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.atxtNameMoin = new Amin8TextBox();
            this.mtxtCodeKol = new Amin8TextBox();
            this.laCodeKol = new UserControls.UCLabel();
            this.laNameMoin = new UserControls.UCLabel();
            this.ch2 = new UserControls.MyCheckBox();
            this.labNameKol = new UserControls.UCLabel();
            this.mtxtCodeMoin = new Amin8TextBox();
            this.laCodeMoin = new UserControls.UCLabel();
            this.btnSelectPicture = new UserControls.UCButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.comMahHesab = new UserControls.MyComboBox();
            this.amin8Label4 = new UserControls.UCLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labDetailHesab = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.btnLevelAfloat = new UserControls.UCButton();
            this.labMahHesab = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.gb2 = new UserControls.NewUCGroupPanel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHazfPicture = new UserControls.UCButton();
            this.BtnBankAccount = new UserControls.UCButton();
            this.CmBoxTypDude = new UserControls.MyComboBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.TxtFatherName = new Amin8TextBox();
            this.ucLabel3 = new UserControls.UCLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.CmBoxSaghfEtbar = new UserControls.MyComboBox();
            this.ucLabel5 = new UserControls.UCLabel();
            this.pnlSaghfEtbar = new System.Windows.Forms.Panel();
            this.mtxtSaghfEtbar = new Amin8TextBox();
            this.laSaghfAtbar = new UserControls.UCLabel();
            this.CmBoxDefaultPricc = new UserControls.MyComboBox();
            this.ucLabel6 = new UserControls.UCLabel();
            this.txtHesabRole = new Amin8TextBox();
            this.pnlPlight = new System.Windows.Forms.Panel();
            this.ChBoxPlight = new UserControls.MyCheckBox();
            this.LabTopicDatePlight = new UserControls.UCLabel();
            this.txtDatePlight = new Amin8TextBox();
            this.laMablagTavafogi = new UserControls.UCLabel();
            this.ucLabel7 = new UserControls.UCLabel();
            this.mtxtMablagTavafogi = new Amin8TextBox();
            this.mtxtShSabt = new Amin8TextBox();
            this.laShSabt = new UserControls.UCLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPhon = new UserControls.UCButton();
            this.TxtDepartment = new Amin8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.TxtContractID = new Amin8TextBox();
            this.ucLabel4 = new UserControls.UCLabel();

            this.pnlSaghfEtbar.Controls.Add(this.mtxtSaghfEtbar);
            this.pnlSaghfEtbar.Controls.Add(this.laSaghfAtbar);

            this.pnlPlight.Controls.Add(this.ChBoxPlight);
            this.pnlPlight.Controls.Add(this.LabTopicDatePlight);
            this.pnlPlight.Controls.Add(this.txtDatePlight);

            this.atxtNameMoin.Enter += new System.EventHandler(this.atxtNameMoin_Enter);
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);

            this.Controls.Add(this.dgv);
            this.Controls.Add(this.btnRad);
            this.Controls.Add(this.btnGhabol);
            this.Controls.Add(this.btnEslah);
            this.Controls.Add(this.atxtNameMoin);
            this.Controls.Add(this.mtxtCodeKol);
            this.Controls.Add(this.laCodeKol);
            this.Controls.Add(this.laNameMoin);
            this.Controls.Add(this.ch2);
            this.Controls.Add(this.labNameKol);
            this.Controls.Add(this.mtxtCodeMoin);
            this.Controls.Add(this.laCodeMoin);
            this.Controls.Add(this.btnSelectPicture);
            this.Controls.Add(this.comMahHesab);
            this.Controls.Add(this.amin8Label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labDetailHesab);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnLevelAfloat);
            this.Controls.Add(this.labMahHesab);
            this.Controls.Add(this.amin8Label1);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.newAmin8GroupPanel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnHazfPicture);
            this.Controls.Add(this.BtnBankAccount);
            this.Controls.Add(this.CmBoxTypDude);
            this.Controls.Add(this.ucLabel2);
            this.Controls.Add(this.TxtFatherName);
            this.Controls.Add(this.ucLabel3);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.CmBoxSaghfEtbar);
            this.Controls.Add(this.ucLabel5);
            this.Controls.Add(this.pnlSaghfEtbar);
            this.Controls.Add(this.CmBoxDefaultPricc);
            this.Controls.Add(this.ucLabel6);
            this.Controls.Add(this.txtHesabRole);
            this.Controls.Add(this.pnlPlight);
            this.Controls.Add(this.laMablagTavafogi);
            this.Controls.Add(this.ucLabel7);
            this.Controls.Add(this.mtxtMablagTavafogi);
            this.Controls.Add(this.mtxtShSabt);
            this.Controls.Add(this.laShSabt);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnPhon);
            this.Controls.Add(this.TxtDepartment);
            this.Controls.Add(this.ucLabel1);
            this.Controls.Add(this.TxtContractID);
            this.Controls.Add(this.ucLabel4);

            this.Name = "frmAddHesabMoin";
            this.Load += new System.EventHandler(this.frmAddHesabMoin_Load);
            this.Shown += new System.EventHandler(this.frmAddHesabMoin_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddHesabMoin_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAddHesabMoin_FormClosed);
        }
        #endregion
        #region Private Fields

        /// <summary>
        /// Data context handed to DBSelectContext.GetUseConcourse in btnPhon_Click when no
        /// concourse list was supplied.
        /// </summary>
        DataBaseControlers.LinqDataBaseDataContext DB;
        long Event_ID;

        /// <summary>
        /// When set by the caller, btnPhon_Click pushes this phone data into the detail form before
        /// showing it.
        /// </summary>
        private DataBaseControlers.TFTelResult _TFphonebook;


        /// <summary>
        /// When non-null, btnPhon_Click passes this list to the detail form instead of querying
        /// today's records.
        /// </summary>
        List<DataBaseControlers.viewUseConcourse> _listVUseConcourseOriginal;


        /// <summary>
        /// Backing field for EDefaultPricc. The property only stores it, and nothing here syncs it
        /// with CmBoxDefaultPricc.
        /// </summary>
        private Utilities.EnTypePrice _DefaultPricc;
        private Utilities.EnTypePlight _ETypePlight;
        private Utilities.EnEtebarType _ETypeEtbar;

        // Level Afloat
        Utilities.EnSelModeLevel selectAllLevel1;
        /// <summary>
        /// Each level pair (mode plus title list) is filled either from the SelectAllLevel dialog
        /// in btnLevelAfloat_Click or, in Edit mode, by fecthHesab for the one level that CountMah
        /// names.
        /// </summary>
        List<DataBaseControlers.ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL1 = null;
        Utilities.EnSelModeLevel selectAllLevel2;
        List<DataBaseControlers.ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL2 = null;
        Utilities.EnSelModeLevel selectAllLevel3;
        List<DataBaseControlers.ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL3 = null;

        clsDataBase.Selects objSelects;
        /// <summary>
        /// The data helpers are shared instances taken from static getters when the field is
        /// initialised, not created per form.
        /// </summary>
        DataBaseControlers.ClsDBSelectsLevel objDBSelectsLevel = DataBaseControlers.ClsDBSelectsLevel.GetClsDBSelectsLevel();
        DataBaseControlers.ClsDBSelects objDBSelects = DataBaseControlers.ClsDBSelects.Getobject();
        /// <summary>
        /// In Add mode its first element is passed to LastHesabCode, so it must hold at least one
        /// item before Load runs that branch. It is exposed read-only through LastCode_Hesab.
        /// </summary>
        ArrayList m_LastCode_Hesab;

        List<string> ListStrMess;


        DataBaseControlers.clsDBHesab objDBHesab = DataBaseControlers.clsDBHesab.GetclsDBHesab();
        Utilities.clsUtHesab objUTHesab = Utilities.clsUtHesab.GetclsUtHesab();



        DataBaseControlers.clsDBTel objDBTel = DataBaseControlers.clsDBTel.GetclsDBTel();


        clsLevelAfloat objLevelAfloat = clsLevelAfloat.GetclsLevelAfloat();


        /// <summary>
        /// Reused across btnPhon clicks and recreated only when null or already disposed, so its
        /// state carries over between openings.
        /// </summary>
        frmDetailHesab fDetail;
        /// <summary>
        /// Get-only. atxtNameMoin_Enter applies its highlighting and keyboard switch only when this
        /// equals EventTypes.Hesab.
        /// </summary>
        public Utilities.EventTypes EEventTypes { get; }

        /// <summary>
        ///  کل
        /// </summary>
        DataBaseControlers.viewhesab drKol;

        /// <summary>
        /// Result of LastHesabCode, computed once in Load from the selected category and a code
        /// string.
        /// </summary>
        int lastKey;
        System.Data.DataView dv = null;
        string searchExpr;
        string[] searchFields;
        string finalFilter = "";



        public DataBaseControlers.TFTelResult TFphonebook
        {
            get { return _TFphonebook; }
            set { _TFphonebook = value; }
        }
        public List<DataBaseControlers.viewUseConcourse> listVUseConcourseOriginal
        {
            get { return _listVUseConcourseOriginal; }
            set { _listVUseConcourseOriginal = value; }
        }


        decimal parentCode;

        /// <summary>
        /// The getter runs decimal.Parse on the box text, so an empty or non-numeric code throws
        /// FormatException. The setter formats through Value2(13), while the general code uses
        /// Value2(5).
        /// </summary>
        public decimal CodeHesab
        {
            get { return decimal.Parse(mtxtCodeMoin.Text); }
            set { mtxtCodeMoin.Text = value.Value2(13); }
        }
        public string Onvan
        {
            get { return atxtNameMoin.Text; }
            set { atxtNameMoin.Text = value; }
        }
        public Utilities.EnTypeJuridical ETypeJuridical { get; set; }
        public string FatherName
        {
            get { return TxtFatherName.Text; }
            set { TxtFatherName.Text = value; }
        }

        /// <summary>
        /// Same parse and format pattern as CodeHesab, so reading it needs numeric text in
        /// txtHesabRole.
        /// </summary>
        public decimal HesabRole
        {
            get { return decimal.Parse(txtHesabRole.Text); }
            set { txtHesabRole.Text = value.Value2(13); }
        }
        public string Department
        {
            get { return TxtDepartment.Text; }
            set { TxtDepartment.Text = value; }
        }
        public string ContractID
        {
            get { return TxtContractID.Text; }
            set { TxtContractID.Text = value; }
        }

        public Utilities.EnTypePrice EDefaultPricc
        {
            get
            {
                return _DefaultPricc;
            }
            set
            {
                _DefaultPricc = value;
            }
        }

        /// <summary>
        /// Reading has a side effect: an empty box is first set to "0", then the trimmed text is
        /// converted by longAdadFromTextOrMatnFarsi. For example, a blank box ends up showing "0"
        /// and returns the conversion of "0".
        /// </summary>
        public long MablagTavafogi
        {
            get
            {
                if (mtxtMablagTavafogi.Text.Trim() == "")
                    mtxtMablagTavafogi.Text = "0";
                return Utilities.Constants.ClsParamUtilitis.longAdadFromTextOrMatnFarsi(mtxtMablagTavafogi.Text.Trim());
            }
            set
            {
                mtxtMablagTavafogi.Text = value.ToString();
            }
        }
        public string ShSabt
        {
            get { return mtxtShSabt.Text; }
            set { mtxtShSabt.Text = value; }
        }


        /// <summary>
        /// Same empty-to-"0" side effect as MablagTavafogi, applied to the credit-ceiling amount
        /// box.
        /// </summary>
        public long SaghfEtbar
        {
            get
            {
                if (mtxtSaghfEtbar.Text.Trim() == "")
                    mtxtSaghfEtbar.Text = "0";
                return Utilities.Constants.ClsParamUtilitis.longAdadFromTextOrMatnFarsi(mtxtSaghfEtbar.Text.Trim());
            }
            set
            {
                mtxtSaghfEtbar.Text = value.ToString();
            }
        }
        public string DatePlight
        {
            get { return txtDatePlight.Text; }
            set { txtDatePlight.Text = value; }
        }
        public Utilities.EnTypePlight ETypePlight
        {
            get
            {
                return _ETypePlight;
            }
            set
            {
                _ETypePlight = value;
            }
        }
        public Utilities.EnEtebarType ETypeEtbar
        {
            get { return _ETypeEtbar; }
            set { _ETypeEtbar = value; }
        }

        List<DataBaseControlers.hesabbankaccount> listHesabBankAccount;
        /// <summary>
        /// Replaced only when the bank-account dialog returns OK; otherwise the previous list,
        /// possibly null, is kept and passed back to that dialog.
        /// </summary>
        public List<DataBaseControlers.hesabbankaccount> ListAddHesabBankAccount
        {
            get { return listHesabBankAccount; }
            set { listHesabBankAccount = value; }
        }

        // Level Afloat
        public decimal IDMahHesabKol
        {
            // Same parse rule as CodeHesab, but the setter formats to Value2(5).
            get { return decimal.Parse(mtxtCodeKol.Text); }
            set { mtxtCodeKol.Text = value.Value2(5); }
        }
        /// <summary>
        /// Returns the label text that mtxtCodeKol_Leave and fecthHesab fill with the general
        /// account's name.
        /// </summary>
        public string OnvanMahHesabKol
        {
            get
            {
                return laNameMoin.Text;
            }
        }
        public decimal IDMahHesab
        {
            // Parses SelectedValue, so it needs a selected item whose Key is numeric.
            get { return decimal.Parse(comMahHesab.SelectedValue.ToString()); }
            set
            {
                // Looks up the item whose Key equals the value converted to string. If IndexInList
                // gives -1, assigning it clears the combo's selection.
                int SelIndex = OK.DataBaseControlers.Constants.ListMetod.IndexInList(comMahHesab.DataSource, Utilities.Constants.BusinessUtilities.contextConvertDecimalToString(value), "Key");
                comMahHesab.SelectedIndex = SelIndex;
            }
        }
        public string OnvanMahHesab
        {
            get { return comMahHesab.Text; }
        }

        decimal tempCode;
        public ArrayList LastCode_Hesab
        {
            get { return m_LastCode_Hesab; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The order matters: controls must exist before NormalizeForm adjusts them, and the
        /// keyboard-language helper is fetched after that. parentCode is only stored here.
        /// </summary>
        public frmAddHesabMoin(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, decimal parentCode)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();

            // این دستور باید پس از اینیشیالایز قوار گیرد تا خصوصیات و پروپرتی های فرم لود
            // و با بقیه کنترل ها هماهنگ شوند
            NormalizeForm();
            cInputLanguage = clsInputLanguage.GetclsInputLanguage();

            this.parentCode = parentCode;

        }
        #endregion
        #region Events
        private void frmAddHesabMoin_Load(object sender, EventArgs e)
        {
            // Starts as Cancel, so closing the form by any route other than a successful save
            // never reports OK.
            DialogResult = DialogResult.Cancel;

            // These handlers are attached before the combo boxes are filled below. Binding
            // CmBoxTypDude and CmBoxSaghfEtbar can therefore already run their
            // SelectedIndexChanged logic.
            laNameMoin.Enabled = false;

            atxtNameMoin.KeyPress += new KeyPressEventHandler(atxtNameMoin_KeyPress);


            mtxtCodeKol.Leave += new EventHandler(mtxtCodeKol_Leave);
            mtxtCodeMoin.Leave += new EventHandler(mtxtCodeMoin_Leave);

            comMahHesab.Leave += new EventHandler(comMahHesab_Leave);

            CmBoxTypDude.SelectedIndexChanged += new EventHandler(CmBoxTypDude_SelectedIndexChanged);

            CmBoxSaghfEtbar.SelectedIndexChanged += new EventHandler(CmBoxSaghfEtbar_SelectedIndexChanged);

            btnPhon.Click += new EventHandler(btnPhon_Click);

            btnLevelAfloat.Click += new EventHandler(btnLevelAfloat_Click);

            BtnBankAccount.Click += new EventHandler(BtnBankAccount_Click);

            btnSelectPicture.Click += new EventHandler(btnSelectPicture_Click);
            btnHazfPicture.Click += new EventHandler(btnHazfPicture_Click);
            this.MinimumSize = new System.Drawing.Size(500, 500);
            btnGhabol.Focus();
            // Combos are bound first, because isSubPossible, GetHesabDefault and the branch below
            // read comMahHesab.SelectedValue.
            objSelects = clsDataBase.Selects.GetSelects();
            fecthMahHesab();
            fecthTypDude();
            FetchSaghfEtbar();
            FetchDefaultPricc();

            isSubPossible();
            GetHesabDefault();

            // Edit loads the stored record first, so CodeHesab already holds the edited account's
            // code when passed to LastHesabCode.
            if (_ESetrr == Utilities.EnSetrr.Edit)
            {
                fecthHesab();
                // When the category does not allow sub-accounts, 0 is passed as the parent.
                // Otherwise the selected category value is parsed with int.Parse, so its Key must
                // fit an int.
                if (!CheckIsSubPossible(objDBHesab.ISSubPossible(comMahHesab.SelectedValue.ToString())))
                    lastKey = LastHesabCode(0, this.CodeHesab.ToString());
                else
                    lastKey = LastHesabCode(int.Parse(comMahHesab.SelectedValue.ToString()), this.CodeHesab.ToString());
            }
            else
            {
                // Add mode: the code string comes from m_LastCode_Hesab[0] instead of the code
                // box.
                if (!CheckIsSubPossible(objDBHesab.ISSubPossible(comMahHesab.SelectedValue.ToString())))
                    lastKey = LastHesabCode(0, this.CodeHesab.ToString());
                else
                    lastKey = LastHesabCode(int.Parse(comMahHesab.SelectedValue.ToString()), m_LastCode_Hesab[0].ToString());

                atxtNameMoin.Text = "";
                mtxtShSabt.Text = "";
                txtDatePlight.Text = "";
                ChBoxPlight.Checked = false;

                // Defaults come from ClsFunctions and are formatted with the same masks that the
                // edit path uses when showing stored values.
                txtHesabRole.Text = FormsTools.Constants.ClsParamUtilitis.strAdadPreWithMascara(ClsFunctions.HesabRole.ToString(), Utilities.Constants.BusinessUtilities.ByuMaskHesabRole);


                Department = ClsFunctions.Department;
                ContractID = ClsFunctions.ContractID;

                // EmptySaghfEtbar picks NoEtebar, but the FetchSaghfEtbar call further down
                // rebinds that combo and reselects index 0. The final selection is therefore the
                // first enum item.
                EmptypictureBox();
                EmptySaghfEtbar();


                // Both amounts go through the fifteen-digit grouping mask, so the boxes start in
                // the same format users type into.
                mtxtMablagTavafogi.Text = FormsTools.Constants.ClsParamUtilitis.strAdadPreWithMascara(ClsFunctions.MablagTavafogi.ToString(), "999,999,999,999,999");
                mtxtSaghfEtbar.Text = FormsTools.Constants.ClsParamUtilitis.strAdadPreWithMascara(ClsFunctions.SaghfEtbar.ToString(), "999,999,999,999,999");

                FetchSaghfEtbar();
                FetchDefaultPricc();

            }


        }
        /// <summary>
        /// Shown runs after Load once the form is visible, so focus set here actually lands; only
        /// Edit mode moves it to the title.
        /// </summary>
        private void frmAddHesabMoin_Shown(object sender, EventArgs e)
        {

            if (_ESetrr == Utilities.EnSetrr.Edit)
                atxtNameMoin.Focus();

        }

        /// <summary>
        /// Escape exits only after the user confirms. DialogResult is still Cancel at that point,
        /// so DoExit reports No.
        /// </summary>
        private void frmAddHesabMoin_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                if (Utilities.Constants.BusinessUtilities.DialogResultIsYes("شما هم اکنون در حال حذف صفحه می باشید در صورت تائید تمامی اطلاعات وارد شده حذف خواهند شد ؟"))
                {
                    DoExit();
                }
            }
        }
        private void frmAddHesabMoin_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Applies only when EEventTypes is Hesab: the box turns yellow, FarsiChar adjusts it by
        /// reference, and the input language is switched for this form.
        /// </summary>
        private void atxtNameMoin_Enter(object sender, EventArgs e)
        {
            if (EEventTypes == Utilities.EventTypes.Hesab)
            {
                atxtNameMoin.BackColor = System.Drawing.Color.Yellow;
                FormsTools.Constants.BusinessFarsi.FarsiChar(ref atxtNameMoin);
                cInputLanguage.ChangeKeyboardLanguage(atxtNameMoin, this.Name);
            }
        }

        /// <summary>
        /// Marking Enter as handled stops the key from reaching the text box; focus moves on
        /// instead.
        /// </summary>
        private void atxtNameMoin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SelectNextControl();
            }
        }


        private void atxtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SelectNextControl();
            }
        }
        /// <summary>
        /// Looks up the typed general code and, on a match, shows its name and refreshes the
        /// background grid. An unknown code clears the box, and an empty box only refreshes the
        /// grid.
        /// </summary>
        private void mtxtCodeKol_Leave(object sender, EventArgs e)
        {
            objSelects = clsDataBase.Selects.GetSelects();
            if (mtxtCodeKol.Text != "" && mtxtCodeKol.Text.ToString() != null)
            {
                decimal a = decimal.Parse(this.mtxtCodeKol.Text);
                // decimal.Parse throws on non-numeric text. For example, "00012" becomes 12 and
                // keeps only rows whose Code_hesab is 12.
                List<DataBaseControlers.viewhesab> view = objDBHesab.GetListViewHesab().Where(y => y.Code_hesab == a).ToList();
                if (view.Count > 0)
                {
                    var listHesabKol = ClsFunctions.ConvertViewhesabToHesab(view, true);
                    // SingleOrDefault throws when more than one converted row remains. A null
                    // result leaves the box text and label unchanged.
                    drKol = (from s in listHesabKol select s).SingleOrDefault();
                    if (drKol != null)
                    {
                        mtxtCodeMoin.Focus();

                        laNameMoin.Text = drKol.Name_Hesab;
                        // The grid refresh goes through a shared static worker, and it is skipped
                        // when that worker has not been created.
                        if (Elsanex.Amin8Form.BackGroundWorker != null)
                            Elsanex.Amin8Form.BackGroundWorker.DoBackWork(atxtNameMoin.Text.Trim(), ChangeGridHesabMoin);
                    }
                }
                else
                {
                    mtxtCodeKol.Text = "";
                }
            }
            else
            {
                if (Elsanex.Amin8Form.BackGroundWorker != null)
                    Elsanex.Amin8Form.BackGroundWorker.DoBackWork(atxtNameMoin.Text.Trim(), ChangeGridHesabMoin);
            }

        }
        /// <summary>
        /// Flags a subsidiary code that already exists under the current general code. The lambda
        /// parses mtxtCodeKol for each row, so that box must hold a number whenever rows exist.
        /// </summary>
        private void mtxtCodeMoin_Leave(object sender, EventArgs e)
        {
            if (mtxtCodeMoin.Text != "" && mtxtCodeMoin.Text.ToString() != null)
            {
                decimal a = decimal.Parse(this.mtxtCodeMoin.Text);
                List<DataBaseControlers.viewhesab> view = objDBHesab.GetListViewHesab().Where(y => y.Code_hesab == a && y.Code_Hesab_kol == decimal.Parse(this.mtxtCodeKol.Text)).ToList();
                if (view.Count > 0)
                {
                    MessageBox.Show("کد حساب معین تکراری می باشد");
                    mtxtCodeMoin.Clear();
                }
            }

        }
        /// <summary>
        /// Recomputes defaults and the sub-account rule each time the category box loses focus.
        /// This runs in the reverse order of Load.
        /// </summary>
        private void comMahHesab_Leave(object sender, EventArgs e)
        {
            GetHesabDefault();

            isSubPossible();
        }
        /// <summary>
        /// This handler only ever sets the panels visible. For other types it clears the plate
        /// fields and the ceiling instead. EmptyPlight writes this same combo's SelectedValue,
        /// which can raise this event again.
        /// </summary>
        private void CmBoxTypDude_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = int.Parse(CmBoxTypDude.SelectedValue.ToString());
            if (sel == (int)Utilities.EnTypePlight.Tafzili ||
                sel == (int)Utilities.EnTypePlight.NoTafzili
                )
            {
                pnlPlight.Visible = true;
            }
            else
            {
                EmptyPlight();
                ChBoxPlight.Checked = false;
                txtDatePlight.Text = "";
            }
            if (sel == (int)Utilities.EnTypePlight.Mostaghel)
            {
                pnlSaghfEtbar.Visible = true;
            }
            else
            {
                EmptySaghfEtbar();
                mtxtSaghfEtbar.Text = "";
                EmptyJuridical();
            }

        }

        /// <summary>
        /// The ceiling amount label and box appear only for EnEtebarType.Etebar and are hidden for
        /// every other choice.
        /// </summary>
        private void CmBoxSaghfEtbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            int enTypeStBd = int.Parse(CmBoxSaghfEtbar.SelectedValue.ToString());
            if (enTypeStBd == (int)Utilities.EnEtebarType.Etebar)
            {
                laSaghfAtbar.Visible = true;
                this.mtxtSaghfEtbar.Visible = true;
            }
            else
            {
                laSaghfAtbar.Visible = false;
                this.mtxtSaghfEtbar.Visible = false;
            }


        }

        private void btnPhon_Click(object sender, EventArgs e)
        {
            int SelIndex = OK.DataBaseControlers.Constants.ListMetod.IndexInList(ClsGetReport.GetTypePhone(), (int)Utilities.EnTypePhone.NoratTakmili, "Key");
            // Phone types are passed as ints; the first two arguments are both the office type.
            DataBaseControlers.TFTelResult objTFTelResult = new DataBaseControlers.TFTelResult((int)Utilities.EnTypePhone.Ofis,
                (int)Utilities.EnTypePhone.Ofis, (int)Utilities.EnTypePhone.Hamrah,
                (int)Utilities.EnTypePhone.Manzel);
            if (fDetail == null || (fDetail != null && fDetail.IsDisposed))
                fDetail = new frmDetailHesab(this, objTFTelResult);
            // Pushed on every click, so the reused detail form always gets the latest phone data
            // the caller assigned.
            if (TFphonebook != null)
                fDetail.UpdateDataWithPhone(TFphonebook);


            List<DataBaseControlers.viewUseConcourse> list;
            if (listVUseConcourseOriginal != null)
                list = listVUseConcourseOriginal;
            else
            {
                // Without a supplied list, records are fetched for today's date by database time,
                // with today as both start and end.
                DateTime dt = DataBaseControlers.DataBaseUtilities.DBDTTimsNow();
                list = DataBaseControlers.DBSelectContext.GetUseConcourse(DB, dt.Date, dt.Date);
            }
            fDetail.UpdateDataWithListUseConcourse(list);

            fDetail.ShowForm(this);


        }
        /// <summary>
        /// Level choices are taken only when the selection dialog returns OK; cancelling keeps the
        /// previous levels. When no floating-level groups exist, a warning is shown and the
        /// bank-account dialog is opened by a programmatic click.
        /// </summary>
        private void btnLevelAfloat_Click(object sender, EventArgs e)
        {
            List<DataBaseControlers.ViewLevelAfloatHesabTitle> list1 = objDBSelectsLevel.GetViewLevelAfloatHesabTitle();

            if (list1.Count > 0)
            {
                frmDetailbase.SelectAllLevel selectLevel = frmDetailbase.SelectAllLevel.GetfrmDetailbaseSelectAllLevel(_ESetrr, Utilities.EventTypes.Hesab);

                selectLevel.ShowDialog();

                if (selectLevel.DialogResult == DialogResult.OK)
                {
                    this.selectAllLevel1 = selectLevel.SelectedLevel1;
                    this.selectAllLevel2 = selectLevel.SelectedLevel2;
                    this.selectAllLevel3 = selectLevel.SelectedLevel3;
                    this.ListViewLevelAfloatHesabTitleL1 = selectLevel.ListViewLevelAfloatHesabTitleL1;
                    this.ListViewLevelAfloatHesabTitleL2 = selectLevel.ListViewLevelAfloatHesabTitleL2;
                    this.ListViewLevelAfloatHesabTitleL3 = selectLevel.ListViewLevelAfloatHesabTitleL3;

                }
            }
            else
            {
                Elsanex.Messages.AminMessages.ShowCustomMessage("شما هنوز گروه سطح شناوری ایجاد ننموده اید.", "توجه", Utilities.MessageDlgButtons.OK, Elsanex.Messages.IconType.Warning);

                BtnBankAccount.PerformClick();

            }
        }
        /// <summary>
        /// The current list is handed to the dialog and replaced only on OK, so cancelling keeps
        /// earlier entries.
        /// </summary>
        private void BtnBankAccount_Click(object sender, EventArgs e)
        {
            frmAddHesabBankAccount add = frmAddHesabBankAccount.GetfrmAddHesabBankAccount(_ESetrr, listHesabBankAccount);

            add.ShowDialog();
            if (add.DialogResult == DialogResult.OK)
            {
                listHesabBankAccount = add.ListAddHesabBankAccount;
            }

        }

        private void btnSelectPicture_Click(object sender, EventArgs e)
        {
            try
            {
                string name = "";
                // The category's display text decides whether the picker opens at all: it is
                // skipped when that text equals ListMetod.Afrad.
                int SelIndex = OK.DataBaseControlers.Constants.ListMetod.IndexInList(comMahHesab.DataSource, comMahHesab.SelectedValue.ToString(), "Key");
                if (SelIndex != -1)
                    name = ((Utilities.ListCombo)comMahHesab.Items[SelIndex]).Text;
                if (name != DataBaseControlers.Constants.ListMetod.Afrad)
                {
                    // Reset clears earlier dialog settings before the start folder, the existence
                    // check and the bmp-only filter are applied.
                    openFileDialog1.Reset();
                    openFileDialog1.InitialDirectory = ClsInformation.PathFile;
                    openFileDialog1.CheckFileExists = true;
                    openFileDialog1.Filter = "تصاویر با فرمت bmp| *.bmp";
                    DialogResult dr = this.openFileDialog1.ShowDialog();
                    if (dr == DialogResult.OK && openFileDialog1.FileName.Length > 0)
                    {
                        // Only the picture box is loaded here; the file is written to
                        // ClsInformation.PathFile after a successful save.
                        FormsTools.Constants.ClsSetPictures.SetPicture(ref pictureBox1, openFileDialog1.FileName);
                    }
                }
            }
            catch (Exception amin)
            {
                // Any failure while reading the category or loading the image is shown as an
                // error, and the form stays open.
                Elsanex.Messages.AminMessages.ShowErrorMessage(amin.Message);
            }

        }

        private void btnHazfPicture_Click(object sender, EventArgs e)
        {

            EmptypictureBox();
        }
        /// <summary>
        /// After confirmation it blanks the text fields and resets the picture, ceiling,
        /// department, contract and role. GetHesabDefault runs again so category-based defaults
        /// come back.
        /// </summary>
        private void btnGhabol_Click(object sender, EventArgs e)
        {
            if (Elsanex.Messages.AminMessages.ShowOkCancelMessage("تمامی اطلاعات وارد شده پاک خواهند شد. آیا مطمئن هستید؟"))
            {
                atxtNameMoin.Text = "";
                mtxtCodeMoin.Text = "";
                mtxtCodeKol.Text = "";
                laNameMoin.Text = "";
                mtxtMablagTavafogi.Text = "";
                mtxtShSabt.Text = "";

                mtxtSaghfEtbar.Text = "";
                txtDatePlight.Text = "";
                ChBoxPlight.Checked = false;
                EmptyJuridical();


                EmptypictureBox();
                EmptySaghfEtbar();
                GetHesabDefault();

                EmptyDepartment();
                EmptyContractID();
                EmptyHesabRole();

            }
        }
        private void btnEslah_Click(object sender, EventArgs e)
        {
            // Three gates must pass in order: CheckHesabComonat on the chosen floating levels and
            // code, CheckInpute, and then the duplicate-code check.
            if (ClsFunctions.CheckHesabComonat(ListLevelAfloatHesab(), mtxtCodeMoin.Text))
            {
                if (CheckInpute())
                {
                    DataBaseControlers.hesab hesab = SetHesab();

                    bool ext = objDBHesab.ExistHesab(hesab.Code_Hesab);

                    // In Edit mode the duplicate check is overridden, so AddHesab is attempted
                    // even though the code already exists.
                    if (_ESetrr == Utilities.EnSetrr.Edit)
                        ext = false;

                    if (ext)
                    {
                        MessageBox.Show("کد حساب  تکراری است", Utilities.Constants.ClsMessage.strSystemMessage);
                    }
                    else
                    {
                        bool resultEs = objDBHesab.AddHesab(hesab);
                        if (resultEs)
                        {
                            // The picture is saved only after the insert succeeds, using the path
                            // set on the hesab record.
                            FormsTools.Constants.ClsSetPictures.SaveFilePicture(hesab.Picture_Address, pictureBox1.Image, ClsInformation.PathFile);


                            // OK is set before the shared-ceiling writes, so a failure in them
                            // still leaves the save reported as successful.
                            DialogResult = DialogResult.OK;

                            try
                            {
                                // If PreperdlistSaghfEtebarMoshtarak returns items, each becomes
                                // one row. For example, a list of two adds two rows here and none
                                // in the next block.
                                List<DataBaseControlers.hesabsaghfetebarmoshtarak> listSaghfEtebarMoshtarak = PreperdlistSaghfEtebarMoshtarak(hesab);
                                if (listSaghfEtebarMoshtarak != null)
                                    foreach (DataBaseControlers.hesabsaghfetebarmoshtarak item in listSaghfEtebarMoshtarak)
                                        objDBHesab.AddHesabSaghfMoshtarak(item);
                            }
                            catch
                            {
                                Elsanex.Messages.AminMessages.ShowSuccessMessage(Utilities.Constants.ClsMessage.strRegisterSaghfEtebarMoshtarak);
                            }

                            try
                            {
                                // The list is prepared again. Only when it is null is a single row
                                // added with mostaghel code 0 and this account's code, so one of
                                // the two blocks adds rows.
                                List<DataBaseControlers.hesabsaghfetebarmoshtarak> listSaghfEtebarMoshtarak = PreperdlistSaghfEtebarMoshtarak(hesab);

                                if (listSaghfEtebarMoshtarak == null)
                                {
                                    DataBaseControlers.hesabsaghfetebarmoshtarak hesabSaghfMoshtarak = new DataBaseControlers.hesabsaghfetebarmoshtarak();

                                    hesabSaghfMoshtarak.Code_Hesab_Mostaghel = 0;
                                    hesabSaghfMoshtarak.Code_Hesab_Moshtarak = hesab.Code_Hesab;
                                    hesabSaghfMoshtarak.Code_system_asnad = Utilities.Constants.BusinessUtilities.ConvertToDecimal(hesab.Code_system_asnad);

                                    objDBHesab.AddHesabSaghfMoshtarak(hesabSaghfMoshtarak);
                                }



                            }
                            catch
                            {
                                Elsanex.Messages.AminMessages.ShowSuccessMessage(Utilities.Constants.ClsMessage.strRegisterSaghfEtebarMoshtarak);
                            }


                            Messages.AminMessages.ShowInsertSucssesMessage();
                            DoExit();
                        }
                        else
                        {
                            Elsanex.Messages.AminMessages.ShowSaveNotSuccessMessage();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Acts only in Edit mode, after validation, confirmation and WasUpdatedHesab all pass.
        /// Both updates run before either result is checked, and success needs both to return true.
        /// </summary>
        private void btnRad_Click(object sender, EventArgs e)
        {
            if (_ESetrr == Utilities.EnSetrr.Edit)
            {
                if (CheckInpute())
                {
                    if (Elsanex.Messages.AminMessages.ShowOkCancelMessage("اطلاعات انتخاب شده تغییر خواهند کرد. آیا مطمئن هستید؟"))
                    {
                        if (WasUpdatedHesab())
                        {
                            DataBaseControlers.hesab hesab = SetHesab();

                            bool bool_Update_s_GhabzPrdSt = objDBHesab.UpdataHesab(hesab);

                            bool UpdataBlockedChequesAccount = objDBBlockedCheques.UpdataBlockedChequesAccount(hesab.Code_system_asnad.ToString(), hesab.Code_Hesab, hesab.Name_Hesab);

                            if (bool_Update_s_GhabzPrdSt == true && UpdataBlockedChequesAccount == true)
                            {
                                FormsTools.Constants.ClsSetPictures.SaveFilePicture(hesab.Picture_Address, pictureBox1.Image, ClsInformation.PathFile);

                                DialogResult = DialogResult.OK;
                                DoExit();
                            }
                            else
                            {
                                Messages.AminMessages.ShowNotSaveAcceptableMessage();
                            }
                        }

                    }
                }
            }
        }
        #endregion
        #region LocalCommands

        /// <summary>
        /// Fills every field from the stored record; callers must set CodeHesab first, since the
        /// lookup reads it. Each detail field calls GetDetailHesab with ClsMain.ValueLocation and
        /// ClsMain.CenterLocarion again.
        /// </summary>
        void fecthHesab()
        {
            laNameMoin.Enabled = false;

            mtxtShSabt.Text = objDBHesab.GetDetailHesab(ClsMain.ValueLocation, ClsMain.CenterLocarion).ShomareShenasname;
            mtxtMablagTavafogi.Text = objDBHesab.GetDetailHesab(ClsMain.ValueLocation, ClsMain.CenterLocarion).MablaghMojodiAvalDoreh;
            ChBoxPlight.Checked = Utilities.Constants.BusinessUtilities.ConvertToBool(objDBHesab.GetDetailHesab(ClsMain.ValueLocation, ClsMain.CenterLocarion).ArchivePlak);

            mtxtSaghfEtbar.Text = objDBHesab.GetDetailHesab(ClsMain.ValueLocation, ClsMain.CenterLocarion).MablaghEtebar;

            mtxtMablagTavafogi.Text = objDBHesab.GetDetailHesab(ClsMain.ValueLocation, ClsMain.CenterLocarion).MablaghMojodiAvalDoreh;
            // drKol must be found, because the lines below read its members directly.
            drKol = (from s in objDBHesab.GetListViewHesab() where s.Code_hesab == CodeHesab select s).SingleOrDefault();

            setPictureHesab(drKol.Address_image);

            if (Elsanex.Amin8Form.BackGroundWorker != null)
                Elsanex.Amin8Form.BackGroundWorker.DoBackWork(atxtNameMoin.Text.Trim(), ChangeGridHesabMoin);

            // Both code boxes and the category are disabled after filling, so the account's key
            // cannot change during an edit.
            mtxtCodeKol.Text = drKol.Code_hesab.Value2(5);
            mtxtCodeMoin.Text = CodeHesab.Value2(13);
            comMahHesab.Text = drKol.TypHesablist;
            mtxtCodeMoin.Enabled = false;
            mtxtCodeKol.Enabled = false;
            laNameMoin.Text = drKol.Name_Hesab;
            atxtNameMoin.Text = drKol.Hesab;
            TxtDepartment.Text = drKol.Department_Hesab;
            TxtContractID.Text = drKol.ContractID_Hesab;

            laCodeMoin.Enabled = false;
            comMahHesab.Enabled = false;

            btnHazfPicture.Visible = true;

            CmBoxTypDude.SelectedValue = drKol.TypPelak;
            CmBoxSaghfEtbar.SelectedValue = drKol.TypEtebar;

            txtHesabRole.Text = FormsTools.Constants.ClsParamUtilitis.strAdadPreWithMascara(drKol.HesabRole.ToString(), Utilities.Constants.BusinessUtilities.ByuMaskHesabRole);

            // Compared as strings, so the ceiling amount shows only when the stored type's Key
            // text matches the Etebar value.
            if (CmBoxSaghfEtbar.SelectedValue.ToString() == ((int)Utilities.EnEtebarType.Etebar).ToString())
            {
                laSaghfAtbar.Visible = true;
                this.mtxtSaghfEtbar.Visible = true;
            }
            // Panel visibility is decided by the selected item's display text matched against
            // ListMetod names, not by the enum values the combo handler uses.
            int SelIndex = OK.DataBaseControlers.Constants.ListMetod.IndexInList(CmBoxTypDude.DataSource, CmBoxTypDude.SelectedValue.ToString(), "Key");
            if (SelIndex >= 0)
            {
                string name = ((Utilities.ListCombo)CmBoxTypDude.Items[SelIndex]).Text;
                if (name == DataBaseControlers.Constants.ListMetod.Tafzili ||
                    name == DataBaseControlers.Constants.ListMetod.GheirTafzili
                    )
                {
                    pnlPlight.Visible = true;
                }
                if (name == DataBaseControlers.Constants.ListMetod.Mostaghel)
                {
                    pnlSaghfEtbar.Visible = true;
                }
            }

            // Level Afloat
            decimal IDMahLevelAfloat1 = 0;
            decimal IDMahLevelAfloat2 = 0;
            decimal IDMahLevelAfloat3 = 0;
            // CountMah selects which single level is rebuilt from drKol. For example, 2 sets level
            // 2's mode and list from IDMahLevelAfloat2, while counts outside 1 to 3 change
            // nothing.
            int CountMah = ClsFunctions.CountMahLevelAfloatHesab(this.CodeHesab.ToString(), objDBSelectsLevel.GetListViewLevelAfloatHesab());

            // A missing level id stays 0 before being passed to the matching level builder.
            if (drKol.IDMahLevelAfloat1 != null)
                IDMahLevelAfloat1 = decimal.Parse(drKol.IDMahLevelAfloat1.ToString());
            if (drKol.IDMahLevelAfloat2 != null)
                IDMahLevelAfloat2 = decimal.Parse(drKol.IDMahLevelAfloat2.ToString());
            if (drKol.IDMahLevelAfloat3 != null)
                IDMahLevelAfloat3 = decimal.Parse(drKol.IDMahLevelAfloat3.ToString());

            switch (CountMah)
            {
                case 1:
                    this.selectAllLevel1 = Utilities.EnSelModeLevel.SelByLevel;
                    this.ListViewLevelAfloatHesabTitleL1 = ClsFunctions.GetViewLevelAfloatHesabLevel1(this.CodeHesab.ToString(),
                                                                                                 IDMahLevelAfloat1,
                                                                                                 objDBSelectsLevel.GetListViewLevelAfloatHesab());
                    break;
                case 2:
                    this.selectAllLevel2 = Utilities.EnSelModeLevel.SelByLevel;
                    this.ListViewLevelAfloatHesabTitleL2 = ClsFunctions.GetViewLevelAfloatHesabLevel2(this.CodeHesab.ToString(),
                                                                                                 IDMahLevelAfloat2,
                                                                                                 objDBSelectsLevel.GetListViewLevelAfloatHesab());
                    break;
                case 3:
                    this.selectAllLevel3 = Utilities.EnSelModeLevel.SelByLevel;
                    this.ListViewLevelAfloatHesabTitleL3 = ClsFunctions.GetViewLevelAfloatHesabLevel3(this.CodeHesab.ToString(),
                                                                                                 IDMahLevelAfloat3,
                                                                                                 objDBSelectsLevel.GetListViewLevelAfloatHesab());
                    break;
            }

            // TarikhPelak is stored as a Shamsi date and converted to Gregorian for display. A
            // null stays null and is passed to DisplayDate as such.
            DateTime? dategrigfa2 = null;
            if (drKol.TarikhPelak != null)
                dategrigfa2 = OK.DataBaseControlers.Constants.BusinessUtilities.DateShamsiToDateGrigorian(drKol.TarikhPelak);
            txtDatePlight.Text = Utilities.Constants.ClsUtilitis.DisplayDate(dategrigfa2);

            TxtFatherName.Text = drKol.FatherName_Hesab;

            laShSabt.Enabled = true;
            laShSabt.Enabled = true;


            // Rebinding resets CmBoxDefaultPricc to its first item.
            FetchDefaultPricc();
            RefreshListcheques();
        }

        void fecthMahHesab()
        {
        }
        void fecthTypDude()
        {
            // Each enum value becomes an item whose Text is the enum's description and whose Key
            // is the value. Binding and selecting index 0 can run
            // CmBoxTypDude_SelectedIndexChanged, because Load attaches it first.
            List<Utilities.ListCombo> lst = new List<Utilities.ListCombo>();
            var query1 = FormsTools.Constants.ClsParamUtilitis.GetEnumurator(typeof(Utilities.EnTypePlight));
            foreach (var item in query1)
            {
                Utilities.EnTypePlight EType = new Utilities.EnTypePlight();
                FormsTools.Constants.ClsParamUtilitis.GetItemForByVal(EType, item.Value, out EType);
                lst.Add(new Utilities.ListCombo(Utilities.Constants.BusinessUtilities.GetDescription(EType), item.Value));
            }
            CmBoxTypDude.DisplayMember = "Text";
            CmBoxTypDude.ValueMember = "Key";
            CmBoxTypDude.DataSource = lst;
            CmBoxTypDude.SelectedIndex = 0;
        }
        /// <summary>
        /// برای نمایش نوع سقف اعتبار در کمبوباکس استفاده می شود
        /// </summary>
        void FetchSaghfEtbar()
        {
            // Binding and selecting the first item can run CmBoxSaghfEtbar_SelectedIndexChanged,
            // which sets the ceiling box's visibility for that item.
            List<Utilities.ListCombo> lst = new List<Utilities.ListCombo>();
            var query1 = FormsTools.Constants.ClsParamUtilitis.GetEnumurator(typeof(Utilities.EnEtebarType));
            foreach (var item in query1)
            {
                Utilities.EnEtebarType EType = new Utilities.EnEtebarType();
                FormsTools.Constants.ClsParamUtilitis.GetItemForByVal(EType, item.Value, out EType);
                lst.Add(new Utilities.ListCombo(Utilities.Constants.BusinessUtilities.GetDescription(EType), item.Value));
            }
            CmBoxSaghfEtbar.DisplayMember = "Text";
            CmBoxSaghfEtbar.ValueMember = "Key";
            CmBoxSaghfEtbar.DataSource = lst;
            CmBoxSaghfEtbar.SelectedIndex = 0;
        }
        /// <summary>
        /// برای نمایش قیمت پیش فرض در کمبوباکس استفاده می شود.
        /// </summary>
        void FetchDefaultPricc()
        {
            // Same enum-to-list pattern; selecting index 0 makes the first price type the default.
            List<Utilities.ListCombo> lst = new List<Utilities.ListCombo>();
            var query1 = FormsTools.Constants.ClsParamUtilitis.GetEnumurator(typeof(Utilities.EnTypePrice));
            foreach (var item in query1)
            {
                Utilities.EnTypePrice EType = new Utilities.EnTypePrice();
                FormsTools.Constants.ClsParamUtilitis.GetItemForByVal(EType, item.Value, out EType);
                lst.Add(new Utilities.ListCombo(Utilities.Constants.BusinessUtilities.GetDescription(EType), item.Value));
            }
            CmBoxDefaultPricc.DisplayMember = "Text";
            CmBoxDefaultPricc.ValueMember = "Key";
            CmBoxDefaultPricc.DataSource = lst;
            CmBoxDefaultPricc.SelectedIndex = 0;
        }

        /// <summary>
        /// Only the displayed image and the delete button change; no stored file is touched.
        /// </summary>
        void EmptypictureBox()
        {
            pictureBox1.Image = null;
            btnHazfPicture.Visible = false;
        }
        void EmptySaghfEtbar()
        {
            // The value is written as the enum's int text and must match an item Key for the
            // selection to change.
            CmBoxSaghfEtbar.SelectedValue = ((int)Utilities.EnEtebarType.NoEtebar).ToString();
        }
        void EmptyMablagTavafogi()
        {
            // Setting a text box's Text to null leaves it empty.
            mtxtMablagTavafogi.Text = null;
        }
        void EmptyShSabt()
        {
            mtxtShSabt.Text = null;
        }
        void EmptyPlight()
        {
            // Resets the classification by its NoTafzili key text, which can fire that combo's
            // SelectedIndexChanged handler.
            CmBoxTypDude.SelectedValue = ((int)Utilities.EnTypePlight.NoTafzili).ToString();
        }
        void EmptyJuridical()
        {
        }
        void EmptyDefaultPricc()
        {
            // Uses the same key-text rule as EmptySaghfEtbar, here for the price combo.
            CmBoxDefaultPricc.SelectedValue = ((int)Utilities.EnTypePrice.NoratTakmili).ToString();
        }
        void EmptyHesabRole()
        {
            txtHesabRole.Clear();
        }
        void SelectPreviousControl()
        {
            // Each call moves backward from the control active at that moment, over tab stops,
            // with wrap enabled.
            this.SelectNextControl(ActiveControl, false, true, false, true);
            this.SelectNextControl(ActiveControl, false, true, false, true);
            ReturnAvtiveControl();
        }
        void SelectNextControl()
        {
            // Two forward calls without wrap can end two tab stops past the starting control;
            // ReturnAvtiveControl then runs.
            this.SelectNextControl(ActiveControl, true, true, false, false);
            this.SelectNextControl(ActiveControl, true, true, false, false);
            ReturnAvtiveControl();
        }

        /// <summary>
        /// Keeps an OK result and otherwise reports No. Closing is left to tmrFadeOut, which comes
        /// from the base form.
        /// </summary>
        private void DoExit()
        {
            if (DialogResult != DialogResult.OK)
                DialogResult = DialogResult.No;
            this.tmrFadeOut.Enabled = true;
        }
        private void DefineKey()
        {
        }
        void Evaluate()
        {
            int a;
            switch (ClsParam.Evaluate)
            {
                case ClsParam.EvaluateMode.IS_EVAL:
                    // Days are taken from the ticks between ValidUntil and the database's current
                    // time and truncated by the int cast. For example, 36 hours left gives 1.5
                    // days and then 1.
                    a = (int)(new TimeSpan(ClsParam.ValidUntil - DataBaseControlers.DataBaseUtilities.DBDTTimsNow().Ticks).TotalDays);
                    this.Text = String.Format("محاسبه حقوق و دستمزد کارکنان تابان (حداکثر {0} ساعت باقیمانده)", a);
                    break;
                case ClsParam.EvaluateMode.EVAL_EXPIRED:
                    this.Text = "محاسبه حقوق و دستمزد کارکنان تابان - منقضی شده";
                    break;
                default:
                    break;
            }
        }
        void EmptyDepartment()
        {
            // Clears the department; btnGhabol calls this during its reset.
            TxtDepartment.Text = "";
        }
        void EmptyContractID()
        {
            TxtContractID.Text = "";
        }
        #endregion
    }
}
