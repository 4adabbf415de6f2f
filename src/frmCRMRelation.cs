/*
 * Edits the comment on a relationship between two phone records, identified by telIDA and telIDB,
 * in the TelRelationship table. The constructor stores the caller's data context and the form
 * state, and in every state but Add it loads the existing comment for OldID; Load then runs
 * DoEnter, which enables buttons according to the state. Register and Edit both pass through
 * CheckData, which rejects a pair already related in either order. SaveData then inserts or
 * updates the row inside a transaction, and the dialog closes with OK. Delete removes the row
 * matching OldID through the base TblDB.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;
namespace Elsanex
{
    /// <summary>
    /// Main
    /// </summary>
    public class frmCRMRelation : Fennotro8Form
    {

        #region Define Component

        private System.ComponentModel.IContainer components = null;
        List<user> _ListUser;
        user OldUser;
        /// <summary>
        /// The two phone IDs of the relation. SaveData writes them as TelID1 and TelID2 in that
        /// order; CheckData matches them in either order.
        /// </summary>
        long telIDA;
        long telIDB;
        /// <summary>
        /// RelationID of the record being edited. It is used both to load it and to let it match
        /// itself in the duplicate check.
        /// </summary>
        int OldID;
        /// <summary>
        /// The caller's data context; SaveData uses it both to look up the row and to submit the
        /// change.
        /// </summary>
        LinqDataBaseDataContext db;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private System.Windows.Forms.Panel pnlAl;
        public System.Windows.Forms.Panel panel2;
        public Fennotro8TextBox txtComment;
        private UserControls.UCLabel fennotro8Label1;

        #endregion Define Component

        #region Designer

        /// <summary>
        /// Dispose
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
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnEdit = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnRegister = new UserControls.UCButton();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.pnlAl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtComment = new Fennotro8TextBox();
            this.fennotro8Label1 = new UserControls.UCLabel();
            this.fennotro8TableLayoutPanel1.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.pnlAl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fennotro8TableLayoutPanel1
            // 
            this.fennotro8TableLayoutPanel1.ColumnCount = 4;
            this.fennotro8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.fennotro8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.fennotro8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.fennotro8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnRegister, 0, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnDelete, 2, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            this.fennotro8TableLayoutPanel1.RowCount = 1;
            this.fennotro8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fennotro8TableLayoutPanel1.Size = new System.Drawing.Size(400, 40);
            // 
            // btnRegister
            // 
            this.btnRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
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
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.pnlAl);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // pnlAl
            // 
            this.pnlAl.Controls.Add(this.panel2);
            this.pnlAl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAl.Name = "pnlAl";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtComment);
            this.panel2.Controls.Add(this.fennotro8Label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(10, 10);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(300, 100);
            // 
            // fennotro8Label1
            // 
            this.fennotro8Label1.Location = new System.Drawing.Point(315, 10);
            this.fennotro8Label1.Name = "fennotro8Label1";
            this.fennotro8Label1.Size = new System.Drawing.Size(70, 21);
            // 
            // frmCRMRelation
            // 
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.fennotro8TableLayoutPanel1);
            this.Name = "frmCRMRelation";
            this.Load += new System.EventHandler(this.frmCall_Load);
            this.panel2.ResumeLayout(false);
            this.pnlAl.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.fennotro8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pTitle"></param>
        /// <param name="formState"></param>
        /// <param name="pOldID"></param>
        public frmCRMRelation(string pTitle, FormState formState, int pOldID, DataBaseControlers.user PCurrentUser, EnSetrr pESetrr, long ptelIDA, long ptelIDB, LinqDataBaseDataContext pdb)
        {
            // InitializeComponent comes first because DefineKey reads btnRegister.Text and
            // SetDefault sets the buttons' visibility.
            InitializeComponent();
            SmallIcon = true;
            CurrentUser = PCurrentUser;
            ESetrr = pESetrr;
            db = pdb;
            telIDA = ptelIDA;
            telIDB = ptelIDB;
            FormState = formState;
            OldID = pOldID;
            DefineKey();
            SetDefault();
            // In Add there is no stored row to load, edit or delete, so those two buttons are
            // disabled.
            if (FormState != FormState.Add)
            {
                LoadData();
            }
            else
            {
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;
            }
        }
        #endregion

        #region Normal Methods

        /// <summary>
        /// DefineKey
        /// </summary>
        private void DefineKey()
        {
            // F2 is set as the Ent key; F9 and F2 are also registered under the register button's
            // caption.
            objKey.Ent.Key = Keys.F2;
            objKey.Ent.IsMustIgnore = true;
            objKey.CancelKeyInfo.Key = Keys.Escape;
            objKey.NewKeyInfoCollection.Add(new NewKeyInfo(Keys.F9, btnRegister.Text));
            objKey.NewKeyInfoCollection.Add(new NewKeyInfo(Keys.F2, btnRegister.Text));
        }





        /// <summary>
        /// CheckData
        /// </summary>
        private bool CheckData()
        {   
            // In Add, any existing row for the pair is refused. In other states, one row is
            // allowed: the record being edited, recognised by RelationID equal to OldID.
            if (FormState == FormState.Add)
            {
               // The match is symmetric, so an existing row with TelID1 5 and TelID2 9 also blocks
               // adding the pair 9 and 5.
               List<TelRelationship> List = (from p in TblDB.TelRelationship where (p.TelID1 == telIDA && p.TelID2 == telIDB) || (p.TelID1 == telIDB && p.TelID2 == telIDA) select p).ToList<TelRelationship>();
               if (List.Count > 0)
               {
                   ShowMessageBox(EnMessageInfo.RepeatError);
                   return false;
               }
            }else
            {
                // SingleOrDefault expects at most one row for the pair and throws if two exist.
                TelRelationship objCRM_Relation = (from p in TblDB.TelRelationship where (p.TelID1 == telIDA && p.TelID2 == telIDB) || (p.TelID1 == telIDB && p.TelID2 == telIDA) select p).SingleOrDefault<TelRelationship>();
                // Example: when editing RelationID 12, a pair that belongs to RelationID 12
                // passes, while one that belongs to RelationID 15 is refused.
                if (objCRM_Relation != null && (objCRM_Relation.RelationID != OldID))
                {
                    ShowMessageBox(EnMessageInfo.RepeatError);
                    return false;
                }
            }
        


            // With DontCare the switch in CheckComment has no matching case, so it returns true
            // and the comment may be empty; only ChekMode.Save requires text.
            if (!CheckComment(Utilities.ChekMode.DontCare))
            {
                ShowMessageBox(EnMessageInfo.UnsuccessfullConnectivity);
                return false;
            }

            return true;
        }

        /// <summary>
        /// CheckComment
        /// </summary>
        private bool CheckComment(ChekMode chekMode)
        {
            switch (chekMode)
            {
                case Utilities.ChekMode.Save:
                    #region If Error
                    // The label's text names the field in the message, and focus moves to the box
                    // so the user can type.
                    if (string.IsNullOrEmpty(txtComment.TextFennotro))
                    {
                        ShowMessageBox(EnMessageInfo.NotEmpty, fennotro8Label1.Text);
                        txtComment.Focus();
                        return false;
                    }
                    #endregion
                    break;
        
            }
            return true;
        }


        /// <summary>
        /// DoSave
        /// </summary>
        private bool DoSave()
        {
            // Nothing is written unless validation passes. False is returned for a refused check
            // or a failed save, so the caller keeps the form open.
            if (!CheckData())
                return false;
            if (!SaveData())
                return false;
            return true;
        }

        /// <summary>
        /// LoadData
        /// </summary>
        private void LoadData()
        {
            // Looks the row up by RelationID; if none has OldID, the comment box keeps its current
            // text.
            TelRelationship objCRM_Relation = TblDB.TelRelationship.SingleOrDefault<TelRelationship>(p => p.RelationID == OldID);
            if (objCRM_Relation != null)
            {
                txtComment.Text = objCRM_Relation.Comment;
            }

        }

      
        /// <summary>
        /// SetDefault
        /// </summary>
        private void SetDefault()
        {
            // While IsRunning is false, each button is shown only when AccessMod allows it and the
            // state fits: Register in Add, Delete and Edit in Edit. Otherwise all three are
            // hidden.
            if (!IsRunning)
            {
                btnRegister.Visible = AccessMod.Contains(ModeControl.Register) && FormState == Utilities.FormState.Add;
                btnDelete.Visible = AccessMod.Contains(ModeControl.Delete) && FormState == Utilities.FormState.Edit;
                btnEdit.Visible = AccessMod.Contains(ModeControl.Edit) && FormState == Utilities.FormState.Edit;
             
            }
            else
            {
                btnRegister.Visible = btnDelete.Visible = btnEdit.Visible = false;
            }
            txtComment.Focus();
        }
        #endregion

        #region Events

        #region Button Events

        /// <summary>
        /// btnRegister_Click
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The same check-then-save path as DoSave; the form closes with OK only when the save
            // succeeds.
            if (!CheckData())
                return;
            if (SaveData())
                DialogResult = System.Windows.Forms.DialogResult.OK;
        }



        /// <summary>
        /// btnCancel_Click
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {       
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// btnEdit_Click
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!DoSave())
                return;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnDelete_Click
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the OldID row through TblDB; no DialogResult is set here, so the form stays
            // open.
            DoDelete(TblDB);
        }
        #endregion
        #endregion 
        // Moved from frmCRMRelation.Copy.cs, which stays out of the build: the fuller copies of these members.
        /// <summary>
        /// هنگام ورود به فرم اجرا می شود
        /// </summary>
        private void DoEnter()
        {
            // Runs on Load, after the constructor, so the key and visibility setup runs again. The
            // design-time check keeps LoadData from reaching the database while the form is open
            // in the designer.
            this.DefineKey();
            SetDefault();

            if ((System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime))
            { }
            else
            {
                // The constructor already loaded every state but Add, so for these states the row
                // is read a second time.
                if (FormState == Utilities.FormState.View || FormState == Utilities.FormState.Update || FormState == Utilities.FormState.MultiEdit)
                {
                    LoadData();
                }
            }

            // Register is enabled in Add and the editing modes; View disables it and offers Edit and
            // Delete instead.
            if (FormState == Utilities.FormState.Add || FormState == Utilities.FormState.Update || FormState == Utilities.FormState.Append || FormState == Utilities.FormState.MultiEdit)
            {
                // As AcceptButton, Register is clicked whenever Enter is pressed on the form.
                btnRegister.Text = "{Enter}ثبت";
                this.AcceptButton = btnRegister;
            }
            else
            {
                btnRegister.Enabled = false;
                btnDelete.Enabled = true;
                btnEdit.Enabled = true;
            }
            // Append and MultiEdit keep only Register: Edit and Delete are turned off and the
            // group panel is enabled.
            if (FormState == Utilities.FormState.Append || FormState == Utilities.FormState.MultiEdit)
            {
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;
                grpAll.Enabled = true;
            }
            btnCancel.Focus();
        }
        /// <summary>
        /// زمانی که فرم برای بار دوم یا بیشتر فراخوانی می شود
        /// اجرا خواهد شد
        /// </summary>
        private void DoExit()
        {
            // For each button that is not focused, K.GetKey is called with that button's key:
            // Enter for Register, D and E with the current modifiers for Delete and Edit, and
            // Escape for Cancel.
            if (!btnRegister.Focused)
                K.GetKey(Control.ModifierKeys | Keys.Enter);
            if (!btnRegister.Focused)
                K.GetKey(Keys.Enter);
            if (!btnDelete.Focused)
                K.GetKey(Control.ModifierKeys | Keys.D);
            if (!btnEdit.Focused)
                K.GetKey(Control.ModifierKeys | Keys.E);
            if (!btnCancel.Focused)
                K.GetKey(Keys.Escape);

        }
        private bool SaveData()
        {
            // The write runs inside a TransactionScope. Complete is reached only after
            // SubmitChanges succeeds, so on any failure the scope rolls back when it is disposed.
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {

                    // Add builds a new entity. Other states load the OldID row with Single, which
                    // throws if the row is missing; the catch below turns that into an error
                    // message.
                    TelRelationship oTel = FormState == FormState.Add ? new TelRelationship() : db.TelRelationship.Single(p => p.RelationID == OldID);
                    oTel.Comment = txtComment.Text;
                    oTel.TelID1 = this.telIDA;
                    oTel.TelID2 = this.telIDB;
                    // The relation type is fixed at 1. Creator and CreationDate are rewritten from
                    // the current user on every save, edits included.
                    oTel.TelRelationTypeID = 1;
                    oTel.Creator = base.CurrentUser.User_id;
                    oTel.CreationDate = base.CurrentUser.Date;
                    // Only a new entity needs InsertOnSubmit; a loaded one is already tracked by
                    // the context, so SubmitChanges writes its changed fields.
                    if (FormState == FormState.Add) db.TelRelationship.InsertOnSubmit(oTel);
                    db.SubmitChanges();

                    ts.Complete();

                }
                catch (Exception ex)
                {
                    // The error is reported and false is returned, so neither caller closes the
                    // form.
                    ItemInfo.ErrorInsertMessage(ex);
                    return false;
                }
                finally
                {
                    ts.Dispose();
                }
            }
            return true;
        }
        private void frmCall_Load(object sender, EventArgs e)
        {
            DoEnter();
        }

        /// <summary>Deletes the relation being edited.</summary>
        private void DoDelete(LinqDataBaseDataContext tblDB)
        {
            // Removes every row with that RelationID, or none if it is already gone; SubmitChanges
            // writes the deletion at once.
            tblDB.TelRelationship.DeleteAllOnSubmit(tblDB.TelRelationship.Where(p => p.RelationID == OldID));
            tblDB.SubmitChanges();
        }
    }
}
