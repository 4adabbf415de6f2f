/*
 * A small dialog adds, edits, shows or deletes one clientele club group, which has a numeric code,
 * a name and a type picked from a combo box. The caller fills ID, OldID, OldNameGroup, ETypeGroup
 * and Status before showing the form. The Load handler sets up the language strings, the combo
 * items and a layout for that Status, hiding the buttons and panels the state doesn't use. Saving
 * checks the code and name, then either adds a group through clsDBClienteleClubGroup after a
 * duplicate-code check or updates the group keyed by OldID; the branch is chosen by FormState1,
 * not Status. Delete asks for confirmation first, and cancel asks unless the form only shows a
 * group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Linq;
using System.Drawing;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    public class frmAddEditClienteleClubGroup : Elsanex.Amin8Form
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnShow;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnEdit;
        public UserControls.NewUCGroupPanel gp;
        private System.Windows.Forms.Panel pnlAnbar;
        public Amin8TextBox txtID;
        public Amin8TextBox txtName;
        private UserControls.UCLabel laNameAnbar;
        private UserControls.UCLabel laCodeAnbar;
        private System.Windows.Forms.Panel pnlOldAnbar;
        internal UserControls.UCLabel labOldNameGroup;
        public Amin8TextBox txtOldID;
        private UserControls.UCLabel amin8Label2;
        private UserControls.MyComboBox CmBoxTypeGroup;
        private UserControls.UCLabel ucLabel1;
        /// <summary>
        /// Created by dbCheck during Load; the save and delete handlers each make their own
        /// clsDBClienteleClubGroup instead.
        /// </summary>
        private DataBaseControlers.clsDBClienteleClubGroup objDBClienteleClubGroup;
        //###########################################################################
        public frmAddEditClienteleClubGroup(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            DXOpenWindows DXOW = new DXOpenWindows();
            DXOW.ClearControls(this);

            InitializeComponent();
            // The caller's EnSetrr is kept in existSetrr; EvaluateForm derives ESetrr from it at
            // Load.
            existSetrr = pESetrr;
            existUser = pCurrentUsers;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //###########################################################################
        private void InitializeComponent()
        {
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.gp = new UserControls.NewUCGroupPanel();
            this.pnlAnbar = new System.Windows.Forms.Panel();
            this.laCodeAnbar = new UserControls.UCLabel();
            this.txtID = new Amin8TextBox();
            this.laNameAnbar = new UserControls.UCLabel();
            this.txtName = new Amin8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.CmBoxTypeGroup = new UserControls.MyComboBox();
            this.pnlOldAnbar = new System.Windows.Forms.Panel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.txtOldID = new Amin8TextBox();
            this.labOldNameGroup = new UserControls.UCLabel();
            this.btnShow = new UserControls.UCButton();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.btnEdit = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.gp.SuspendLayout();
            this.pnlAnbar.SuspendLayout();
            this.pnlOldAnbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.RowCount = 2;
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.amin8TableLayoutPanel1.Controls.Add(this.gp, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnShow, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit, 1, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnDelete, 2, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 3, 1);
            this.amin8TableLayoutPanel1.SetColumnSpan(this.gp, 4);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // gp
            // 
            this.gp.Controls.Add(this.pnlAnbar);
            this.gp.Controls.Add(this.pnlOldAnbar);
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp.Name = "gp";
            this.gp.RoundedHeaderColor = System.Drawing.Color.DarkGray;
            // 
            // pnlOldAnbar
            // 
            this.pnlOldAnbar.Controls.Add(this.labOldNameGroup);
            this.pnlOldAnbar.Controls.Add(this.txtOldID);
            this.pnlOldAnbar.Controls.Add(this.amin8Label2);
            this.pnlOldAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOldAnbar.Name = "pnlOldAnbar";
            // 
            // amin8Label2
            // 
            this.amin8Label2.Location = new System.Drawing.Point(300, 8);
            this.amin8Label2.Name = "amin8Label2";
            // 
            // txtOldID
            // 
            this.txtOldID.Location = new System.Drawing.Point(200, 5);
            this.txtOldID.Name = "txtOldID";
            this.txtOldID.Size = new System.Drawing.Size(90, 21);
            this.txtOldID.Leave += new System.EventHandler(this.txtOldID_Leave);
            // 
            // labOldNameGroup
            // 
            this.labOldNameGroup.Location = new System.Drawing.Point(10, 8);
            this.labOldNameGroup.Name = "labOldNameGroup";
            // 
            // pnlAnbar
            // 
            this.pnlAnbar.Controls.Add(this.laCodeAnbar);
            this.pnlAnbar.Controls.Add(this.txtID);
            this.pnlAnbar.Controls.Add(this.laNameAnbar);
            this.pnlAnbar.Controls.Add(this.txtName);
            this.pnlAnbar.Controls.Add(this.ucLabel1);
            this.pnlAnbar.Controls.Add(this.CmBoxTypeGroup);
            this.pnlAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAnbar.Name = "pnlAnbar";
            // 
            // laCodeAnbar
            // 
            this.laCodeAnbar.Location = new System.Drawing.Point(300, 8);
            this.laCodeAnbar.Name = "laCodeAnbar";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(200, 5);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(90, 21);
            // 
            // laNameAnbar
            // 
            this.laNameAnbar.Location = new System.Drawing.Point(300, 36);
            this.laNameAnbar.Name = "laNameAnbar";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(10, 33);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 21);
            // 
            // ucLabel1
            // 
            this.ucLabel1.Location = new System.Drawing.Point(300, 64);
            this.ucLabel1.Name = "ucLabel1";
            // 
            // CmBoxTypeGroup
            // 
            this.CmBoxTypeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBoxTypeGroup.Location = new System.Drawing.Point(10, 61);
            this.CmBoxTypeGroup.Name = "CmBoxTypeGroup";
            this.CmBoxTypeGroup.DisplayMember = "Name";
            this.CmBoxTypeGroup.ValueMember = "ID";
            this.CmBoxTypeGroup.Size = new System.Drawing.Size(280, 21);
            // 
            // btnShow
            // 
            this.btnShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShow.Name = "btnShow";
            this.btnShow.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAddEditClienteleClubGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "frmAddEditClienteleClubGroup";
            this.Load += new System.EventHandler(this.frmAddEditClienteleClubGroup_Load);
            this.pnlOldAnbar.ResumeLayout(false);
            this.pnlOldAnbar.PerformLayout();
            this.pnlAnbar.ResumeLayout(false);
            this.pnlAnbar.PerformLayout();
            this.gp.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        //###########################################################################
        public int OldID { set; get; }
        /// <summary>
        /// Filled by the caller: the name shown beside the old code, the starting name in Edit,
        /// Show and Delete, and part of the delete key.
        /// </summary>
        public string OldNameGroup { set; get; }
        /// <summary>
        /// The code put in txtID for Edit, Show and Delete; Add ignores it and proposes the stored
        /// maximum plus one.
        /// </summary>
        public int ID { set; get; }
        /// <summary>
        /// Selected in the combo in each of the four states by matching its int value against the
        /// items' ID values.
        /// </summary>
        public Utilities.EnTypeGroupClienteleClubGroup ETypeGroup { set; get; }
        public string NameGroup { set; get; }
        
        //###########################################################################
        private void frmAddEditClienteleClubGroup_Load(object sender, EventArgs e)
        {
            // Runs first because DefaultValue and the messages read this form's
            // CurrentLanguageValues.
            Elsanex.Messages.CurrentLanguageValues.SetLanguageValues(Elsanex.Messages.Forms.frmAddEditClienteleClubGroup.ToString());

            EvaluateForm();
            // fetchTypeGroup must come before DefaultValue, which selects ETypeGroup in the combo
            // and needs the combo's items to be there.
            fetchTypeGroup();
            DefaultValue();

            DefineKey();

            // These are filled after DefaultValue and outside its state switch, so the old code
            // and name are set in every state, even where their panel is hidden.
            this.txtOldID.Text = Convert.ToString(OldID);
            this.labOldNameGroup.Text = Convert.ToString(OldNameGroup);
        }
        //###########################################################################
        private void btnSave_Click(object sender, EventArgs e)
        {
            // From here on, every ShowMessage with a caption shows Yes and No buttons, including
            // the error messages below.
            User_Button = MessageBoxButtons.YesNo;

            // Form.Validate validates the control that is losing focus; a cancelled validation
            // stops the save.
            if (!this.Validate(true)) { return; }

            gp.RoundedHeaderColor = Color.DarkGray;

            decimal codeValue;
            // The code must parse as a number and the name must not be empty; each failure shows
            // its own message and keeps the form open.
            if (!decimal.TryParse(txtID.Text, out codeValue)) { this.ShowMessage(Messages.CurrentLanguageValues.ErrorCodeGroup, SetMessage); return; }
            if (txtName.Text.Length <= 0) { this.ShowMessage(Messages.CurrentLanguageValues.DetailEnter_GroupName, SetMessage); return; }


            
            // Within this form, only btnEdit_Click sets FormState1. In Show or Delete nothing is
            // saved, but the form still exits.
            switch (FormState1)
            {
                case Utilities.FormState.Add:
                    var objDBClienteleClubGroupAdd = new clsDBClienteleClubGroup();
                    // A Check_ExistID result above 0 means the code is already taken: message 100
                    // is shown, focus returns to the code box, and nothing is saved.
                    if (objDBClienteleClubGroupAdd.Check_ExistID(Convert.ToInt32(txtID.Text)) > 0) { this.ShowMessage(Messages.CurrentLanguageValues.DetailRepeat_CodeGroup, SetMessage, "100"); txtID.Focus(); return; }
                    objDBClienteleClubGroupAdd.Add_ClienteleClubGroup
                    ((EnTypeGroupClienteleClubGroup)Convert.ToInt32(CmBoxTypeGroup.SelectedValue), Convert.ToInt32(txtID.Text), txtName.Text);
                    objDBClienteleClubGroupAdd = null;
                    MessageBox.Show("success");
                    break;

                case Utilities.FormState.Edit:
                    var objDBClienteleClubGroupEdit = new clsDBClienteleClubGroup();
                    // The update is keyed by OldID, the code before editing, so the code itself
                    // can change; the new type, code and name are all written.
                    objDBClienteleClubGroupEdit.Update_ClienteleClubGroup_(
                        OldID,
                        (EnTypeGroupClienteleClubGroup)Convert.ToInt32(CmBoxTypeGroup.SelectedValue), Convert.ToInt32(txtID.Text), txtName.Text);
                    objDBClienteleClubGroupEdit = null;
                    MessageBox.Show("success");
                    break;

                default:
                    break;
            }
            DoExit();
        }
        //###########################################################################
        private void btnDelete_Click(object sender, EventArgs e)
        {
            User_Button = MessageBoxButtons.YesNo;

            DialogResult result;
            // Shows a warning icon; a default of 3 maps to the second button, so pressing Enter
            // picks No.
            result = ShowMessage(Messages.CurrentLanguageValues.DetailDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, 3);
            // Only No returns; any other result goes on to the delete.
            if (result == DialogResult.No)
            {
                return;
            }
            var objClipClubGroup = new clsDBClienteleClubGroup();

            // The delete is keyed by the code now in txtID together with OldNameGroup, the name of
            // the group chosen to edit.
            objClipClubGroup.Delete_ClienteleClubGroup(Convert.ToInt32(txtID.Text), OldNameGroup);

            objClipClubGroup = null;

            DoExit();
        }
        //###########################################################################
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Status and FormState1 both become Edit, so DefaultValue lays the form out for
            // editing and a later save runs the update branch.
            Status = FormState.Edit;
            FormState1 = Status;

            DefaultValue();
            this.txtName.Focus();
        }
        //###########################################################################
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit_Cancel();
        }
        //###########################################################################
        private void fetchTypeGroup()
        {
            // The language string CombeGroupPrice is read as a comma-separated list of type names,
            // each one trimmed.
            List<string> list = new List<string>(Messages.CurrentLanguageValues.CombeGroupPrice.Split(',').Select(s => s.Trim()));

            // Drops every entry that contains the Discount name as a substring.
            list = list.Where(AA_Dr => !(
                    AA_Dr.ToString().Contains(EnTypeGroupClienteleClubGroup.Discount.ToString()))).ToList();

            var ListCombo = new System.Collections.Generic.List<Utilities.ListCombo>();
            // Normal and GroupA are added only when the list doesn't name them exactly. For
            // example, "Normal, GroupA, Discount" leaves Normal3 to Normal10 as the only items.
            if (!list.Contains(EnTypeGroupCustomer.Normal.ToString()))
            {
                ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal, EnTypeGroupClienteleClubGroup.Normal.ToString(), true));
            }
            if (!list.Contains(EnTypeGroupCustomer.GroupA.ToString()))
            {
                ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.GroupA, EnTypeGroupClienteleClubGroup.GroupA.ToString(), true));
            }
            // Normal3 to Normal10 are always added, so the combo holds eight to ten items.
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal3, EnTypeGroupClienteleClubGroup.Normal3.ToString(), true));
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal4, EnTypeGroupClienteleClubGroup.Normal4.ToString(), true));
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal5, EnTypeGroupClienteleClubGroup.Normal5.ToString(), true));
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal6, EnTypeGroupClienteleClubGroup.Normal6.ToString(), true));
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal7, EnTypeGroupClienteleClubGroup.Normal7.ToString(), true));
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal8, EnTypeGroupClienteleClubGroup.Normal8.ToString(), true));
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal9, EnTypeGroupClienteleClubGroup.Normal9.ToString(), true));
            ListCombo.Add(new Utilities.ListCombo(EnTypeGroupClienteleClubGroup.Normal10, EnTypeGroupClienteleClubGroup.Normal10.ToString(), true));

            CmBoxTypeGroup.DataSource = ListCombo;
            // Index 1 is the second item: GroupA when all ten are present, Normal3 when only
            // GroupA was dropped, and Normal4 when both were dropped. Each state in DefaultValue
            // then selects ETypeGroup instead.
            CmBoxTypeGroup.SelectedIndex = 1;
        }
        //###########################################################################
        private void DefineKey()
        {
            // F6 and F7 move the caret to the start or end of the box; in the code box the period
            // key is also marked handled.
            txtID.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.F6) { DoHome(); e.Handled = true; return;}
                if (e.KeyCode == Keys.F7) { DoEnd(); e.Handled = true; return;}
                if (e.KeyCode == Keys.OemPeriod) { e.Handled = true; return; }
            };
            txtName.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.F6) { DoHome(); e.Handled = true; return; }
                if (e.KeyCode == Keys.F7) { DoEnd(); e.Handled = true; return; }
            };
        }
        //###########################################################################
        private void EvaluateForm()
        {
            // Every branch leaves ESetrr equal to existSetrr: both Pharmacy keeps Pharmacy,
            // existSetrr Pharmacy sets Pharmacy, and the else branch copies it.
            if (existSetrr == EnSetrr.Pharmacy && ESetrr == EnSetrr.Pharmacy) { ESetrr = existSetrr; }
            else if (existSetrr == EnSetrr.Pharmacy) { ESetrr = EnSetrr.Pharmacy; } else { ESetrr = existSetrr; }

            dbCheck();
        }
        //###########################################################################
        private void DefaultValue()
        {
            int Temp;
            TextBox normalTB;

            // Captions are set first, since the save button's caption depends on Status.
            text4(Status);

            switch (Status)
            {
                case Utilities.FormState.Add:
                    this.Text = Messages.CurrentLanguageValues.FormText_New;
                    btnEdit.Visible = false;
                    btnDelete.Visible = false;
                    this.amin8BubbleBar1.Visible = false;
                    pnlOldAnbar.Visible = false;
                    
                    // The proposed code is MaxIDGroupPrice plus one, so a result of 14 fills in
                    // 15.
                    txtID.Text = Convert.ToString(Convert.ToInt32(new clsDBClienteleClubGroup().MaxIDGroupPrice()) + 1);

                    gp.RoundedHeaderColor = Color.DarkGray;
                    
                    // Heights come from the font: with a Font.Height of 13, 12 units are 52 pixels
                    // and 8 units are 34, giving 86.
                    pnlAnbar.Height = convertUnitToPixel(12) + convertUnitToPixel(8);
                    pnlOldAnbar.Height = 0;
                    
                    txtID.Focus();

                    CmBoxTypeGroup.SelectedValue = Convert.ToInt32(ETypeGroup);
                    break;

                case Utilities.FormState.Edit:
                    this.Text = Messages.CurrentLanguageValues.FormText_Edit;
                    btnEdit.Visible = false;
                    this.amin8BubbleBar1.Visible = false;
                    pnlOldAnbar.Visible = true;

                    gp.RoundedHeaderColor = Color.DarkGray;
                    
                    pnlAnbar.Height = convertUnitToPixel(12) + convertUnitToPixel(8);
                    // Leaves room for the old code row: 7 units at Font.Height 13 are 30 pixels,
                    // plus 34 and 4, giving 68.
                    pnlOldAnbar.Height = convertUnitToPixel(7) + convertUnitToPixel(8) + 4;

                    txtName.Text = Convert.ToString(OldNameGroup);

                    CmBoxTypeGroup.SelectedValue = Convert.ToInt32(ETypeGroup);
                    // Edit starts from the caller's values; txtName takes OldNameGroup, not
                    // NameGroup.
                    txtID.Text = Convert.ToString(ID);
                    
                    break;
                case Utilities.FormState.Show:
                    this.Text = Messages.CurrentLanguageValues.FormText_Display;
                    gp.RoundedHeaderColor = Color.DarkRed;
                    
                    btnEdit.Visible = false;
                    btnDelete.Visible = false;
                    btnShow.Visible = false;
                    pnlOldAnbar.Visible = false;

                    pnlAnbar.Height = convertUnitToPixel(12) + convertUnitToPixel(8);
                    pnlOldAnbar.Height = 0;

                    // Show is the only state that makes the bubble bar visible.
                    this.amin8BubbleBar1.Visible = true;

                    // Walks the form's own Controls collection by index and disables each item
                    // that is a TextBox.
                    for (Temp = 0; Temp <= Controls.Count - 1; Temp++)
                    {
                        normalTB = Controls[Temp] as TextBox;

                        if (normalTB != null)
                        {
                            normalTB.Enabled = false;
                        }
                    }

                    txtName.Text = Convert.ToString(OldNameGroup);

                    CmBoxTypeGroup.SelectedValue = Convert.ToInt32(ETypeGroup);
                    txtID.Text = Convert.ToString(ID);
                    this.Text = Messages.CurrentLanguageValues.FormText_Display;
                    break;
                case Utilities.FormState.Delete:
                    this.Text = Messages.CurrentLanguageValues.FormText_Delete;
                    btnEdit.Visible = false;
                    this.amin8BubbleBar1.Visible = false;
                    pnlOldAnbar.Visible = false;

                    gp.RoundedHeaderColor = Color.DarkGray;
                    
                    // Delete hides save and edit but keeps btnDelete, so the only actions left are
                    // delete and cancel.
                    btnShow.Visible = false;
                    pnlAnbar.Height = convertUnitToPixel(12) + convertUnitToPixel(8);
                    pnlOldAnbar.Height = 0;

                    for (Temp = 0; Temp <= Controls.Count - 1; Temp++)
                    {
                        normalTB = Controls[Temp] as TextBox;
                        if (normalTB != null)
                        {
                            normalTB.Enabled = false;
                        }
                    }

                    txtName.Text = Convert.ToString(OldNameGroup);

                    CmBoxTypeGroup.SelectedValue = Convert.ToInt32(ETypeGroup);
                    txtID.Text = Convert.ToString(ID);
                    break;
                default:
                    break;
            }
        }
        //###########################################################################
        private void DoEnter()
        {
            // Tab and Shift+Tab (+{TAB}) move focus only while the table panel itself has focus;
            // otherwise these methods do nothing.
            if (amin8TableLayoutPanel1.Focused)
            {
                SendKeys.Send("{TAB}");
            }
        }
        private void DoUp()
        {
            if (amin8TableLayoutPanel1.Focused)
            {
                SendKeys.Send("+{TAB}");
            }
        }
        private void DoDown()
        {
            if (amin8TableLayoutPanel1.Focused)
            {
                SendKeys.Send("{TAB}");
            }
        }
        private void DoExit_Cancel()
        {
            const String Message0100 = "100"; 

            User_Button = MessageBoxButtons.YesNo; 

            // Show closes without asking; every other state asks with message 100 and stays open
            // on No.
            if (Status != Utilities.FormState.Show)
            {
                if (ShowMessage(Messages.CurrentLanguageValues.Message_Cancel, SetMessage, Message0100) == DialogResult.No)
                {
                    return;
                }
            }

            DoExit();
        }
        //###########################################################################
        private void txtOldID_Leave(object sender, EventArgs e)
        {
            // Copies the old code into txtID only when txtID is empty, so a code already typed is
            // never overwritten.
            if (txtID.Text.Length == 0 && txtOldID.Text.Length > 0)
            {
                txtID.Text = txtOldID.Text;
            }
        }

        //###########################################################################
        // The members this screen reads that its file lacked.
        private Amin8BubbleBar amin8BubbleBar1;
        /// <summary>
        /// Set once by the constructor; it is the only input EvaluateForm reads.
        /// </summary>
        private EnSetrr existSetrr;
        private user existUser;
        /// <summary>The buttons the next message shows.</summary>
        private MessageBoxButtons User_Button = MessageBoxButtons.OK;

        /// <summary>The state the screen shows (Add, Edit, Show, Delete); FormState1 is the state it saves in.</summary>
        public FormState Status { set; get; }
        public FormState FormState1 { set; get; }

        /// <summary>The caption of the screen's messages.</summary>
        private string SetMessage
        {
            get { return Text; }
        }

        /// <summary>Shows the message with the screen's current buttons; code is the message's number, shown after it.</summary>
        private DialogResult ShowMessage(string text, string caption, string code = null)
        {
            // A code is appended in parentheses, so text "X" with code "100" shows "X (100)"; a
            // null or empty code shows the text alone. The buttons are whatever User_Button holds
            // at the time.
            return UserControls.UCMessageBox.Show(string.IsNullOrEmpty(code) ? text : text + " (" + code + ")", caption, User_Button);
        }

        private DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxIcon icon, int defaultButton)
        {
            // A defaultButton of 2 or more selects the second button; anything lower selects the
            // first.
            return UserControls.UCMessageBox.Show(text, SetMessage, buttons, icon, defaultButton >= 2 ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1);
        }

        /// <summary>Creates the data class the screen saves through.</summary>
        private void dbCheck()
        {
            objDBClienteleClubGroup = new clsDBClienteleClubGroup();
        }

        /// <summary>The captions of the labels and buttons; the save button reads as the state's action.</summary>
        private void text4(FormState state)
        {
            laCodeAnbar.Text = "کد گروه";
            laNameAnbar.Text = "نام گروه";
            ucLabel1.Text = "نوع گروه";
            amin8Label2.Text = "کد قبلی";
            btnShow.Text = state == FormState.Show ? "نمایش" : "ثبت";
            btnEdit.Text = "اصلاح";
            btnDelete.Text = "حذف";
            btnCancel.Text = "انصراف";
        }

        /// <summary>A length in units (a third of the font's line) in pixels.</summary>
        private int convertUnitToPixel(int units)
        {
            // Multiplies before the integer division, so only the final result is truncated.
            return units * Font.Height / 3;
        }

        /// <summary>Moves the caret of the focused text box to its start.</summary>
        private void DoHome()
        {
            var box = ActiveControl as TextBoxBase;
            // When focus isn't on a text box, nothing moves.
            if (box != null)
                box.SelectionStart = 0;
        }

        /// <summary>Moves the caret of the focused text box to its end.</summary>
        private void DoEnd()
        {
            var box = ActiveControl as TextBoxBase;
            if (box != null)
                box.SelectionStart = box.TextLength;
        }
    }
}
