/*
 * Lets a user browse the current branch's tree of asset-type levels and add, rename or delete
 * entries in it. The constructor builds the controls, creates the clsLevelAfloat controller and
 * loads the tree. Double-clicking a node runs DefineKey, which fills the text boxes from the
 * node's text and sets onvan, LblKey and the type fields from the node's parent. btnAdd_Click then
 * picks a DoInsert call by onvan, and DoInsert saves through the controller and reloads the
 * parent's children. btnEslah switches to edit mode, where update and delete act on the selected
 * node, so DefineKey should run before any of these buttons.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// معرفی نوع دارایی
    /// </summary>
    public partial class frmAddLevelAfloat : Amin8Form
    {
        #region " Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The base form is disposed before the component container, and the container is
            // disposed only when disposing is true.
            base.Dispose(disposing);
            if (disposing) { if (components != null) components.Dispose(); }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCButton btnAdd;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnEslah;
        private UserControls.UCLabel amin8Label1;

        private Amin8TextBox txtFName;
        private UserControls.UCLabel amin8Label2;
        /// <summary>
        /// Each node's Name holds its record ID as text, and its Text holds the name, one separator
        /// and a 9-character code; DefineKey and DoInsert split Text on that layout.
        /// </summary>
        private UserControls.UCTreeView TreeLevelAfloat;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Read-only; DefineKey fills it with the 9-character code of the selected node, and
        /// btnDelete_Click sends it as f_code.
        /// </summary>
        private Amin8TextBox txtCodeAfloat;
        /// <summary>
        /// Read-only; holds the name part of the selected node's text, which btnDelete_Click sends
        /// as f_levelafloat.
        /// </summary>
        private Amin8TextBox txtTAfloat;
        /// <summary>
        /// The three level boxes are joined in order into the code that DoInsert saves.
        /// </summary>
        private Amin8TextBox txtLevel1;
        private Amin8TextBox txtLevel3;
        private Amin8TextBox txtLevel2;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnUpDate;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Holds up to two characters of the parent node's ID; a length of 2 makes DoInsert ask the
        /// general-group question.
        /// </summary>
        private UserControls.UCLabel LblKey;

        /// <summary>
        /// The debugger steps over this method instead of into it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.TreeLevelAfloat = new UserControls.UCTreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.LblKey = new UserControls.UCLabel();
            this.txtFName = new Amin8TextBox();
            this.txtCodeAfloat = new Amin8TextBox();
            this.txtTAfloat = new Amin8TextBox();
            this.txtLevel1 = new Amin8TextBox();
            this.txtLevel2 = new Amin8TextBox();
            this.txtLevel3 = new Amin8TextBox();
            this.btnAdd = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnUpDate = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.SuspendLayout();

            this.TreeLevelAfloat.Name = "TreeLevelAfloat";
            this.TreeLevelAfloat.Dock = DockStyle.Fill;
            this.TreeLevelAfloat.HideSelection = false;
            this.TreeLevelAfloat.KeyDown += new KeyEventHandler(this.TreeLevelAfloat_KeyDown);
            this.TreeLevelAfloat.MouseDoubleClick += new MouseEventHandler(this.TreeLevelAfloat_MouseDoubleClick);

            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "عنوان";
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Text = "کد";
            this.LblKey.Name = "LblKey";
            this.txtFName.Name = "txtFName";
            this.txtFName.Dock = DockStyle.Fill;
            this.txtFName.Leave += new EventHandler(this.txtFName_Leave);
            this.txtCodeAfloat.Name = "txtCodeAfloat";
            this.txtCodeAfloat.ReadOnly = true;
            this.txtTAfloat.Name = "txtTAfloat";
            this.txtTAfloat.ReadOnly = true;
            this.txtLevel1.Name = "txtLevel1";
            this.txtLevel2.Name = "txtLevel2";
            this.txtLevel3.Name = "txtLevel3";

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Height = 60;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTAfloat, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.LblKey, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtCodeAfloat, 1, 1);

            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = DockStyle.Top;
            this.tableLayoutPanel2.Height = 30;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Controls.Add(this.txtLevel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtLevel2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtLevel3, 2, 0);

            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Click += new EventHandler(this.btnEslah_Click);
            this.btnUpDate.Name = "btnUpDate";
            this.btnUpDate.Text = "بروزرسانی";
            this.btnUpDate.Visible = false;
            this.btnUpDate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Dock = DockStyle.Top;
            this.tableLayoutPanel3.Height = 34;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEslah, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUpDate, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnDelete, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnCancel, 4, 0);

            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Width = 420;
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.tableLayoutPanel1);

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.TreeLevelAfloat);
            this.amin8GroupPanel1.Controls.Add(this.panel1);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "frmAddLevelAfloat";
            this.Text = "معرفی نوع دارایی";
            this.RightToLeft = RightToLeft.Yes;
            this.ResumeLayout(false);
        }
        #endregion

        #region " Private Declarations "

        /// <summary>
        /// Set only after a successful insert and exposed through AddLevelAfloat so the caller can
        /// see that something was saved.
        /// </summary>
        private bool _addLevelAfloat;
        /// <summary>
        /// Set after a successful update or delete and exposed through EditDeleLevelAfloat.
        /// </summary>
        private bool _editDeleLevelAfloat;
        /// <summary>
        /// Created in the constructor before the first tree load; every load, insert, update and
        /// delete goes through it.
        /// </summary>
        private clsLevelAfloat objLevelAfloat;
        /// <summary>
        /// Starts as the record passed to the constructor, and fetchTreeLevelAfloat reads its
        /// IDUniqeKeyLevelAfloat. btnAdd_Click and DoInsert replace it with a new instance, so
        /// later loads use that instance's value.
        /// </summary>
        private levelafloat LevelAfloatAdd;
        /// <summary>
        /// ID of the node selected at insert time, used as the parent for the duplicate check and
        /// as the key for reloading that node's children.
        /// </summary>
        private long parentIDLevelAfloat;
        private string parentName;
        /// <summary>
        /// Set by DefineKey; until then it has the enum's default value, and that value is what
        /// btnDelete_Click sends.
        /// </summary>
        private EnTypeAfloat IDTypeLevel;
        /// <summary>
        /// Integer copy of IDTypeLevel, saved as the byte typeafloat by insert and update.
        /// </summary>
        private int CodeTypeLevelAfloat;
        /// <summary>
        /// First character of the parent node's text, or empty for the branch root and its
        /// children. It is null until DefineKey runs, and a null switch value matches no case in
        /// btnAdd_Click, so Add does nothing before a node is chosen.
        /// </summary>
        private string onvan;

        #endregion
        #region " Properties "
        public bool AddLevelAfloat
        {
            get { return _addLevelAfloat; }
            set { _addLevelAfloat = value; }
        }
        public bool EditDeleLevelAfloat
        {
            get { return _editDeleLevelAfloat; }
            set { _editDeleLevelAfloat = value; }
        }
        #endregion
        #region " Construction "
        /// <summary>
        /// FormState and LevelAfloatAdd are assigned before the first tree load because
        /// fetchTreeLevelAfloat reads LevelAfloatAdd, and objLevelAfloat must exist before that
        /// call. The load uses an empty key, the same call btnUpdate_Click makes to rebuild the
        /// whole tree.
        /// </summary>
        public frmAddLevelAfloat(EnSetrr pESetrr, user pCurrentUsers, levelafloat itemLevelAfloat, FormState FState)

            : base(pESetrr, pCurrentUsers)
        {

            FormState = FState;
            LevelAfloatAdd = itemLevelAfloat;

            CurrentUsers = pCurrentUsers;

            InitializeComponent();
            objLevelAfloat = new clsLevelAfloat();
            fetchTreeLevelAfloat(string.Empty);
        }
        #endregion


        #region " Private Methods "
        //***************************
        private void DoPre()
        {
        }
        //********************
        private void DoNext()
        {
        }
        //*******************
        private void DoExit()
        {
            // The form closes only when the last operation recorded success.
            if (CurrentErr.Code == enmError.Success)
            {
                this.Close();
            }
        }
        //***********************


        //**************************
        //***************************

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only an empty onvan (the branch root or a node under it: a group) and the four
            // values below insert anything. Any other value matches no case, so nothing is saved
            // and the code stays Errorinmethod.
            CurrentErr.Code = enmError.Errorinmethod;
            // The record is replaced even when onvan matches no case; DoInsert replaces it again
            // anyway.
            LevelAfloatAdd = new levelafloat();

            switch (this.onvan)
            {
                case "":
                case "ص":
                    DoInsert();
                    break;
                case "ک":
                    DoInsert();
                    break;
                case "ج":
                    DoInsert();
                    break;
                case "س":
                    // Needs a selected node whose Name is numeric; Convert.ToInt64 throws
                    // otherwise.
                    long IDparentLevelAfloat = Convert.ToInt64(TreeLevelAfloat.SelectedNode.Name);
                    EnTypeAfloat TypeIDLevel = (EnTypeAfloat)LoadDataController.GettypeLevel(IDparentLevelAfloat);
                    // A parent that is already a subsubgroup calls DoInsert(false), which passes
                    // false as CehkExistSubLevel to InsertLevelAfloat.
                    if (TypeIDLevel == EnTypeAfloat.subsubgroup)
                    {
                        DoInsert(false);
                        return;
                    }
                    DoInsert();

                    break;
            }
        }

        //**************************

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Stays Errorinmethod if validation returns early.
            CurrentErr.Code = enmError.Errorinmethod;
            levelafloat itemClsLevelAfloat = new levelafloat();

            if (this.txtFName.Text.Length == 0)
            {
                ShowBalon("عنوان را وارد کنید", this.txtFName);
                return;
            }
            // Index is the position among siblings, so this refuses whichever node is first under
            // its parent, the branch root included.
            if (TreeLevelAfloat.SelectedNode.Index == 0)
            {
                MessageBox.Show("امکان بروز رسانی مورد ریشه وجود ندارد", "بروزرسانی");
                return;
            }

            itemClsLevelAfloat.f_name = C_Int.GetString(CurrentUsers.Zone, this.txtFName.Text);
            itemClsLevelAfloat.typeafloat = C_Int.ToByte(this.CodeTypeLevelAfloat);
            // The selected node's ID goes into LevelAfloatAdd as the record to change, while
            // itemClsLevelAfloat carries the new name and type.
            LevelAfloatAdd.IDLevelafloat = C_Int.ToInt64(TreeLevelAfloat.SelectedNode.Name);
            CurrentErr = objLevelAfloat.UpdateByLevelAfloat(this.CurrentUsers, itemClsLevelAfloat, LevelAfloatAdd);


            // Only Success goes on to refresh the tree; a duplicate or any other error returns and
            // leaves the tree as it is.
            switch (CurrentErr.Code)
            {
                case enmError.Success:
                    this._editDeleLevelAfloat = true;
                    break;
                case enmError.DuplicateEntry:
                    MessageBox.Show("این دارایی تکراریست", "دارایی ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                default:
                    MessageBox.Show(CurrentErr.ArgumentException, "پیام خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            // The node is removed from the root's children and the whole tree is then reloaded
            // with an empty key.
            TreeLevelAfloat.Nodes[0].Nodes.Remove(TreeLevelAfloat.SelectedNode);
            this.fetchTreeLevelAfloat(string.Empty);
        }

        //*********************

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With no selection the click does nothing and CurrentErr is left unchanged.
            if (TreeLevelAfloat.SelectedNode != null)
            {
                CurrentErr.Code = enmError.Errorinmethod;

                // Every value sent comes from what DefineKey last put in the text boxes and
                // fields, so deleting without a fresh double-click sends stale data.
                LevelAfloatAdd.IDLevelafloat = C_Int.ToInt64(TreeLevelAfloat.SelectedNode.Name);
                LevelAfloatAdd.f_levelafloat = this.txtTAfloat.Text;
                LevelAfloatAdd.f_name = this.txtFName.Text;
                LevelAfloatAdd.typeafloat = C_Int.ToByte((int)this.IDTypeLevel);
                LevelAfloatAdd.f_code = this.txtCodeAfloat.Text;
                LevelAfloatAdd.Flag = 0;
                DialogResult resualt = MessageBox.Show("ایا مطمن به حذف میباشید ", "هشدار حذف", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Cancel leaves CurrentErr at Errorinmethod and nothing is deleted.
                if (resualt == DialogResult.OK)
                {
                    CurrentErr = objLevelAfloat.DeleteLevelAfloat(this.CurrentUsers, LevelAfloatAdd);
                    switch (CurrentErr.Code)
                    {
                        case enmError.Success:
                            // The tree and the fields change only when the message box returns
                            // true; otherwise the record is deleted but the node stays visible.
                            if (MessageBoxUC.ShowMessage("ذخیره با موفقیت انجام شد", "پیام اطلاع رسانی", 2000, MessageBoxUCButtonType.OK, MessageBoxUCPicType.Information))
                            {
                                this._editDeleLevelAfloat = true;
                                this.txtCodeAfloat.Text = " ";
                                // Nodes.Remove is called on the top-level collection with the
                                // selected node.
                                TreeLevelAfloat.Nodes.Remove(TreeLevelAfloat.SelectedNode);
                                // Refills the boxes from whatever node is selected after the
                                // removal.
                                this.DefineKey();
                            }
                            break;
                        case enmError.DuplicateEntry:
                            MessageBox.Show("این دارایی تکراریست", "دارایی ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            break;
                        default:
                            MessageBox.Show(CurrentErr.ArgumentException, "پیام خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
            }
        }

        //*************************

        private void btnEslah_Click(object sender, EventArgs e)
        {
            // Edit mode turns the tree and name box back on after DoInsert's success path turned
            // them off.
            TreeLevelAfloat.Enabled = true;
            this.btnAdd.Enabled = this.txtFName.Enabled = true;
            TreeLevelAfloat.ExpandAll();
            this.btnCancel.Visible = true;
            // Add is hidden so that only Update, Delete and Cancel act in edit mode.
            this.btnAdd.Visible = false;
            this.btnUpDate.Visible = true;
            this.btnDelete.Visible = true;
        }

        //*************************

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel restores the buttons only; the tree and the name box stay enabled.
            this.btnCancel.Visible = false;
            this.btnAdd.Visible = true;
            this.btnUpDate.Visible = false;
            this.btnDelete.Visible = false;
        }

        //*************************


        private void TreeLevelAfloat_KeyDown(object sender, KeyEventArgs e)
        {
        }
        //***************************

        private void TreeLevelAfloat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click is the only way the shown code sets onvan and the type fields.
            this.DefineKey();
        }

        //*******************************

        private void txtFName_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the name box, passing the box itself to C_Int.FixTextBox.
            C_Int.FixTextBox(sender);

        }

        //******************************

        private void fetchTreeLevelAfloat(string PKeyNode)
        {
            levelafloat key = new levelafloat();

            // The node key is parsed as a record ID; ID 0 rebuilds from the branch root.
            key.IDLevelafloat = C_Int.ToInt64(PKeyNode);
            // Carries the unique key from the current LevelAfloatAdd into the load.
            key.IDUniqeKeyLevelAfloat = LevelAfloatAdd.IDUniqeKeyLevelAfloat;
            // For ID 0 the tree is cleared and given one root node named after the user's branch.
            // For any other ID the existing nodes are kept and FillNodes is given that parent.
            if (key.IDLevelafloat == 0)
            {
                this.TreeLevelAfloat.Nodes.Clear();
                TreeLevelAfloat.Nodes.Add(modLPCsecurity.USER_BRANCH_BRANCHS_RECORD.FBrName);
            }
            objLevelAfloat.FillNodes(TreeLevelAfloat, key);
        }
        //*******************************

        private void DoInsert(bool CehkExistSubLevel = true)
        {
            // A new record on each call, so no values from an earlier insert carry over.
            LevelAfloatAdd = new levelafloat();
            levelafloat levelAfloatCheck = new levelafloat();

            parentIDLevelAfloat = C_Int.ToInt64(this.TreeLevelAfloat.SelectedNode.Name);

            // Node text is the name followed by one separator and a 9-character code. For a
            // 25-character text, the code is the 9 characters from index 16 and the name ends
            // before index 15. The branch root's text, shorter than 10, gives no name or code.
            string TempName = this.TreeLevelAfloat.SelectedNode.Parent == null ? "" : C_Int.GetString(CurrentUsers.Zone, this.TreeLevelAfloat.SelectedNode.Text, 1, this.TreeLevelAfloat.SelectedNode.Text.ToString().Length - 10);
            string TempCode = this.TreeLevelAfloat.SelectedNode.Parent == null ? "" : C_Int.GetString(CurrentUsers.Zone, this.TreeLevelAfloat.SelectedNode.Text, this.TreeLevelAfloat.SelectedNode.Text.ToString().Length - 9, 9);
            // The code is the three level boxes joined in order; for example "01", "02" and "003"
            // give "0102003".
            string strCode = this.txtLevel1.Text + this.txtLevel2.Text + this.txtLevel3.Text;
            // Cleared before validation, so even an aborted insert empties the code box.
            this.txtCodeAfloat.Text = "";

            if (this.txtFName.Text.Length == 0)
            {
                ShowBalon("عنوان را وارد کنید", this.txtFName);
                // On abort nothing was added to the tree, so its nodes stay as they are.
                return;
            }
            DialogResult result;
            // The general-group question is asked when the selected node is first among its
            // siblings or LblKey holds two characters; otherwise the question names TempName.
            if (this.TreeLevelAfloat.SelectedNode.Index == 0 || this.LblKey.Text.Length == 2)
            {
                result = MessageBox.Show("ایا دارایی شما در گروه " + Environment.NewLine + "عمومی قرار میگیرد", "هشدار گروه عمومی", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // The dialog result is compared by its enum name, so anything but OK cancels.
                if (result.ToString() != "OK")
                {
                    return;
                }
            }
            else
            {
                result = MessageBox.Show("ایا دارایی شما در زیر گروه" + Environment.NewLine + "'" + Environment.NewLine + TempName + Environment.NewLine + "'" + Environment.NewLine + "قرار میگیرد", "هشدار زیر گروه", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                if (result.ToString() != "OK")
                {
                    return;
                }
            }

            CurrentErr.Code = enmError.Errorinmethod;

            LevelAfloatAdd.f_code = C_Int.GetString(CurrentUsers.Zone, strCode); // کد دارایی
            LevelAfloatAdd.f_name = this.txtFName.Text; // نام نوع دارایی
            LevelAfloatAdd.typeafloat = C_Int.ToByte(this.CodeTypeLevelAfloat);

            // The check record carries the parent's ID so the controller can test the parent
            // before inserting.
            levelAfloatCheck.IDLevelafloat = parentIDLevelAfloat;
            levelAfloatCheck.IDUniqeKeyLevelAfloat = LevelAfloatAdd.IDUniqeKeyLevelAfloat;
            // CehkExistSubLevel is forwarded unchanged; btnAdd_Click passes false only under a
            // subsubgroup parent.
            CurrentErr = objLevelAfloat.InsertLevelAfloat(this.CurrentUsers, LevelAfloatAdd, levelAfloatCheck, CehkExistSubLevel);

            //***********************************

            switch (CurrentErr.Code)
            {
                case enmError.Success:
                    this._addLevelAfloat = true;
                    if (MessageBoxUC.ShowMessage("ذخیره با موفقیت انجام شد", "پیام ثبت", 2000, MessageBoxUCButtonType.OK, MessageBoxUCPicType.Information))
                    {
                        // پاک کردن متن ها
                        this.txtTAfloat.Text = "";
                        this.txtLevel1.Text = "";
                        this.txtLevel2.Text = "";
                        this.txtLevel3.Text = "";
                        this.txtFName.Text = "";
                        // After a save the form locks entry, and btnEslah is the way to unlock it.
                        this.btnAdd.Enabled = false;
                        this.txtFName.Enabled = false;
                        this.TreeLevelAfloat.Enabled = false;
                        this.btnEslah.Visible = true;

                        // Only the parent's children are reloaded, not the whole tree.
                        this.fetchTreeLevelAfloat(parentIDLevelAfloat.ToString());
                    }
                    break;
                case enmError.DuplicateEntry:
                    // دقت شود که نام با نام قبلی متفاوت باشد
                    MessageBox.Show("این دارایی تکراریست", "دارایی", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
                default:
                    MessageBox.Show(CurrentErr.ArgumentException, "پیام خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

        }
        //**********************************
        private void DefineKey()
        {
            // With no selection nothing changes.
            if (TreeLevelAfloat.SelectedNode != null)
            {
                // The branch root (no parent): a type added under it is a group at the top.
                if (this.TreeLevelAfloat.SelectedNode.Parent == null)
                {
                    // The chained assignment clears onvan, LblKey and all three text boxes at
                    // once.
                    this.onvan = this.LblKey.Text = this.txtTAfloat.Text = this.txtFName.Text = this.txtCodeAfloat.Text = "";
                    this.CodeTypeLevelAfloat = (int)(this.IDTypeLevel = EnTypeAfloat.group);
                    this.txtFName.Focus();
                    return;
                }
                // Children of the branch root get an empty onvan.
                if (this.TreeLevelAfloat.SelectedNode.Parent.Text == modLPCsecurity.USER_BRANCH_BRANCHS_RECORD.FBrName)
                {
                    this.onvan = "";
                }
                else
                {
                    // The parent's first character picks the type in the switch below.
                    this.onvan = C_Int.GetString(CurrentUsers.Zone, this.TreeLevelAfloat.SelectedNode.Parent.Text, 0, 1);
                }
                this.txtTAfloat.Text = C_Int.GetString(CurrentUsers.Zone, this.TreeLevelAfloat.SelectedNode.Text, 0, this.TreeLevelAfloat.SelectedNode.Text.ToString().Length - 10);
                // The name box gets the same name part as txtTAfloat, so Update starts from the
                // current name.
                this.txtFName.Text = C_Int.GetString(CurrentUsers.Zone, this.TreeLevelAfloat.SelectedNode.Text, 0, this.TreeLevelAfloat.SelectedNode.Text.ToString().Length - 10);
                // Takes the last 9 characters of the node text as the code.
                this.txtCodeAfloat.Text = C_Int.GetString(CurrentUsers.Zone, this.TreeLevelAfloat.SelectedNode.Text, this.TreeLevelAfloat.SelectedNode.Text.ToString().Length - 9, 9);
                switch (this.TreeLevelAfloat.SelectedNode.Parent.Name)
                {
                    // A parent whose ID text is "0" gives an empty LblKey.
                    case "0":
                        this.LblKey.Text = "";
                        break;
                    default:
                        // LblKey holds the first two characters of the parent's ID (its one
                        // character when it has one). An empty LblKey means the parent's Name was "0".
                        this.LblKey.Text = C_Int.GetString(CurrentUsers.Zone, this.TreeLevelAfloat.SelectedNode.Parent.Name, 0, Math.Min(2, this.TreeLevelAfloat.SelectedNode.Parent.Name.Length));
                        break;
                }
                // Any first character other than the three below, and the empty onvan, leads to
                // group.
                switch (this.onvan)
                {
                    case "ص":
                        this.IDTypeLevel = EnTypeAfloat.servgroup;
                        this.txtFName.Focus();
                        break;
                    case "ک":
                        this.IDTypeLevel = EnTypeAfloat.servsubgroup;
                        this.txtFName.Focus();
                        break;
                    case "ج":
                        this.IDTypeLevel = EnTypeAfloat.servsubsubgroup;
                        this.txtFName.Focus();
                        break;
                    case "س":
                        this.IDTypeLevel = EnTypeAfloat.subsubgroup;
                        // For a 20-character text, Substring(0, 10) keeps the first 10 characters
                        // and drops the separator and 9-character code; unlike the other cases,
                        // focus stays where it was.
                        this.txtTAfloat.Text = this.TreeLevelAfloat.SelectedNode.Text.Substring(0, (this.TreeLevelAfloat.SelectedNode.Text.Length - 10));
                        break;
                    default:
                        this.IDTypeLevel = EnTypeAfloat.group;
                        this.txtFName.Focus();
                        break;
                }
                // Keeps the integer copy in step with the type just chosen, since insert and
                // update read the integer.
                this.CodeTypeLevelAfloat = (int)this.IDTypeLevel;
            }

        }
        #endregion
    }
}
