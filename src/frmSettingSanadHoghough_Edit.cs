/*
 * Edits one setting that pairs a payroll code with an accounting code, a comment, a
 * Bedehkar/Bestankar choice and three floating levels. The caller sets FormState and the
 * properties, shows the dialog and reads them back after OK; each property reads or writes a
 * control directly. Both code boxes carry a prefix set in the constructor, and a box holding only
 * that prefix counts as empty. SetCodeHoghogh and SetCodeHesabdari run silently when a box loses
 * focus and with dialogs on accept. There, an empty box opens a picker and an unknown code offers
 * creation; OK needs both checks to pass.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
#endregion

namespace Elsanex
{
    public class frmSettingSanadHoghough_Edit : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel laCodeHoghogh;
        private UserControls.UCLabel labNameHesabdari1;
        private Amin8TextBox txtCodeHesabdari1;
        private UserControls.UCButton btnGhabol;
        private UserControls.UCButton btnRad;
        private UserControls.UCGroupPanel groupBox3;
        private UserControls.UCLabel laHesabdari;
        /// <summary>
        /// Holds the three floating-level combos that IDLevelAfloat1 to 3 write and read.
        /// </summary>
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel4;
        private Amin8TextBox txtCodeHoghogh;
        private UserControls.UCLabel labNameCodeHoghogh;
        private UserControls.UCLabel laSharh;
        private Amin8TextBox txtSharh;
        private UserControls.MyRadioButton rdBtnBedehkar;
        private UserControls.MyRadioButton rdBtnBestankar;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        #endregion

        #region Class Members
        /// <summary>
        /// کلید سطح سه 
        /// </summary>
        private EnSetrr ESetrrLevel;

        /// <summary>
        /// متن پیشوند 
        /// </summary>
        string txtCodeHoghoghPreText;

        /// <summary>
        /// متن پیشوند 
        /// </summary>
        string txtCodeHesabdariPreText;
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
        /// The button strip is added last, so WinForms docks it first at the bottom, then the level
        /// panel at the top, and groupBox3 fills what remains. The code boxes' Leave events run the
        /// silent code checks, and KeyPreview lets the form catch F9.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnGhabol = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.groupBox3 = new UserControls.UCGroupPanel();
            this.amin8TableLayoutPanel4 = new UserControls.UCTableLayoutPanel();
            this.laCodeHoghogh = new UserControls.UCLabel();
            this.txtCodeHoghogh = new Amin8TextBox();
            this.labNameCodeHoghogh = new UserControls.UCLabel();
            this.laHesabdari = new UserControls.UCLabel();
            this.txtCodeHesabdari1 = new Amin8TextBox();
            this.labNameHesabdari1 = new UserControls.UCLabel();
            this.laSharh = new UserControls.UCLabel();
            this.txtSharh = new Amin8TextBox();
            this.amin8TableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.rdBtnBedehkar = new UserControls.MyRadioButton();
            this.rdBtnBestankar = new UserControls.MyRadioButton();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.ucLevel = new Amin8LevelAfloat();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();

            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnGhabol);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRad);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(560, 36);
            this.btnGhabol.Size = new System.Drawing.Size(100, 28);
            this.btnGhabol.Text = "قبول";
            this.btnRad.Size = new System.Drawing.Size(100, 28);
            this.btnRad.Text = "انصراف";

            this.txtCodeHoghogh.Enter += new System.EventHandler(this.txtCodeHoghogh_Enter);
            this.txtCodeHoghogh.Leave += new System.EventHandler(this.txtCodeHoghogh_Leave);
            this.txtCodeHesabdari1.Enter += new System.EventHandler(this.txtCodeHesabdari1_Enter);
            this.txtCodeHesabdari1.Leave += new System.EventHandler(this.txtCodeHesabdari_Leave);

            this.amin8TableLayoutPanel2.Controls.Add(this.rdBtnBedehkar);
            this.amin8TableLayoutPanel2.Controls.Add(this.rdBtnBestankar);
            this.amin8TableLayoutPanel2.ColumnCount = 2;
            this.amin8TableLayoutPanel2.Size = new System.Drawing.Size(240, 30);
            this.rdBtnBedehkar.Text = "بدهکار";
            this.rdBtnBestankar.Text = "بستانکار";

            this.amin8TableLayoutPanel4.Controls.Add(this.laCodeHoghogh);
            this.amin8TableLayoutPanel4.Controls.Add(this.txtCodeHoghogh);
            this.amin8TableLayoutPanel4.Controls.Add(this.labNameCodeHoghogh);
            this.amin8TableLayoutPanel4.Controls.Add(this.laHesabdari);
            this.amin8TableLayoutPanel4.Controls.Add(this.txtCodeHesabdari1);
            this.amin8TableLayoutPanel4.Controls.Add(this.labNameHesabdari1);
            this.amin8TableLayoutPanel4.Controls.Add(this.laSharh);
            this.amin8TableLayoutPanel4.Controls.Add(this.txtSharh);
            this.amin8TableLayoutPanel4.Controls.Add(this.amin8TableLayoutPanel2);
            this.amin8TableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel4.ColumnCount = 3;
            this.laCodeHoghogh.Text = "کد حقوق";
            this.laHesabdari.Text = "کد حسابداری";
            this.laSharh.Text = "شرح";
            this.txtCodeHoghogh.Size = new System.Drawing.Size(150, 20);
            this.txtCodeHesabdari1.Size = new System.Drawing.Size(150, 20);
            this.txtSharh.Size = new System.Drawing.Size(150, 20);
            this.labNameCodeHoghogh.Size = new System.Drawing.Size(250, 23);
            this.labNameHesabdari1.Size = new System.Drawing.Size(250, 23);

            this.groupBox3.Controls.Add(this.amin8TableLayoutPanel4);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;

            this.tLPanelLevelAfloat.Controls.Add(this.ucLevel);
            this.tLPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Top;
            this.tLPanelLevelAfloat.AutoSize = true;

            this.ClientSize = new System.Drawing.Size(560, 230);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tLPanelLevelAfloat);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.KeyPreview = true;
            this.Load += new System.EventHandler(this.frmSettingSanadHoghough_Edit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSettingSanadHoghough_Edit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Property

        /// <summary>
        /// Returns the box text as typed; text equal to the prefix is what the code checks treat as
        /// empty.
        /// </summary>
        public string CodeHoghogh
        {
            get { return txtCodeHoghogh.Text; }
            set { txtCodeHoghogh.Text = value; }
        }

        public string NameCodeHoghogh
        {
            get { return labNameCodeHoghogh.Text; }
        }

        public string CodeHesabdari
        {
            get { return txtCodeHesabdari1.Text; }
            set { txtCodeHesabdari1.Text = value; }
        }

        /// <summary>
        /// Shows the name written by SetCodeHesabdari when a code is picked, created or found.
        /// </summary>
        public string NameCodeHesabdari
        {
            get { return labNameHesabdari1.Text; }
        }

        /// <summary>
        /// Property 1 maps to EnLevel.Level3, which SetViewLevelAFloat shows in the first combo
        /// using EniC3; the getter returns CodeNIC1 of the selection, or 0 when none. The setter
        /// does nothing in Append mode, so FormState must be set before this property.
        /// </summary>
        public long IDLevelAfloat1
        {
            set
            {

                if (this.FormState != Utilities.FormState.Append)
                    this.SetViewLevelAFloat(value, Utilities.EnLevel.Level3);
            }
            get
            {
                if (ucLevel.SelectedNIC != null)
                    return ucLevel.SelectedNIC.CodeNIC1;
                return 0;
            }
        }

        /// <summary>
        /// Level2 in both directions: the second combo, EniC2 and CodeNIC2. It is ignored in Append
        /// mode and returns 0 with no selection.
        /// </summary>
        public long IDLevelAfloat2
        {
            set
            {
                if (this.FormState != Utilities.FormState.Append)
                    this.SetViewLevelAFloat(value, Utilities.EnLevel.Level2);
            }
            get
            {
                if (ucLevel.SelectedNIC != null)
                    return ucLevel.SelectedNIC.CodeNIC2;
                return 0;
            }
        }

        /// <summary>
        /// Maps to EnLevel.Level1, shown in the third combo using EniC1; the getter returns
        /// CodeNIC3, or 0 with no selection, and the setter is ignored in Append mode.
        /// </summary>
        public long IDLevelAfloat3
        {
            set
            {
                if (this.FormState != Utilities.FormState.Append)
                    this.SetViewLevelAFloat(value, Utilities.EnLevel.Level1);
            }
            get
            {
                if (ucLevel.SelectedNIC != null)
                    return ucLevel.SelectedNIC.CodeNIC3;
                return 0;
            }
        }

        /// <summary>
        /// بدهکار 
        /// </summary>
        public bool Bedehkar
        {
            // Setting checks one radio and clears the other; the getter reads only the Bedehkar
            // radio, so it is false whenever that one is unchecked.
            set
            {
                rdBtnBedehkar.Checked = value;
                rdBtnBestankar.Checked = !value;
            }
            get { return rdBtnBedehkar.Checked; }
        }

        public string Comment
        {
            get { return txtSharh.Text; }
            set { txtSharh.Text = value; }
        }
        #endregion

        #region Constructor
        public frmSettingSanadHoghough_Edit(user pCurrentUser, EnSetrr pESetrr) : base(pCurrentUser)
        {
            // Controls must exist before the prefixes are assigned to the boxes below.
            InitializeComponent();
            this.ESetrrLevel = pESetrr;
            // The payroll prefix depends on the user's Sal and ESetrrLevel, the accounting prefix
            // on ESetrrLevel alone; both are kept so the checks can compare a box against them.
            this.txtCodeHoghoghPreText = ItemInfo.ReturnHoghoghPreFix(this.CurrentUser.Sal, this.ESetrrLevel);
            this.txtCodeHesabdariPreText = ItemInfo.ReturnHesabdariPreFix(this.ESetrrLevel);
            txtCodeHoghogh.PreText = txtCodeHoghoghPreText;
            txtCodeHesabdari1.PreText = txtCodeHesabdariPreText;

            var Level3 = ItemInfo.getLevelTitle(pESetrr, Utilities.EnLevel.Level3);
            var Level2 = ItemInfo.getLevelTitle(pESetrr, Utilities.EnLevel.Level2);
            var Level1 = ItemInfo.getLevelTitle(pESetrr, Utilities.EnLevel.Level1);
            // Each label gets the title of the level with the same number.
            this.ucLevel.lbl_levelAfloat1.Text = Level1;
            this.ucLevel.lbl_levelAfloat2.Text = Level2;
            this.ucLevel.lbl_levelAfloat3.Text = Level3;

            Utilities.UtilitiesTools.setDgvComboBoxFont(this.ucLevel.cBox_levelAfloat1);
            Utilities.UtilitiesTools.setDgvComboBoxFont(this.ucLevel.cBox_levelAfloat2);
            Utilities.UtilitiesTools.setDgvComboBoxFont(this.ucLevel.cBox_levelAfloat3);
        }
        #endregion

        #region Event

        private void frmSettingSanadHoghough_Edit_Load(object sender, EventArgs e)
        {
        }

        #region Click

        /// <summary>
        /// دکمه قبول کلیک شود 
        /// </summary>
        private void btnGhabol_Click(object sender, EventArgs e)
        {
            // The payroll check runs first, and a failure stops before the accounting check. Each
            // check returns true when its box was empty or the picker was cancelled, so only an
            // unknown code whose creation is not confirmed blocks OK.
            if (!this.SetCodeHoghogh(txtCodeHoghogh.Text, true))
                return;
            if (!this.SetCodeHesabdari(txtCodeHesabdari1.Text, true))
                return;

            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Key down
        /// <summary>
        /// در صورت فشردن دکمه های میان بر
        /// </summary>
        private void frmSettingSanadHoghough_Edit_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F9:
                    this.btnGhabol_Click(this.btnGhabol, EventArgs.Empty);
                    break;
            }
            // Every key, F9 included, is also passed to the level control's key handler.
            this.ucLevel.ucKeyDown(e);
        }
       
        #endregion

        #region Leave Controls

        private void btnRad_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtCodeHoghogh_Leave(object sender, EventArgs e)
        {
            // Silent check: the result is ignored and no picker or creation dialog opens.
            this.SetCodeHoghogh(txtCodeHoghogh.Text, false);
        }

        private void txtCodeHoghogh_Enter(object sender, EventArgs e)
        {
        }

        private void txtCodeHesabdari_Leave(object sender, EventArgs e)
        {
            // Silent check; a code found by getViewHesabdari is still reformatted and its name
            // shown.
            this.SetCodeHesabdari(txtCodeHesabdari1.Text, false);

        }


        private void txtCodeHesabdari1_Enter(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region Method
        /// <summary>
        /// A positive id fills the combo's text with the level title and its Tag with the code from
        /// getCodeNIC; zero or a negative id shows "-1-" with Tag "0". Levels and combos run in
        /// reverse: Level1 writes combo 3 with EniC1, and Level3 writes combo 1 with EniC3.
        /// </summary>
        private void SetViewLevelAFloat(long IDLevelAFloat, EnLevel level)
        {
            switch (level)
            {
                //نمایشگر سطح یک
                case EnLevel.Level1:

                    if (IDLevelAFloat > 0)
                    {
                        this.ucLevel.cBox_levelAfloat3.Text =
                            ItemInfo.getLevelAfloatTitle(ItemInfo.getCodeNIC(IDLevelAFloat, EnSetrr.EniC1));

                        this.ucLevel.cBox_levelAfloat3.Tag =
                            ItemInfo.getCodeNIC(IDLevelAFloat, EnSetrr.EniC1).ToString();
                    }
                    else
                    {
                        this.ucLevel.cBox_levelAfloat3.Text = "-1-";
                        this.ucLevel.cBox_levelAfloat3.Tag = "0";
                    }

                    break;

                //نمایشگر سطح دو
                case EnLevel.Level2:

                    if (IDLevelAFloat > 0)
                    {
                        this.ucLevel.cBox_levelAfloat2.Text =
                            ItemInfo.getLevelAfloatTitle(ItemInfo.getCodeNIC(IDLevelAFloat, EnSetrr.EniC2));

                        this.ucLevel.cBox_levelAfloat2.Tag =
                            ItemInfo.getCodeNIC(IDLevelAFloat, EnSetrr.EniC2).ToString();
                    }

                    else
                    {
                        this.ucLevel.cBox_levelAfloat2.Text = "-1-";
                        this.ucLevel.cBox_levelAfloat2.Tag = "0";
                    }

                    break;

                //نمایشگر سطح سه
                case EnLevel.Level3:

                    if (IDLevelAFloat > 0)
                    {
                        this.ucLevel.cBox_levelAfloat1.Text =
                            ItemInfo.getLevelAfloatTitle(ItemInfo.getCodeNIC(IDLevelAFloat, EnSetrr.EniC3));

                        this.ucLevel.cBox_levelAfloat1.Tag =
                            ItemInfo.getCodeNIC(IDLevelAFloat, EnSetrr.EniC3).ToString();
                    }

                    else
                    {
                        this.ucLevel.cBox_levelAfloat1.Text = "-1-";
                        this.ucLevel.cBox_levelAfloat1.Tag = "0";
                    }

                    break;

            }

        }

        /// <summary>
        /// بررسی کد های سند حقوقی
        /// </summary>
        private bool SetCodeHoghogh(string codeHoghogh, bool showForm)
        {
            // A box holding only its prefix: on accept a picker opens and, on OK, its four code
            // parts plus Sal build the full code. True is returned either way, so an empty box
            // never blocks accept.
            if (codeHoghogh == this.txtCodeHoghoghPreText)
            {
                if (showForm)
                {
                    var fHoghoghInfo = new frmItemInfo(this.CurrentUser, this.ESetrrLevel);
                    if (fHoghoghInfo.ShowDialog(this) == DialogResult.OK)
                    {
                        txtCodeHoghogh.Text = ItemInfo.ReturnHoghoghFullCodeByCodes(fHoghoghInfo.CodeHoghoghKol, fHoghoghInfo.CodeHoghoghMoeen,
                                                                         fHoghoghInfo.CodeHoghoghTafzili,
                                                                         fHoghoghInfo.CodeHoghoghTafziliAlk,
                                                                         this.CurrentUser.Sal, this.ESetrrLevel);
                    }
                }
                return true;
            }
            else
            {
                /* Check the existence of  hoghoghInfo  */
                ItemInfo infoHoghogh = new ItemInfo(this.CurrentUser.Sal, this.ESetrrLevel);
               
                // These starting values are overwritten by the out parameters of the call below.
                int? codeHoghogh1 = 0;
                int? codeHoghogh2 = 0;
                int? codeHoghogh3 = 0;
                int? codeHoghogh4 = 0;

                //بدست آوردن کد حقوقی
                ItemInfo.SaveLevelTafzili(codeHoghogh, out codeHoghogh1, out codeHoghogh2, out codeHoghogh3, out codeHoghogh4);
                // When parsing yields no first part, the code is not looked up and true is
                // returned.
                if (codeHoghogh1 != null)
                {
                    // Missing parts are looked up as 0.
                    if (!infoHoghogh.SanadHoghoghiIsExistByCodes(codeHoghogh1.GetValueOrDefault(), codeHoghogh2.GetValueOrDefault(), codeHoghogh3.GetValueOrDefault(), codeHoghogh4.GetValueOrDefault()))
                    {
                        //پیغام
                        ItemInfo.InformationMessage();

                        if (showForm)
                        {
                            // The creation dialog is pre-filled with the parsed parts and uses
                            // base.ESetrr rather than ESetrrLevel.
                            FrmNewAmin8CodeHoghough fNewAmin8CodeHoghough = new FrmNewAmin8CodeHoghough(this.CurrentUser, base.ESetrr, false, codeHoghogh1.GetValueOrDefault(), codeHoghogh2.GetValueOrDefault(), codeHoghogh3.GetValueOrDefault(), codeHoghogh4.GetValueOrDefault());
                            if (fNewAmin8CodeHoghough.ShowDialog(this) == DialogResult.OK)
                            {
                                string strCodeHoghogh = infoHoghogh.getCreateCodeHoghoghi(fNewAmin8CodeHoghough.Ekey1, fNewAmin8CodeHoghough.Ekey2, fNewAmin8CodeHoghough.Ekey3, fNewAmin8CodeHoghough.Ekey4);
                               
                                txtCodeHoghogh.Text = strCodeHoghogh;
                                // The new code is written into both boxes, the accounting box
                                // included.
                                txtCodeHesabdari1.Text = strCodeHoghogh;
                                return true;
                            }
                        }
                        // Reached when the code is unknown and nothing was created; false is
                        // returned only on accept, and the silent check falls through to true.
                        txtCodeHoghogh.Focus();

                        if (showForm)
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// بررسی کد های سند حقوقی
        /// </summary>
        private bool SetCodeHesabdari(string codeHesabdari, bool showForm)
        {
            // Same empty-box rule as the payroll check, with the accounting picker; on OK both the
            // code and its title are shown.
            if (codeHesabdari == this.txtCodeHesabdariPreText)
            {
                if (showForm)
                {
                    var fItemInfoHesabdari = new frmItemInfoHesabdari(this.CurrentUser, this.ESetrrLevel);
                    if (fItemInfoHesabdari.ShowDialog(this) == DialogResult.OK)
                    {
                        FullCodeHesabdariInfo fullCodeHesabdariInfo = ItemInfo.ReturnHesabdariFullCodeByCodes(fItemInfoHesabdari.CodeHoghoghKol, fItemInfoHesabdari.CodeHoghoghMoeen,
                                                                        fItemInfoHesabdari.CodeHoghoghTafzili,
                                                                        fItemInfoHesabdari.CodeHoghoghTafziliAlk,
                                                                        this.CurrentUser.Sal, this.ESetrrLevel);


                        this.txtCodeHesabdari1.Text = fullCodeHesabdariInfo.StrHesabdariCode;
                        this.labNameHesabdari1.Text = fullCodeHesabdariInfo.StrHesabdariTitle;
                    }
                }
                return true;
            }
            else
            {
                /* Check the existence of  hoghoghInfo  */
                var infoHesabdari = new ItemInfo(this.CurrentUser.Sal, this.ESetrrLevel);
                // Accounting codes are parsed into three parts instead of four; these starting
                // values are overwritten by the out parameters.
                int? codeHesabdari1 = 0;
                int? codeHesabdari2 = 0;
                int? codeHesabdari3 = 0;

                //بدست آوردن کد حقوقی
                ItemInfo.SaveLevelTafzili(codeHesabdari, out codeHesabdari1, out codeHesabdari2, out codeHesabdari3);
                if (codeHesabdari1 != null)
                {
                    // The lookup uses the box text, not the parsed parts; a non-null result skips
                    // the existence check and goes to the reformatting branch.
                    var isExists = infoHesabdari.getViewHesabdari(this.txtCodeHesabdari1.Text);

                    if (isExists == null)
                    {
                        // If the parts are found here, the method returns true without changing
                        // the box or the name label.
                        if (!infoHesabdari.SanadHesabdariIsExistByCodes(codeHesabdari1.GetValueOrDefault(), codeHesabdari2.GetValueOrDefault(), codeHesabdari3.GetValueOrDefault()))
                        {
                            //پیغام
                            ItemInfo.InformationMessage();

                            if (showForm)
                            {
                                // The creation dialog gets the parsed parts, a true flag and
                                // base.ESetrr; on OK the code is built from Ekey1 to Ekey3 and the
                                // name is taken from its Txt_NameGroup3 box.
                                frmCodeHesabdari fNewAmin8CodeHesab = new frmCodeHesabdari(this.CurrentUser, base.ESetrr, true, codeHesabdari1.GetValueOrDefault(), codeHesabdari2.GetValueOrDefault(), codeHesabdari3.GetValueOrDefault());
                                if (fNewAmin8CodeHesab.ShowDialog(this) == DialogResult.OK)
                                {
                                    string strCodeHesabdari = infoHesabdari.getCreateCodeHesabdari(fNewAmin8CodeHesab.Ekey1, fNewAmin8CodeHesab.Ekey2, fNewAmin8CodeHesab.Ekey3);

                                    txtCodeHesabdari1.Text = strCodeHesabdari;
                                    labNameHesabdari1.Text = fNewAmin8CodeHesab.Txt_NameGroup3.Text;
                                    // A newly created accounting code is also copied into the
                                    // payroll box when that box holds only its prefix.
                                    if (txtCodeHoghogh.Text == this.txtCodeHoghoghPreText)
                                        txtCodeHoghogh.Text = strCodeHesabdari;

                                    return true;
                                }
                            }
                            // False only on accept; the silent check falls through to true.
                            txtCodeHesabdari1.Focus();
                            if (showForm)
                                return false;

                        }
                    }
                    else
                    {
                        // The text is rewritten by LeaveZeroFromRightFinalStr and then by
                        // FillZeroFromLeftFinalStr, which is given the prefix length; the name
                        // label shows the found record's NameGroup3.
                        txtCodeHesabdari1.Text = ItemInfo.LeaveZeroFromRightFinalStr(txtCodeHesabdari1.Text);
                        txtCodeHesabdari1.Text = ItemInfo.FillZeroFromLeftFinalStr(txtCodeHesabdari1.Text, this.txtCodeHesabdariPreText.Length);
                        this.labNameHesabdari1.Text = isExists.NameGroup3;
                    }
                }
            }
            return true;
        }
        #endregion

        
    }
}
