/*
 * Adds, shows or edits one tax code record with its description, date, type and VAT value. The
 * constructor takes the mode, the user and the old code, and when that code is not -1 it fills the
 * boxes from the database through LoadData before the form is shown. On load the result is set to
 * Cancel, and the shortcut keys and the enabled state of the controls are set for the mode. Save
 * checks the boxes and that the code is not taken, then inserts or updates and closes with OK. The
 * Edit button switches between Show and Edit, reloading the stored row when it leaves Edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers.Class.F_TaxStuff;
using DataBaseControlers;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public partial class frmAddNewTaxStuff : Amin8Form
    {
        /// <summary>
        /// Database helper for the duplicate check, insert, update and read; LoadData replaces it
        /// with a fresh instance on each load.
        /// </summary>
        private clsDBTaxStuff objDBTaxStuff;
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private UserControls.UCGroupPanel ucGroupPanel1;
        private UserControls.UCTableLayoutPanel TLPnlKupUse;
        private UserControls.UCLabel ucLabel8;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel ucLabel4;
        private Amin8TextBox TxtDescriptionOfID;
        private Amin8TextBox TxtType;
        private Amin8TextBox TxtDate;
        private Amin8TextBox TxtVat;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel3;
        private UserControls.UCButton BtnExit;
        private UserControls.UCButton BtnEdit;
        private UserControls.UCButton BtnSave;
        private Amin8TextBox txtID;
        private UserControls.UCTableLayoutPanel TLPanelEdit;
        private UserControls.UCLabel LblID;
        private UserControls.UCLabel ucLabel5;
        private UserControls.UCLabel LblDescriptionOfID;
        /// <summary>
        /// The caller reads this after the dialog closes: Cancel is set on load, and only a
        /// successful insert or update turns it to OK.
        /// </summary>
        public DialogResult DResult { get; set; }
        public decimal ID { get; set; }
        public string DescriptionOfID { get; set; }
        public string OldDescriptionOfID { get; set; }
        public string Date { get; set; }        
        public string Type { get; set; }
        public byte Vat { get; set; }
        public decimal OldID { get; set; }        
        /// <summary>
        /// Pass -1 as OldID for a new record; any other value is the code of the row to load, and
        /// in Edit mode it stays the key the update targets even when the user changes the code
        /// box.
        /// </summary>
        public frmAddNewTaxStuff(EnSetrr ESetrr, user CurrentUsers, decimal OldID)            
        {
            InitializeComponent();
            this.EStatus = ESetrr;
            this.CurrentUsers = CurrentUsers;
            this.OldID = OldID;            
            objDBTaxStuff = new clsDBTaxStuff();
            // With -1 nothing is read, so Add mode starts with empty boxes.
            if (OldID != -1)
            {
                LoadData();
            }
        }

        private void frmAddNewTaxStuff_Load(object sender, EventArgs e)
        {
            // Set before anything else, so closing by Exit or Escape without saving reports
            // Cancel.
            DResult = System.Windows.Forms.DialogResult.Cancel;
            DefineKey();
            EvaluateForm();
            SetDefault();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Stops before any parsing when the shared control check fails.
            if (!CheckControl.CheckControls(this.components, this)) return;
            // A code that is no number, a date that is no Persian date, or a VAT that is no whole number from 0 to 255
            // ("9.00", as a stored one reads, is 9) is refused here with the name of its box.
            decimal number;
            byte vat = 0;
            // The chain returns the label of the first bad box in the order code, date, VAT, so
            // only one problem is reported at a time; for example, code "12a" yields the code
            // label even if the date is also bad. vat is used after this only when all three boxes
            // passed.
            string wrong = !decimal.TryParse(txtID.Text, out number) ? LblID.Text : !PersianDate.IsValid(TxtDate.Text) ? ucLabel2.Text
                : !byte.TryParse(TxtVat.Text, System.Globalization.NumberStyles.Number, null, out vat) ? ucLabel4.Text : null;
            if (wrong != null)
            {
                UserControls.UCMessageBox.Show(String.Format(_Set.GetMsg("W_FailedToInsertNewData"), wrong), _Set.GetMsg("Warning"), MessageBoxButtons.OK, UserControls.UCMessageBox.Icons.Warning);
                return;
            }
            // Add mode refuses a code that already exists; otherwise it inserts the record with
            // the current user's name.
            if (EStatus == EnSetrr.Add)
            {
                // The number is read as the table keeps it (DECIMAL(18,0)), so the 13-digit codes
                // fit.
                if (this.objDBTaxStuff.ExistDBTaxSeyadBB(decimal.Parse(txtID.Text)))
                {
                    //هشدار   مقدار فعلی شماره سیاهه با مقدار دیگری برای همین شماره سیاهه در سیستم ثبت شده است
                    UserControls.UCMessageBox.Show(String.Format(_Set.GetMsg("W_FailedToInsertNewData"), LblID.Text + " " + _Set.GetMsg("Existeds")), _Set.GetMsg("Warning"), MessageBoxButtons.OK, UserControls.UCMessageBox.Icons.Warning);
                    return;
                }

                // The date is stored in Gregorian form, converted from the Persian text box.
                if (this.objDBTaxStuff.AddNewTaxSeyadBB(decimal.Parse(txtID.Text), TxtDescriptionOfID.Text,
                    PublicFunctions.ShamsiToMiladi(TxtDate.Text).ToShortDateString(), TxtType.Text, vat,CurrentUsers.UserName))
                {
                    // OK is set before Close so the caller sees it.
                    this.DResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    this.DResult = DialogResult.Cancel;
                    //خطا در ثبت داده                         
                    UserControls.UCMessageBox.Show(_Set.GetMsg("E_FailedToInsertNewData"), _Set.GetMsg("Try Again"), MessageBoxButtons.OK, UserControls.UCMessageBox.Icons.Error);
                }
            }
            else //حالت ویرایش
            {
                // The duplicate lookup is skipped when the code is unchanged, since the row being
                // edited would match itself; with OldID 1001, keeping 1001 goes straight to the
                // update, while changing it to an existing 1002 is refused.
                if (OldID != decimal.Parse(txtID.Text) && this.objDBTaxStuff.ExistDBTaxSeyadBB(decimal.Parse(txtID.Text)))
                {
                    //هشدار   مقدار فعلی شماره سیاهه با مقدار دیگری برای همین شماره سیاهه در سیستم ثبت شده است
                    UserControls.UCMessageBox.Show(String.Format(_Set.GetMsg("W_FailedToInsertNewData"), LblID.Text + " " + _Set.GetMsg("Existeds")), _Set.GetMsg("Warning"), MessageBoxButtons.OK, UserControls.UCMessageBox.Icons.Warning);                    
                    txtID.Focus();
                    return;
                }

                // OldID picks the row and the parsed code becomes its new code; unlike Add, no
                // user name is passed.
                if (this.objDBTaxStuff.UpDate(OldID,Convert.ToDecimal(txtID.Text), TxtDescriptionOfID.Text,
                   PublicFunctions.ShamsiToMiladi( TxtDate.Text).ToShortDateString(), TxtType.Text, vat))
                {
                    DResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    DResult = DialogResult.Cancel;
                    //خطا در ثبت داده                         
                    UserControls.UCMessageBox.Show(_Set.GetMsg("E_FailedToInsertNewData"), _Set.GetMsg("Try Again"), MessageBoxButtons.OK, UserControls.UCMessageBox.Icons.Error);                    
                }
            }
        }

        /// <summary>
        /// Toggles between Show and Edit; in Add mode this button is removed, so the else branch is
        /// reached from Edit.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {            
            if (EStatus == EnSetrr.Show)
            {
                this.EStatus = EnSetrr.Edit;
                EvaluateForm();
                this.txtID.Focus(); 
            }
            else
            {
                EStatus = EnSetrr.Show;
                EvaluateForm();                
                // Leaving Edit without saving reloads the stored row and discards any typed
                // changes.
                LoadData();
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        /// <summary>
        /// Show mode has nothing unsaved and closes at once; Add and Edit ask first, and only Yes
        /// closes. DResult is left as it was, so it is Cancel unless a save already succeeded.
        /// </summary>
        private void DoExit()
        {
            if (EStatus == EnSetrr.Show)
                this.Close();
            else
            {
                var result = UserControls.UCMessageBox.Show(_Set.GetMsg("NotSaveData") + "\n" + _Set.GetMsg("SureClose"),
                        _Set.GetMsg("Remove"), MessageBoxButtons.YesNo, UserControls.UCMessageBox.Icons.Question);
                if (result != DialogResult.Yes)
                    return;
                else
                    Close();
            }
        }



        private void DefineKey()
        {
            // Escape, F9 and F10 run the exit, save and edit click handlers, the same as the three
            // buttons.
            this.AddKeyAction(new KeyActionDictionary(this.DoExit, new KeyEventHandler(BtnExit_Click), EnShortcuts.ESC, "F_Save"));
            this.AddKeyAction(new KeyActionDictionary(this.DoPre, new KeyEventHandler(BtnSave_Click), EnShortcuts.F9, "F_Save"));
            this.AddKeyAction(new KeyActionDictionary(this.DoNext, new KeyEventHandler(BtnEdit_Click), EnShortcuts.F10, "F_Save"));
        }


        private void EvaluateForm()
        {
            // In Show the number and the field panel are disabled. Add and Edit enable them.
            if (EStatus == EnSetrr.Show)
            {
                LblID.Enabled = false;
                txtID.Enabled = false;
                GFunction.SetChilEnable(TLPnlKupUse, false);                
            }
            else
            {
                LblID.Enabled = true;
                txtID.Enabled = true;                
                GFunction.SetChilEnable(TLPnlKupUse, true);
                txtID.Focus();
            }
            // The panel holding ucLabel5 and LblDescriptionOfID appears only for an existing
            // record.
            TLPanelEdit.Visible = (EStatus == EnSetrr.Show || EStatus == EnSetrr.Edit);
            // The Edit button has no role while adding, so it is taken out of the button row.
            if (EStatus == EnSetrr.Add)
                GFunction.RemoveChildControl(this, this.BtnEdit, ucTableLayoutPanel3);
        }

        private void LoadData()
        {
            objDBTaxStuff = new clsDBTaxStuff();
            // Reads the row keyed by OldID, not by the code currently in txtID.
            var objRDbTaxStuff = objDBTaxStuff.GetData(this.OldID);
            txtID.Text = objRDbTaxStuff.ID .ToString();
            this.TxtDescriptionOfID.Text = objRDbTaxStuff.DescriptionOfID;
            // The stored date is shown in Persian form.
            this.TxtDate.Text = PublicFunctions.MiladiToShamsi(objRDbTaxStuff.Date);
            this.TxtType.Text = objRDbTaxStuff.Type;
            // The VAT shown here must pass the byte check in BtnSave_Click before the record can
            // be saved again.
            TxtVat.Text = objRDbTaxStuff.Vat.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent before the base form releases
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: each label sits in column 1 and its box in column 0 of a six-row
        /// table, the three buttons sit in a row docked at the bottom, and the code, date and VAT
        /// boxes are flagged through txtMandatory.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.ucGroupPanel1 = new UserControls.UCGroupPanel();
            this.TLPnlKupUse = new UserControls.UCTableLayoutPanel();
            this.ucLabel8 = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.ucLabel4 = new UserControls.UCLabel();
            this.TxtDescriptionOfID = new Amin8TextBox();
            this.TxtType = new Amin8TextBox();
            this.TxtDate = new Amin8TextBox();
            this.TxtVat = new Amin8TextBox();
            this.ucTableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.BtnExit = new UserControls.UCButton();
            this.BtnEdit = new UserControls.UCButton();
            this.BtnSave = new UserControls.UCButton();
            this.txtID = new Amin8TextBox();
            this.TLPanelEdit = new UserControls.UCTableLayoutPanel();
            this.LblID = new UserControls.UCLabel();
            this.ucLabel5 = new UserControls.UCLabel();
            this.LblDescriptionOfID = new UserControls.UCLabel();
            this.newUCGroupPanel1.SuspendLayout();
            this.ucGroupPanel1.SuspendLayout();
            this.TLPnlKupUse.SuspendLayout();
            this.ucTableLayoutPanel3.SuspendLayout();
            this.TLPanelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Controls.Add(this.ucGroupPanel1);
            this.newUCGroupPanel1.Controls.Add(this.ucTableLayoutPanel3);
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // ucGroupPanel1
            // 
            this.ucGroupPanel1.Controls.Add(this.TLPnlKupUse);
            this.ucGroupPanel1.Controls.Add(this.TLPanelEdit);
            this.ucGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGroupPanel1.Name = "ucGroupPanel1";
            // 
            // TLPnlKupUse
            // 
            this.TLPnlKupUse.ColumnCount = 2;
            this.TLPnlKupUse.Controls.Add(this.LblID, 1, 0);
            this.TLPnlKupUse.Controls.Add(this.txtID, 0, 0);
            this.TLPnlKupUse.Controls.Add(this.ucLabel1, 1, 1);
            this.TLPnlKupUse.Controls.Add(this.TxtDescriptionOfID, 0, 1);
            this.TLPnlKupUse.Controls.Add(this.ucLabel2, 1, 2);
            this.TLPnlKupUse.Controls.Add(this.TxtDate, 0, 2);
            this.TLPnlKupUse.Controls.Add(this.ucLabel3, 1, 3);
            this.TLPnlKupUse.Controls.Add(this.TxtType, 0, 3);
            this.TLPnlKupUse.Controls.Add(this.ucLabel4, 1, 4);
            this.TLPnlKupUse.Controls.Add(this.TxtVat, 0, 4);
            this.TLPnlKupUse.Controls.Add(this.ucLabel8, 1, 5);
            this.TLPnlKupUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPnlKupUse.Name = "TLPnlKupUse";
            this.TLPnlKupUse.RowCount = 6;
            // 
            // ucLabel8
            // 
            this.ucLabel8.Name = "ucLabel8";
            // 
            // ucLabel1
            // 
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "شرح کد";
            // 
            // ucLabel2
            // 
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = "تاریخ";
            // 
            // ucLabel3
            // 
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel3.Text = "نوع";
            // 
            // ucLabel4
            // 
            this.ucLabel4.Name = "ucLabel4";
            this.ucLabel4.Text = "مقدار مالیات";
            // 
            // LblID
            // 
            this.LblID.Name = "LblID";
            this.LblID.Text = "کد";
            // 
            // txtID
            // 
            this.txtID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtID.Name = "txtID";
            this.txtID.txtMandatory = true;
            // 
            // TxtDescriptionOfID
            // 
            this.TxtDescriptionOfID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtDescriptionOfID.Name = "TxtDescriptionOfID";
            // 
            // TxtDate
            // 
            this.TxtDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.txtMandatory = true;
            // 
            // TxtType
            // 
            this.TxtType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtType.Name = "TxtType";
            // 
            // TxtVat
            // 
            this.TxtVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtVat.Name = "TxtVat";
            this.TxtVat.txtMandatory = true;
            // 
            // TLPanelEdit
            // 
            this.TLPanelEdit.ColumnCount = 2;
            this.TLPanelEdit.Controls.Add(this.ucLabel5, 1, 0);
            this.TLPanelEdit.Controls.Add(this.LblDescriptionOfID, 0, 0);
            this.TLPanelEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.TLPanelEdit.Name = "TLPanelEdit";
            this.TLPanelEdit.RowCount = 1;
            // 
            // ucLabel5
            // 
            this.ucLabel5.Name = "ucLabel5";
            // 
            // LblDescriptionOfID
            // 
            this.LblDescriptionOfID.Name = "LblDescriptionOfID";
            // 
            // ucTableLayoutPanel3
            // 
            this.ucTableLayoutPanel3.ColumnCount = 3;
            this.ucTableLayoutPanel3.Controls.Add(this.BtnSave, 0, 0);
            this.ucTableLayoutPanel3.Controls.Add(this.BtnEdit, 1, 0);
            this.ucTableLayoutPanel3.Controls.Add(this.BtnExit, 2, 0);
            this.ucTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucTableLayoutPanel3.Name = "ucTableLayoutPanel3";
            this.ucTableLayoutPanel3.RowCount = 1;
            // 
            // BtnSave
            // 
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Text = "ثبت";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Text = "اصلاح";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Text = "خروج";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // frmAddNewTaxStuff
            // 
            this.Controls.Add(this.newUCGroupPanel1);
            this.Name = "frmAddNewTaxStuff";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmAddNewTaxStuff_Load);
            this.TLPanelEdit.ResumeLayout(false);
            this.ucTableLayoutPanel3.ResumeLayout(false);
            this.TLPnlKupUse.ResumeLayout(false);
            this.ucGroupPanel1.ResumeLayout(false);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
