/*
 * Lets the user add, edit and delete phone-book contacts, each a name with up to two mobile
 * numbers, shown as children of one root node in a tree. Load builds the root from the level given
 * to the constructor, and double-click or Enter on it fills its children through
 * fetchTreeLevelAfloat. A contact node's Name is its numeric ID and the root's starts with "####",
 * and the handlers tell them apart by parsing that Name. Edit copies a contact into the fields,
 * keeps its ID in LblKey and sets Edit state, which Save needs; Save, Delete and SetEmpty return
 * to Add.
 */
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
        /// Each text property below reads its box through clsUTStr.Trim and writes the value
        /// unchanged, so checks such as FName.Length == 0 in DoInsert and btnUpdate_Click see the
        /// trimmed text, and assigning string.Empty clears the box.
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
        /// Parsed with NullToDecimal on every read; the setter writes value.ToString(), which
        /// follows the current culture.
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

            // -1 stands for no level; otherwise this is the level's TypeAfloatCode.
            CodeTypeLevelAfloat = itemLevelAfloat != null ? itemLevelAfloat.TypeAfloatCode : -1;

            EnSetting = ESetrr;
            // With no level, IDTypeLevel and parentIDLevelAfloat keep their defaults, so Load
            // names the root node "####0" and picks its icon from the enum's default value.
            if (itemLevelAfloat != null)
                IDTypeLevel = (EnTypeAfloat)itemLevelAfloat.TypeAfloatCode;
            if (itemLevelAfloat != null)
                parentIDLevelAfloat = itemLevelAfloat.ID;
            // With no level, the root's caption is "◊" followed by the company ID passed through
            // en2fa and left-padded with '0' to five characters; a two-character result, for
            // example, gets three leading zeros.
            parentName = itemLevelAfloat != null ? itemLevelAfloat.Name : "◊" + Utilities.ClsNumber.en2fa(objCurrentUsers.CompanyIDInt.ToString()).PadLeft(5, ('0'));
            startPosition = FormStartPosition.CenterScreen;
            MainFormState = FState;
            // InitializeComponent runs after the fields above are set; it wires Load, which reads
            // them when the form opens.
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

            // A new message box is built on each Load, replacing any earlier Amin8Mess, before
            // mess1 and its header are added to its strMess and strMessHeaderID lists.
            Amin8Mess =
                    new Amin8MessBox(CurrentUsers, objCurrentUsers.uQService, Utilities.arrFormName.frmAddAshkhas);

            Amin8Mess.strMess.Add(mess1);
            Amin8Mess.strMessHeaderID.Add("پیام فاکتور کنترل");



            groupPanelForm.Text = "مشخصات پس انداز ها";

            #region ParentNode in TreeView

            TreeNode objNewTreeNode = new TreeNode();
            objNewTreeNode.Text = parentName;
            // The "####" prefix marks the level node: long.TryParse fails on it, so Edit and
            // Delete ignore it, and MouseDoubleClick uses StartsWith("####") to reload instead of
            // editing. The same Name is the key fetchTreeLevelAfloat finds it by.
            objNewTreeNode.Name = "####" + parentIDLevelAfloat.ToString();
            // Icon by level type: Company 0, Customer 1, businesspartners 2, anything else 3, the
            // same index contact nodes get.
            objNewTreeNode.ImageIndex = IDTypeLevel == EnTypeAfloat.Company ? 0 :
                                      IDTypeLevel == EnTypeAfloat.businesspartners ? 2 :
                                      IDTypeLevel == EnTypeAfloat.Customer ? 1 : 3;
            objNewTreeNode.SelectedImageIndex = objNewTreeNode.ImageIndex;
            // This is the only root node; btnUpdate_Click, btnDelete_Click and DoInsert reach it
            // as Nodes[0].
            this.TreeLevelAfloat.Nodes.Add(objNewTreeNode);
            #endregion
        }

        private void frmAddAshkhas_Shown(object sender, EventArgs e)
        {

            // Runs on Shown so the Latin name box takes focus once the form is visible.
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
            DoInsert();
        }

        /// <summary>
        /// Saves the name and the two mobiles of the contact taken for editing (its key in LblKey)
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            long telID;
            // Save acts only after Edit has put the contact's ID in LblKey and set Edit state;
            // otherwise it returns without doing anything.
            if (MainFormState != FormState.Edit || !long.TryParse(LblKey.Text, out telID))
                return;
            // A name that Trim leaves empty is refused before any database work, the same rule
            // DoInsert keeps.
            if (FName.Length == 0)
            {
                MessageBox.Show("نام را وارد کنید", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFName.Focus();
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                // Single throws if the contact row has been removed since Edit loaded it.
                var t = db.tels.Single(x => x.ID == telID);
                t.Name = FName;
                // Mobiles are matched to the two boxes by position in ID order, the same order
                // btnEslah_Click used to fill them, so box 1 maps to the row with the lowest ID.
                var mobiles = db.telmobiles.Where(m => m.TelID == telID).OrderBy(m => m.ID).ToList();
                string[] typed = { Mobile1, Mobile2 };
                // Per slot: a row with text is updated, a row without text is deleted, text
                // without a row is inserted. Example: two stored numbers, Mobile1 changed and
                // Mobile2 cleared, gives one update and one delete. Rows past the second are never
                // touched.
                for (int i = 0; i < typed.Length; i++)
                {
                    if (i < mobiles.Count && typed[i].Length > 0)
                        mobiles[i].Mobile = typed[i];
                    else if (i < mobiles.Count)
                        db.telmobiles.DeleteOnSubmit(mobiles[i]);
                    else if (typed[i].Length > 0)
                        db.telmobiles.InsertOnSubmit(new telmobile { TelID = telID, Mobile = typed[i], Onvan = "همراه" });
                }
                // All updates, deletes and inserts are committed in this one SubmitChanges.
                db.SubmitChanges();
            }
            // Back to Add state with cleared fields, then the root's children are reloaded so a
            // renamed contact shows its new name.
            SetEmpty(true, true);
            fetchTreeLevelAfloat(TreeLevelAfloat.Nodes[0].Name);
        }

        /// <summary>
        /// Clears the contact's fields (phon) and the key of the contact in editing, back to adding (level)
        /// </summary>
        private void SetEmpty(bool level, bool phon)
        {
            // Chained assignment: each property receives string.Empty, not the value read back
            // from the next one.
            if (phon)
                FName = Mobile1 = Mobile2 = string.Empty;
            // Leaving Edit also clears LblKey, so a later Save click finds no key and returns.
            if (level)
            {
                LblKey.Text = string.Empty;
                MainFormState = FormState.Add;
                btnAdd.Enabled = true;
                btnUpDate.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the contact chosen in the tree, with its mobiles and its group memberships
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            TreeNode node = TreeLevelAfloat.SelectedNode;
            long telID;
            // The root's "####" Name fails TryParse, so the level node itself is never deleted
            // here; the Delete key in the tree reaches this handler through KeyDown too.
            if (node == null || !long.TryParse(node.Name, out telID))
                return;
            if (MessageBox.Show("مخاطب " + node.Text + " حذف شود؟", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                // The contact's group memberships and mobiles are queued with the contact row and
                // all are committed in one SubmitChanges.
                db.useconcourses.DeleteAllOnSubmit(db.useconcourses.Where(u => u.telID == telID));
                db.telmobiles.DeleteAllOnSubmit(db.telmobiles.Where(m => m.TelID == telID));
                db.tels.DeleteAllOnSubmit(db.tels.Where(t => t.ID == telID));
                db.SubmitChanges();
            }
            // Any contact being edited is dropped too, even if it was a different one.
            SetEmpty(true, true);
            fetchTreeLevelAfloat(TreeLevelAfloat.Nodes[0].Name);
        }

        /// <summary>
        /// Takes the contact chosen in the tree into the fields for editing
        /// </summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            TreeNode node = TreeLevelAfloat.SelectedNode;
            long telID;
            if (node == null || !long.TryParse(node.Name, out telID))
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                // Single throws if the chosen node's contact no longer exists, since the tree is
                // not reloaded between listing and editing.
                FName = db.tels.Single(t => t.ID == telID).Name;
                var mobiles = db.telmobiles.Where(m => m.TelID == telID).OrderBy(m => m.ID).Select(m => m.Mobile).ToList();
                // Only the first two mobiles in ID order are shown; with none or one, the spare
                // boxes are emptied so values from an earlier edit don't stay behind.
                Mobile1 = mobiles.Count > 0 ? mobiles[0] : string.Empty;
                Mobile2 = mobiles.Count > 1 ? mobiles[1] : string.Empty;
            }
            // The key and Edit state are what let btnUpdate_Click write to this contact later; Add
            // is disabled so the button can't insert a second copy meanwhile.
            LblKey.Text = telID.ToString();
            MainFormState = FormState.Edit;
            btnAdd.Enabled = false;
            btnUpDate.Enabled = true;
            txtFName.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TreeLevelAfloat_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like a double-click; the MouseDoubleClick handler never reads its event
            // args, so the null passed is not used. Delete passes the KeyEventArgs on as plain
            // EventArgs.
            if (e.KeyCode == Keys.Enter)
                TreeLevelAfloat_MouseDoubleClick(sender, null);
            else if (e.KeyCode == Keys.Delete)
                btnDelete_Click(sender, e);
        }

        /// <summary>
        /// On the level: its contacts under it; on a contact: the contact for editing
        /// </summary>
        private void TreeLevelAfloat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode node = TreeLevelAfloat.SelectedNode;
            if (node == null)
                return;
            // Root node: reload its contacts; contact node: load it into the fields for editing.
            if (node.Name.StartsWith("####"))
                fetchTreeLevelAfloat(node.Name);
            else
                btnEslah_Click(sender, EventArgs.Empty);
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

        /// <summary>
        /// The phone book's contacts (dbo.tel), by name, under the node of this key; each node's key is the contact's ID
        /// </summary>
        private void fetchTreeLevelAfloat(string PKeyNode)
        {
            // Find with searchAllChildren false looks at top-level nodes only, so only the root's
            // key matches; an unknown key leaves the tree as it is.
            TreeNode parent = TreeLevelAfloat.Nodes.Find(PKeyNode, false).FirstOrDefault();
            if (parent == null)
                return;
            // Children are cleared first so a reload replaces the list rather than adding to it.
            parent.Nodes.Clear();
            using (var db = new LinqDataBaseDataContext())
                foreach (var t in db.tels.OrderBy(t => t.Name).ToList())
                    parent.Nodes.Add(t.ID.ToString(), t.Name, 3, 3);
            parent.Expand();
        }

        /// <summary>
        /// Inserts new ID-ASHKHAS 
        /// </summary>
        private void DoInsert(bool CehkExistSubLevel = true)
        {
            // Same rule as Save: no trimmed name, no insert.
            if (FName.Length == 0)
            {
                MessageBox.Show("نام را وارد کنید", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFName.Focus();
                return;
            }
            long telID;
            using (var db = new LinqDataBaseDataContext())
            {
                var t = new tel { Name = FName };
                db.tels.InsertOnSubmit(t);
                // The contact is committed on its own first and t.ID is read after that, so the
                // mobiles below link to the stored row's ID.
                db.SubmitChanges();
                // Empty boxes are skipped: with only Mobile2 typed, one mobile row is written.
                foreach (var mobile in new[] { Mobile1, Mobile2 }.Where(m => m.Length > 0))
                    db.telmobiles.InsertOnSubmit(new telmobile { TelID = t.ID, Mobile = mobile, Onvan = "همراه" });
                db.SubmitChanges();
                telID = t.ID;
            }
            // the new contact goes on into the groups it belongs to
            using (var groups = new frmTelAddToGroup(EnSetrr.Add, CurrentUser, telID))
                groups.ShowDialog();
            FName = Mobile1 = Mobile2 = string.Empty;
            // The list is refreshed only when the root is already expanded; a collapsed root stays
            // unloaded until the next double-click or Enter on it.
            if (TreeLevelAfloat.Nodes.Count > 0 && TreeLevelAfloat.Nodes[0].IsExpanded)
                fetchTreeLevelAfloat(TreeLevelAfloat.Nodes[0].Name);
        }
        private void DefineKey()
        {
        }

        #endregion
        /// <summary>
        /// Releases the designer container's components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout in code: fifteen caption and box pairs are added in order to a
        /// four-column table, two pairs to a row; the tree docks right with a width of 200, the
        /// five buttons sit in a bottom strip, and the box, button, tree, Load and Shown handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new NewUCGroupPanel();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.tableLayoutPanel2 = new UCTableLayoutPanel();
            this.tableLayoutPanel3 = new UCTableLayoutPanel();
            this.TreeLevelAfloat = new UCTreeView();
            this.LblKey = new UCLabel();
            this.labelX4 = new UCLabel();
            this.myCheckBox1 = new MyCheckBox();
            this.myCheckBox2 = new MyCheckBox();
            this.txtCodeAfloat = new Amin8TextBox();
            this.txtTAfloat = new Amin8TextBox();
            this.txtLevel1 = new Amin8TextBox();
            this.txtLevel2 = new Amin8TextBox();
            this.txtLevel3 = new Amin8TextBox();
            this.SuspendLayout();

            // the contact's fields, a caption beside each box
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            var fields = new[]
            {
                new { Label = this.amin8Label2 = new UCLabel(), Text = "نام", Box = this.txtFName = new Amin8TextBox { Name = "txtFName" } },
                new { Label = this.amin8Label3 = new UCLabel(), Text = "نام لاتین", Box = this.txtEName = new Amin8TextBox { Name = "txtEName" } },
                new { Label = this.amin8Label4 = new UCLabel(), Text = "کد ملی", Box = this.txtCodeMeli = new Amin8TextBox { Name = "txtCodeMeli" } },
                new { Label = this.amin8Label1 = new UCLabel(), Text = "کد اقتصادی", Box = this.txtCodeAghtesadi = new Amin8TextBox { Name = "txtCodeAghtesadi" } },
                new { Label = this.amin8Label8 = new UCLabel(), Text = "همراه ۱", Box = this.txtMobile1 = new Amin8TextBox { Name = "txtMobile1" } },
                new { Label = this.amin8Label16 = new UCLabel(), Text = "همراه ۲", Box = this.txtMobile2 = new Amin8TextBox { Name = "txtMobile2" } },
                new { Label = this.amin8Label7 = new UCLabel(), Text = "پیش شماره", Box = this.TxtCodeCity1 = new Amin8TextBox { Name = "TxtCodeCity1" } },
                new { Label = this.amin8Label9 = new UCLabel(), Text = "تلفن", Box = this.TxtPhone1 = new Amin8TextBox { Name = "TxtPhone1" } },
                new { Label = this.amin8Label15 = new UCLabel(), Text = "پیش شماره فکس", Box = this.TxtCodeFax = new Amin8TextBox { Name = "TxtCodeFax" } },
                new { Label = this.amin8Label10 = new UCLabel(), Text = "فکس", Box = this.txtFax = new Amin8TextBox { Name = "txtFax" } },
                new { Label = this.amin8Label11 = new UCLabel(), Text = "پست الکترونیک", Box = this.txtEmail = new Amin8TextBox { Name = "txtEmail" } },
                new { Label = this.amin8Label12 = new UCLabel(), Text = "وب", Box = this.txtWeb = new Amin8TextBox { Name = "txtWeb" } },
                new { Label = this.amin8Label5 = new UCLabel(), Text = "کد پستی", Box = this.txtCodePosti = new Amin8TextBox { Name = "txtCodePosti" } },
                new { Label = this.amin8Label14 = new UCLabel(), Text = "اعتبار", Box = this.txtEtebar = new Amin8TextBox { Name = "txtEtebar" } },
                new { Label = this.amin8Label6 = new UCLabel(), Text = "آدرس", Box = this.txtAddress = new Amin8TextBox { Name = "txtAddress" } },
            };
            foreach (var f in fields)
            {
                f.Label.Text = f.Text;
                f.Box.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tableLayoutPanel1.Controls.Add(f.Label);
                this.tableLayoutPanel1.Controls.Add(f.Box);
            }
            this.txtEName.Enter += new System.EventHandler(this.txtEName_Enter);
            this.txtEName.Leave += new System.EventHandler(this.txtEName_Leave);
            this.txtFName.Leave += new System.EventHandler(this.txtFName_Leave);
            this.TxtPhone1.Leave += new System.EventHandler(this.TxtPhone1_Leave);
            this.txtFax.Leave += new System.EventHandler(this.txtFax_Leave);
            this.txtMobile1.Leave += new System.EventHandler(this.txtMobile1_Leave);
            this.txtMobile2.Leave += new System.EventHandler(this.txtMobile2_Leave);
            this.txtEmail.Enter += new System.EventHandler(this.txtEmail_Enter);
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            this.txtWeb.Enter += new System.EventHandler(this.txtWeb_Enter);
            this.txtWeb.Leave += new System.EventHandler(this.txtWeb_Leave);

            // the level the contact goes under
            this.TreeLevelAfloat.Name = "TreeLevelAfloat";
            this.TreeLevelAfloat.Dock = System.Windows.Forms.DockStyle.Right;
            this.TreeLevelAfloat.Width = 200;
            this.TreeLevelAfloat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeLevelAfloat_KeyDown);
            this.TreeLevelAfloat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeLevelAfloat_MouseDoubleClick);

            // add, edit, save, delete and cancel
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Height = 40;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.Controls.Add(this.btnAdd = new UCButton { Name = "btnAdd", Text = "ثبت" });
            this.tableLayoutPanel3.Controls.Add(this.btnEslah = new UCButton { Name = "btnEslah", Text = "اصلاح" });
            this.tableLayoutPanel3.Controls.Add(this.btnUpDate = new UCButton { Name = "btnUpDate", Text = "ذخیره" });
            this.tableLayoutPanel3.Controls.Add(this.btnDelete = new UCButton { Name = "btnDelete", Text = "حذف" });
            this.tableLayoutPanel3.Controls.Add(this.btnCancel = new UCButton { Name = "btnCancel", Text = "انصراف" });
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            this.btnUpDate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.amin8GroupPanel1.Controls.Add(this.TreeLevelAfloat);
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel3);

            this.Controls.Add(this.amin8GroupPanel1);
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Name = "frmAddAshkhas";
            this.Text = "اشخاص دفترچه تلفن";
            this.Load += new System.EventHandler(this.frmAddAshkhas_Load);
            this.Shown += new System.EventHandler(this.frmAddAshkhas_Shown);
            this.ResumeLayout(false);
        }


        #endregion


    }
}
