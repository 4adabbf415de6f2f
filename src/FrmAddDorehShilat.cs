/*
 * A Windows Forms dialog that adds, edits and deletes period rows (dorehshilat) filed under levels
 * shown in a tree. The tree holds level nodes, filled by FillLevel, and under a selected level its
 * period nodes, each tagged with the period's string key (Preamble: the level's tag, ".", then the
 * period code). The AfterSelect handler drives the state: a period node sets IDManage and EditMode
 * and reloads the boxes through the Shown handler, while a level node refetches its periods and
 * sets AddMode. Insert, update and delete each check duplicates, members, access, actor state or
 * the log before writing. EState, IDManage, DorehShilatAdd and the shared db context carry state
 * between these handlers, and db is replaced on each period selection and insert.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Facets;
using Utilities;

#endregion

namespace Elsanex
{
    public class FrmAddDorehShilat : Amin8Form
    {
        private bool _addDorehShilat;
        /// <summary>
        /// Lets a user without edit or delete access go on anyway. Delete clears it when it is used
        /// that way, and while it is still true delete also ignores updated actors and an updated
        /// period.
        /// </summary>
        private bool _editDeleAshkhas;
        private clsDBLevelAfloats objDBLevelAfloats;
        private clsDBDorehShilat objDBDorehShilat;

        public bool AddDorehShilat
        {
            get { return _addDorehShilat; }
            set { _addDorehShilat = value; }
        }

        public bool EditDeleAshkhas
        {
            get { return _editDeleAshkhas; }
            set { _editDeleAshkhas = value; }
        }

        /// <summary>
        /// Set only by setLevelAfloat from the selected node's tag; btnUpdate_Click reads its
        /// Tafsil, so setLevelAfloat must have run first.
        /// </summary>
        private clsLevelAfloat objLevelAfloat = null;
        private levelafloat LevelAfloatAdd = null;
        /// <summary>
        /// -1 when the dialog opens with no parent level; otherwise an IDManage, later overwritten
        /// by setLevelAfloat.
        /// </summary>
        private long parentIDLevelAfloat = -1;
        private string parentName;
        /// <summary>
        /// The period being edited, loaded in EditMode; btnDelete_Click reads its children, code,
        /// IDManage and updated flag.
        /// </summary>
        private dorehshilat DorehShilatAdd = null;

        /// <summary>
        /// Shared context for the edit load and the insert lambda; replaced on each period
        /// selection and in btnAdd_Click so that it starts with no tracked rows.
        /// </summary>
        LinqDataBaseDataContext db = new LinqDataBaseDataContext();

        private EnTypeAfloat IDTypeLevel;
        private int CodeTypeLevelAfloat = 0;
        private string onvan;
        private bool ShowMessage;
        private clsPublicFunction.clsKeys objClsKeys;

        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCLabel amin8Label1;
        private Amin8TextBox txtPreamble;
        private UserControls.UCLabel amin8Label4;
        private Amin8TextBox txtName;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCTreeView TreeLevelAfloat;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel LblKey;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private Amin8TextBox txtCodeAfloat;
        private Amin8TextBox txtTAfloat;
        private Amin8TextBox txtLevel1;
        private Amin8TextBox txtLevel3;
        private Amin8TextBox txtLevel2;
        private Amin8TextBox txtFromDate;
        private UserControls.UCLabel amin8Label14;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnUpDate;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnAdd;
        private Amin8TextBox txtToDate;
        private UserControls.UCLabel ucLabel1;

        public
            FrmAddDorehShilat(EnSetrr ESetrr, user CurrentUsers, levelafloat itemLevelAfloat,
                FormState FState)
        {
            InitializeComponent();

            CurrentUser = CurrentUsers;

            EState = FState;

            txtCodeAfloat.Tag = EnMessage.Codedoreh;
            txtFromDate.Tag = EnMessage.FromDate;
            txtToDate.Tag = EnMessage.ToDate;

            objDBLevelAfloats = new clsDBLevelAfloats(currUser);
            objDBDorehShilat = new DataBaseControlers.clsDBDorehShilat(currUser);

            TreeLevelAfloat.InitTreeView();
            FillLevel(TreeLevelAfloat);
            // A level chosen lists its periods under it and takes a new one; a period chosen (its node tagged
            // with its key) is opened for editing, its update and delete enabled.
            TreeLevelAfloat.AfterSelect += (s, e) =>
            {
                if (e.Node.Tag is string)
                {
                    db = new LinqDataBaseDataContext();
                    // Single throws when no period has this Preamble or when more than one does,
                    // so every stored key must be unique; DoInsert's duplicate check keeps that
                    // rule.
                    IDManage = db.dorehshilats.Single(te => te.Preamble == (string)e.Node.Tag).IDManage;
                    EState = FormState.EditMode;
                    // The Shown handler is called directly so that the same EditMode branch that
                    // fills the boxes when the form opens fills them again here.
                    FrmAddDorehShilat_Shown(this, EventArgs.Empty);
                }
                else
                {
                    fetchTreeLevelAfloat(e.Node.Name);
                    EState = FormState.AddMode;
                }
                CondShow();
            };
            TreeLevelAfloat.Nodes[0].Text = clsPublic.GetTreeviewRoot(TreeLevelAfloat);

            // A negative IDManage on the passed level stands for "no parent", which leaves
            // parentName empty so that AddMode later takes the current node's text.
            if (itemLevelAfloat.IDManage < 0)
            {
                parentIDLevelAfloat = -1;
                parentName = "";
            }
            else
            {
                parentIDLevelAfloat = itemLevelAfloat.IDManage;
                parentName = itemLevelAfloat.Name;
            }
            clsPublic.FindTNByTag(TreeLevelAfloat, parentIDLevelAfloat);

            objClsKeys = new clsPublicFunction.clsKeys(new Button[] {btnAdd, btnUpDate, btnDelete}, new TextBox[] { txtCodeAfloat }, this);

            CondShow();
        }

        private void FrmAddDorehShilat_Load(object sender, EventArgs e)
        {
            // F6 adds, F4 opens the corrections dialog, F2 saves an update and F3 deletes,
            // matching the captions set in InitializeComponent.
            keyPasser1 = new clsPublicFunction.KeyValue(Keys.F6, btnAdd);
            keyPasser2 = new clsPublicFunction.KeyValue(Keys.F4, btnEslah);
            keyPasser3 = new clsPublicFunction.KeyValue(Keys.F2, btnUpDate);
            keyPasser4 = new clsPublicFunction.KeyValue(Keys.F3, btnDelete);

            // Per-user settings load only for a positive user id; the general settings load either
            // way.
            if (CurrentUser.IDUser > 0)
            {
                clsPublicFunction.LoadUsersSetting(this, curForm, CurrentUser.IDUser, ESetrr.ToString());
            }
            clsPublicFunction.LoadSetting(this);
        }

        private void FrmAddDorehShilat_Shown(object sender, EventArgs e)
        {
            switch (EState)
            {
                case FormState.EditMode:

                    // IDManage must already be set (the AfterSelect handler does this), and
                    // setLevelAfloat below needs a selected node whose tag parses as a level code.
                    DorehShilatAdd = db.dorehshilats.Single(te => te.IDManage == IDManage);

                    setLevelAfloat();

                    DorehShilatAdd.CopyObject(DorehShilatAdd, db.dorehshilats, "add");
                    dorehshilat objDorehShilat = db.dorehshilats.Single(te => te.IDManage == IDManage);

                    txtPreamble.Text = objDorehShilat.Preamble;
                    TreeLevelAfloat.SetNodebyTag(objDorehShilat.codelevelafloat);
                    txtCodeAfloat.Text = objDorehShilat.codedoreh;
                    txtName.Text = objDorehShilat.name;
                    txtFromDate.Text = objDorehShilat.fromdate;
                    txtToDate.Text = (objDorehShilat.todate).ToString();

                    // Pumps pending window messages so the filled boxes and the reselected node
                    // repaint before the handler goes on.
                    Application.DoEvents();

                    break;
                case FormState.AddMode:

                    // With no parent name from the constructor, the selected node's text is used;
                    // a non-blank name is appended to the path box, so a node reading X adds
                    // "=>X".
                    if (parentName == "")
                    {
                        parentName = TreeLevelAfloat.GetCurrentNodeText();
                    }

                    if (!string.IsNullOrWhiteSpace(parentName))
                    {
                        txtPreamble.Text += "=>" + parentName;
                        TreeLevelAfloat.SelectedNodeNew = TreeLevelAfloat.SelectedNode;
                    }

                    string level1;
                    string level2;
                    string level3;
                    switch (CodeTypeLevelAfloat)
                    {
                        case 1:
                            level1 = txtLevel1.Text;
                            txtLevel1.Text =
                                (Convert.ToInt32(level1) +
                                    (objDBLevelAfloats.GetCountLevel(IDTypeLevel) + 1) * 1000000).ToString();
                            break;

                        case 2:
                            level2 = txtLevel2.Text;
                            txtLevel2.Text =
                                (Convert.ToInt32(level2) + (objDBLevelAfloats.GetCountLevel(IDTypeLevel) + 1) * 10000)
                                    .ToString();
                            break;

                        case 3:
                            level3 = txtLevel3.Text;
                            txtLevel3.Text =
                                (Convert.ToInt32(level3) + (objDBLevelAfloats.GetCountLevel(IDTypeLevel) + 1) * 100)
                                    .ToString();
                            break;
                    }

                    break;
                case FormState.View:
                    break;
                // Inserts at once with whatever the boxes hold; DefineKey below then turns
                // AutoMode into AddMode or View.
                case FormState.AutoMode:
                    btnAdd_Click(null, null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Runs after every branch, so an AutoMode state that is still set when the switch ends
            // is resolved here.
            DefineKey();
        }

        private void DoPre()
        {
            // At the first sibling PrevNode is null, so the pending selection becomes null.
            TreeLevelAfloat.SelectedNodeNew = TreeLevelAfloat.SelectedNode.PrevNode;
        }

        private void DoNext()
        {
            TreeLevelAfloat.SelectedNodeNew = TreeLevelAfloat.SelectedNode.NextNode;
        }

        private void DoExit()
        {
            // In AddMode with ReturnInput set, the form steps back to the previous sibling and
            // starts another insert instead of closing; every other case sets DialogResult, which
            // closes a modal dialog.
            if (EState == FormState.AddMode)
            {
                if (ReturnInput)
                {
                    TreeLevelAfloat.SelectedNodeNew = TreeLevelAfloat.SelectedNode.PrevNode;
                    EState = FormState.AddMode;
                    btnAdd_Click(null, null);
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A fresh context per insert keeps anything tracked by the previous context out of
            // this submit. A new period goes under the level of the period being edited.
            db = new LinqDataBaseDataContext();
            if (TreeLevelAfloat.SelectedNode?.Tag is string)
                TreeLevelAfloat.SelectedNode = TreeLevelAfloat.SelectedNode.Parent;

            DoInsert();
            // The selected node's period children are reloaded so that the new row shows at once.
            fetchTreeLevelAfloat(TreeLevelAfloat.KeywordPN);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            var selectedNode = TreeLevelAfloat.GetSelectedNode();


            // No edit access ends the click unless EditDeleAshkhas is set; the flag is left set
            // here, unlike in delete.
            if (!clsPublic.ExistMessage(AccessState.Edit, CurrentUser, curForm, false))
            {
                if (!EditDeleAshkhas)
                {
                    return;
                }
            }

            clsPublicFunction.KeyValue keyPasser = new clsPublicFunction.KeyValue(Keys.Control | Keys.E, btnEslah);
            TreeLevelAfloat.Select();

            // The checks run only for a node without children or for the root; a level that has
            // children gets the error message in the else branch.
            if (!TreeLevelAfloat.HaveChild(selectedNode) || TreeLevelAfloat.SelectedNode.Level == 0)
            {
                drsubagent objAgent;
                using (var d = new LinqDataBaseDataContext())
                {
                    // A sub-agent whose codeafloat equals the node's tag counts as a member and
                    // blocks the change.
                    objAgent =
                        d.drsubagents.Where(Te => Te.codeafloat == selectedNode.Tag.ToString()).FirstOrDefault();
                }
                bool ExistOnlyInLevel = false;
                // A period's node (tagged with its key) has no level number to check.
                if (objLevelAfloat.Tafsil == null && !(selectedNode.Tag is string))
                {
                    // The level number is a prefix of the code box, cut by 7 characters for each
                    // level below 2: at tree level 1 a 15-character code keeps its first 8
                    // characters, and at level 2 the whole code is used.
                    int levelNumber =
                        txtCodeAfloat.Text.Substring(0, txtCodeAfloat.Text.Length - (2 - TreeLevelAfloat.SelectedNode.Level)*7).ToInt32();

                    if (TreeLevelAfloat.IsBrand(selectedNode, levelNumber))
                    {
                        ExistOnlyInLevel = clsDBSubAgent.ExistBrandMembers(selectedNode.Tag.ToString(), levelNumber);
                        if (ExistOnlyInLevel)
                        {
                            btnUpDate.Enabled = false;
                            clsPublic.ShowMessage("عضو این شاخه قرار دارند قابلیت اصلاح کد وجود ندارد" + "\r\n" +
                                                  "در صورت لزوم نوع شاخه تفصیلی به یک شاخه دسته بندی تغییر کند",
                                "اصلاح سطح", tipoMessage: TipoMessage.ErrorHand);
                        }
                    }
                }
                // Both refusals can fire in one click; either one disables the save button.
                if (objAgent != null)
                {
                    btnUpDate.Enabled = false;
                    clsPublic.ShowMessage("عضو این شاخه قرار دارند قابلیت اصلاح کد وجود ندارد",
                        "اصلاح سطح", tipoMessage: TipoMessage.ErrorHand);
                }
                // The period row is written only when neither members check found anything.
                if (!ExistOnlyInLevel && objAgent == null)
                {
                    setLevelAfloat();

                    DoUpDate();
                    ShowMessage = true;
                }
            }
            else
            {
                clsPublic.ShowMessage(
                    string.Format(clsPublic.GetMessage(AmunitionPublic.Message.NotHaveChildInLevelAfloat),
                        TreeLevelAfloat.SelectedNode.Text), caption, tipoMessage: TipoMessage.ErrorHand);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Without delete access the flag must be set to go on, and it is then used up for this
            // click.
            if (!clsPublic.ExistMessage(AccessState.Delete, CurrentUser, curForm, false))
            {
                if (!_editDeleAshkhas)
                {
                    return;
                }
                _editDeleAshkhas = false;
            }

            DialogResult result = clsPublic.ShowMessage(clsPublic.GetMessage(AmunitionPublic.Message.DeleteTafsil), caption,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            switch (result)
            {
                case DialogResult.OK:
                     // Distinct actor ids are taken from the period's child rows; the actors are
                     // then read in a short-lived context that is disposed once the list is built.
                     int?[] idActors =
                        DorehShilatAdd.drperioddorehs.Select(te => te.drperioddorehact.idactor).ToList().Distinct().ToArray();
                    listex<dactor> objdActor;
                    using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
                    {
                        objdActor = db.dactors
                            .Where(te => idActors.Contains(te.IDManage))
                            .ToListex();
                    }

                    // Without the override, an actor with update text or an updated mark, or a
                    // period that is itself updated, blocks the delete.
                    if (!_editDeleAshkhas &&
                        (objdActor.Any(te => !string.IsNullOrWhiteSpace(te.update)) ||
                         objdActor.Any(te => te.updated == true) || DorehShilatAdd.updated))
                    {
                        clsPublic.ShowMessage(this, EnMessage.NotAllowDeleteDoreh.GetDescription(),
                            tipoMessage: TipoMessage.ErrorHand);
                        return;
                    }

                    clsDBSubAgent newClsDbSubAgent = new clsDBSubAgent(CurrentUser);


                    newClsDbSubAgent.SetRequiremrnt(null, DateTime.Now, DateTime.Now);

                    bool deleteDoreh = false;
                    // When the period's code has sub-units, deletion needs the period to appear in
                    // the log; when it has none, a log entry blocks deletion instead.
                    if (newClsDbSubAgent.ExistSubUnit(DorehShilatAdd.codedoreh))
                    {
                        database JMDatabase = objDBDorehShilat.idb.GetDataByJMDataBase(currUser);
                        if (!objDBDorehShilat.ExistInLog(JMDatabase, DorehShilatAdd.IDManage))
                        {
                            clsPublic.ShowMessage(this, EnMessage.NotAllowDeleteForCloseDoreh.GetDescription(),
                                tipoMessage: TipoMessage.ErrorHand);
                        }
                        else
                        {
                            // Clearing the flag here makes DeleteAll below run with true.
                            _editDeleAshkhas = false;
                            deleteDoreh = true;
                        }
                    }
                    else
                    {
                        if (
                            objDBDorehShilat.ExistInLog(objDBDorehShilat.idb.GetDataByJMDataBase(currUser),
                                DorehShilatAdd.IDManage))
                        {
                            clsPublic.ShowMessage(this, EnMessage.NotAllowDeleteBecauseDorehExistInLog.GetDescription(),
                                tipoMessage: TipoMessage.ErrorHand);
                            break;
                        }
                        deleteDoreh = true;
                    }

                    if (deleteDoreh)
                    {
                        // DeleteAll gets the negation of the override flag, so it is true unless
                        // the override survived the checks above.
                        DorehShilatAdd.DeleteAll(!_editDeleAshkhas);

                        // The previous sibling (else the level) is selected before the text boxes are
                        // cleared and the form is reset; the deleted period's node leaves the tree.
                        TreeNode deleted = TreeLevelAfloat.SelectedNode;
                        TreeLevelAfloat.SelectedNodeNew = TreeLevelAfloat.SelectedNode.PrevNode ?? deleted.Parent;
                        deleted.Remove();

                        // The boxes are cleared before SetDefault so that DefineKey sees an empty
                        // code and settles on AddMode.
                        clsPublic.ClearTextBox(this);

                        SetDefault();
                    }

                    break;

                case DialogResult.Cancel:
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void btnEslah_Click(object sender, EventArgs e)
        {
            // ExistMessage is called here without the false argument that the update and delete
            // checks pass.
            if (!clsPublic.ExistMessage(AccessState.Edit, CurrentUser, curForm))
            {
                return;
            }

            btnEslah.Focus();

            // The corrections dialog gets the selected node's children, the node itself and the
            // tree's key, and works on the tree as its target.
            clsPublicFunction.frmEslahatSelected objfrmEslahatSelected =
                new clsPublicFunction.frmEslahatSelected(new object[]
                {
                    TreeLevelAfloat.SelectedNode.Nodes, enSelectedType.Nodes, TreeLevelAfloat.SelectedNode,
                    TreeLevelAfloat.KeywordPN
                });

            objfrmEslahatSelected.Target = TreeLevelAfloat;
            objfrmEslahatSelected.Node_key = TreeLevelAfloat.KeywordPN;
            objfrmEslahatSelected.OwnerForm = this;

            objfrmEslahatSelected.ShowDialog();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Add and Edit close the form and View ignores the click; any other state, AutoMode
            // included, throws.
            switch (EState)
            {
                case FormState.EditMode:
                case FormState.AddMode:
                    Close();
                    break;

                case FormState.View:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void TreeLevelAfloat_KeyDown(object sender, KeyEventArgs e)
        {
            // The Apps key opens the tree's context menu at the cursor, turned into form client
            // coordinates first.
            if ((e.KeyCode == Keys.Apps))
            {
                TreeLevelAfloat.ContextMenuStrip.Show(
                    this.PointToClient(Cursor.Position));
            }
        }

        private void TreeLevelAfloat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Raises EditTafsil with the selected item's value only when an item is selected and
            // the event has handlers.
            if (SelectedItem != null)
            {
                EditTafsil?.Invoke(SelectedItem.Value, null);
            }
        }

        /// <summary>
        /// Refills the period children of the selected node; the argument is not read and nothing
        /// happens when no node is selected.
        /// </summary>
        private void fetchTreeLevelAfloat(string PKeyNode)
        {
            if (TreeLevelAfloat.SelectedNode != null)
            {
                TreeLevelAfloat.SelectedNode.Expand();
                // The periods' nodes are cleared before refilling, so repeated fetches do not
                // duplicate nodes; the levels under the node stay.
                foreach (TreeNode period in TreeLevelAfloat.SelectedNode.Nodes.Cast<TreeNode>().Where(n => n.Tag is string).ToList())
                    period.Remove();
                List<dorehshilat> allLevelAfloat;
                using (var d = new LinqDataBaseDataContext())
                {
                    // Periods are matched by prefix: a node tagged "12" picks every Preamble that
                    // starts with "12.".
                    string selectedTag = TreeLevelAfloat.SelectedNode.Tag.ToString();
                    allLevelAfloat =
                        d.dorehshilats.Where(te => te.Preamble.StartsWith(selectedTag + ".")).ToList();
                }
                foreach (dorehshilat levelAfloat in allLevelAfloat)
                {
                    // Each node gets the text after the last dot as its key (the whole Preamble if
                    // it has no dot), the period code as its text and the full Preamble as its
                    // tag; "12.05" gives key "05".
                    string tag = !levelAfloat.Preamble.Contains('.')
                        ? levelAfloat.Preamble
                        : levelAfloat.Preamble.Substring(levelAfloat.Preamble.LastIndexOf('.') + 1);
                    TreeLevelAfloat.SelectedNode.Nodes.Add(tag, levelAfloat.codedoreh, "folder.Icon.BMP", "folder.Icon.BMP").Tag = levelAfloat.Preamble;
                }
                // The pending selection, not the node just refilled, is expanded too when one is
                // set.
                if (TreeLevelAfloat.SelectedNodeNew != null)
                {
                    TreeLevelAfloat.SelectedNodeNew.Expand();
                }
            }
        }

        /// <summary>
        /// Returns the buttons to their add layout: only add and cancel stay enabled.
        /// </summary>
        private void SetDefault()
        {
            btnAdd.Enabled = true;
            btnUpDate.Enabled = false;
            btnDelete.Enabled = false;
            btnEslah.Enabled = false;
            btnCancel.Enabled = true;

            // DefineKey reads txtCodeAfloat as it stands at this call. In the delete path, this
            // happens after ClearTextBox runs, so the form is back to adding.
            EState = FormState.AutoMode;
            DefineKey();
        }

        /// <summary>
        /// Inserts one period under the selected node; the argument is not read. DoInsertIn runs
        /// the lambda against db and returns any exception, which is shown in a topmost message
        /// box.
        /// </summary>
        private void DoInsert(bool CehkExistSubLevel = true)
        {
            setLevelAfloat();
            // setLevelAfloat runs first so that objLevelAfloat and parentIDLevelAfloat match the
            // selected node before the insert.
            Exception exception = DoInsertIn<dorehshilat>(null, () =>
            {
                // The stored Preamble, the period's key, is the selected node's tag, "." and the
                // period's code. A row with the same Preamble or the same code counts as a
                // duplicate. Either match shows the repetition message and returns false before
                // anything is queued for insert.
                string strPreamble = TreeLevelAfloat.SelectedNode.Tag + "." + txtCodeAfloat.Text;
                string strcodedoreh = txtCodeAfloat.Text;

                if (db.dorehshilats.Any(te =>
                    te.Preamble == strPreamble ||
                    te.codedoreh == strcodedoreh)
                    )
                {
                    clsPublic.ShowMessage(clsPublic.GetMessage(AmunitionPublic.Message.IsRepetitive));
                    return false;
                }
                dorehshilat objDorehShilat = new dorehshilat()
                {
                    accessname = "",
                    codedoreh = txtCodeAfloat.Text,
                    fromdate = txtFromDate.Text,
                    todate = txtToDate.Text,
                    name = txtName.Text,
                    Preamble = strPreamble,
                    updated = false
                };

                db.dorehshilats.InsertOnSubmit(objDorehShilat);
                return true;
            }, db.dorehshilats);
            if (exception != null)
            {
                MessageBox.Show(new Form {TopMost = true}, exception.Message);
            }
        }

        /// <summary>Writes the boxes over the period being edited (its key follows its code) and renames its node.</summary>
        protected override void DoUpDate()
        {
            // Its own context is used so that this submit does not touch the shared db.
            using (var d = new LinqDataBaseDataContext())
            {
                dorehshilat period = d.dorehshilats.Single(te => te.IDManage == IDManage);
                period.codedoreh = txtCodeAfloat.Text;
                period.name = txtName.Text;
                period.fromdate = txtFromDate.Text;
                period.todate = txtToDate.Text;
                // The key is rebuilt from the parent level's tag and the new code, so with parent
                // "12" and code "06" it becomes "12.06".
                period.Preamble = TreeLevelAfloat.SelectedNode.Parent.Tag + "." + txtCodeAfloat.Text;
                d.SubmitChanges();
                // The node's tag is updated so that a later selection finds the row by its new
                // Preamble.
                TreeLevelAfloat.SelectedNode.Tag = period.Preamble;
            }
            // Name and text take the new code, matching the key and text that fetchTreeLevelAfloat
            // gives a period node.
            TreeLevelAfloat.SelectedNode.Text = TreeLevelAfloat.SelectedNode.Name = txtCodeAfloat.Text;
        }

        private void setLevelAfloat()
        {
            // Fails when no node is selected or its tag does not parse as a level code.
            objLevelAfloat = clsDBLevelAfloats.SeparationCodeLevel(TreeLevelAfloat.SelectedNode.Tag.ToString());
            parentIDLevelAfloat = objLevelAfloat.IDManage;
        }

        /// <summary>
        /// تغییر وضعیت کلیدها بر اساس حالت فرم
        /// </summary>
        private void DefineKey()
        {
            switch (EState)
            {
                case FormState.AutoMode:
                    // An empty code box means a new row is being entered (AddMode); otherwise the
                    // shown row is only viewed. The recursive call then lands in one of the
                    // branches that do nothing.
                    EState = txtCodeAfloat.Text == "" ? FormState.AddMode : FormState.View;
                    DefineKey();
                    break;

                case FormState.EditMode:
                    break;

                case FormState.AddMode:
                    break;
                case FormState.View:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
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
        /// Builds the controls and wires the buttons, the tree's key and double-click handlers and
        /// the form's Load and Shown events; AfterSelect is wired in the constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtPreamble = new Amin8TextBox();
            this.amin8Label4 = new UserControls.UCLabel();
            this.txtName = new Amin8TextBox();
            this.amin8Label2 = new UserControls.UCLabel();
            this.LblKey = new UserControls.UCLabel();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.txtCodeAfloat = new Amin8TextBox();
            this.txtTAfloat = new Amin8TextBox();
            this.txtLevel1 = new Amin8TextBox();
            this.txtLevel2 = new Amin8TextBox();
            this.txtLevel3 = new Amin8TextBox();
            this.amin8Label14 = new UserControls.UCLabel();
            this.txtFromDate = new Amin8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.txtToDate = new Amin8TextBox();
            this.TreeLevelAfloat = new UserControls.UCTreeView();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.btnAdd = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnUpDate = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.amin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1);
            this.tableLayoutPanel1.Controls.Add(this.txtPreamble);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label4);
            this.tableLayoutPanel1.Controls.Add(this.txtName);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label14);
            this.tableLayoutPanel1.Controls.Add(this.txtFromDate);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.tableLayoutPanel1.Controls.Add(this.txtToDate);
            this.tableLayoutPanel1.Controls.Add(this.LblKey);
            this.tableLayoutPanel1.Controls.Add(this.TreeLevelAfloat);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // amin8Label1
            // 
            this.amin8Label1.Name = "amin8Label1";
            // 
            // txtPreamble
            // 
            this.txtPreamble.Dock = DockStyle.Fill;
            this.txtPreamble.Name = "txtPreamble";
            this.txtPreamble.ReadOnly = true;
            // 
            // amin8Label2
            // 
            this.amin8Label2.Name = "amin8Label2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.txtCodeAfloat);
            this.tableLayoutPanel2.Controls.Add(this.txtTAfloat);
            this.tableLayoutPanel2.Controls.Add(this.txtLevel1);
            this.tableLayoutPanel2.Controls.Add(this.txtLevel2);
            this.tableLayoutPanel2.Controls.Add(this.txtLevel3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtCodeAfloat
            // 
            this.txtCodeAfloat.Dock = DockStyle.Fill;
            this.txtCodeAfloat.Name = "txtCodeAfloat";
            // 
            // txtTAfloat
            // 
            this.txtTAfloat.Name = "txtTAfloat";
            this.txtTAfloat.Visible = false;
            // 
            // txtLevel1
            // 
            this.txtLevel1.Name = "txtLevel1";
            this.txtLevel1.Visible = false;
            // 
            // txtLevel2
            // 
            this.txtLevel2.Name = "txtLevel2";
            this.txtLevel2.Visible = false;
            // 
            // txtLevel3
            // 
            this.txtLevel3.Name = "txtLevel3";
            this.txtLevel3.Visible = false;
            // 
            // amin8Label4
            // 
            this.amin8Label4.Name = "amin8Label4";
            // 
            // txtName
            // 
            this.txtName.Dock = DockStyle.Fill;
            this.txtName.Name = "txtName";
            // 
            // amin8Label14
            // 
            this.amin8Label14.Name = "amin8Label14";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Dock = DockStyle.Fill;
            this.txtFromDate.Name = "txtFromDate";
            // 
            // ucLabel1
            // 
            this.ucLabel1.Name = "ucLabel1";
            // 
            // txtToDate
            // 
            this.txtToDate.Dock = DockStyle.Fill;
            this.txtToDate.Name = "txtToDate";
            // 
            // LblKey
            // 
            this.LblKey.Name = "LblKey";
            // 
            // TreeLevelAfloat
            // 
            this.TreeLevelAfloat.Dock = DockStyle.Fill;
            this.TreeLevelAfloat.Name = "TreeLevelAfloat";
            this.TreeLevelAfloat.KeyDown += new KeyEventHandler(this.TreeLevelAfloat_KeyDown);
            this.TreeLevelAfloat.MouseDoubleClick += new MouseEventHandler(this.TreeLevelAfloat_MouseDoubleClick);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.btnAdd);
            this.tableLayoutPanel3.Controls.Add(this.btnEslah);
            this.tableLayoutPanel3.Controls.Add(this.btnUpDate);
            this.tableLayoutPanel3.Controls.Add(this.btnDelete);
            this.tableLayoutPanel3.Controls.Add(this.btnCancel);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Click += new EventHandler(this.btnEslah_Click);
            // 
            // btnUpDate
            // 
            this.btnUpDate.Name = "btnUpDate";
            this.btnUpDate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmAddDorehShilat
            // 
            // the layout: captions beside their fields, the tree under them and the buttons in a row
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.AutoSize = true;
            this.TreeLevelAfloat.Height = 260;
            this.amin8Label1.Text = "مسیر";
            this.amin8Label2.Text = "کد دوره";
            this.amin8Label4.Text = "نام دوره";
            this.amin8Label14.Text = "از تاریخ";
            this.ucLabel1.Text = "تا تاریخ";
            this.LblKey.Text = "سطح";
            this.btnAdd.Text = "جدید (F6)";
            this.btnEslah.Text = "اصلاحات (F4)";
            this.btnUpDate.Text = "ثبت (F2)";
            this.btnDelete.Text = "حذف (F3)";
            this.btnCancel.Text = "انصراف";
            this.ClientSize = new Size(560, 520);
            this.Text = "دوره های شیلات";
            this.Controls.Add(this.amin8GroupPanel1);
            this.Name = "FrmAddDorehShilat";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FrmAddDorehShilat_Load);
            this.Shown += new EventHandler(this.FrmAddDorehShilat_Shown);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
