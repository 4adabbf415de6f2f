using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DataTable = System.Data.DataTable;

using Utilities;
using DataBaseControlers;
using UserControls;



namespace Elsanex
{
    /// <summary>
    /// Entry form for one contact placed under a chosen account level. The level arrives as a
    /// levelafloat in the constructor and is shown as the root node of TreeLevelAfloat when the
    /// form loads.
    /// </summary>
    public class frmAddAshkhas : Amin8Form
    {
        #region Variable declaration

        private IContainer components;

        private NewUCGroupPanel amin8GroupPanel1;
        private UCLabel amin8Label1;
        private Amin8TextBox txtCodeAghtesadi;
        private UCLabel amin8Label6;
        private Amin8TextBox txtCodePosti;
        private UCLabel amin8Label5;
        private Amin8TextBox txtCodeMeli;
        private UCLabel amin8Label4;
        private Amin8TextBox txtEName;
        private UCLabel amin8Label3;
        private Amin8TextBox txtFName;
        private UCLabel amin8Label2;
        private Amin8TextBox txtAddress;
        private Amin8TextBox txtWeb;
        private UCLabel amin8Label10;
        private Amin8TextBox txtEmail;
        private UCLabel amin8Label11;
        private UCLabel amin8Label12;
        private UCTreeView TreeLevelAfloat;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel LblKey;
        private UCTableLayoutPanel tableLayoutPanel2;
        private Amin8TextBox txtCodeAfloat;
        private Amin8TextBox txtTAfloat;
        private Amin8TextBox txtLevel1;
        private Amin8TextBox txtLevel3;
        private Amin8TextBox txtLevel2;
        private Amin8TextBox txtEtebar;
        private UCLabel amin8Label14;
        private UCTableLayoutPanel tableLayoutPanel3;
        private UCButton btnDelete;
        private UCButton btnUpDate;
        private UCButton btnCancel;
        private UCButton btnEslah;
        private UCButton btnAdd;
        private Amin8TextBox TxtPhone1;
        private Amin8TextBox TxtCodeCity1;
        private UCLabel amin8Label7;
        private UCLabel amin8Label9;
        private Amin8TextBox TxtCodeFax;
        private UCLabel amin8Label15;
        private UCLabel amin8Label16;
        private Amin8TextBox txtFax;
        private Amin8TextBox txtMobile2;
        private Amin8TextBox txtMobile1;
        private UCLabel amin8Label8;
        private UCLabel labelX4;
        private MyCheckBox myCheckBox2;
        private MyCheckBox myCheckBox1;
        // For use in user controls
        private TFTelResult _TFphonebook;
        private bool _addAskhhas;
        private bool _editDeleAshkhas;

        //mabadi piyamha
        private string mess1;
        //for messagebox
        private List<string> ListStrMess;
        //for add levelAfloat
        private levelafloat LevelAfloatAdd = null;
        //for parentIDLevelAfloat Add levelafloat.
        private long parentIDLevelAfloat;
        //for parentName
        private string parentName;

        private clsUTTel objUTTel = null;
        private clsUTTelMobile objUTTelMobile = null;
        private clsUTTelPhone objUTTelPhone = null;
        private clsUTLevelAfloat objUTLevelAfloat;

        /// <summary>
        /// For access to methods in clsDBTel 
        /// </summary>
        private clsDBTel objDBTel;
        /// <summary>
        /// For access to methods in clsDBASHKHAS 
        /// </summary>
        private clsDBAshkhas objDBAshkha;
        private clsDBTelPhone objDBTelPhone;
        private clsDBTelMobile objDBTelMobile;

        private clsLevelAfloat objLevelAfloat;

        /// <summary>
        /// For access to methods in clsDBLevelAfloats 
        /// </summary>
        private clsDBLevelAfloats objDBLevelAfloats;

        private EnTypeAfloat IDTypeLevel;

        private int CodeTypeLevelAfloat;

        private string onvan;
        private clsPublicFunction.clsKeys objClsKeys;
        #endregion

        #region Public properties

        /// <summary>
        /// For use in user controls
        /// </summary>
        public TFTelResult TFphonebook
        {
            get { return _TFphonebook; }
            set { _TFphonebook = value; }
        }

        /// <summary>
        /// Every text getter below trims the box contents before returning them. The setters write
        /// the value exactly as given.
        /// </summary>
        public string FName
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtFName.Text); }
            set { this.txtFName.Text = value; }
        }
        public string EName
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtEName.Text); }
            set { this.txtEName.Text = value; }
        }
        public string CodeMeli
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtCodeMeli.Text); }
            set { this.txtCodeMeli.Text = value; }
        }

        public string CodeAghtesadi
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtCodeAghtesadi.Text); }
            set { this.txtCodeAghtesadi.Text = value; }
        }

        public string Mobile1
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtMobile1.Text); }
            set { this.txtMobile1.Text = value; }
        }

        public string Mobile2
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtMobile2.Text); }
            set { this.txtMobile2.Text = value; }
        }

        public string CodeCity1
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(TxtCodeCity1.Text); }
            set { this.TxtCodeCity1.Text = value; }
        }

        public string Phone1
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(TxtPhone1.Text); }
            set { this.TxtPhone1.Text = value; }
        }

        public string CodeFax1
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(TxtCodeFax.Text); }
            set { this.TxtCodeFax.Text = value; }
        }

        public string Fax1
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtFax.Text); }
            set { this.txtFax.Text = value; }
        }
        public string Web
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtWeb.Text); }
            set { this.txtWeb.Text = value; }
        }
        public string Email
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtEmail.Text); }
            set { this.txtEmail.Text = value; }
        }
        public string Address
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtAddress.Text); }
            set { this.txtAddress.Text = value; }
        }

        public string CodePosti
        {
            get { return Utilities.clsUTString.clsUTStr.Trim(txtCodePosti.Text); }
            set { this.txtCodePosti.Text = value; }
        }

        /// <summary>
        /// A blank or non-numeric credit box is read through NullToDecimal rather than parsed. The
        /// setter writes value.ToString(), so the text follows the current culture's number format.
        /// </summary>
        public decimal Etebar
        {
            get { return Utilities.ClsNumber.NullToDecimal(txtEtebar.Text); }
            set { this.txtEtebar.Text = value.ToString(); }
        }

        public bool AddAskhhas
        {
            get { return true; }
            set { _addAskhhas = value; }
        }

        public bool EditDeleAshkhas
        {
            get { return true; }
            set { this._editDeleAshkhas = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Form Creator
        /// </summary>
        public frmAddAshkhas(EnSetrr ESetrr, user CurrentUsers, levelafloat itemLevelAfloat, FormState FState)
        {
            // Every helper and data class is built from the same user and that user's uQService,
            // so they all work with the same service.
            this.objLevelAfloat = new clsLevelAfloat(CurrentUsers, CurrentUsers.uQService);
            this.objUTTel = new clsUTTel(CurrentUsers, CurrentUsers.uQService);
            this.objUTTelMobile = new clsUTTelMobile(CurrentUsers, CurrentUsers.uQService);
            this.objUTTelPhone = new clsUTTelPhone(CurrentUsers, CurrentUsers.uQService);

            this.objUTLevelAfloat = new clsUTLevelAfloat(CurrentUsers, CurrentUsers.uQService);

            this.objDBTel = new clsDBTel(CurrentUsers, CurrentUsers.uQService);
            this.objDBTelMobile = new clsDBTelMobile(CurrentUsers, CurrentUsers.uQService);
            this.objDBTelPhone = new clsDBTelPhone(CurrentUsers, CurrentUsers.uQService);
            this.objDBAshkha = new clsDBAshkhas(CurrentUsers, CurrentUsers.uQService);

            this.objDBLevelAfloats = new clsDBLevelAfloats(CurrentUsers, CurrentUsers.uQService);

            // When no level is given, CodeTypeLevelAfloat becomes -1. IDTypeLevel and
            // parentIDLevelAfloat then keep their default values, so the enum's zero value and ID
            // 0 are used later.
            CodeTypeLevelAfloat = itemLevelAfloat != null ? itemLevelAfloat.TypeAfloatCode : -1;

            EnSetting = ESetrr;
            if (itemLevelAfloat != null)
                IDTypeLevel = (EnTypeAfloat)itemLevelAfloat.TypeAfloatCode;
            if (itemLevelAfloat != null)
                parentIDLevelAfloat = itemLevelAfloat.ID;
            // With no level, the root caption is "◊" followed by the company ID passed through
            // en2fa. PadLeft pads it with '0' to at least five characters. Longer values are never
            // cut, because PadLeft does not truncate.
            parentName = itemLevelAfloat != null ? itemLevelAfloat.Name : "◊" + Utilities.ClsNumber.en2fa(objCurrentUsers.CompanyIDInt.ToString()).PadLeft(5, ('0'));
            // Settings are stored before InitializeComponent runs. The tree root is built from
            // them later, in Load, once the controls exist.
            startPosition = FormStartPosition.CenterScreen;
            MainFormState = FState;
            InitializeComponent();
        }

        /// <summary>
        /// frmAddAshkhas Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAddAshkhas_Load(object sender, EventArgs e)
        {
            mess1 = "مشخصات ناقص هستند و درمرحله بعدی \"صدور فاکتور کنترل\" نشده است" +
                        "\r\n" +
                        "لیست به شرح زیرمی باشند:" + "\r\n ";

            // The message box is keyed by this form's name in arrFormName, so it is separate from
            // the boxes of other forms.
            Amin8Mess =
                    new Amin8MessBox(CurrentUsers, objCurrentUsers.uQService, Utilities.arrFormName.frmAddAshkhas);

            // The text and its header are added one right after the other, so this pair sits at
            // the same new position in strMess and strMessHeaderID.
            Amin8Mess.strMess.Add(mess1);
            Amin8Mess.strMessHeaderID.Add("پیام فاکتور کنترل");



            groupPanelForm.Text = "مشخصات پس انداز ها";

            #region ParentNode in TreeView

            // Only the parent level is added to the tree here. Its children are not loaded at this
            // point.
            TreeNode objNewTreeNode = new TreeNode();
            objNewTreeNode.Text = parentName;
            // The node key is "####" followed by the level ID. For example, ID 42 gives "####42",
            // and a form opened without a level gives "####0".
            objNewTreeNode.Name = "####" + parentIDLevelAfloat.ToString();
            // The image index follows the level type: Company uses 0, Customer 1 and
            // businesspartners 2. Any other type, including the default when no level was passed,
            // uses 3.
            objNewTreeNode.ImageIndex = IDTypeLevel == EnTypeAfloat.Company ? 0 :
                                      IDTypeLevel == EnTypeAfloat.businesspartners ? 2 :
                                      IDTypeLevel == EnTypeAfloat.Customer ? 1 : 3;
            // The selected image matches the normal image, so the icon does not change when the
            // node is selected.
            objNewTreeNode.SelectedImageIndex = objNewTreeNode.ImageIndex;
            this.TreeLevelAfloat.Nodes.Add(objNewTreeNode);
            #endregion
        }

        /// <summary>
        /// Focus is set in Shown rather than Load, because a control cannot take focus until the
        /// form is visible.
        /// </summary>
        private void frmAddAshkhas_Shown(object sender, EventArgs e)
        {

            txtEName.Select();
            txtEName.Focus();
        }

        /// <summary>
        /// Works when someone tries to 'prev/next'
        /// </summary>
        private void DoPre()
        {
        }

        private void DoNext()
        {
        }

        /// <summary>
        /// Closes the form with an OK result
        /// </summary>
        private void DoExit()
        {
            dlgForm.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Works when user tries to add a new ASHKHAS
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
        }
        private void SetEmpty(bool level, bool phon)
        {
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        private void btnEslah_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void TreeLevelAfloat_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TreeLevelAfloat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void txtEName_Enter(object sender, EventArgs e)
        {
        }

        private void txtEmail_Enter(object sender, EventArgs e)
        {
        }

        private void txtWeb_Enter(object sender, EventArgs e)
        {
        }

        private void txtFName_Leave(object sender, EventArgs e)
        {
        }

        private void txtEName_Leave(object sender, EventArgs e)
        {
        }

        private void TxtPhone1_Leave(object sender, EventArgs e)
        {
        }

        private void txtFax_Leave(object sender, EventArgs e)
        {
        }

        private void txtMobile1_Leave(object sender, EventArgs e)
        {
        }

        private void txtMobile2_Leave(object sender, EventArgs e)
        {
        }

        private void txtEmail_Leave(object sender, EventArgs e)
        {
        }

        private void txtWeb_Leave(object sender, EventArgs e)
        {
        }

        private void fetchTreeLevelAfloat(string PKeyNode)
        {

        }

        /// <summary>
        /// Inserts new ID-ASHKHAS 
        /// </summary>
        private void DoInsert(bool CehkExistSubLevel = true)
        {
        }
        private void DefineKey()
        {
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
        }


        #endregion


    }
}
