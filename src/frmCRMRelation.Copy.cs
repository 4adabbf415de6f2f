/*
 * Edits the comment stored on one telephone relationship record, and can delete that record. The
 * caller hands in the data context, the relation id and the two telephone ids. The constructor
 * looks up OldUser from the first telephone id and keeps the rest in fields. LoadData fills the
 * comment box from the TelRelationship row whose RelationID equals that id, and the register
 * button validates the comment and saves it through DoSave. The delete button asks first and then
 * deletes by the same id, while DefineKey maps Enter and shortcut keys onto the buttons.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using System.ComponentModel;
using UserControls;
using Utilities;
#endregion

namespace Elsanex
{
    public class frmCRMRelation : Amin8Form
    {
        #region Class Members
        private List<user> _ListUser;
        private user OldUser;
        /// <summary>
        /// The two telephone ids of the relationship; telIDA also selects OldUser in the
        /// constructor.
        /// </summary>
        private long telIDA;
        private long telIDB;
        private int OldID;
        /// <summary>
        /// Data context passed in by the caller and shared with it; LoadData queries it.
        /// </summary>
        private LinqDataBaseDataContext db;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private System.Windows.Forms.Panel pnlAl;
        public System.Windows.Forms.Panel panel2;
        public Amin8TextBox txtComment;
        private UserControls.UCLabel amin8Label1;
        #endregion

        #region Constructor
        public frmCRMRelation(string pTitle, FormState formState, int pOldID,user PCurrentUser,EnSetrr pESetrr,
            long ptelIDA,long ptelIDB,
            LinqDataBaseDataContext pdb
            ): base(PCurrentUser, pESetrr)
        {
            InitializeComponent();

            ItemInfo.ExecuteFormStyle(this, pTitle);

            // Runs before db is assigned, so it is given the pdb argument directly; OldUser is
            // filled through the out parameter.
            ItemInfo.GetTelByTelID(this.CurrentUser.Sal, out OldUser, ptelIDA, ESetrr, pdb);

            db = pdb;
            OldID = pOldID;
            this.FormState = formState;
            this.telIDA = ptelIDA;
            this.telIDB = ptelIDB;
        }
        #endregion

        #region Methods
        #region Define key
        /// <summary>
        /// ایجاد کلید های عملیاتی فرم
        /// </summary>
        private void DefineKey()
        {
            K = new clsPublicFunction.clsKeys();

            // Control.ModifierKeys is read once when this runs, so the modifier part of these keys
            // is whatever is held at that moment.
            K.SetKey(Control.ModifierKeys | Keys.Enter, btnRegister);
            K.SetKey(Keys.Enter, btnRegister);
            K.SetKey(Control.ModifierKeys | Keys.D, btnDelete);
            K.SetKey(Control.ModifierKeys | Keys.E, btnEdit);
            K.SetKey(Keys.Escape, btnCancel);
        }
        #endregion

        #region Do Enter
        #endregion

        #region Do Exit
        #endregion

        #region Check Data
        /// <summary>
        /// بررسی داده های ثبت شده
        /// </summary>
        private bool CheckData()
        {
            if (!CheckComment(ChekMode.Save))
            {
                txtComment.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region Check Comment
        /// <summary>
        /// بررسی کامنت ثبت شده
        /// </summary>
        private bool CheckComment(ChekMode chekMode)
        {
            switch (chekMode)
            {
                case ChekMode.Save:
                    // Fewer than five characters fails: "abcd" (4) is rejected with a warning,
                    // "abcde" (5) passes.
                    if (txtComment.Text.Length < 5)
                    {
                        txtComment.Focus();
                        ItemInfo.WarningMessage(Messages.ErrorMessages.CommentIsEmpty);
                        return false;
                    }
                    return true;
                // Same length rule as Save but with no message, for callers that ask the user
                // themselves.
                case ChekMode.Return:
                    if (txtComment.Text.Length < 5)
                    {
                        txtComment.Focus();
                        return false;
                    }
                    return true;
            }
            // Any other mode counts as a failed check.
            return false;
        }
        #endregion

        #region Save Data

        #endregion

        #region Do Save
        /// <summary>
        /// In Update mode the edit is saved and true is returned when it was. After a successful
        /// insert the dialog is closed with OK and false is returned, so the click handler's
        /// follow-up runs only in Update mode.
        /// </summary>
        private bool DoSave()
        {
            if (this.FormState == Utilities.FormState.Update)
                return SaveData();
            if (!SaveData())
                return false;
            ItemInfo.ZareMessage("#", null);
            DialogResult = DialogResult.OK;
            return false;
        }
        #endregion

        #region Load Data
        private void LoadData()
        {
            var data = from L in db.TelRelationship
                       where L.RelationID == OldID
                       select L;
            // Count and First each run the query; with no matching row the comment box is left
            // unchanged.
            if (data.Count() != 0)
            {
                Format.loadComment(data.First().Comment, txtComment, CurrentUser, ESetrr, false);
            }
        }
        #endregion

        #region Set Default
        /// <summary>
        /// قرار دادن فرم در حالت پیش فرض زمانی که فرم برای اولین بار فراخوانی می شود
        /// </summary>
        private void SetDefault()
        {
            Format.loadComment("", txtComment, CurrentUser, base.ESetrr, false);
        }
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Runs the checks, then DoSave; the follow-up below is reached only when DoSave returns
        /// true, that is a saved edit in Update mode.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                if (DoSave())
                {
                    if (!CheckComment(ChekMode.Return))
                    {
                        txtComment.Focus();

                        // Anything but Yes leaves the comment box as it is; Yes, or a comment that
                        // passes the silent check, goes on to clear it through SetDefault.
                        if (DialogResult.Yes != ItemInfo.QuestionMessage(Messages.QuestionMessage.NoItemComment, "#"))
                            return;
                    }
                    SetDefault();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
            // Setting DialogResult closes a form shown modally.
            DialogResult = DialogResult.Cancel;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Acts only while the caption is exactly this text; after the first click the caption
            // differs, so later clicks do nothing.
            if (btnEdit.Text == "ويرايش(&E)")
            {
                btnEdit.Text = "{Enter}اصلاح";

                btnRegister.Text = "{Enter}ثبت";
                btnRegister.Enabled = true;
                // Makes Enter anywhere in the form press register, matching the {Enter} captions.
                this.AcceptButton = btnRegister;
                grpAll.Enabled = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == ItemInfo.QuestionMessage(Messages.QuestionMessage.DeleteTelRoot, "#"))
            {
                // Deletion is keyed by OldID, with CurrentUser.Sal, CurrentUser.Ostan and ESetrr
                // passed along.
                DoDeleteTelRelation(CurrentUser.Sal, CurrentUser.Ostan, ESetrr, OldID);
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons go into a bottom-docked table panel, and the comment box sits in panel2 inside
        /// pnlAl inside grpAll, each docked to fill. The button panel is added last, and WinForms
        /// docks the last-added control first, so the bottom strip is reserved before grpAll fills
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnEdit = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnRegister = new UserControls.UCButton();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.pnlAl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtComment = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.SuspendLayout();

            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnDelete);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;

            this.panel2.Controls.Add(this.txtComment);
            this.panel2.Controls.Add(this.amin8Label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAl.Controls.Add(this.panel2);
            this.pnlAl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Controls.Add(this.pnlAl);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Load += new System.EventHandler(this.frmCall_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
