/*
 * Runs a right-to-left dialog that adds, edits and deletes rows of the tblchktemplates table (a
 * code, a title and a text) through a LINQ data context that the caller passes in. The three text
 * boxes are bound to the tblchktemplate held in bask, so values are read and written through that
 * entity. The constructor sets the inherited state and then either loads record OldID through
 * DoEdit or offers the next free code. Register validates the input, saves, submits and logs, then
 * clears the form for another entry or closes with OK. Delete reloads the record, removes it and
 * logs it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;

using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class frmSMSTemplate : Fennotro8Form
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private System.Windows.Forms.Panel pnlAl;
        public Fennotro8TextBox txtTitle;
        private UserControls.UCLabel fennotro8Label7;
        private UserControls.UCLabel fennotro8Label1;
        public Fennotro8TextBox txtTemplate_ID;
        private UserControls.UCLabel fennotro8Label2;
        private System.Windows.Forms.Panel pnlTemplate_ID;
        private UserControls.UCMultilineTextBox txtText;

        List<user> _ListUser = new List<user>();
        user OldUser = new user();
        long telID = 0;
        /// <summary>
        /// Id of the record to edit or delete; DoEdit and DoDelete compare it with
        /// bask.TblChkTemplateId.
        /// </summary>
        int OldID = 0;

        LinqDataBaseDataContext db;
        /// <summary>
        /// The entity the boxes bind to; a new entry is saved as a copy of it, so this instance is
        /// never inserted itself.
        /// </summary>
        tblchktemplate bask = new tblchktemplate();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.pnlAl = new System.Windows.Forms.Panel();
            this.pnlTemplate_ID = new System.Windows.Forms.Panel();
            this.txtTemplate_ID = new Fennotro8TextBox();
            this.txtTitle = new Fennotro8TextBox();
            this.txtText = new UserControls.UCMultilineTextBox();
            this.fennotro8Label1 = new UserControls.UCLabel();
            this.fennotro8Label2 = new UserControls.UCLabel();
            this.fennotro8Label7 = new UserControls.UCLabel();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnRegister = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.grpAll.SuspendLayout();
            this.pnlAl.SuspendLayout();
            this.pnlTemplate_ID.SuspendLayout();
            this.fennotro8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.pnlAl);
            this.grpAll.Controls.Add(this.fennotro8TableLayoutPanel1);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // pnlAl
            // 
            this.pnlAl.Controls.Add(this.txtText);
            this.pnlAl.Controls.Add(this.fennotro8Label1);
            this.pnlAl.Controls.Add(this.txtTitle);
            this.pnlAl.Controls.Add(this.fennotro8Label7);
            this.pnlAl.Controls.Add(this.pnlTemplate_ID);
            this.pnlAl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAl.Name = "pnlAl";
            // 
            // pnlTemplate_ID
            // 
            this.pnlTemplate_ID.Controls.Add(this.txtTemplate_ID);
            this.pnlTemplate_ID.Controls.Add(this.fennotro8Label2);
            this.pnlTemplate_ID.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTemplate_ID.Height = 30;
            this.pnlTemplate_ID.Name = "pnlTemplate_ID";
            // 
            // txtTemplate_ID
            // 
            this.txtTemplate_ID.Name = "txtTemplate_ID";
            this.txtTemplate_ID.SetBounds(220, 3, 100, 24);
            // 
            // fennotro8Label2
            // 
            this.fennotro8Label2.Name = "fennotro8Label2";
            this.fennotro8Label2.SetBounds(330, 3, 110, 24);
            this.fennotro8Label2.Text = "کد الگو";
            // 
            // txtTitle
            // 
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.SetBounds(10, 36, 310, 24);
            // 
            // fennotro8Label7
            // 
            this.fennotro8Label7.Name = "fennotro8Label7";
            this.fennotro8Label7.SetBounds(330, 36, 110, 24);
            this.fennotro8Label7.Text = "عنوان الگو";
            // 
            // txtText
            // 
            this.txtText.Name = "txtText";
            this.txtText.SetBounds(10, 68, 310, 110);
            // 
            // fennotro8Label1
            // 
            this.fennotro8Label1.Name = "fennotro8Label1";
            this.fennotro8Label1.SetBounds(330, 68, 110, 24);
            this.fennotro8Label1.Text = "متن الگو";
            // 
            // fennotro8TableLayoutPanel1
            // 
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnRegister);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnEdit);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnDelete);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.btnCancel);
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8TableLayoutPanel1.ColumnCount = 4;
            this.fennotro8TableLayoutPanel1.Height = 34;
            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSMSTemplate
            // 
            this.Controls.Add(this.grpAll);
            this.Name = "frmSMSTemplate";
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.frmCall_Load);
            this.fennotro8TableLayoutPanel1.ResumeLayout(false);
            this.pnlTemplate_ID.ResumeLayout(false);
            this.pnlAl.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public frmSMSTemplate(string pTitle, FormState formState, int pOldID, user PCurrentUser, EnSetrr pESetrr, LinqDataBaseDataContext pdb)
        {
            _ListUser = DataBaseControlers.user.SelectAll();
            InitializeComponent();
            // The bindings are made before db exists; DoEdit later rebinds them if it swaps bask
            // for a loaded record.
            txtTemplate_ID.DataBindings.Add(new Binding("Text", bask, "Code"));
            txtTitle.DataBindings.Add(new Binding("Text", bask, "Title"));
            txtText.DataBindings.Add(new Binding("Text", bask, "Text"));
            // The same context is stored here and in the base class, so base.SaveData and this
            // form's queries and submits share one set of pending changes.
            db = base.db = pdb;
            
            formstate = formState;
            ESetrr = pESetrr;
            CurrentUser = PCurrentUser;
            OldID = pOldID;
            AfterEnter();
            LoadControl();
            AfterExit();

            grpAll.GroupTitle = pTitle;
            // Cancel is hidden for new records and shown for every other mode.
            if (ESetrr == EnSetrr.NewRecord) btnCancel.Visible = false;
            else btnCancel.Visible = true;

            DefineKey();
            if (formstate == FormState.Edit)
                DoEdit();
            else
            {
                LoadData();
                // a new template is offered the next free code, past the default 1, as after a save
                bask.Code = Math.Max(db.tblchktemplates.Max(t => (int?)t.Code) ?? 0, 1) + 1;
                ActiveControl = txtTemplate_ID;
            }

        }


        private void DefineKey()
        {

            // KeyPreview lets the form see keys before the focused control does. Enter registers
            // unless the form is in Show state, and Escape always goes to Cancel.
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                if (formstate != Utilities.FormState.Show)
                {
                    if (e.KeyData == Keys.Enter)
                    {
                        btnRegister_Click(null, null);
                    }
                }
                if (e.KeyData == Keys.Escape)
                {
                    btnCancel_Click(null, null);
                }

            }
            );
        }

        private void DoEnter()
        {

            // Edit and Delete are hidden while a record is being edited.
            btnEdit.Visible = false;
            btnDelete.Visible = false;

            
        }

        private void DoExit()
        {

            btnRegister.Visible = true;
            btnEdit.Visible = true;
            btnDelete.Visible = true;
            btnCancel.Image = Langauge.Cancel;
            btnCancel.ToolTip = Langauge.Cancel_Tooltip;
        }

        /// <summary>
        /// Stops at the first failing check (code, then title, then text), so only one warning is
        /// shown.
        /// </summary>
        bool CheckData()
        {
            if (!CheckTemplateID(ChekMode.CheckAndError)) return false;
            if (!CheckTitle(ChekMode.CheckAndError)) return false;
            if (!CheckText(ChekMode.CheckAndError)) return false;

            return true;
        }

        /// <summary>
        /// In CheckAndError mode a failure shows a warning; other modes only return the result. Any
        /// int passes, e.g. "0" or "-3", while "12a" fails. The int.Parse calls in SaveData rely on
        /// this check having passed.
        /// </summary>
        bool CheckTemplateID(ChekMode chekMode)
        {
            int v = 0;

            if (!int.TryParse(txtTemplate_ID.Text, out v))
            {
                if (chekMode == ChekMode.CheckAndError)
                    AmsgBox(Langauge.msgInvalidFieldValue, MessageBoxIcon.Warning,
                        MessageBoxButtons.OK, DefaultButtons.Button1);

                return false;
            }

            return true;
        }

        bool CheckTitle(ChekMode chekMode)
        {
            // Trim makes a title of only spaces count as empty.
            if (txtTitle.Text.Trim() == "")
            {
                if (chekMode == ChekMode.CheckAndError)
                    AmsgBox(Langauge.msgNotSetfield, MessageBoxIcon.Warning,
                        MessageBoxButtons.OK, DefaultButtons.Button1,
                        Langauge.label8);

                return false;
            }

            return true;
        }

        bool CheckText(ChekMode chekMode)
        {
            // Same rule as the title: text made only of whitespace is rejected.
            if (txtText.Text.Trim() == "")
            {
                if (chekMode == ChekMode.CheckAndError)
                    AmsgBox(Langauge.msgNotSetfield, MessageBoxIcon.Warning,
                        MessageBoxButtons.OK, DefaultButtons.Button1,
                        Langauge.label1);

                return false;
            }

            return true;
        }


        bool SaveData()
        {
            // Code 1 is refused for both new and edited records.
            if (int.Parse(txtTemplate_ID.Text) == 1)
            {
                AmsgBox(Langauge.msgSmsDefaultTemplate, MessageBoxIcon.Warning,
                        MessageBoxButtons.OK, DefaultButtons.Button1);
                return false;
            }
            // The duplicate check runs only for new records, so an edit can keep its own code.
            if (db.tblchktemplates.Where(t => t.Code == int.Parse(txtTemplate_ID.Text)).Any() && ESetrr == EnSetrr.NewRecord)
            {
                AmsgBox(Langauge.msgSmsCodeDuplicate, MessageBoxIcon.Warning,
                       MessageBoxButtons.OK, DefaultButtons.Button1);
                return false;
            }

            // Only new entities are queued for insert: a copy of the boxes' row, which stays free for the
            // next entry. An edited one is already tracked by db, so SubmitChanges saves its changed
            // properties.
            if (ESetrr == EnSetrr.NewRecord)
                db.tblchktemplates.InsertOnSubmit(new tblchktemplate { Code = bask.Code, Title = bask.Title, Text = bask.Text });

            // When the base save reports false, nothing is submitted.
            if (!base.SaveData()) return false;

            return true;
        }

        private bool DoSave()
        {
            db.SubmitChanges();

            return true;

        }

        private void LoadData()
        {
        }

        private void SetDefault()
        {
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Enter saves without leaving the box typed in: the boxes' bindings take what they hold first.
            ValidateChildren();
            if (!CheckData()) return;
            
            if (!SaveData()) return;

            // Submits the insert queued by SaveData or, for an edit, the properties changed
            // through the bindings.
            db.SubmitChanges();

            #region InserLog

            // Only inserts are logged here; deletes are logged in DoDelete.
            if (ESetrr == EnSetrr.NewRecord)
                InserLog(bask.gettbllog(CurrentUser.GetuserLog(), db), null, db);

            #endregion


            // New records clear the form for the next entry (offered the next free code, past the
            // default 1); an edit closes with OK.
            if (ESetrr == EnSetrr.NewRecord)
            {
                // After a save the table has at least one row, so Max is never empty. Example: if
                // 7 was the highest code just saved, 8 is offered next.
                bask.Code = Math.Max(db.tblchktemplates.Max(t => t.Code), 1) + 1;
                bask.Title = bask.Text = null;
                // ReadValue refreshes each box from the reset bask.
                foreach (Control box in new Control[] { txtTemplate_ID, txtTitle, txtText })
                    box.DataBindings[0].ReadValue();
                txtTemplate_ID.Focus();
            }
            else
            {
                // On a form shown with ShowDialog, setting DialogResult also closes it.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void frmCall_Load(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The cancel button's caption picks the action: one caption switches the form back to
            // new-record mode and clears it; any other caption closes with Cancel.
            switch (btnCancel.Text)
            {
                case "بازگشت":
                    ESetrr = EnSetrr.NewRecord;
                    formstate = FormState.Insert;
                    AfterEnter();
                    SetDefault();
                    ClearControl();
                    txtTemplate_ID.Focus();
                    break;
                case "انصراف":
                default:
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DoEdit();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DoDelete();
        }

        private void DoEdit()
        {
            ESetrr = EnSetrr.Edit;
            formstate = FormState.Edit;
            DoEnter();

            // Each step runs only while bask is still not record OldID: first LoadData, then a
            // query by id. SingleOrDefault gives null when no row matches.
            if (bask == null || bask.TblChkTemplateId != OldID)
                LoadData();
            if (bask == null || bask.TblChkTemplateId != OldID)
                bask = db.tblchktemplates.Where(t => t.TblChkTemplateId == OldID).SingleOrDefault();
            // When the record is still not found, the user is warned that it was already deleted
            // and the bindings are left as they were.
            if (bask == null || bask.TblChkTemplateId != OldID)
                AmsgBox(Langauge.msgALreadyDeleteRecord,
                    MessageBoxIcon.Warning, MessageBoxButtons.OK, DefaultButtons.Button2);
            else
                // The boxes were bound to the entry bask held before; they now show and edit the record loaded.
                foreach (Control box in new Control[] { txtTemplate_ID, txtTitle, txtText })
                {
                    Binding old = box.DataBindings[0];
                    box.DataBindings.Clear();
                    // Each new binding keeps the old property and field names and points them at
                    // the loaded entity.
                    box.DataBindings.Add(new Binding(old.PropertyName, bask, old.BindingMemberInfo.BindingField));
                }

            ActiveControl = txtTemplate_ID;
        }

        private void DoDelete()
        {
            // DoEdit loads and binds the record, so the deletion below acts on the entity db is
            // tracking.
            DoEdit();
            if (bask == null || bask.TblChkTemplateId != OldID)
            {
                AmsgBox(Langauge.msgALreadyDeleteRecord,
                    MessageBoxIcon.Warning, MessageBoxButtons.OK, DefaultButtons.Button2);
                LoadData();
                return;
            }

            // When the deletion fails, the error has already been passed to OnError and the form
            // stays open.
            if (!dre(bask)) return;

            #region InserLog
            // The entity goes in the second argument, the reverse of the insert log; it is built
            // from the in-memory bask after the row is gone.
            InserLog(null, bask.gettbllog(CurrentUser.GetuserLog(), db), db);
            #endregion

            this.DialogResult = DialogResult.OK;
            this.Close();
            return;
        }

        private bool dre(tblchktemplate p)
        {
            try
            {
                // SubmitChanges also sends any other pending changes in db, such as edits made
                // through the bound boxes. Any exception is reported through OnError and the
                // method returns false.
                db.tblchktemplates.DeleteOnSubmit(p);
                db.SubmitChanges();
                return true;
            }
            catch (Exception db_ex)
            {
                OnError(db_ex);
                return false;
            }
        }
    }
}
