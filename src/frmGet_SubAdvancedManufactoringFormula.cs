/*
 * Edits one line of a manufacturing formula, identified by a formula code and two product codes
 * passed in by the caller along with names. The constructor stores these values, and the load
 * handler shows both codes and names in labels. The register button writes the row keyed by the
 * three codes through SaveData, then closes the form when it was opened for editing. The delete
 * button asks for confirmation, checks the base form's CanDelete and removes every row with that
 * key. The quantity panel is hidden at construction.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public partial class frmGet_SubAdvancedManufactoringFormula : Amin8Form
    {

        #region - Private Members -        

        /// <summary>
        /// The three codes form the key that both SaveData and DoDelete use. NameKala_a and
        /// NameKala_b are only shown on load.
        /// </summary>
        private long CodeFormul;
        private string NameFormul;
        private int CodeCala_a;
        private string NameKala_a;
        private int CodeCala_b;
        private string NameKala_b;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpTakhfifat;
        private System.Windows.Forms.Panel pnlAl;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnRegister;
        private System.Windows.Forms.Panel paCodeKala_a;
        internal UserControls.UCLabel laCodeKala_a;
        private System.Windows.Forms.Panel paCodeKala_b;
        internal UserControls.UCLabel labNameKala_b;
        internal Amin8TextBox txtCodeKala_b;
        internal UserControls.UCLabel laCodeKala_b;
        private System.Windows.Forms.Panel paTedad;
        internal Amin8TextBox txtTedad;
        internal UserControls.UCLabel laTedad;
        internal UserControls.UCLabel labCodeKala_a;
        internal UserControls.UCLabel labNameKala_a;
        #endregion

        #region - Private DoSomeThing -

        /// <summary>
        /// Created in the constructor under the current user's name, and used by SaveData and
        /// DoDelete.
        /// </summary>
        private LinqDataBaseDataContext db;

        #endregion

        #region - Constructor -

        /// <summary>
        /// Runs the same user, connection and ClassID checks as the browse form before building the
        /// data context, then sets up the buttons and permissions.
        /// </summary>
        public frmGet_SubAdvancedManufactoringFormula(FormState formState, user PCurrentUser, EnSetrr pESetrr, long pCodeFormul, string pNameFormul,int pCodeCala_a,string pNameKala_a,int pCodeCala_b,string pNameKala_b)
        {

            InitializeComponent();

            #region - Check Data -   

            if (PCurrentUser == null)
                CloseForm();

			if (!CheckDbConnection())
				CloseForm();

			db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString) { CurrentUser = PCurrentUser.Name };
			board.DefineObjects(db);

			if (!board.CheckClassIDs(this.ClassID))
				CloseForm();

            #endregion

            #region - Set Properties -
            SetTitle(this.Text);

            this.Name = "frmGet_SubAdvancedManufactoringFormula" + Utilities.Classes.EnFormATName.GetFormNameExtention(pESetrr);

            // Delete, edit and register start hidden and are passed to SetUserAccesses afterwards.
            btnDelete.Visible = false;
            btnEdit.Visible = false;
            btnRegister.Visible = false;

            SetUserAccesses(btnEdit, btnRegister, btnDelete);

            SetVersion(board.CurrentBoard);

            #endregion

            // The quantity panel is hidden, though the load handler still focuses its text box.
            paTedad.Visible = false;

            #region - Set FormStateOfOpening -
            
            // If editing is denied for an Edit opening, the constructor returns before storing the
            // key values. The codes then stay 0 and the names null, so NameKala_a.ToString() in
            // the load handler throws, and its catch reports the error and closes the form.
            if (!DPermissions.EditPossible && formState == FormState.Edit)
                return;

            FormStateOfOpening = formState;
            ESetRR = pESetrr;               // bara SetSize and LoadData
            SetSize();

            #endregion

            CodeFormul = pCodeFormul;
            NameFormul = pNameFormul;
            CodeCala_a = pCodeCala_a;
            NameKala_a = pNameKala_a;
            CodeCala_b = pCodeCala_b;
            NameKala_b = pNameKala_b;

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region - Form's Events -

        private void frmGet_SubAdvancedManufactoringFormula_Load(object sender, EventArgs e)
        {           
            // DefineKey runs even in the designer, because it comes before the DesignMode check.
            DefineKey();
            if (DesignMode == true) return;
            try
            {
           
                

            // laCodeKala_a and laCodeKala_b show the codes, while labCodeKala_a and labNameKala_b
            // show the names. A null name throws here and ends in ShowError and CloseForm.
            laCodeKala_a.Text = CodeCala_a.ToString();
            labCodeKala_a.Text = NameKala_a.ToString();
            laCodeKala_b.Text = CodeCala_b.ToString();
            labNameKala_b.Text = NameKala_b.ToString();

            // Focus goes to the quantity box with its text selected.
            txtTedad.Select();
            txtTedad.SelectAll();
            }
            catch (Exception ex)
            {
            //    Error::
                ShowError(ex);
                CloseForm();
            }
        }

        private void txtCodeGorouhKala_Leave(object sender, EventArgs e)
        {

        }

        #endregion

        #region - Buttons' Event -

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                //  BCData::
                EditSupplied = true;
            }
            catch (Exception ex)
            {
                //    EventHandler::
                ShowError(ex);
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                //  BCHeaderSelect::
                if (!HeaderSelectIsCorrect()) return;

                // CheckData always returns true, so after the header check the save runs. SaveData
                // either returns true or throws into the catch below.
                if (!CheckData()) return;
                
                // DoEnter closes the form only when it was opened in Edit state; in any other
                // state the form stays open.
                if (SaveData())
                {
                    DoEnter();
                }                
            }
            catch (Exception ex)
            {
                //    EventHandler::
                ShowError(ex);
            }            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                //  BCCancel::
                DoExit();

                CloseForm();
            }
            catch (Exception ex)
            {
                //    EventHandler::
                ShowError(ex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                //  BCDelete::
                Msg = MsgSentenceMaker.RUDWhichInDelete(ESetRR, PurchaseRecordsHaveNotDel);
                DesktopMessageBoxIcon msgIcon = DesktopMessageBoxIcon.Warning;
                // The icon is Stop when PurchaseRecordsHaveNotDel is false and Warning otherwise.
                // Deletion goes ahead only on OK.
                if (!PurchaseRecordsHaveNotDel)
                    msgIcon = DesktopMessageBoxIcon.Stop;
                if (DesktopMessageBox.Show(this.Text, Msg, DesktopMessageBoxButtons.OKCancel, msgIcon) != DialogResult.OK)
                    return;

                bool fBool;
                // Both CanDelete's return value and its out flag must be true before anything is
                // deleted.
                if (!base.CanDelete(out fBool))
                    return;
                if (!fBool)
                    return;

                // After deleting, the form closes.
                DoDelete();
                DoExit();

                CloseForm();
            }
            catch (Exception ex)
            {
                //    EventHandler::
                ShowError(ex);
            }
        }
        #endregion

        #region - Private DoSomeThing -
        private void DefineKey()
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                // procudureName:: ShowError();
                ShowError(ex);
            }
        }

        private void DoEnter()
        {
            try
            {
                SetDefault();

                if (FormStateOfOpening == FormState.Edit)
                {
                    DoExit();

                    CloseForm();
                }
            }
            catch (Exception ex)
            {
                Msg = "";
                ShowError(ex);
            }
        }

        private void DoExit()
        {

        }

        private void SetDefault()
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                //    SetDefault::
                ShowError(ex);
            }
        }

        private void Evaluate()
        {
            if (FormStateOfOpening == FormState.Edit)
            {

            }
            else
            {


                if (ESetRR == EnSetrr.Browse || ESetRR == EnSetrr.Show)
                {

                }

            }

        }

        private void SetSize()
        {

        }

        private void LoadData()
        {
            try
            {

            }
            catch (Exception ex)
            {
                //    SetData::
                ShowError(ex);
            }
        }

        #region - Check & Save Data - 

        private bool CheckData()
        {

            return true;
        }

        private bool SaveData()
        {
            // SingleOrDefault returns null when no row has this key and throws when more than one
            // does. That exception reaches btnRegister_Click's catch.
            SubAdvancedManufactoringFormula SAMF = db.SubAdvancedManufactoringFormulas.SingleOrDefault(t=>t.CodeFormul==CodeFormul && t.CodeCala_a==CodeCala_a && t.CodeCala_b==CodeCala_b);
            
            if(SAMF==null)
            {
                SAMF = new SubAdvancedManufactoringFormula();
                // The new row is queued for insertion before its fields are filled. Nothing
                // reaches the database until SubmitChanges.
                this.db.SubAdvancedManufactoringFormulas.InsertOnSubmit(SAMF);
            }
            // For an existing row these assignments rewrite the same key values. Saving formula 12
            // with products 5 and 7 a second time therefore submits no change.
            SAMF.CodeFormul = CodeFormul;
            SAMF.CodeCala_a = CodeCala_a;
            SAMF.CodeCala_b = CodeCala_b;

            db.SubmitChanges();

            return true;
        }

        #endregion       

        private void DoDelete()
        {
            // the formula's line, by the key SaveData writes it under
            db.SubAdvancedManufactoringFormulas.DeleteAllOnSubmit(db.SubAdvancedManufactoringFormulas.Where(t => t.CodeFormul == CodeFormul && t.CodeCala_a == CodeCala_a && t.CodeCala_b == CodeCala_b));
            // When no row matches the key, nothing is queued and this submit has no effect.
            db.SubmitChanges();
        }
        #endregion
    }
}
