/*
 * Modal dialog for a code and title entry. The constructor stores the context and shows the given
 * debit and credit amounts, and the caller reads the entered code, title and description through
 * the public properties after the dialog closes. Register and Edit both close with OK, and Cancel
 * closes with Cancel and disposes the form. Keyboard shortcuts are bound when the form loads.
 */
using System;
using System.Windows.Forms;
using UserControls;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public partial class frmSaveAndGetCodeTarazSanadEf : Amin8Form
    {
        
            
        /// <summary>
        /// Backing field for CodeHesab; the form only stores and returns what a caller sets.
        /// </summary>
        private long _codeHesab;

        private string _onvan;

        /// <summary>
        /// Default value, replaced by the constructor argument.
        /// </summary>
        private String TypeAmaliat = "Welcome";

        private Utilities.StruPkChek PkChek;

        private decimal san_no;

        public long CodeHesab
        {
            set
            {
                _codeHesab = value;
            }
            get 
            {
                return _codeHesab;
            }
               
        }

        public string Onvan
        {
            set
            {
                _onvan = value;
            }
            get
            {
                return _onvan;
            }
        }

        /// <summary>
        /// long.Parse throws on an empty or non-numeric txtCode, so read this only after a numeric
        /// code is entered: the text "1203" gives 1203, and "" throws FormatException.
        /// </summary>
        public DataBaseControlers.ViewLevelAfloat VLevelAfloatL1
        {
            get
            {
                DataBaseControlers.ViewLevelAfloat VLvlAfL1 = new DataBaseControlers.ViewLevelAfloat();
                VLvlAfL1.LvlAfloatCode =  long.Parse(txtCode.Text);

                // Compares the enum name as a string. Only this setting takes the title from the
                // level control; any other setting uses _onvan, which stays null unless Onvan was
                // set.
                if ((ESetrr.ToString() == "lanraria"))
                {
                    VLvlAfL1.LvlAfloatOnvan = ucLevel.OnvanConcatLevel;
                }
                else
                {
                    VLvlAfL1.LvlAfloatOnvan = _onvan;
                }
                
                return VLvlAfL1;
            }
        }

        /// <summary>
        /// Level 2 and level 3 are built the same way: the code from txtCode and the title from
        /// lblOnvan.
        /// </summary>
        public DataBaseControlers.ViewLevelAfloat VLevelAfloatL2
        {
            get
            {
                DataBaseControlers.ViewLevelAfloat VLvlAfL2 = new DataBaseControlers.ViewLevelAfloat();
                VLvlAfL2.LvlAfloatCode = long.Parse(txtCode.Text);
                VLvlAfL2.LvlAfloatOnvan = lblOnvan.Text;
                return VLvlAfL2;
            }
        }

        public DataBaseControlers.ViewLevelAfloat VLevelAfloatL3
        {
            get
            {
                DataBaseControlers.ViewLevelAfloat VLvlAfL3 = new DataBaseControlers.ViewLevelAfloat();
                VLvlAfL3.LvlAfloatCode = long.Parse(txtCode.Text);
                VLvlAfL3.LvlAfloatOnvan = lblOnvan.Text;
                return VLvlAfL3;
            }
        }
        
        /// <summary>
        /// Read-only view of the description box, read live on each access.
        /// </summary>
        public string sharh
        {
            get
            {
                return txtSharh.Text;
            }

        }

        public frmSaveAndGetCodeTarazSanadEf(Utilities.EnSetrr pESetrr
                                            , DataBaseControlers.user pCurrentUsers
                                            , string pTypeAmaliat
                                            , Utilities.StruPkChek pPkChek
                                            , decimal pSan_no
                                            , decimal pBedeh
                                            , decimal pBestan)
        {
            this.ESetrr = pESetrr;
            this.currentusers = pCurrentUsers;

            this.TypeAmaliat = pTypeAmaliat;

            this.PkChek = pPkChek;

            this.san_no = pSan_no;

            this.keyPreview = true;

            InitializeComponent();

            // Set after InitializeComponent because the text boxes exist only from that point.
            // decimal.ToString uses the current culture, for example 1500.50m gives "1500.50"
            // under a culture that uses a dot.
            this.txtBedeh.Text = pBedeh.ToString();

            this.txtBestan.Text = pBestan.ToString();
        }

        private void frmSaveAndGetCodeTarazSanadEf_Load(object sender, EventArgs e)
        {
            // Matches the button panel to the form panel's colour at load time.
            this.panel2.BackColor = this.pnlForm.BackColor;

            DefineKey();
        }

        /// <summary>
        /// One forward Tab, then two Shift+Tabs, moves focus back by one control overall; DoNext
        /// mirrors this to move forward by one.
        /// </summary>
        private void DoPre()
        {
            SendKeys.Send("{TAB}");
            SendKeys.Send("+{TAB}");
            SendKeys.Send("+{TAB}");
        }

        private void DoNext()
        {
            SendKeys.Send("+{TAB}");
            SendKeys.Send("{TAB}");
            SendKeys.Send("{TAB}");
        }


        private void DoEscape()
        {
            // Reuses the Cancel handler; it ignores its arguments, so passing null is accepted.
            btnRad_Click(null, null);
        }

        private void txtCode_Leave(object sender, EventArgs e)
        {
            // The instance is not kept; any effect comes only from its constructor.
            InitializeLevelAfloat ILevelAfloat = new InitializeLevelAfloat(this.ESetrr
                                                                        , this.currentusers
                                                                        , true);
        }

        /// <summary>
        /// Register and Edit both return OK, so the caller cannot tell them apart by DialogResult.
        /// </summary>
        private void btnSabt_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnEslah_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Dispose, so the caller still reads Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void DefineKey()
        {
            // Capacity 10 matches slots 0 to 9; both Escape slots point to btnRad, and Down, Up
            // and Enter are bound for both ucLevel and txtSharh.
            InitializeKeyDefines defines = new InitializeKeyDefines(10);

            defines.Add(0, this.btnSabt, Keys.F6);
            defines.Add(1, this.btnEslah, Keys.Multiply);
            defines.Add(2, this.btnRad, Keys.Escape);
            defines.Add(3, this.btnRad, Keys.Escape);
            defines.Add(4, this.ucLevel, Keys.Down);
            defines.Add(5, this.txtSharh, Keys.Down);
            defines.Add(6, this.txtSharh, Keys.Up);
            defines.Add(7, this.ucLevel, Keys.Up);
            defines.Add(8, this.ucLevel, Keys.Enter);
            defines.Add(9, this.txtSharh, Keys.Enter);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.ucLevel = new Elsanex.Amin8LevelAfloat();
            this.txtCode = new Elsanex.Amin8TextBox();
            this.lblOnvan = new UserControls.UCLabel();
            this.amin8Label4 = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRad = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnSabt = new UserControls.UCButton();
            this.amin8Label6 = new UserControls.UCLabel();
            this.txtSharh = new Elsanex.Amin8TextBox();
            this.txtBestan = new Elsanex.Amin8TextBox();
            this.txtBedeh = new Elsanex.Amin8TextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(500, 40);
            this.newAmin8GroupPanel1.TabIndex = 0;
            // 
            // ucLevel
            // 
            this.ucLevel.Location = new System.Drawing.Point(16, 50);
            this.ucLevel.Name = "ucLevel";
            this.ucLevel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucLevel.Size = new System.Drawing.Size(370, 28);
            this.ucLevel.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(286, 126);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 25);
            this.txtCode.TabIndex = 2;
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            // 
            // lblOnvan
            // 
            this.lblOnvan.Location = new System.Drawing.Point(16, 126);
            this.lblOnvan.Name = "lblOnvan";
            this.lblOnvan.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblOnvan.Size = new System.Drawing.Size(260, 25);
            this.lblOnvan.TabIndex = 3;
            // 
            // amin8Label1
            // 
            this.amin8Label1.Location = new System.Drawing.Point(392, 50);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.amin8Label1.Size = new System.Drawing.Size(90, 25);
            this.amin8Label1.TabIndex = 4;
            this.amin8Label1.Text = "سطوح";
            // 
            // amin8Label2
            // 
            this.amin8Label2.Location = new System.Drawing.Point(392, 126);
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.amin8Label2.Size = new System.Drawing.Size(90, 25);
            this.amin8Label2.TabIndex = 5;
            this.amin8Label2.Text = "کد حساب";
            // 
            // amin8Label4
            // 
            this.amin8Label4.Location = new System.Drawing.Point(392, 160);
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.amin8Label4.Size = new System.Drawing.Size(106, 25);
            this.amin8Label4.TabIndex = 6;
            this.amin8Label4.Text = "بدهکار/بستانکار";
            // 
            // txtBedeh
            // 
            this.txtBedeh.Location = new System.Drawing.Point(226, 160);
            this.txtBedeh.Name = "txtBedeh";
            this.txtBedeh.Size = new System.Drawing.Size(160, 25);
            this.txtBedeh.TabIndex = 7;
            // 
            // txtBestan
            // 
            this.txtBestan.Location = new System.Drawing.Point(16, 160);
            this.txtBestan.Name = "txtBestan";
            this.txtBestan.Size = new System.Drawing.Size(160, 25);
            this.txtBestan.TabIndex = 8;
            // 
            // amin8Label6
            // 
            this.amin8Label6.Location = new System.Drawing.Point(392, 194);
            this.amin8Label6.Name = "amin8Label6";
            this.amin8Label6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.amin8Label6.Size = new System.Drawing.Size(90, 25);
            this.amin8Label6.TabIndex = 9;
            this.amin8Label6.Text = "شرح";
            // 
            // txtSharh
            // 
            this.txtSharh.Location = new System.Drawing.Point(16, 194);
            this.txtSharh.Name = "txtSharh";
            this.txtSharh.Size = new System.Drawing.Size(370, 25);
            this.txtSharh.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSabt);
            this.panel2.Controls.Add(this.btnEslah);
            this.panel2.Controls.Add(this.btnRad);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 40);
            this.panel2.TabIndex = 11;
            // 
            // btnSabt
            // 
            this.btnSabt.Location = new System.Drawing.Point(392, 6);
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Size = new System.Drawing.Size(90, 28);
            this.btnSabt.TabIndex = 0;
            this.btnSabt.Text = "ثبت";
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Location = new System.Drawing.Point(296, 6);
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Size = new System.Drawing.Size(90, 28);
            this.btnEslah.TabIndex = 1;
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // btnRad
            // 
            this.btnRad.Location = new System.Drawing.Point(200, 6);
            this.btnRad.Name = "btnRad";
            this.btnRad.Size = new System.Drawing.Size(90, 28);
            this.btnRad.TabIndex = 2;
            this.btnRad.Text = "انصراف";
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // frmSaveAndGetCodeTarazSanadEf
            // 
            this.ClientSize = new System.Drawing.Size(500, 272);
            this.Controls.Add(this.txtSharh);
            this.Controls.Add(this.amin8Label6);
            this.Controls.Add(this.txtBestan);
            this.Controls.Add(this.txtBedeh);
            this.Controls.Add(this.amin8Label4);
            this.Controls.Add(this.amin8Label2);
            this.Controls.Add(this.amin8Label1);
            this.Controls.Add(this.lblOnvan);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.ucLevel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.KeyPreview = true;
            this.Name = "frmSaveAndGetCodeTarazSanadEf";
            this.RightToLeftLayout = true;
            this.Load += new System.EventHandler(this.frmSaveAndGetCodeTarazSanadEf_Load);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region [-- Designer --]

        private System.ComponentModel.IContainer components = null;

        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;

        private Amin8LevelAfloat ucLevel;

        private Amin8TextBox txtCode;

        /// <summary>
        /// lblOnvan is public, and VLevelAfloatL2 and VLevelAfloatL3 take their title from its
        /// text.
        /// </summary>
        public UserControls.UCLabel lblOnvan;

        public UserControls.UCLabel amin8Label4;

        public UserControls.UCLabel amin8Label2;

        public UserControls.UCLabel amin8Label1;

        private System.Windows.Forms.Panel panel2;

        private UserControls.UCButton btnRad;

        private UserControls.UCButton btnEslah;

        private UserControls.UCButton btnSabt;

        public UserControls.UCLabel amin8Label6;

        private Amin8TextBox txtSharh;

        private Amin8TextBox txtBestan;

        private Amin8TextBox txtBedeh;
        #endregion
    }

        
}
