/*
 * A WinForms dialog that adds, edits or views the single tax-gateway settings row (base URL,
 * client ID, private key, serial and discount-row flag) through clsDBCnfTax, using the mode passed
 * to the constructor. The constructor sets access permissions for that mode. Load then creates the
 * data helper, copies the first stored row into the controls, adjusts checkboxes and buttons, and
 * seeds defaults or binds keys. The Register and Edit buttons both run SaveData, which inserts in
 * add mode or rewrites the first row in edit mode. Every read takes the first row, so in edit or
 * view mode a row must already exist, or First throws.
 */
using DataBaseControlers;
using Utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;

namespace Elsanex.Menu__Modiriyati.F_cnfTax
{
    public partial class frm_SaveCnfTax : Amin8Form
    {
        DataBaseControlers.Class.F_CnfTax.clsDBCnfTax objDBCnfTax;
        clsShowMessage objShowMessage;
        /// <summary>
        /// SetInfo runs before InitializeComponent. Keyboard handling stays on only in edit mode
        /// (E), and the permission element is Add for N, Edite for E and none for V.
        /// </summary>
        public frm_SaveCnfTax(EnSetrr ESetrr, DataBaseControlers.user CurrentUsers)
        {
            SetInfo(50021, CurrentUsers, null);
            this.ESetrr = ESetrr;
            InitializeComponent();
            if (ESetrr != EnSetrr.E)
                ActiveKeydown = false;

            if (ESetrr == EnSetrr.N)
                AccessPermition.help.setAccessPermitions(this, Utilities.Element.Add, true);

            else if (ESetrr == EnSetrr.E)
                AccessPermition.help.setAccessPermitions(this, Utilities.Element.Edite, true);

            else if (ESetrr == EnSetrr.V)
                AccessPermition.help.setAccessPermitions(this, null, true);
        }
        //////////////////////////////////////////////////////////////
        private int id;
        /// <summary>
        /// Holds the timestamp bytes read by fetch. EvaluateForm compares them to decide whether
        /// BtnUpdateWithOldSal is shown, and BtnUpdateWithOldSal_Click clears them.
        /// </summary>
        private System.Data.Linq.Binary rowVersion;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string BaseUrl
        {
            get { return TxtBaseUrl.Text; }
            set { TxtBaseUrl.Text = value; }
        }

        public string ClientID
        {
            get { return TxtClientID.Text; }
            set { TxtClientID.Text = value; }
        }

        public string Privatekey
        {
            get { return TxtPrivatekey.Text; }
            set { TxtPrivatekey.Text = value; }
        }

        /// <summary>
        /// An empty or non-numeric box yields 0, because TryParse leaves the out value at zero on
        /// failure. For example, "12a" reads as 0.
        /// </summary>
        public decimal TaxeSerial
        {
            get
            {
                decimal taxeSerial;
                decimal.TryParse(TxtTaxeSerial.Text, out taxeSerial);
                return taxeSerial;
            }
            set { TxtTaxeSerial.Text = value.ToString(); }
        }

        /// <summary>
        /// Read only by EvaluateForm during Load in edit mode. Setting it to false locks the client
        /// ID fields only if it is set before the form loads.
        /// </summary>
        public bool CanEditClientID { get; set; } = true;

        /// <summary>
        /// Holds the flag loaded by fetch. SaveData uses it to restore the checkbox state when an
        /// edit fails to save.
        /// </summary>
        public EnDoNotSendRowsInGovTax EDoNotSendRowsInGovTax { get; set; }

        public Binary row_version
        {
            get { return rowVersion; }
            set { rowVersion = value; }
        }
        /////////////////////////////////////////////////////////////
        private void frm_SaveCnfTax_Load(object sender, EventArgs e)
        {
            // The helper is created only if one is not already present, and it must exist before
            // fetch, which reads through it.
            if (objDBCnfTax == null)
                objDBCnfTax = new DataBaseControlers.Class.F_CnfTax.clsDBCnfTax(new LinqDataBaseDataContext());
            objShowMessage = new clsShowMessage(CurrentUsers);
            fetch(true);
            EvaluateForm();
            // Only add mode gets the placeholder defaults; view and edit modes keep the loaded
            // values, and edit mode binds keys.
            if (ESetrr == EnSetrr.N)
                SetDefault();
            else if (ESetrr == EnSetrr.E) DefineKey();
        }

        private void ucLabel8_Click(object sender, EventArgs e)
        {

        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            DoPre();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DoNext();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        /// <summary>
        /// Seeds add mode with default text and a checked description box. It hides
        /// BtnUpdateWithOldSal because no stored row has been loaded.
        /// </summary>
        private void SetDefault()
        {
            ChBoxSendDescription.Checked = true;
            ChBoxSendDescription.PrePai = true;
            ClientID = "YOUR_CLIENT_ID";
            Privatekey = "YOUR_PRIVATE_KEY";
            BaseUrl = "https://taxgateway.example";
            CanEditClientID = true;
            BtnUpdateWithOldSal.Visible = false;
        }

        /// <summary>
        /// Outside edit mode the description checkbox is disabled. In edit mode its PrePai is true
        /// only when the stored ChargeType1 byte equals DoNotSend.
        /// </summary>
        private void EvaluateForm()
        {
            if (ESetrr != EnSetrr.E)
            {
                ChBoxSendDescription.Enabled = false;
            }
            else
            {
                if (GetEGovTaxSendDescription() == (byte)EnGovTaxSendDescription.DoNotSend)
                    ChBoxSendDescription.PrePai = true;
                else
                    ChBoxSendDescription.PrePai = false;

                if (!CanEditClientID)
                    EditClientIDState(false);

                // The button is shown only when the loaded row_version bytes equal this exact
                // eight-byte sequence. Any other value, or a null version, leaves the button's
                // visibility unchanged.
                if (row_version != null)
                    BtnUpdateWithOldSal.Visible = Ixvozo.Utilities.Help.CompareByteArray(row_version.ToArray(), (new byte[] { 0, 0, 0, 0, 0, 2, 238, 204 }));
            }
        }

        private bool SaveData()
        {
            if (ESetrr == EnSetrr.N)
            {
                // In add mode, all three text fields must contain non-whitespace text, or nothing
                // is saved.
                if (TxtBaseUrl.Text.Trim() == "" || TxtClientID.Text.Trim() == "" || TxtPrivatekey.Text.Trim() == "")
                {
                    objShowMessage.NoSave();
                    return false;
                }
                int taxeSerial;
                // This parses as int, so a value that the decimal TaxeSerial getter accepts, such
                // as "3.5", is stored as 0 here.
                int.TryParse(TxtTaxeSerial.Text, out taxeSerial);
                DataBaseControlers.crm_PvSet pvSet = new DataBaseControlers.crm_PvSet
                {
                    BaseUrl = TxtBaseUrl.Text.Trim(),
                    ClientID = TxtClientID.Text.Trim(),
                    Privatekey = TxtPrivatekey.Text.Trim(),
                    TaxeSerial = taxeSerial,
                    ChargeType1 = 0,
                    EDoNotSendRowsInGovTax = (byte)EnDoNotSendRowsInGovTax.None,
                };
                if (!objDBCnfTax.InSert(pvSet))
                {
                    objShowMessage.NoSave();
                    return false;
                }
            }
            else if (ESetrr == EnSetrr.E)
            {
                // Edit mode rewrites the first stored row using the untrimmed property values. The
                // (int) cast truncates, so 3.9 becomes 3.
                DataBaseControlers.crm_PvSet Obj = objDBCnfTax.FetchAllPvSet().First();
                Obj.BaseUrl = BaseUrl;
                Obj.ClientID = ClientID;
                Obj.Privatekey = Privatekey;
                Obj.TaxeSerial = (int)TaxeSerial;

                // When checked, rows are flagged DoNotSendDiscountPercentInRows. Otherwise the
                // flag is None.
                if (ChBoxDoNotSendRowsInGovTax.Checked) //#تنظیمات جدید برای عدم نمایش سطور تخفیف
                    Obj.EDoNotSendRowsInGovTax = (byte)EnDoNotSendRowsInGovTax.DoNotSendDiscountPercentInRows;
                else
                    Obj.EDoNotSendRowsInGovTax = (byte)EnDoNotSendRowsInGovTax.None;


                if (!objDBCnfTax.Update(Obj))
                {
                    // On a failed update, the checkbox is reset from the flag captured at load,
                    // and the unsaved edits are not reflected.
                    ChBoxSendDescription.PrePai = EDoNotSendRowsInGovTax == EnDoNotSendRowsInGovTax.None ? false : true;
                    setDoNotSendDiscountPercentInRows();
                    objShowMessage.NoEdite();
                    return false;
                }
            }
            // View mode matches neither branch and reaches here, so it returns true without
            // writing anything.
            GC.Collect();
            return true;
        }

        private void fetch(bool IsLoad)
        {
            // Add mode skips loading, so the controls keep their designer values until SetDefault
            // runs. A missing TaxeSerial is shown as 0.
            if (ESetrr != EnSetrr.N)
            {
                DataBaseControlers.crm_PvSet Obj = objDBCnfTax.FetchAllPvSet().First();
                ID = Obj.ID;
                BaseUrl = Obj.BaseUrl;
                ClientID = Obj.ClientID;
                Privatekey = Obj.Privatekey;
                TaxeSerial = Obj.TaxeSerial ?? 0;
                row_version = Obj.row_version;

                EDoNotSendRowsInGovTax = (EnDoNotSendRowsInGovTax)Obj.EDoNotSendRowsInGovTax;
                setDoNotSendDiscountPercentInRows();
            }
            GC.Collect();
            GC.GetTotalMemory(true);
        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Wired to the Register button. It saves and confirms, but the dialog stays open.
        /// </summary>
        private void DoPre()
        {
            if (SaveData())
            {
                objShowMessage.OK();
            }
        }

        /// <summary>
        /// Wired to the Edit button. After a successful save, it signals the settings update only
        /// when a current user is set, then closes the dialog.
        /// </summary>
        private void DoNext()
        {
            if (SaveData())
            {
                objShowMessage.OK();
                if (CurrentUsers != null)
                    connection.E_System_TransferData.orgSettingsUpdated();

                DoExit();
            }
        }

        /// <summary>
        /// Called only in edit mode. Enter triggers Register, and Escape triggers Exit.
        /// </summary>
        private void DefineKey()
        {
            Help_.SetCtlMapKey<UserControls.UCButton>(this.btnRegister, Keys.Enter, this.components);
            Help_.SetCtlMapKey<UserControls.UCButton>(this.btnExit, Keys.Escape, this.components);
        }

        /// <summary>
        /// ChargeType1 is reused to store the description-sending choice, narrowed to a byte.
        /// </summary>
        private byte GetEGovTaxSendDescription()
        {
            byte ESendDescription;
            DataBaseControlers.crm_PvSet pvset = objDBCnfTax.FetchAllPvSet().First();
            ESendDescription = (byte)pvset.ChargeType1;
            return ESendDescription;
        }

        /// <summary>
        /// Writes the choice back to ChargeType1 of the first row and saves it. The result of
        /// Update is not checked.
        /// </summary>
        private void SetEGovTaxSendDescription(int ESendDescription)
        {
            DataBaseControlers.crm_PvSet pvSet = objDBCnfTax.FetchAllPvSet().First();
            pvSet.ChargeType1 = (byte)ESendDescription;
            objDBCnfTax.Update(pvSet);
        }

        /// <summary>
        /// Loads the record through Fetch(0) and shows its private key. It then takes the id from
        /// TaxeSerial (the cast throws if that is null), clears the cached version, and saves the
        /// fetched record as it is.
        /// </summary>
        private void BtnUpdateWithOldSal_Click(object sender, EventArgs e)
        {
            crm_PvSet pvSet = objDBCnfTax.Fetch(0);
            Privatekey = pvSet.Privatekey;
            this.id = (int)pvSet.TaxeSerial;
            this.rowVersion = null;
            if (this.objDBCnfTax.Update(pvSet))
            {
                this.objShowMessage.OK();
            }
            else
            {
                this.objShowMessage.NoEdite();
            }
        }

        /// <summary>
        /// Only after the user confirms with OK, the client ID is filled from the DataBaseLoction
        /// program setting and the key from a fixed string. The fields are then unlocked.
        /// </summary>
        private void BtnEditClientID_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("آیا از ویرایش کلید و رمز خصوصی مطمئن هستید؟", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var _DataBaseLoction = Amin8ProgramSetting.GetProgramcnfGeneralValue(EnProgramcnfGeneral.DataBaseLoction).Value;
                var CnModePassword = "CN_MODE_PASSWORD_PLACEHOLDER";
                ClientID = _DataBaseLoction;
                Privatekey = CnModePassword;
                EditClientIDState(true);
            }
        }


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_SaveCnfTax));
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tlpBottom = new UserControls.UCTableLayoutPanel();
            this.btnRegister = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.ucGroupPanel1 = new UserControls.UCGroupPanel();
            this.BtnUpdateWithOldSal = new UserControls.UCButton();
            this.TxtTaxeSerial = new Elsanex.Amin8TextBox();
            this.ucLabel3 = new UserControls.UCLabel();
            this.TLPnlKupUse = new UserControls.UCTableLayoutPanel();
            this.ChBoxDoNotSendRowsInGovTax = new UserControls.MyCheckBox();
            this.ChBoxSendDescription = new UserControls.MyCheckBox();
            this.myCheckBox1 = new UserControls.MyCheckBox();
            this.BtnEditClientID = new UserControls.UCButton();
            this.ucLabel8 = new UserControls.UCLabel();
            this.TxtBaseUrl = new Elsanex.Amin8TextBox();
            this.TxtClientID = new Elsanex.Amin8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.TxtPrivatekey = new UserControls.UCMultilineTextBox();
            this.newUCGroupPanel1.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.ucGroupPanel1.SuspendLayout();
            this.TLPnlKupUse.SuspendLayout();
            this.SuspendLayout();
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.CaptionText = "تنظیمات فاکتور برای مودیان مالیاتی";
            resources.ApplyResources(this.newUCGroupPanel1, "newUCGroupPanel1");
            this.newUCGroupPanel1.Controls.Add(this.tlpBottom);
            this.newUCGroupPanel1.Controls.Add(this.ucGroupPanel1);
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // tlpBottom
            // 
            resources.ApplyResources(this.tlpBottom, "tlpBottom");
            this.tlpBottom.BackColor = System.Drawing.Color.Transparent;
            this.tlpBottom.ColumnCount = 3;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpBottom.Controls.Add(this.btnRegister, 2, 0);
            this.tlpBottom.Controls.Add(this.btnEdit, 1, 0);
            this.tlpBottom.Controls.Add(this.btnExit, 0, 0);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 1;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // btnRegister
            // 
            this.btnRegister.ArabicBox = false;
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BackColorTransparented = true;
            this.btnRegister.ButtonColor = System.Drawing.Color.Transparent;
            this.btnRegister.Description = UserControls.UCButton.MyButtonDescription.Ok;
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Image = global::Elsanex.Properties.Resources.Ok;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.TabStop = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ArabicBox = false;
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackColorTransparented = true;
            this.btnEdit.ButtonColor = System.Drawing.Color.Transparent;
            this.btnEdit.Description = UserControls.UCButton.MyButtonDescription.Edit;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Image = global::Elsanex.Properties.Resources.save;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabStop = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExit
            // 
            this.btnExit.ArabicBox = false;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackColorTransparented = true;
            this.btnExit.ButtonColor = System.Drawing.Color.Transparent;
            this.btnExit.Description = UserControls.UCButton.MyButtonDescription.Exit;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Image = global::Elsanex.Properties.Resources.ExitSyestem;
            this.btnExit.Name = "btnExit";
            this.btnExit.TabStop = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ucGroupPanel1
            // 
            resources.ApplyResources(this.ucGroupPanel1, "ucGroupPanel1");
            this.ucGroupPanel1.CaptionHeight = 50;
            this.ucGroupPanel1.CaptionText = null;
            this.ucGroupPanel1.CaptionVisible = false;
            this.ucGroupPanel1.Controls.Add(this.BtnUpdateWithOldSal);
            this.ucGroupPanel1.Controls.Add(this.TxtTaxeSerial);
            this.ucGroupPanel1.Controls.Add(this.ucLabel3);
            this.ucGroupPanel1.Controls.Add(this.TLPnlKupUse);
            this.ucGroupPanel1.Name = "ucGroupPanel1";
            this.ucGroupPanel1.RoundCorners = new UserControls.CornerstypeClass(((UserControls.Cornerstype)((((UserControls.Cornerstype.BottomLeft | UserControls.Cornerstype.BottomRight) 
            | UserControls.Cornerstype.TopLeft) 
            | UserControls.Cornerstype.TopRight))), 10);
            // 
            // BtnUpdateWithOldSal
            // 
            this.BtnUpdateWithOldSal.ArabicBox = false;
            this.BtnUpdateWithOldSal.BackColor = System.Drawing.Color.Transparent;
            this.BtnUpdateWithOldSal.BackColorTransparented = true;
            this.BtnUpdateWithOldSal.ButtonColor = System.Drawing.Color.Transparent;
            this.BtnUpdateWithOldSal.Description = UserControls.UCButton.MyButtonDescription.Download;
            resources.ApplyResources(this.BtnUpdateWithOldSal, "BtnUpdateWithOldSal");
            this.BtnUpdateWithOldSal.Name = "BtnUpdateWithOldSal";
            this.BtnUpdateWithOldSal.TabStop = false;
            this.BtnUpdateWithOldSal.Click += new System.EventHandler(this.BtnUpdateWithOldSal_Click);
            // 
            // TxtTaxeSerial
            // 
            this.TxtTaxeSerial.BackchangeEnter = false;
            this.TxtTaxeSerial.BackColor = System.Drawing.Color.Transparent;
            this.TxtTaxeSerial.BoxDirection = Elsanex.MyTextBox.BoxDirectionType.None;
            this.TxtTaxeSerial.CanShowResault = false;
            this.TxtTaxeSerial.ComeFromClass = null;
            this.TxtTaxeSerial.Data_Type = Elsanex.MyTextBox.DataType.Numeric;
            resources.ApplyResources(this.TxtTaxeSerial, "TxtTaxeSerial");
            this.TxtTaxeSerial.ErrorMessageForNullOrEmpty = null;
            this.TxtTaxeSerial.ExGotFocus = false;
            this.TxtTaxeSerial.FirstCapitalLetter = false;
            this.TxtTaxeSerial.FireOtherClass_KeyDown = null;
            this.TxtTaxeSerial.FontBold = false;
            this.TxtTaxeSerial.HandleLeave = false;
            this.TxtTaxeSerial.Limit = 50;
            this.TxtTaxeSerial.Name = "TxtTaxeSerial";
            this.TxtTaxeSerial.NextControlsInThisForm = null;
            this.TxtTaxeSerial.NextControlsOutThisForm = null;
            this.TxtTaxeSerial.NextControlsOutThisForm_AccessEnter = null;
            this.TxtTaxeSerial.NextControlsOutThisForm_HandleEnter = false;
            this.TxtTaxeSerial.RightClickEnabled = false;
            this.TxtTaxeSerial.SystemConnectedToolTip = false;
            this.TxtTaxeSerial.Tag1 = null;
            this.TxtTaxeSerial.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtTaxeSerial.TextBoxEnabled = true;
            // 
            // ucLabel3
            // 
            resources.ApplyResources(this.ucLabel3, "ucLabel3");
            this.ucLabel3.Name = "ucLabel3";
            // 
            // TLPnlKupUse
            // 
            resources.ApplyResources(this.TLPnlKupUse, "TLPnlKupUse");
            this.TLPnlKupUse.BackColor = System.Drawing.Color.Transparent;
            this.TLPnlKupUse.ColumnCount = 2;
            this.TLPnlKupUse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlKupUse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPnlKupUse.Controls.Add(this.ChBoxDoNotSendRowsInGovTax, 0, 9);
            this.TLPnlKupUse.Controls.Add(this.ChBoxSendDescription, 0, 8);
            this.TLPnlKupUse.Controls.Add(this.myCheckBox1, 0, 6);
            this.TLPnlKupUse.Controls.Add(this.BtnEditClientID, 0, 0);
            this.TLPnlKupUse.Controls.Add(this.ucLabel8, 1, 1);
            this.TLPnlKupUse.Controls.Add(this.TxtBaseUrl, 0, 1);
            this.TLPnlKupUse.Controls.Add(this.TxtClientID, 0, 2);
            this.TLPnlKupUse.Controls.Add(this.ucLabel1, 1, 2);
            this.TLPnlKupUse.Controls.Add(this.ucLabel2, 1, 3);
            this.TLPnlKupUse.Controls.Add(this.TxtPrivatekey, 0, 4);
            this.TLPnlKupUse.Name = "TLPnlKupUse";
            this.TLPnlKupUse.RowCount = 10;
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPnlKupUse.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // ChBoxDoNotSendRowsInGovTax
            // 
            this.TLPnlKupUse.SetColumnSpan(this.ChBoxDoNotSendRowsInGovTax, 2);
            resources.ApplyResources(this.ChBoxDoNotSendRowsInGovTax, "ChBoxDoNotSendRowsInGovTax");
            this.ChBoxDoNotSendRowsInGovTax.Checked = false;
            this.ChBoxDoNotSendRowsInGovTax.ImageIconForChecked = global::Elsanex.Properties.Resources.IPU_Checked;
            this.ChBoxDoNotSendRowsInGovTax.ImageIconForUnChecked = global::Elsanex.Properties.Resources.IPU_UnChecked;
            this.ChBoxDoNotSendRowsInGovTax.IsCheckedBox = false;
            this.ChBoxDoNotSendRowsInGovTax.IsEnabledCheckBox = true;
            this.ChBoxDoNotSendRowsInGovTax.Name = "ChBoxDoNotSendRowsInGovTax";
            this.ChBoxDoNotSendRowsInGovTax.PrePai = false;
            // 
            // ChBoxSendDescription
            // 
            resources.ApplyResources(this.ChBoxSendDescription, "ChBoxSendDescription");
            this.ChBoxSendDescription.Checked = false;
            this.ChBoxSendDescription.ImageIconForChecked = global::Elsanex.Properties.Resources.IPU_Checked;
            this.ChBoxSendDescription.ImageIconForUnChecked = global::Elsanex.Properties.Resources.IPU_UnChecked;
            this.ChBoxSendDescription.IsCheckedBox = false;
            this.ChBoxSendDescription.IsEnabledCheckBox = true;
            this.ChBoxSendDescription.Name = "ChBoxSendDescription";
            this.ChBoxSendDescription.PrePai = false;
            // 
            // myCheckBox1
            // 
            this.TLPnlKupUse.SetColumnSpan(this.myCheckBox1, 2);
            resources.ApplyResources(this.myCheckBox1, "myCheckBox1");
            this.myCheckBox1.Checked = false;
            this.myCheckBox1.ImageIconForChecked = global::Elsanex.Properties.Resources.IPU_Checked;
            this.myCheckBox1.ImageIconForUnChecked = global::Elsanex.Properties.Resources.IPU_UnChecked;
            this.myCheckBox1.IsCheckedBox = false;
            this.myCheckBox1.IsEnabledCheckBox = true;
            this.myCheckBox1.Name = "myCheckBox1";
            this.myCheckBox1.PrePai = false;
            // 
            // BtnEditClientID
            // 
            this.BtnEditClientID.ArabicBox = false;
            this.BtnEditClientID.BackColor = System.Drawing.Color.Transparent;
            this.BtnEditClientID.BackColorTransparented = true;
            this.BtnEditClientID.ButtonColor = System.Drawing.Color.Transparent;
            this.BtnEditClientID.Description = UserControls.UCButton.MyButtonDescription.Edit;
            resources.ApplyResources(this.BtnEditClientID, "BtnEditClientID");
            this.BtnEditClientID.Image = global::Elsanex.Properties.Resources.Update;
            this.BtnEditClientID.Name = "BtnEditClientID";
            this.BtnEditClientID.TabStop = false;
            this.BtnEditClientID.Click += new System.EventHandler(this.BtnEditClientID_Click);
            // 
            // ucLabel8
            // 
            resources.ApplyResources(this.ucLabel8, "ucLabel8");
            this.ucLabel8.Name = "ucLabel8";
            this.ucLabel8.Click += new System.EventHandler(this.ucLabel8_Click);
            // 
            // TxtBaseUrl
            // 
            this.TxtBaseUrl.BackchangeEnter = false;
            this.TxtBaseUrl.BackColor = System.Drawing.Color.Transparent;
            this.TxtBaseUrl.BoxDirection = Elsanex.MyTextBox.BoxDirectionType.None;
            this.TxtBaseUrl.CanShowResault = false;
            this.TxtBaseUrl.ComeFromClass = null;
            this.TxtBaseUrl.Data_Type = Elsanex.MyTextBox.DataType.String;
            resources.ApplyResources(this.TxtBaseUrl, "TxtBaseUrl");
            this.TxtBaseUrl.ErrorMessageForNullOrEmpty = null;
            this.TxtBaseUrl.ExGotFocus = false;
            this.TxtBaseUrl.FirstCapitalLetter = false;
            this.TxtBaseUrl.FireOtherClass_KeyDown = null;
            this.TxtBaseUrl.FontBold = false;
            this.TxtBaseUrl.HandleLeave = false;
            this.TxtBaseUrl.Limit = 50;
            this.TxtBaseUrl.Name = "TxtBaseUrl";
            this.TxtBaseUrl.NextControlsInThisForm = null;
            this.TxtBaseUrl.NextControlsOutThisForm = null;
            this.TxtBaseUrl.NextControlsOutThisForm_AccessEnter = null;
            this.TxtBaseUrl.NextControlsOutThisForm_HandleEnter = false;
            this.TxtBaseUrl.RightClickEnabled = false;
            this.TxtBaseUrl.SystemConnectedToolTip = false;
            this.TxtBaseUrl.Tag1 = null;
            this.TxtBaseUrl.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtBaseUrl.TextBoxEnabled = true;
            // 
            // TxtClientID
            // 
            this.TxtClientID.BackchangeEnter = false;
            this.TxtClientID.BackColor = System.Drawing.Color.Transparent;
            this.TxtClientID.BoxDirection = Elsanex.MyTextBox.BoxDirectionType.None;
            this.TxtClientID.CanShowResault = false;
            this.TxtClientID.ComeFromClass = null;
            this.TxtClientID.Data_Type = Elsanex.MyTextBox.DataType.String;
            resources.ApplyResources(this.TxtClientID, "TxtClientID");
            this.TxtClientID.ErrorMessageForNullOrEmpty = null;
            this.TxtClientID.ExGotFocus = false;
            this.TxtClientID.FirstCapitalLetter = false;
            this.TxtClientID.FireOtherClass_KeyDown = null;
            this.TxtClientID.FontBold = false;
            this.TxtClientID.HandleLeave = false;
            this.TxtClientID.Limit = 50;
            this.TxtClientID.Name = "TxtClientID";
            this.TxtClientID.NextControlsInThisForm = null;
            this.TxtClientID.NextControlsOutThisForm = null;
            this.TxtClientID.NextControlsOutThisForm_AccessEnter = null;
            this.TxtClientID.NextControlsOutThisForm_HandleEnter = false;
            this.TxtClientID.RightClickEnabled = false;
            this.TxtClientID.SystemConnectedToolTip = false;
            this.TxtClientID.Tag1 = null;
            this.TxtClientID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TxtClientID.TextBoxEnabled = true;
            // 
            // ucLabel1
            // 
            resources.ApplyResources(this.ucLabel1, "ucLabel1");
            this.ucLabel1.Name = "ucLabel1";
            // 
            // ucLabel2
            // 
            resources.ApplyResources(this.ucLabel2, "ucLabel2");
            this.ucLabel2.Name = "ucLabel2";
            // 
            // TxtPrivatekey
            // 
            this.TxtPrivatekey.AcceptsTab = false;
            this.TxtPrivatekey.BackchangeEnter = true;
            this.TxtPrivatekey.BackColor = System.Drawing.Color.Transparent;
            this.TxtPrivatekey.CanShowResault = false;
            this.TxtPrivatekey.ComeFromClass = null;
            resources.ApplyResources(this.TxtPrivatekey, "TxtPrivatekey");
            this.TxtPrivatekey.ExGotFocus = false;
            this.TxtPrivatekey.FireOtherClass_KeyDown = null;
            this.TxtPrivatekey.HandleLeave = false;
            this.TLPnlKupUse.SetMergeColumn(this.TxtPrivatekey, true);
            this.TxtPrivatekey.Name = "TxtPrivatekey";
            this.TxtPrivatekey.NextControlsInThisForm = null;
            this.TxtPrivatekey.NextControlsOutThisForm = null;
            this.TxtPrivatekey.NextControlsOutThisForm_AccessEnter = null;
            this.TxtPrivatekey.NextControlsOutThisForm_HandleEnter = false;
            // 
            // frm_SaveCnfTax
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtomExitVisible = false;
            this.Controls.Add(this.newUCGroupPanel1);
            this.HideControlBox = true;
            this.HideMinMaximize = true;
            this.KeyPreview = true;
            this.Name = "frm_SaveCnfTax";
            this.ShowRegion = false;
            this.Load += new System.EventHandler(this.frm_SaveCnfTax_Load);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.tlpBottom.ResumeLayout(false);
            this.ucGroupPanel1.ResumeLayout(false);
            this.ucGroupPanel1.PerformLayout();
            this.TLPnlKupUse.ResumeLayout(false);
            this.TLPnlKupUse.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private UserControls.UCGroupPanel ucGroupPanel1;
        private UserControls.UCTableLayoutPanel TLPnlKupUse;
        private UserControls.UCLabel ucLabel8;
        private Amin8TextBox TxtBaseUrl;
        private Amin8TextBox TxtClientID;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCMultilineTextBox TxtPrivatekey;
        private UserControls.UCTableLayoutPanel tlpBottom;
        private UserControls.UCButton btnRegister;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnExit;
        private UserControls.MyCheckBox myCheckBox1;
        /// <summary>
        /// Its PrePai marks the stored description choice, and it can only be changed in edit mode.
        /// </summary>
        private UserControls.MyCheckBox ChBoxSendDescription;
        private UserControls.UCLabel ucLabel3;
        private Amin8TextBox TxtTaxeSerial;
        private UserControls.UCButton BtnUpdateWithOldSal;
        /// <summary>
        /// Its checked state alone decides the flag SaveData writes in edit mode.
        /// </summary>
        private UserControls.MyCheckBox ChBoxDoNotSendRowsInGovTax;
        private UserControls.UCButton BtnEditClientID;
    }
}
