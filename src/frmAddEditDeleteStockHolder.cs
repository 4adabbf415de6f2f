/*
 * Edits one shareholder record and two account-header rows, a stock account and a buy account, in
 * the mode held in ESetrr (Add, Edit, Delete or Setting). Load wires each text box to copy its
 * text into a property, and the checks and writes read only those properties, not the boxes.
 * Leaving the number field reads the stored shareholder into the properties and pushes them to the
 * boxes through ShowValues. The save button runs three checks in a fixed order, shareholder then
 * stock code then buy code, and writes only when all three pass; DoExit then marks the dialog as
 * not canceled and resets it for the next entry. The public members near the end let a list open
 * the dialog modally, load a given shareholder when shown and refresh it from the database when
 * hidden.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Utilities;
using DevComponents.DotNetBar;
using clsDataBase;
using UserControls;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// ESetrr, CurrentUsers, FormSetting, ELSANEX_SLL and the message texts Saved_Succes and
    /// Msg_Save_Record_Edit are used here as inherited members of Amin8Form; ESetrr is both read
    /// and written in this class, and every branch of EvaluateForm and btnAddUpDate_Click depends
    /// on its current value.
    /// </summary>
    public class frmAddEditDeleteStockHolder : Amin8Form
    {

        #region  //-----  Controls  -----//

        /// <summary>
        /// Container for designer components; Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnAddUpDate;
        /// <summary>
        /// Holds LabOldName and its caption; EvaluateForm shows it only in Edit and Delete mode,
        /// and the Add save clears LabOldName's text.
        /// </summary>
        private System.Windows.Forms.Panel pnlOldCode;
        private Amin8TextBox txtName;
        private UserControls.UCLabel amin8Label2;
        /// <summary>
        /// Its text feeds the Date property, which the Edit save writes to both the date column and
        /// the issue-date column.
        /// </summary>
        private Amin8TextBox TxtDate;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel amin8Label4;
        private Amin8TextBox TxtEmission;
        private UserControls.UCLabel amin8Label5;
        private UserControls.UCLabel LabID;
        private Amin8TextBox TxtCodeHesabBuy;
        private UserControls.UCLabel LabOnvanHesabBuy;
        /// <summary>
        /// Typed stock account code; Enter or F5 opens the account picker, and leaving the field
        /// validates the code and moves focus to TxtCodeHesabBuy.
        /// </summary>
        private Amin8TextBox TxtCodeHesabStock;
        private UserControls.UCLabel LabOnvanHesabShares;
        private UserControls.UCLabel LabTopicCodeHesabBuy;
        private UserControls.UCLabel LabTopicCodeHesabStock;
        private UserControls.UCLabel amin8Label11;
        private Amin8TextBox TxtOffice;
        /// <summary>
        /// A label, not a text box, so MelliCode, PersonalCode, PhoneMobile and Address get no
        /// value from typing; in this class they are set only from a loaded record and by
        /// setDefaultValue.
        /// </summary>
        private UserControls.UCLabel LabMelliCode;
        private UserControls.UCLabel amin8Label12;
        private UserControls.UCLabel amin8Label18;
        private UserControls.UCLabel amin8Label15;
        private UserControls.UCLabel amin8Label14;
        private UserControls.UCLabel LabAddress;
        private UserControls.UCLabel LabPhoneMobile;
        private UserControls.UCLabel LabPersonalCode;
        private Amin8TextBox TxtFatherName;
        private UserControls.UCLabel amin8Label19;
        /// <summary>
        /// The shareholder number: every change sets both ID and oldID, Enter submits, and leaving
        /// the field loads the stored record with that number.
        /// </summary>
        private Amin8TextBox txtOldID;
        private UserControls.UCLabel amin8Label20;
        private UserControls.UCLabel LabOldName;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Editable only while ChBoxAuthenticity is checked; its text becomes the nullable
        /// Authenticity.
        /// </summary>
        private Amin8TextBox TxtAuthenticity;
        /// <summary>
        /// Its checked state is also saved as Fld_Archive by both the Add and the Edit save,
        /// whether or not a value was typed.
        /// </summary>
        private UserControls.MyCheckBox ChBoxAuthenticity;

        #endregion //-----  Controls  -----//

        #region  //-----  Variables and Properties  -----//

        #region  //-----  Variables  -----//

        /// <summary>
        /// Replaced on every DefineKey call, and the earlier instance is unhooked before the new
        /// one hooks its keys.
        /// </summary>
        private clsPublicFunction.clsKeys objKey;
        private Selects objSelects;
        private LinqDataBaseDataContext db;
        /// <summary>
        /// Created in Load, not in the constructor, so txtOldID_Leave, the Get checks and the saves
        /// need Load to have run; before that these fields are null.
        /// </summary>
        private clsDBStockHolder objDBStockHolder;
        private clsDBStockHolderBuy objDBStockHolderBuy;
        private clsDBstockholderHesab objDBStockHolderHesab;

        #endregion //-----  Variables  -----//

        #region  //-----  Properties  -----//

        /// <summary>
        /// Follows txtOldID's text together with oldID, and txtOldID_Leave also copies oldID into
        /// it. Every save branch and btnDelete_Click require it to be above zero.
        /// </summary>
        public int ID { get; set; }
        public int oldID { get; set; }
        public string NameMember { get; set; }
        public string FatherName { get; set; }
        public string Date { get; set; }
        public string Emission { get; set; }
        public string Office { get; set; }
        /// <summary>
        /// Null means no value; the saves pass it through RoundStockHolder before storing it.
        /// </summary>
        public double? Authenticity { get; set; }
        /// <summary>
        /// Zero means no code: GetCodeHesabStock fails with ER141 on zero, and ShowValues shows an
        /// empty box for zero or below.
        /// </summary>
        public decimal CodeHesabStock { get; set; }
        public string OnvanHesabStock { get; set; }
        /// <summary>
        /// Compared with the stored header's code in the Edit check of GetCodeHesabStock;
        /// setDefaultValue resets it to 0.
        /// </summary>
        public decimal OldCodeHesabStock { get; set; }
        public string PhoneMobile { get; set; }
        public string Address { get; set; }

        public string MelliCode { get; set; }
        public string PersonalCode { get; set; }
        /// <summary>
        /// Follows the same rules as CodeHesabStock, checked by GetCodeHesabBuy; the buy header row
        /// is written with this code.
        /// </summary>
        public decimal CodeHesabBuy { get; set; }
        public string OnvanHesabBuy { get; set; }
        public decimal OldCodeHesabBuy { get; set; }

        #endregion //-----  Properties  -----//

        #endregion //-----  Variables and Properties  -----//

        #region  //-----  Methods  -----//

        #region  //-----  Defined Method  -----//

        /// <summary>
        /// The base constructor receives the user and the mode; the data-access objects and the
        /// text handlers are created only in Load, so the form is usable only once it has been
        /// shown.
        /// </summary>
        public frmAddEditDeleteStockHolder(user CurrentUsers, EnSetrr ESetrr)
            : base(CurrentUsers, ESetrr)
        {
            // Builds the controls and wires the designer events (clicks, KeyDown, Leave, Load);
            // the TextChanged handlers are not among them.
            InitializeComponent();
        }
        
        #endregion //-----  Defined Method  -----//

        #region  //-----  Command And Button Events  -----//

        private void frmAddEditDeleteStockHolder_Load(object sender, EventArgs e)
        {
            // The data classes, the fields feeding the values that the checks and the save read, then the mode's buttons and keys.
            this.objDBStockHolder = new clsDBStockHolder();
            this.objDBStockHolderBuy = new clsDBStockHolderBuy();
            this.objDBStockHolderHesab = new clsDBstockholderHesab();
            // The cast drops any fraction of the parsed decimal toward zero, so if ToDecimal gives
            // 12.7 both ID and oldID become 12. Each keystroke updates both: typing 4 then 2 gives
            // 4 and then 42.
            this.txtOldID.TextChanged += (s, a) => this.ID = this.oldID = (int)this.txtOldID.Text.ToDecimal();
            this.txtName.TextChanged += (s, a) => this.NameMember = this.txtName.Text;
            this.TxtFatherName.TextChanged += (s, a) => this.FatherName = this.TxtFatherName.Text;
            this.TxtDate.TextChanged += (s, a) => this.Date = this.TxtDate.Text;
            this.TxtEmission.TextChanged += (s, a) => this.Emission = this.TxtEmission.Text;
            this.TxtOffice.TextChanged += (s, a) => this.Office = this.TxtOffice.Text;
            this.TxtCodeHesabStock.TextChanged += (s, a) => this.CodeHesabStock = this.TxtCodeHesabStock.Text.ToDecimal();
            this.TxtCodeHesabBuy.TextChanged += (s, a) => this.CodeHesabBuy = this.TxtCodeHesabBuy.Text.ToDecimal();
            // A null from ToDecimalOrNull stays null through the cast to double?, so Authenticity
            // can be null while CodeHesabStock and CodeHesabBuy cannot.
            this.TxtAuthenticity.TextChanged += (s, a) => this.Authenticity = (double?)this.TxtAuthenticity.Text.ToDecimalOrNull();
            // Fixed client area of 760 by 420, wide enough for the two columns placed in
            // InitializeComponent, whose right-hand labels end at x 740.
            this.ClientSize = new Size(760, 420);
            this.ELSANEX_SLL(this);
            // EvaluateForm clears the properties and sets the title and buttons for the current
            // mode; DefineKey then installs the key hooks.
            this.EvaluateForm();
            this.DefineKey();
        }

        /// <summary>
        /// Moves focus back to the number field first, then clears the values and lays out the form
        /// again, the same way the Cancel button does.
        /// </summary>
        private void DoEscape()
        {
            this.ActiveControl = this.txtOldID;
            this.btnCancel_Click(null, new EventArgs());
        }

        /// <summary>
        /// Sends a Tab keystroke to the active window, so focus moves to the next control in tab
        /// order as if the user had pressed Tab.
        /// </summary>
        private void DoNext()
        {
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// "+" is Shift in SendKeys notation, so Shift+Tab moves focus back one control.
        /// </summary>
        private void DoPre()
        {
            System.Windows.Forms.SendKeys.Send("+{TAB}");
        }

        #region  //-----  Key Down  -----//

        /// <summary>
        /// Enter in the number field submits at once; the KeyEventArgs is passed on as the
        /// EventArgs of the click handler.
        /// </summary>
        private void txtOldID_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    btnAddUpDate_Click(this,e);
                    break;
            }
        }

        private void TxtCodeHesabShares_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.F5:
                    // Enter and F5 both open the account picker as a modal dialog, styled with
                    // this form's FormSetting and sized by the height and width factors from
                    // KeySetting.
                    frmCodingHesab frmcodingHesab = new frmCodingHesab(this.CurrentUsers, Utilities.EnSetrr.Setting);
                    frmcodingHesab.FormSetColorAndFontToAllControlsOnForm(this.FormSetting);
                    frmcodingHesab.Size = frmcodingHesab.Size.GetSizeWinodw(Elsanex.DefinitionsInterface.DefinitionInterface.KeySetting.KeyPictureGetHeightWithFactor, Elsanex.DefinitionsInterface.DefinitionInterface.KeySetting.KeyPictureGetWidthWithFactor);
                    frmcodingHesab.ShowOrCloseFullScreen = Elsanex.DefinitionsInterface.DefinitionInterface.defaultSetting.showOrCloseFullScreen;
                    frmcodingHesab.ShowDialog();
                    // Only a positive picked code is used; otherwise the current code and title
                    // stay as they were.
                    if (frmcodingHesab.CodeHesab > 0)
                    {
                        // The picked code and title are stored before the Exist check, so the
                        // check and the save that follows read them; for a positive code Exist
                        // mode adds no rule, so the check passes.
                        this.CodeHesabStock = frmcodingHesab.CodeHesab;
                        this.OnvanHesabStock = frmcodingHesab.OnvanHesab;
                        if (this.GetCodeHesabStock(Utilities.ChekMode.Exist, true))
                            btnAddUpDate_Click(this, e);
                        else
                            DoNext();
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here after its values have been read.
                    frmcodingHesab.Dispose();
                    break;
            }
        }
        
        /// <summary>
        /// Opens the same picker for the buy account; a positive pick runs the save at once, and
        /// the save reads CodeHesabBuy and OnvanHesabBuy from the properties.
        /// </summary>
        private void TxtCodeHesabBuy_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.F5:
                    frmCodingHesab frmcodingHesab = new frmCodingHesab(this.CurrentUsers, Utilities.EnSetrr.Setting);
                    frmcodingHesab.FormSetColorAndFontToAllControlsOnForm(this.FormSetting);
                    frmcodingHesab.Size = frmcodingHesab.Size.GetSizeWinodw(Elsanex.DefinitionsInterface.DefinitionInterface.KeySetting.KeyPictureGetHeightWithFactor, Elsanex.DefinitionsInterface.DefinitionInterface.KeySetting.KeyPictureGetWidthWithFactor);
                    frmcodingHesab.ShowOrCloseFullScreen = Elsanex.DefinitionsInterface.DefinitionInterface.defaultSetting.showOrCloseFullScreen;
                    frmcodingHesab.ShowDialog();
                    if (frmcodingHesab.CodeHesab > 0)
                    {
                        btnAddUpDate_Click(this, e);
                    }
                    frmcodingHesab.Dispose();
                    break;
            }
        }

        #endregion //-----  Key Down  -----//

        #region  //-----  Leave  -----//

        /// <summary>
        /// Only a positive number is looked up. The record comes back through the ref argument;
        /// when none is found, the properties keep what they had and focus still moves to the name
        /// field.
        /// </summary>
        private void txtOldID_Leave(object sender, EventArgs e)
        {
            if (this.oldID > 0)
            {
                {
                    viewstockholderPATTERN objStockHolderPATTERN = new viewstockholderPATTERN();
                    if (this.objDBStockHolder.GetRecordByOldID(this.oldID, ref objStockHolderPATTERN))
                    {
                        this.ID = this.oldID;
                        this.Date = objStockHolderPATTERN.Fld_Date;
                        this.NameMember = objStockHolderPATTERN.Fld_NameMember;
                        this.FatherName = objStockHolderPATTERN.Fld_FatherName;
                        this.MelliCode = objStockHolderPATTERN.Fld_MelliCode;
                        this.PersonalCode = objStockHolderPATTERN.Fld_PersonalCode;
                        // Date is set a second time here, so the issue-date column is the value
                        // that reaches TxtDate, not Fld_Date.
                        this.Date = objStockHolderPATTERN.Fld_ShenasNameDateIssue;
                        this.Emission = objStockHolderPATTERN.Fld_ShenasNameEmission;
                        this.Office = objStockHolderPATTERN.Fld_DaftarTabtSaham;
                        this.Address = objStockHolderPATTERN.Fld_Address;
                        this.PhoneMobile = objStockHolderPATTERN.Fld_PhoneMobile;
                        // With no stored value the box is unchecked, which makes TxtAuthenticity
                        // read-only through ChBoxAuthenticity_CheckedChanged when the state
                        // changes.
                        if (objStockHolderPATTERN.Fld_Authenticity != null)
                        {
                            this.Authenticity = objStockHolderPATTERN.Fld_Authenticity;
                            this.TxtAuthenticity.Text = objStockHolderPATTERN.Fld_Authenticity.ToString();
                            this.ChBoxAuthenticity.Checked = true;
                        }
                        else
                        {
                            this.TxtAuthenticity.Text = "";
                            this.ChBoxAuthenticity.Checked = false;
                        }
                        // Stored codes are checked in Exist mode, where only a zero code fails: a
                        // stored 0 shows ER141 and the Cancel handler resets the form, while any
                        // other value passes.
                        if (objStockHolderPATTERN.AccountAndSharesCode != null)
                        {
                            this.CodeHesabStock = (decimal)objStockHolderPATTERN.AccountAndSharesCode;
                            if (this.GetCodeHesabStock(Utilities.ChekMode.Exist, true) == false)
                            {
                                this.btnCancel_Click(null, new EventArgs());
                            }

                        }

                        if (objStockHolderPATTERN.BuyerAccountCode != null)
                        {
                            this.CodeHesabBuy = (decimal)objStockHolderPATTERN.BuyerAccountCode;
                            if (this.GetCodeHesabBuy(Utilities.ChekMode.Exist, true) == false)
                            {
                                this.btnCancel_Click(null, new EventArgs());
                            }
                        }
                        // Pushes the loaded values into the text boxes; their TextChanged handlers
                        // then write the same values back into the properties.
                        this.ShowValues();
                    }



                    this.txtName.Focus();
                }
            }
        }
        
        /// <summary>
        /// Validates a typed positive code in Exist mode, then moves focus to the buy code field
        /// whatever the result.
        /// </summary>
        private void TxtCodeHesabShares_Leave(object sender, EventArgs e)
        {
            if (this.CodeHesabStock > 0)
            {
                if (this.GetCodeHesabStock(Utilities.ChekMode.Exist, true) == false)
                {
                }
            }
            this.TxtCodeHesabBuy.Focus();
        }
        
        /// <summary>
        /// Returns true unless a rule for the given mode fails. Each failure shows a message when
        /// showMessage is true and always selects and focuses TxtCodeHesabStock. Add fails if any
        /// header row already uses the code. Edit, when such a row exists, fails if the row's title
        /// or code differs from OnvanHesabStock or OldCodeHesabStock, for example a stored title
        /// "A" against "B". Delete and Exist add no rule for a positive code. A zero code fails in
        /// every mode with ER141.
        /// </summary>
        private bool GetCodeHesabStock(Utilities.ChekMode mode, bool showMessage = false)
        {
            bool Success = true;
            String Title;
            Title = "شماره سهام دار";
            if (this.CodeHesabStock != null)
            {
                if (this.CodeHesabStock > 0)
                {
                    // One count query serves both the Add rule and the Edit rule; in Delete and
                    // Exist mode it still runs.
                    long iRow = this.objDBStockHolderHesab.RecordCntByCodeHesab(CodeHesabStock);
                    if (mode == Utilities.ChekMode.Add)
                    {
                        if (iRow > 0)
                        {
                            if (showMessage == true)
                            {
                                clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER165", Title.MakeAString(1), CodeHesabStock.ToString(), this);
                            }
                            Success = false;
                            TxtCodeHesabStock.Select();
                            TxtCodeHesabStock.Focus();
                        }
                    }
                    else if (mode == Utilities.ChekMode.Edit)
                    {
                        accountheaderforstockholder objaccountheaderforstockholder = new accountheaderforstockholder();
                        if (iRow > 0)
                        {
                            bool b=this.objDBStockHolderHesab.GetRecordByCodeHesab(CodeHesabStock, ref objaccountheaderforstockholder);
                            if ((this.OnvanHesabStock != objaccountheaderforstockholder.Fld_OnvanHesab)||(this.OldCodeHesabStock !=objaccountheaderforstockholder.Fld_CodeHesab))
                            {
                                if (showMessage == true)
                                {
                                    clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER146", Title.MakeAString(1), CodeHesabStock.ToString(), this);
                                }
                                Success = false;
                                TxtCodeHesabStock.Select();
                                TxtCodeHesabStock.Focus();
                            }
                        }
                    }
                    else if (mode == Utilities.ChekMode.Delete)
                    {
                    }


                }
                else if (this.CodeHesabStock == 0)
                {
                    // A zero code reports ER141 with only the title as parameter, and the check
                    // fails.
                    if (showMessage == true)
                    {
                        clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER141", Title.MakeAString(1), this);
                    }
                    {
                        Success = false;
                        TxtCodeHesabStock.Select();
                        TxtCodeHesabStock.Focus();
                    }
                }
                else if (this.CodeHesabStock == null)
                {
                    if (showMessage == true)
                    {
                        clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER142", Title.MakeAString(1), this);
                    }
                    {
                        Success = false;
                        TxtCodeHesabStock.Select();
                        TxtCodeHesabStock.Focus();
                    }
                }
            }
            return Success;
        }
        
        /// <summary>
        /// Validates a typed positive buy code in Exist mode; unlike the stock field, focus is not
        /// moved afterwards.
        /// </summary>
        private void TxtCodeHesabBuy_Leave(object sender, EventArgs e)
        {
            if (this.CodeHesabBuy > 0)
            {
                if (this.GetCodeHesabBuy(Utilities.ChekMode.Exist, true) == false)
                {
                }
            }
        }

        /// <summary>
        /// Checks the shareholder number for the mode. With ID above zero, Add fails with ER165
        /// naming the number if a record with that ID already exists, and focus goes to the stock
        /// code field; Edit and Delete add no rule. With ID at zero or below, the outcome depends
        /// on CodeHesabStock: zero fails with ER141 and focuses txtOldID. Every caller here tests
        /// ID &gt; 0 first.
        /// </summary>
        private bool GetStockHolder(Utilities.ChekMode mode, bool showMessage = false)
        {
            bool Success = true;
            String Title;
            Title = " سهام دار با  شماره ";
            if (this.ID > 0)
            {
                // Counts records with this ID; only the Add rule reads the count.
                long iRow = this.objDBStockHolder.RecordCntByID(this.ID);
                if (mode == Utilities.ChekMode.Add)
                {
                    if (iRow > 0)
                    {
                        if (showMessage == true)
                        {

                            clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER165", Title.MakeAString(1), this.ID.ToString(), this); //حساب با شماره 14401011990001001 قبلا در سیستم وجود داشته است
                        }
                        Success = false;
                        TxtCodeHesabStock.Select();
                        TxtCodeHesabStock.Focus();
                    }
                }
                else if (mode == Utilities.ChekMode.Edit)
                {
                }
                else if (mode == Utilities.ChekMode.Delete)
                {
                }


            }
            else if (this.CodeHesabStock == 0)
            {
                if (showMessage == true)
                {
                    clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER141", Title.MakeAString(1), this);
                }
                {
                    Success = false;
                    this.txtOldID.Select();
                    this.txtOldID.Focus();
                }
            }
            else if (this.CodeHesabStock == null)
            {
                if (showMessage == true)
                {
                    clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER142", Title.MakeAString(1), this);
                }
                {
                    Success = false;
                    this.txtOldID.Select();
                    this.txtOldID.Focus();
                }
            }

            return Success;
        }
        
        /// <summary>
        /// Applies the same rules as GetCodeHesabStock to the buy code, with one difference: in
        /// Edit mode the title and code are compared only when the stored header row was actually
        /// read.
        /// </summary>
        private bool GetCodeHesabBuy(Utilities.ChekMode mode, bool showMessage = false)
        {
            bool Success = true;
            String Title;
            Title = "شماره سهام دار";
            if (this.CodeHesabBuy != null)
            {
                if (this.CodeHesabBuy > 0)
                {
                    long iRow = this.objDBStockHolderHesab.RecordCntByCodeHesab(CodeHesabBuy);
                    if (mode == Utilities.ChekMode.Add)
                    {
                        if (iRow > 0)
                        {
                            if (showMessage == true)
                            {
                                clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER165", Title.MakeAString(1), CodeHesabBuy.ToString(), this);
                            }
                            Success = false;
                            TxtCodeHesabBuy.Select();
                            TxtCodeHesabBuy.Focus();
                        }
                    }
                    else if (mode == Utilities.ChekMode.Edit)
                    {
                        accountheaderforstockholder objaccountheaderforstockholder = new accountheaderforstockholder();
                        if (iRow > 0)
                        {
                            // The Edit rule needs both a positive count and a successful read
                            // before it compares OnvanHesabBuy and OldCodeHesabBuy with the stored
                            // row.
                            if (this.objDBStockHolderHesab.GetRecordByCodeHesab(CodeHesabBuy, ref objaccountheaderforstockholder))
                            {
                                if (this.OnvanHesabBuy != objaccountheaderforstockholder.Fld_OnvanHesab||(this.OldCodeHesabBuy != objaccountheaderforstockholder.Fld_CodeHesab))
                                {
                                    if (showMessage == true)
                                    {
                                        clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER146", Title.MakeAString(1), CodeHesabBuy.ToString(), this);
                                    }
                                    Success = false;
                                    TxtCodeHesabBuy.Select();
                                    TxtCodeHesabBuy.Focus();
                                }
                            }
                        }
                    }
                    else if (mode == Utilities.ChekMode.Delete)
                    {
                    }


                }
                else if (this.CodeHesabBuy == 0)
                {
                    if (showMessage == true)
                    {
                        clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER141", Title.MakeAString(1), this);
                    }
                    {
                        Success = false;
                        TxtCodeHesabBuy.Select();
                        TxtCodeHesabBuy.Focus();
                    }
                }
                else if (this.CodeHesabBuy == null)
                {
                    if (showMessage == true)
                    {
                        clsOk_Cancel.ShowMessageErrorParam(false, this.ESetrr.ToString(), "ER142", Title.MakeAString(1), this);
                    }
                    {
                        Success = false;
                        TxtCodeHesabBuy.Select();
                        TxtCodeHesabBuy.Focus();
                    }
                }
            }
            return Success;
        }

        #endregion //-----  Leave  -----//

        #region  //-----  Click  -----//
        
        /// <summary>
        /// Saves according to ESetrr. Each mode needs a positive ID and then runs GetStockHolder,
        /// GetCodeHesabStock and GetCodeHesabBuy in that order with messages on; the nesting stops
        /// at the first failure, so a click shows at most one check error. Edit and Delete also ask
        /// for confirmation. Each write runs only if the one before it returned true, and a false
        /// ends the click with no further message from this method.
        /// </summary>
        private void btnAddUpDate_Click(object sender, EventArgs e)
        {
            if (this.ESetrr == EnSetrr.Add)
            {
                if (this.ID > 0)
                {
                    // Clears the old-name label before the checks, so a failed check also leaves
                    // it empty.
                    this.LabOldName.Text = "";
                    if (this.GetStockHolder(Utilities.ChekMode.Add, true) == true)
                        if (this.GetCodeHesabStock(Utilities.ChekMode.Add, true) == true)
                            if (this.GetCodeHesabBuy(Utilities.ChekMode.Add, true) == true)
                            {
                                viewstockholderPATTERN obj = new viewstockholderPATTERN();
                                obj.Fld_ID = this.ID;
                                obj.Fld_NameMember = this.NameMember;
                                obj.Fld_oldID = this.oldID;
                                obj.Fld_Date = this.Date.ToStringNullable();
                                obj.Fld_FatherName = this.FatherName;
                                obj.Fld_MelliCode = this.MelliCode;
                                obj.Fld_PersonalCode = this.PersonalCode;
                                obj.Fld_ShenasNameEmission = this.Emission;
                                obj.Fld_DaftarTabtSaham = this.Office;
                                obj.Fld_Address = this.Address;
                                obj.Fld_PhoneMobile = this.PhoneMobile;
                                // RoundStockHolder rounds the value before it is stored; a null
                                // Authenticity is passed to it as null.
                                obj.Fld_Authenticity = Amin8Settings.SettingsDB.RoundStockHolder(this.Authenticity);
                                obj.AccountAndSharesCode = this.CodeHesabStock;
                                obj.BuyerAccountCode = this.CodeHesabBuy;
                                obj.Fld_Archive = this.ChBoxAuthenticity.Checked;

                                if (this.objDBStockHolder.AddRecord(obj))
                                {
                                    // After the insert, the same object is saved again with both
                                    // account codes set to null; the codes are then stored on the
                                    // two header rows added below.
                                    obj.AccountAndSharesCode = null;
                                    obj.BuyerAccountCode = null;
                                    if (this.objDBStockHolder.EditRecord(obj))
                                    {
                                        DefinitionsInterface.DefinitionInterface objDef = new DefinitionsInterface.DefinitionInterface(this.CurrentUsers, Utilities.EnSetrr.Add);
                                        // Creates an account item under MemberHesabFolderPath; the
                                        // ItemID it returns goes on the stock header row, and
                                        // because the same object is reused it is still set when
                                        // the buy header is added.
                                        int ItemID = objDef.HesabAddWithKartablNew(HesabGet.MemberHesabFolderPath, ESetrr, this); 
                                        accountheaderforstockholder objaccountheaderforstockholder = new accountheaderforstockholder();
                                        objaccountheaderforstockholder.ItemID = ItemID;      
                                        objaccountheaderforstockholder.Fld_SooratHesabToGroupCode = (long)this.CodeHesabStock;
                                        objaccountheaderforstockholder.Fld_CodeHesab = this.CodeHesabStock;
                                        objaccountheaderforstockholder.Fld_OnvanHesab = this.OnvanHesabStock;
                                        objaccountheaderforstockholder.Fld_NATURE = 0;
                                        // Add writes Fld_EType 20 on both header rows, while the
                                        // Edit save writes 1; the other fixed fields (NATURE 0,
                                        // EGroup -1, IsGroup false, ID -1) are the same in both.
                                        objaccountheaderforstockholder.Fld_EType = 20;
                                        objaccountheaderforstockholder.Fld_EGroup = -1;
                                        objaccountheaderforstockholder.Fld_IsGroup = false;
                                        objaccountheaderforstockholder.Fld_ID = -1;
                                        if (this.objDBStockHolderHesab.AddRecord(objaccountheaderforstockholder))
                                        {
                                            // The object passed to the first AddRecord is changed
                                            // to the buy code and title and passed to AddRecord
                                            // again.
                                            objaccountheaderforstockholder.Fld_SooratHesabToGroupCode = (long)this.CodeHesabBuy;
                                            objaccountheaderforstockholder.Fld_CodeHesab = this.CodeHesabBuy;
                                            objaccountheaderforstockholder.Fld_OnvanHesab = this.OnvanHesabBuy;
                                            objaccountheaderforstockholder.Fld_NATURE = 0;
                                            objaccountheaderforstockholder.Fld_EType = 20;
                                            objaccountheaderforstockholder.Fld_EGroup = -1;
                                            objaccountheaderforstockholder.Fld_IsGroup = false;
                                            objaccountheaderforstockholder.Fld_ID = -1;
                                            if (this.objDBStockHolderHesab.AddRecord(objaccountheaderforstockholder))
                                            {
                                                // Reached only when all four writes have succeeded;
                                                // DoExit then clears Canceled and, on OK, resets the
                                                // form for the next shareholder.
                                                System.Windows.Forms.DialogResult DResult = clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Saved_Succes, this);
                                                DoExit(DResult);
                                            }
                                        }

                                    }

                                }

                            }
                }
            }
            else if (this.ESetrr == EnSetrr.Edit)
            {
                if (this.ID > 0)
                {
                    if (this.ID != 0)
                    {
                        if (this.GetStockHolder(Utilities.ChekMode.Edit, true) == true)
                            if (this.GetCodeHesabStock(Utilities.ChekMode.Edit, true) == true)
                                if (this.GetCodeHesabBuy(Utilities.ChekMode.Edit, true) == true)
                                {
                                    // Nothing is written unless the user answers OK.
                                    if (clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Msg_Save_Record_Edit, this) == System.Windows.Forms.DialogResult.OK)
                                    {
                                        viewstockholderPATTERN obj = new viewstockholderPATTERN();
                                        obj.Fld_ID = this.ID;
                                        obj.Fld_oldID = this.oldID;
                                        obj.Fld_NameMember = this.NameMember;
                                        obj.Fld_FatherName = this.FatherName;
                                        // Date goes to Fld_Date here and, through
                                        // ToStringNullable, also to Fld_ShenasNameDateIssue.
                                        obj.Fld_Date = this.Date;
                                        obj.Fld_MelliCode = this.MelliCode;
                                        obj.Fld_PersonalCode = this.PersonalCode;
                                        obj.Fld_ShenasNameDateIssue = this.Date.ToStringNullable() ;
                                        obj.Fld_ShenasNameEmission = this.Emission;
                                        obj.Fld_DaftarTabtSaham = this.Office;
                                        obj.Fld_Address = this.Address;
                                        obj.Fld_PhoneMobile = this.PhoneMobile;
                                        obj.Fld_Authenticity = Amin8Settings.SettingsDB.RoundStockHolder(this.Authenticity);
                                        obj.AccountAndSharesCode = this.CodeHesabStock;
                                        obj.BuyerAccountCode = this.CodeHesabBuy;
                                        obj.Fld_Archive = this.ChBoxAuthenticity.Checked;

                                        // The shareholder row is written first, then the stock
                                        // header, then the buy header, each only after the
                                        // previous write succeeded; these header objects are given
                                        // no ItemID.
                                        if (this.objDBStockHolder.EditRecord(obj))
                                        {
                                            accountheaderforstockholder objaccountheaderforstockholder = new accountheaderforstockholder();
                                            objaccountheaderforstockholder.Fld_SooratHesabToGroupCode = (long)this.CodeHesabStock;
                                            objaccountheaderforstockholder.Fld_CodeHesab = this.CodeHesabStock;
                                            objaccountheaderforstockholder.Fld_OnvanHesab = this.OnvanHesabStock;
                                            objaccountheaderforstockholder.Fld_NATURE = 0;
                                            objaccountheaderforstockholder.Fld_EType = 1;
                                            objaccountheaderforstockholder.Fld_EGroup = -1;
                                            objaccountheaderforstockholder.Fld_IsGroup = false;
                                            objaccountheaderforstockholder.Fld_ID = -1;
                                            if (this.objDBStockHolderHesab.EditRecord(objaccountheaderforstockholder))
                                            {
                                                objaccountheaderforstockholder.Fld_SooratHesabToGroupCode = (long)this.CodeHesabBuy;
                                                objaccountheaderforstockholder.Fld_CodeHesab = this.CodeHesabBuy;
                                                objaccountheaderforstockholder.Fld_OnvanHesab = this.OnvanHesabBuy;
                                                objaccountheaderforstockholder.Fld_NATURE = 0;
                                                objaccountheaderforstockholder.Fld_EType = 1;
                                                objaccountheaderforstockholder.Fld_EGroup = -1;
                                                objaccountheaderforstockholder.Fld_IsGroup = false;
                                                objaccountheaderforstockholder.Fld_ID = -1;
                                                if (this.objDBStockHolderHesab.EditRecord(objaccountheaderforstockholder))
                                                {
                                                    System.Windows.Forms.DialogResult DResult = clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Saved_Succes, this);
                                                    DoExit(DResult);
                                                }
                                            }

                                        }

                                    }
                                }
                    }
                }
            }
            else if (this.ESetrr == EnSetrr.Delete)
            {
                // Removes the buy header, then the stock header, then the shareholder row; a
                // failed delete stops the rest, so the later rows stay in place.
                if (this.ID > 0)
                {
                    if (this.ID != 0)
                    {
                        if (this.GetStockHolder(Utilities.ChekMode.Delete, true) == true)
                            if (this.GetCodeHesabStock(Utilities.ChekMode.Delete, true) == true)
                                if (this.GetCodeHesabBuy(Utilities.ChekMode.Delete, true) == true)
                                {
                                    // Asks with the same message as the Edit save before deleting.
                                    if (clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Msg_Save_Record_Edit, this) == System.Windows.Forms.DialogResult.OK)
                                    {
                                        if (this.objDBStockHolderHesab.DeleteRecord(this.CodeHesabBuy) == true)
                                        {
                                            if (this.objDBStockHolderHesab.DeleteRecord(this.CodeHesabStock) == true)
                                            {
                                                if (this.objDBStockHolder.DeleteRecord(this.ID))
                                                {
                                                    System.Windows.Forms.DialogResult DResult = clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Saved_Succes, this);
                                                    DoExit(DResult);
                                                }
                                            }
                                        }

                                    }
                                }
                    }
                }


            }
        }

        /// <summary>
        /// EvaluateForm shows this button only in Setting mode. After the Edit check of the stock
        /// code and a confirmation, it deletes the stock header and then the buy header; the
        /// shareholder row itself is not deleted here. If the check fails, DoExit(OK) resets the
        /// form without deleting anything.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.ID > 0)
            {
                if (this.GetCodeHesabStock(Utilities.ChekMode.Edit, true) == true)
                {
                    if (clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Msg_Save_Record_Edit, this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (this.objDBStockHolderHesab.DeleteRecord(this.CodeHesabStock))
                        {
                            if (this.objDBStockHolderHesab.DeleteRecord(this.CodeHesabBuy))
                            {
                                System.Windows.Forms.DialogResult DResult = clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Saved_Succes, this);
                                DoExit(DResult);
                            }
                        }
                    }
                }
                else
                {
                    DoExit(System.Windows.Forms.DialogResult.OK);
                }
            }



        }
        
        /// <summary>
        /// Switches to Edit mode. EvaluateForm clears the values, so the record has to be loaded
        /// again through the number field; btnCancel stays as the Setting layout left it, since
        /// only Setting mode changes its visibility.
        /// </summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            this.ESetrr = EnSetrr.Edit;
            this.EvaluateForm();

        }

        /// <summary>
        /// setDefaultValue runs here and again inside EvaluateForm, so the layout code sees freshly
        /// cleared values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.setDefaultValue();
            this.EvaluateForm();
        }

        /// <summary>
        /// Setting Canceled to false tells the opener that something was kept. Only an OK answer to
        /// the success message resets the form; any other answer leaves the values on screen.
        /// </summary>
        private void DoExit(System.Windows.Forms.DialogResult DResult)
        {
            this.Canceled = false;
            if (DResult == System.Windows.Forms.DialogResult.OK)
            {
                this.btnCancel_Click(null, new EventArgs());
            }
        }
        
        #endregion //-----  Click  -----//

        #endregion //-----  Command And Button Events  -----//

        #region  //-----  Process Method  -----//

        /// <summary>
        /// Resets every property to its empty value: numbers to 0, text to "", Authenticity to
        /// null. Of the input controls, only TxtAuthenticity and ChBoxAuthenticity are cleared
        /// here; the other text boxes keep their text while their properties are reset.
        /// </summary>
        private void setDefaultValue()
        {
            this.ID = 0;
            this.oldID = 0;

            this.NameMember = "";
            this.FatherName = "";
            this.Date = "";
            this.Emission = "";
            this.Office = "";
            this.Authenticity = null;
            this.CodeHesabStock = 0;
            this.OnvanHesabStock = "";
            this.OldCodeHesabStock = 0;
            this.MelliCode = "";
            this.PersonalCode = "";
            this.PhoneMobile = "";
            this.Address = "";
            this.CodeHesabBuy = 0;
            this.OnvanHesabBuy = "";
            this.OldCodeHesabBuy = 0;
            // When the text changes, this fires the TextChanged handler set in Load, which writes
            // Authenticity again from the empty text.
            this.TxtAuthenticity.Text = null;
            this.ChBoxAuthenticity.Checked =false;
        }

        /// <summary>
        /// Clears the values, then sets the title, the captions and visibility of the three action
        /// buttons, and pnlOldCode for the mode. Add, Edit and Delete show only btnAddUpDate,
        /// captioned for the mode; Setting shows all three action buttons, captions btnAddUpDate as
        /// Add and hides btnCancel. Any other ESetrr value only clears the values.
        /// </summary>
        private void EvaluateForm()
        {
            this.setDefaultValue();
            if (this.ESetrr == EnSetrr.Add)
            {
                this.Text = "سهامداران    " + En_EStorr.Add.ToPersianString(); 
                this.btnAddUpDate.Text = En_EStorr.Add.ToPersianString();
                this.btnAddUpDate.Visible = true;
                this.btnAddUpDate.Enabled = true;

                this.btnEslah.Text = En_EStorr.Edit.ToPersianString();
                this.btnEslah.Visible = false;
                this.btnEslah.Enabled = false;

                this.btnDelete.Text = En_EStorr.Delet.ToPersianString();
                this.btnDelete.Visible = false;
                this.btnDelete.Enabled = false;

                this.pnlOldCode.Visible = false;

                this.txtOldID.Focus();
            }
            else if (this.ESetrr == EnSetrr.Edit)
            {
                this.Text = "سهامداران    " + En_EStorr.Edit.ToPersianString();
                this.btnAddUpDate.Text = En_EStorr.Edit.ToPersianString();
                this.btnAddUpDate.Visible = true;
                this.btnAddUpDate.Enabled = true;

                this.btnEslah.Text = En_EStorr.Edit.ToPersianString();
                this.btnEslah.Visible = false;
                this.btnEslah.Enabled = false;

                this.btnDelete.Text = En_EStorr.Delet.ToPersianString();
                this.btnDelete.Visible = false;
                this.btnDelete.Enabled = false;

                // The old-name panel is shown only in Edit and Delete mode.
                this.pnlOldCode.Visible = true;

                this.txtOldID.Focus();
            }
            else if (this.ESetrr == EnSetrr.Delete)
            {
                this.Text = "سهامداران    " + En_EStorr.Delet.ToPersianString();
                this.btnAddUpDate.Text = En_EStorr.Delet.ToPersianString();
                this.btnAddUpDate.Visible = true;
                this.btnAddUpDate.Enabled = true;

                this.btnEslah.Text = En_EStorr.Edit.ToPersianString();
                this.btnEslah.Visible = false;
                this.btnEslah.Enabled = false;

                this.btnDelete.Text = En_EStorr.Delet.ToPersianString();
                this.btnDelete.Visible = false;
                this.btnDelete.Enabled = false;

                this.pnlOldCode.Visible = true;

                this.txtOldID.Focus();
            }
            else if (this.ESetrr == EnSetrr.Setting)
            {
                this.Text = "سهامداران     " + En_EStorr.Setting.ToPersianString();
                this.btnAddUpDate.Text = En_EStorr.Add.ToPersianString();
                this.btnAddUpDate.Visible = true;
                this.btnAddUpDate.Enabled = true;

                this.btnEslah.Text = En_EStorr.Edit.ToPersianString();
                this.btnEslah.Visible = true;
                this.btnEslah.Enabled = true;

                this.btnDelete.Text = En_EStorr.Delet.ToPersianString();
                this.btnDelete.Visible = true;
                this.btnDelete.Enabled = true;

                // Only this branch changes btnCancel's visibility, so after btnEslah switches from
                // Setting to Edit the Cancel button stays hidden.
                this.btnCancel.Visible = false;

                this.pnlOldCode.Visible = false;

                this.txtOldID.Focus();
            }
        }

        #endregion //-----  Process Method  -----//

        #region  //-----  Global Methods  -----//
        
        #region  //-----  For Value In property  -----//

        public string OnvanOldStockHolder { get; set; }

        #endregion //-----  For Value In property  -----//

        #region  //-----  Button and Command Events  -----//

        #region  //-----  CheckedChanged  -----//

        /// <summary>
        /// Checking makes the value editable; unchecking makes it read-only and clears it, which
        /// through TextChanged also updates Authenticity.
        /// </summary>
        private void ChBoxAuthenticity_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxAuthenticity.Checked == true)
            {
                this.TxtAuthenticity.ReadOnly = false;
            }
            else
            {
                this.TxtAuthenticity.ReadOnly = true;
                this.TxtAuthenticity.Text = "";
            }            
        }

        #endregion //-----  CheckedChanged  -----//

        #endregion //-----  Button and Command Events  -----//

        #endregion //-----  Global Methods  -----//

        #endregion //-----  Methods  -----//

        #region  //-----  Other Methods  -----//

        /// <summary>
        /// Unhooks the previous key object with false before making a new one, then registers the
        /// strings "^{F6}" and "^{F5}" with the new object.
        /// </summary>
        private void DefineKey()
        {

            if (!(objKey == null))
            {
                objKey.unHook(false);
            }

            objKey = new clsPublicFunction.clsKeys();

            string strCommand = "";

            strCommand = "^{F6}";
            objKey.hook(strCommand);

            strCommand = "^{F5}";
            objKey.hook(strCommand);
        }



        #endregion //-----  Other Methods  -----//

        #region  //-----  Designer  -----//

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls between paired SuspendLayout and ResumeLayout calls, so they are
        /// laid out once at the end. Labels sit at x 640 and 270 and fields at x 410 and 40, and
        /// each row is 34 pixels below the one above: 16, 50, 84, 118. KeyDown, Leave, Click and
        /// Load handlers are wired here; the TextChanged handlers are wired in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnAddUpDate = new UserControls.UCButton();
            this.pnlOldCode = new System.Windows.Forms.Panel();
            this.txtName = new Amin8TextBox();
            this.amin8Label2 = new UserControls.UCLabel();
            this.TxtDate = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.amin8Label4 = new UserControls.UCLabel();
            this.TxtEmission = new Amin8TextBox();
            this.amin8Label5 = new UserControls.UCLabel();
            this.LabID = new UserControls.UCLabel();
            this.TxtCodeHesabBuy = new Amin8TextBox();
            this.LabOnvanHesabBuy = new UserControls.UCLabel();
            this.TxtCodeHesabStock = new Amin8TextBox();
            this.LabOnvanHesabShares = new UserControls.UCLabel();
            this.LabTopicCodeHesabBuy = new UserControls.UCLabel();
            this.LabTopicCodeHesabStock = new UserControls.UCLabel();
            this.amin8Label11 = new UserControls.UCLabel();
            this.TxtOffice = new Amin8TextBox();
            this.LabMelliCode = new UserControls.UCLabel();
            this.amin8Label12 = new UserControls.UCLabel();
            this.amin8Label18 = new UserControls.UCLabel();
            this.amin8Label15 = new UserControls.UCLabel();
            this.amin8Label14 = new UserControls.UCLabel();
            this.LabAddress = new UserControls.UCLabel();
            this.LabPhoneMobile = new UserControls.UCLabel();
            this.LabPersonalCode = new UserControls.UCLabel();
            this.TxtFatherName = new Amin8TextBox();
            this.amin8Label19 = new UserControls.UCLabel();
            this.txtOldID = new Amin8TextBox();
            this.amin8Label20 = new UserControls.UCLabel();
            this.LabOldName = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TxtAuthenticity = new Amin8TextBox();
            this.ChBoxAuthenticity = new UserControls.MyCheckBox();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.pnlOldCode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.btnAddUpDate);
            this.tableLayoutPanel3.Controls.Add(this.btnEslah);
            this.tableLayoutPanel3.Controls.Add(this.btnDelete);
            this.tableLayoutPanel3.Controls.Add(this.btnCancel);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAddUpDate
            // 
            this.btnAddUpDate.Name = "btnAddUpDate";
            this.btnAddUpDate.Click += new System.EventHandler(this.btnAddUpDate_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlOldCode
            // 
            this.pnlOldCode.Controls.Add(this.LabOldName);
            this.pnlOldCode.Controls.Add(this.amin8Label20);
            this.pnlOldCode.Name = "pnlOldCode";
            // 
            // txtOldID
            // 
            this.txtOldID.Name = "txtOldID";
            this.txtOldID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOldID_KeyDown);
            this.txtOldID.Leave += new System.EventHandler(this.txtOldID_Leave);
            // 
            // TxtCodeHesabStock
            // 
            this.TxtCodeHesabStock.Name = "TxtCodeHesabStock";
            this.TxtCodeHesabStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeHesabShares_KeyDown);
            this.TxtCodeHesabStock.Leave += new System.EventHandler(this.TxtCodeHesabShares_Leave);
            // 
            // TxtCodeHesabBuy
            // 
            this.TxtCodeHesabBuy.Name = "TxtCodeHesabBuy";
            this.TxtCodeHesabBuy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeHesabBuy_KeyDown);
            this.TxtCodeHesabBuy.Leave += new System.EventHandler(this.TxtCodeHesabBuy_Leave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TxtAuthenticity);
            this.panel1.Controls.Add(this.ChBoxAuthenticity);
            this.panel1.Name = "panel1";
            // 
            // TxtAuthenticity
            // 
            this.TxtAuthenticity.Name = "TxtAuthenticity";
            // 
            // ChBoxAuthenticity
            // 
            this.ChBoxAuthenticity.Name = "ChBoxAuthenticity";
            this.ChBoxAuthenticity.CheckedChanged += new System.EventHandler(this.ChBoxAuthenticity_CheckedChanged);
            // 
            // other fields and labels
            // 
            this.txtName.Name = "txtName";
            this.TxtDate.Name = "TxtDate";
            this.TxtEmission.Name = "TxtEmission";
            this.TxtOffice.Name = "TxtOffice";
            this.TxtFatherName.Name = "TxtFatherName";
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label5.Name = "amin8Label5";
            this.amin8Label11.Name = "amin8Label11";
            this.amin8Label12.Name = "amin8Label12";
            this.amin8Label14.Name = "amin8Label14";
            this.amin8Label15.Name = "amin8Label15";
            this.amin8Label18.Name = "amin8Label18";
            this.amin8Label19.Name = "amin8Label19";
            this.amin8Label20.Name = "amin8Label20";
            this.LabID.Name = "LabID";
            this.LabOldName.Name = "LabOldName";
            this.LabOnvanHesabBuy.Name = "LabOnvanHesabBuy";
            this.LabOnvanHesabShares.Name = "LabOnvanHesabShares";
            this.LabTopicCodeHesabBuy.Name = "LabTopicCodeHesabBuy";
            this.LabTopicCodeHesabStock.Name = "LabTopicCodeHesabStock";
            this.LabMelliCode.Name = "LabMelliCode";
            this.LabAddress.Name = "LabAddress";
            this.LabPhoneMobile.Name = "LabPhoneMobile";
            this.LabPersonalCode.Name = "LabPersonalCode";
            // 
            // places and captions
            // 
            this.LabID.Location = new System.Drawing.Point(640, 19);
            this.LabID.Size = new System.Drawing.Size(100, 20);
            this.LabID.Text = "کد سهامدار";
            this.txtOldID.Location = new System.Drawing.Point(410, 16);
            this.txtOldID.Size = new System.Drawing.Size(220, 26);
            this.pnlOldCode.Location = new System.Drawing.Point(410, 50);
            this.pnlOldCode.Size = new System.Drawing.Size(220, 26);
            this.amin8Label2.Location = new System.Drawing.Point(640, 87);
            this.amin8Label2.Size = new System.Drawing.Size(100, 20);
            this.amin8Label2.Text = "نام";
            this.txtName.Location = new System.Drawing.Point(410, 84);
            this.txtName.Size = new System.Drawing.Size(220, 26);
            this.amin8Label1.Location = new System.Drawing.Point(640, 121);
            this.amin8Label1.Size = new System.Drawing.Size(100, 20);
            this.amin8Label1.Text = "نام پدر";
            this.TxtFatherName.Location = new System.Drawing.Point(410, 118);
            this.TxtFatherName.Size = new System.Drawing.Size(220, 26);
            this.amin8Label4.Location = new System.Drawing.Point(640, 155);
            this.amin8Label4.Size = new System.Drawing.Size(100, 20);
            this.amin8Label4.Text = "تاریخ صدور";
            this.TxtDate.Location = new System.Drawing.Point(410, 152);
            this.TxtDate.Size = new System.Drawing.Size(220, 26);
            this.amin8Label5.Location = new System.Drawing.Point(640, 189);
            this.amin8Label5.Size = new System.Drawing.Size(100, 20);
            this.amin8Label5.Text = "محل صدور";
            this.TxtEmission.Location = new System.Drawing.Point(410, 186);
            this.TxtEmission.Size = new System.Drawing.Size(220, 26);
            this.amin8Label18.Location = new System.Drawing.Point(640, 223);
            this.amin8Label18.Size = new System.Drawing.Size(100, 20);
            this.amin8Label18.Text = "دفتر ثبت سهام";
            this.TxtOffice.Location = new System.Drawing.Point(410, 220);
            this.TxtOffice.Size = new System.Drawing.Size(220, 26);
            this.amin8Label19.Location = new System.Drawing.Point(640, 257);
            this.amin8Label19.Size = new System.Drawing.Size(100, 20);
            this.amin8Label19.Text = "ضریب اصالت";
            this.panel1.Location = new System.Drawing.Point(410, 254);
            this.panel1.Size = new System.Drawing.Size(220, 26);
            this.amin8Label11.Location = new System.Drawing.Point(270, 19);
            this.amin8Label11.Size = new System.Drawing.Size(100, 20);
            this.amin8Label11.Text = "کد ملی";
            this.LabMelliCode.Location = new System.Drawing.Point(40, 16);
            this.LabMelliCode.Size = new System.Drawing.Size(220, 26);
            this.amin8Label12.Location = new System.Drawing.Point(270, 53);
            this.amin8Label12.Size = new System.Drawing.Size(100, 20);
            this.amin8Label12.Text = "کد پرسنلی";
            this.LabPersonalCode.Location = new System.Drawing.Point(40, 50);
            this.LabPersonalCode.Size = new System.Drawing.Size(220, 26);
            this.amin8Label14.Location = new System.Drawing.Point(270, 87);
            this.amin8Label14.Size = new System.Drawing.Size(100, 20);
            this.amin8Label14.Text = "تلفن همراه";
            this.LabPhoneMobile.Location = new System.Drawing.Point(40, 84);
            this.LabPhoneMobile.Size = new System.Drawing.Size(220, 26);
            this.amin8Label15.Location = new System.Drawing.Point(270, 121);
            this.amin8Label15.Size = new System.Drawing.Size(100, 20);
            this.amin8Label15.Text = "آدرس";
            this.LabAddress.Location = new System.Drawing.Point(40, 118);
            this.LabAddress.Size = new System.Drawing.Size(220, 26);
            this.LabTopicCodeHesabStock.Location = new System.Drawing.Point(270, 155);
            this.LabTopicCodeHesabStock.Size = new System.Drawing.Size(100, 20);
            this.LabTopicCodeHesabStock.Text = "حساب سهام";
            this.TxtCodeHesabStock.Location = new System.Drawing.Point(40, 152);
            this.TxtCodeHesabStock.Size = new System.Drawing.Size(220, 26);
            this.LabOnvanHesabShares.Location = new System.Drawing.Point(40, 186);
            this.LabOnvanHesabShares.Size = new System.Drawing.Size(220, 26);
            this.LabTopicCodeHesabBuy.Location = new System.Drawing.Point(270, 223);
            this.LabTopicCodeHesabBuy.Size = new System.Drawing.Size(100, 20);
            this.LabTopicCodeHesabBuy.Text = "حساب خرید";
            this.TxtCodeHesabBuy.Location = new System.Drawing.Point(40, 220);
            this.TxtCodeHesabBuy.Size = new System.Drawing.Size(220, 26);
            this.LabOnvanHesabBuy.Location = new System.Drawing.Point(40, 254);
            this.LabOnvanHesabBuy.Size = new System.Drawing.Size(220, 26);
            this.amin8Label20.Location = new System.Drawing.Point(120, 3);
            this.amin8Label20.Size = new System.Drawing.Size(90, 20);
            this.amin8Label20.Text = "نام قبلی";
            this.LabOldName.Location = new System.Drawing.Point(0, 3);
            this.LabOldName.Size = new System.Drawing.Size(120, 20);
            this.ChBoxAuthenticity.Location = new System.Drawing.Point(150, 2);
            this.ChBoxAuthenticity.Size = new System.Drawing.Size(70, 22);
            this.ChBoxAuthenticity.Text = "اصالت";
            this.TxtAuthenticity.Location = new System.Drawing.Point(0, 0);
            this.TxtAuthenticity.Size = new System.Drawing.Size(140, 26);
            this.btnAddUpDate.Text = "ثبت";
            this.btnEslah.Text = "اصلاح";
            this.btnDelete.Text = "حذف";
            this.btnCancel.Text = "انصراف";
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.Height = 40;
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.LabID);
            this.newAmin8GroupPanel1.Controls.Add(this.txtOldID);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label19);
            this.newAmin8GroupPanel1.Controls.Add(this.pnlOldCode);
            this.newAmin8GroupPanel1.Controls.Add(this.txtName);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label2);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtFatherName);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label1);
            this.newAmin8GroupPanel1.Controls.Add(this.LabMelliCode);
            this.newAmin8GroupPanel1.Controls.Add(this.LabPersonalCode);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtDate);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label4);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtEmission);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label5);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtOffice);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label11);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label12);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label14);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label15);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label18);
            this.newAmin8GroupPanel1.Controls.Add(this.LabAddress);
            this.newAmin8GroupPanel1.Controls.Add(this.LabPhoneMobile);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtCodeHesabStock);
            this.newAmin8GroupPanel1.Controls.Add(this.LabTopicCodeHesabStock);
            this.newAmin8GroupPanel1.Controls.Add(this.LabOnvanHesabShares);
            this.newAmin8GroupPanel1.Controls.Add(this.TxtCodeHesabBuy);
            this.newAmin8GroupPanel1.Controls.Add(this.LabTopicCodeHesabBuy);
            this.newAmin8GroupPanel1.Controls.Add(this.LabOnvanHesabBuy);
            this.newAmin8GroupPanel1.Controls.Add(this.panel1);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel3);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // frmAddEditDeleteStockHolder
            // 
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "frmAddEditDeleteStockHolder";
            this.Load += new System.EventHandler(this.frmAddEditDeleteStockHolder_Load);
            this.panel1.ResumeLayout(false);
            this.pnlOldCode.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion //-----  Designer  -----//

        // shareholders' list: the list opens this dialog, modally, to add a shareholder or to edit the one it gives
        /// <summary>The shareholder being worked on in the program.</summary>
        public stockholder CurrentStockHolder { get; set; }

        /// <summary>The shareholder to edit (a new one when adding).</summary>
        public stockholder CurStockholder { get; set; }

        public EnStockHolderTypeBlock EStockHolderTypeBlock { get; set; }

        /// <summary>Whether the shareholder's shares are being handed to another.</summary>
        public bool IsTransfer { get; set; }

        /// <summary>False once a shareholder was kept, or the one given changed, since the dialog was made ready.</summary>
        public bool Canceled { get; private set; } = true;

        /// <summary>Adding (Creating) or editing (Editing): the dialog's mode.</summary>
        public FormState CurrentState
        {
            // Every mode other than Edit, including Delete and Setting, reads as Creating; setting
            // any value other than Editing selects Add.
            get { return this.ESetrr == EnSetrr.Edit ? FormState.Editing : FormState.Creating; }
            set { this.ESetrr = value == FormState.Editing ? EnSetrr.Edit : EnSetrr.Add; }
        }

        /// <summary>Makes the dialog ready for another shareholder.</summary>
        public void InitializeAdData()
        {
            // Canceled goes back to true, so only a later save or a change found on hide clears
            // it.
            this.Canceled = true;
            this.CurStockholder = null;
        }

        /// <summary>Whether the dialog is already open, or has a window open over it (then it isn't opened again).</summary>
        public bool HasChild(FormState state)
        {
            // OwnedForms lists only forms whose Owner is this form, so a dialog opened without
            // this form as its owner does not count.
            return this.Visible || this.OwnedForms.Any(f => f.Visible);
        }

        /// <summary>Shown for a shareholder: the mode's layout, with the shareholder read by its number. Hidden: the
        /// shareholder given is read again, so that its list shows what was kept (and knows it was changed).</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call runs first so other VisibleChanged handlers see the change; without a
            // given shareholder nothing else happens.
            base.OnVisibleChanged(e);
            if (this.CurStockholder == null)
                return;
            if (this.Visible)
            {
                // EvaluateForm clears the values before loading. Setting the text fires
                // TextChanged, which sets ID and oldID, and the Leave handler is then called
                // directly to read the record. For example, Fld_oldID 57 gives the text "57", ID
                // and oldID 57, then a lookup of 57.
                this.EvaluateForm();
                if (this.CurStockholder.Fld_oldID > 0)
                {
                    this.txtOldID.Text = this.CurStockholder.Fld_oldID.ToString();
                    this.txtOldID_Leave(this.txtOldID, e);
                }
            }
            else if (this.CurStockholder.ID > 0)
            {
                // A new data context reads the row from the database, not from objects held by
                // another context.
                using (var kept = new LinqDataBaseDataContext())
                {
                    // SingleOrDefault gives null when no row has this ID and throws if more than
                    // one row does.
                    stockholder row = kept.GetTable<stockholder>().SingleOrDefault(p => p.ID == this.CurStockholder.ID);
                    if (row != null)
                        foreach (var property in typeof(stockholder).GetProperties().Where(p => p.CanWrite))
                            if (!Equals(property.GetValue(row), property.GetValue(this.CurStockholder)))
                            {
                                // Each writable property whose value differs is copied onto
                                // CurStockholder, and any copy clears Canceled; for example, if
                                // only the name changed, one property is copied and Canceled
                                // becomes false.
                                property.SetValue(this.CurStockholder, property.GetValue(row));
                                this.Canceled = false;
                            }
                }
            }
        }

        /// <summary>Shows the values of the shareholder read by its number in their fields.</summary>
        private void ShowValues()
        {
            // Shows the names, date, emission, office and the two codes; Authenticity and its
            // check box are set by txtOldID_Leave itself.
            this.txtName.Text = this.NameMember;
            this.TxtFatherName.Text = this.FatherName;
            this.TxtDate.Text = this.Date;
            this.TxtEmission.Text = this.Emission;
            this.TxtOffice.Text = this.Office;
            // A code of zero or below is shown as an empty box instead of "0".
            this.TxtCodeHesabStock.Text = this.CodeHesabStock > 0 ? this.CodeHesabStock.ToString() : "";
            this.TxtCodeHesabBuy.Text = this.CodeHesabBuy > 0 ? this.CodeHesabBuy.ToString() : "";
        }
    }
}
