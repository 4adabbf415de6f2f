/*
 * A Windows Forms dialog that collects a product-group code and a destination folder, then closes
 * with DialogResult.OK so the caller can read CodeGrohKala, nameGrohKala and path. Entering an
 * 8-character code looks up the group name through objSelects, and the "..." button fills the path
 * from a folder browser. OK accepts only when both fields are non-empty. F3 and F4 hand control to
 * the base class's previous and next screens, and Escape closes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Elsanex.IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala {
    public class frmExportImages : Elsanex.Amin8Form {

        /// <summary>
        /// Built in the constructor; the CodeGrohKala setter and the code lookup both query through
        /// it.
        /// </summary>
        clsDataBase.Selects objSelects;
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private System.Windows.Forms.Panel paAll;
        private System.Windows.Forms.Panel paAnbar;
        public UserControls.UCLabel labPath;
        private UserControls.UCButton ucButton1;
        private System.Windows.Forms.Panel paCodeGorouhKala;
        internal UserControls.UCLabel labNameGorouhKala;
        internal Elsanex.Amin8TextBox txtCodeGorouhKala;
        internal UserControls.UCLabel laCodeGorouhKala;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;

        public int CodeGrohKala {
            get {
                return (Int32)txtCodeGorouhKala.MyValue;
            }
            // Stores the code, then queries the group record for that value to refresh the
            // displayed name.
            set {
                txtCodeGorouhKala.MyValue = value;
                labNameGorouhKala.Text = objSelects.Group.SelectRecord(value).NameGroup;
            }
        }
        public string nameGrohKala {
            get {
                return labNameGorouhKala.Text;
            }
            set {
                labNameGorouhKala.Text = value;
            }
        }
        public List<decimal> ListGrohKala {
            get {
                return listGrohKala;
            }
            set {
                listGrohKala = value;
            }
        }
        public string path {
            get {
                return labPath.Text;
            }
            set {
                labPath.Text = value;
            }
        }

        /// <summary>
        /// objSelects is created only after InitializeComponent and DefineKey, and the title text
        /// is read from the TextDLG key "parsor".
        /// </summary>
        public frmExportImages(DataBaseControlers.user CurrentUsers, Utilities.EnSetrr ESetrr) {
            this.CurrentUsers = CurrentUsers;
            InitializeComponent();
            this.objTextDLG = this.TextDLG;
            this.kScreen = Utilities.cScreen.GrohKAla.FrmPArseKala;
            this.KeyPreview = true;
            this.DefineKey();
            //-------
            this.objSelects = new clsDataBase.Selects(objServerInfo);
            this.currTable = objSelects.Anbar;
            gpMain.labTitle.Text = TextDLG["parsor"];
        }

        /// <summary>
        /// Wired to DoubleValueChanged, so this runs on each value change, not on leaving the box.
        /// Only an exact length of 8 triggers a lookup: "12345678" queries group 12345678 as a
        /// long, while "1234" clears the name.
        /// </summary>
        void txtCodeGorouhKala_Leave(object sender, EventArgs e) {
            if(txtCodeGorouhKala.Text.Length == 8) {
                string fname = objSelects.Group.Select_NameGorouh(Convert.ToInt64(txtCodeGorouhKala.Text));
                labNameGorouhKala.Text = fname;
            } else {
                labNameGorouhKala.Text = "";
            }
        }


        //-----------------------------------------------
        private void DefineKey() {
            KeyPreview = true;
            // KeyPreview lets the form see these keys before the focused control. The designer
            // sets CloseOnEscape to false, so Escape is handled only here.
            KeyUp += delegate(object sender, KeyEventArgs e) {
                switch(e.KeyCode) {
                    case Keys.Escape:
                        DoExit();
                        break;
                    case Keys.F3:
                        DoPre();
                        break;
                    case Keys.F4:
                        DoNext();
                        break;
                }
            };
        }
        /// <summary>
        /// Hiding before OnPre keeps this form out of view while the previous screen opens, and
        /// Close follows.
        /// </summary>
        private void DoPre() {
            if(HasPervios) {
                Hide();
                OnPre();
                Close();
            }
        }
        private void DoNext() {
            if(HasNext) {
                Hide();
                OnNext();
                Close();
            }
        }
        private void DoExit() {
            Close();
        }
        /// <summary>
        /// The path changes only when the user confirms, so cancelling keeps the earlier folder.
        /// </summary>
        private void ucButton1_Click(object sender, EventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            DialogResult result = dlg.ShowDialog();
            if(result == DialogResult.OK) {
                labPath.Text = dlg.SelectedPath;
            }
        }
        private List<decimal> listGrohKala;
        /// <summary>
        /// Checks run in order: an empty code shows the hCD-21 message, then an empty path shows
        /// errnotexistpath. Only when both pass does it reassign the code, which re-queries the
        /// name, set DialogResult and close.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            if(txtCodeGorouhKala.Text.Length == 0)
                ShowMsg(TextDLG["hCD-21"]);
            else if(labPath.Text.Length == 0)
                ShowMsg(TextDLG["errnotexistpath"]);
            else {
                CodeGrohKala = (Int32)txtCodeGorouhKala.MyValue;
                nameGrohKala = labNameGorouhKala.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, this wires txtCodeGorouhKala's DoubleValueChanged to the lookup handler
        /// and the exit button to DoExit.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.paAll = new System.Windows.Forms.Panel();
            this.paAnbar = new System.Windows.Forms.Panel();
            this.labPath = new UserControls.UCLabel();
            this.ucButton1 = new UserControls.UCButton();
            this.paCodeGorouhKala = new System.Windows.Forms.Panel();
            this.labNameGorouhKala = new UserControls.UCLabel();
            this.txtCodeGorouhKala = new Elsanex.Amin8TextBox();
            this.laCodeGorouhKala = new UserControls.UCLabel();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnExit = new UserControls.UCButton();
            this.btnOK = new UserControls.UCButton();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.gpMain.SuspendLayout();
            this.paAll.SuspendLayout();
            this.paAnbar.SuspendLayout();
            this.paCodeGorouhKala.SuspendLayout();
            this.paBtn.SuspendLayout();
            this.ucTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.BackColor = System.Drawing.Color.Transparent;
            this.gpMain.BackColorBack1 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(65)))), ((int)(((byte)(85)))));
            this.gpMain.BackColorBack2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(65)))), ((int)(((byte)(85)))));
            this.gpMain.BackColorBorder = System.Drawing.Color.White;
            this.gpMain.BackColorTitle1 = System.Drawing.Color.White;
            this.gpMain.BackColorTitle2 = System.Drawing.Color.Gray;
            this.gpMain.BackgroundImage = global::Elsanex.Properties.Resources.BackMain;
            this.gpMain.Controls.Add(this.paAll);
            this.gpMain.ForColorTitle = System.Drawing.Color.White;
            this.gpMain.HeightBack1 = 40;
            this.gpMain.LocationTitle = new System.Drawing.Point(60, 12);
            this.gpMain.NameKey = "";
            this.gpMain.Rtl = true;
            this.gpMain.Size = new System.Drawing.Size(1133, 656);
            this.gpMain.SizeTitle = new System.Drawing.Size(1021, 33);
            this.gpMain.TabIndex = 0;
            // 
            // paAll
            // 
            this.paAll.BackgroundImage = global::Elsanex.Properties.Resources.Back00;
            this.paAll.Controls.Add(this.paAnbar);
            this.paAll.Controls.Add(this.paBtn);
            this.paAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAll.ForeColor = System.Drawing.Color.Black;
            this.paAll.Location = new System.Drawing.Point(0, 40);
            this.paAll.Name = "paAll";
            this.paAll.Size = new System.Drawing.Size(1133, 616);
            this.paAll.TabIndex = 0;
            // 
            // paAnbar
            // 
            this.paAnbar.Controls.Add(this.labPath);
            this.paAnbar.Controls.Add(this.ucButton1);
            this.paAnbar.Controls.Add(this.paCodeGorouhKala);
            this.paAnbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAnbar.Location = new System.Drawing.Point(0, 0);
            this.paAnbar.Name = "paAnbar";
            this.paAnbar.Size = new System.Drawing.Size(1133, 534);
            this.paAnbar.TabIndex = 2;
            // 
            // labPath
            // 
            this.labPath.AutoSize = true;
            this.labPath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labPath.LocationThis = new System.Drawing.Point(424, 5);
            this.labPath.Name = "labPath";
            this.labPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labPath.Rtl = false;
            this.labPath.Size = new System.Drawing.Size(0, 16);
            this.labPath.TabIndex = 5;
            this.labPath.TextALL = "";
            // 
            // ucButton1
            // 
            this.ucButton1.BackColor = System.Drawing.Color.Transparent;
            this.ucButton1.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.ucButton1.BorDerColor = System.Drawing.Color.Transparent;
            this.ucButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton1.DefaultSelect = false;
            this.ucButton1.FillColor = System.Drawing.Color.SkyBlue;
            this.ucButton1.FillColor2 = System.Drawing.Color.SteelBlue;
            this.ucButton1.KeyThis = "BtnSearch";
            this.ucButton1.Location = new System.Drawing.Point(343, 3);
            this.ucButton1.MouseDown = Elsanex.MouseState.OUTOFF;
            this.ucButton1.MyTypeButton = Elsanex.TypeButton.Type1;
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.Rtl = false;
            this.ucButton1.Size = new System.Drawing.Size(75, 23);
            this.ucButton1.TabIndex = 4;
            this.ucButton1.Text = "...";
            this.ucButton1.Click += new System.EventHandler(this.ucButton1_Click);
            // 
            // paCodeGorouhKala
            // 
            this.paCodeGorouhKala.Controls.Add(this.labNameGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.txtCodeGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.laCodeGorouhKala);
            this.paCodeGorouhKala.Dock = System.Windows.Forms.DockStyle.Top;
            this.paCodeGorouhKala.Location = new System.Drawing.Point(0, 0);
            this.paCodeGorouhKala.Name = "paCodeGorouhKala";
            this.paCodeGorouhKala.Size = new System.Drawing.Size(1133, 40);
            this.paCodeGorouhKala.TabIndex = 3;
            // 
            // labNameGorouhKala
            // 
            this.labNameGorouhKala.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.labNameGorouhKala.LocationThis = new System.Drawing.Point(449, 3);
            this.labNameGorouhKala.Name = "labNameGorouhKala";
            this.labNameGorouhKala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labNameGorouhKala.Rtl = true;
            this.labNameGorouhKala.Size = new System.Drawing.Size(258, 23);
            this.labNameGorouhKala.TabIndex = 2;
            this.labNameGorouhKala.TextALL = "";
            this.labNameGorouhKala.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCodeGorouhKala
            // 
            this.txtCodeGorouhKala.AllowNegative = false;
            this.txtCodeGorouhKala.CornerRadius = 4;
            this.txtCodeGorouhKala.DecimalPlaceNumber = ((short)(0));
            this.txtCodeGorouhKala.DecimalPlaceOn = false;
            this.txtCodeGorouhKala.EnabelOK = false;
            this.txtCodeGorouhKala.Location = new System.Drawing.Point(578, 4);
            this.txtCodeGorouhKala.Name = "txtCodeGorouhKala";
            this.txtCodeGorouhKala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCodeGorouhKala.Rtl = true;
            this.txtCodeGorouhKala.Size = new System.Drawing.Size(142, 21);
            this.txtCodeGorouhKala.TabIndex = 1;
            this.txtCodeGorouhKala.Value = null;
            this.txtCodeGorouhKala.DoubleValueChanged += new System.EventHandler(this.txtCodeGorouhKala_Leave);
            // 
            // laCodeGorouhKala
            // 
            this.laCodeGorouhKala.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.laCodeGorouhKala.LocationThis = new System.Drawing.Point(724, 7);
            this.laCodeGorouhKala.Name = "laCodeGorouhKala";
            this.laCodeGorouhKala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.laCodeGorouhKala.Rtl = true;
            this.laCodeGorouhKala.Size = new System.Drawing.Size(72, 16);
            this.laCodeGorouhKala.TabIndex = 0;
            this.laCodeGorouhKala.TextALL = "خودشماره گروه:";
            this.laCodeGorouhKala.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // paBtn
            // 
            this.paBtn.BackColor = System.Drawing.Color.Transparent;
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Location = new System.Drawing.Point(0, 534);
            this.paBtn.Name = "paBtn";
            this.paBtn.Size = new System.Drawing.Size(1133, 82);
            this.paBtn.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnExit.BorDerColor = System.Drawing.Color.Transparent;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.DefaultSelect = false;
            this.btnExit.FillColor = System.Drawing.Color.SkyBlue;
            this.btnExit.FillColor2 = System.Drawing.Color.SteelBlue;
            this.btnExit.KeyThis = "BtnExit";
            this.btnExit.Location = new System.Drawing.Point(349, 30);
            this.btnExit.MouseDown = Elsanex.MouseState.OUTOFF;
            this.btnExit.MyTypeButton = Elsanex.TypeButton.Exit;
            this.btnExit.Name = "btnExit";
            this.btnExit.Rtl = false;
            this.btnExit.Size = new System.Drawing.Size(130, 30);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "۲-انصراف";
            this.btnExit.Click += delegate(object sender, EventArgs e) { DoExit(); };
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnOK.BorDerColor = System.Drawing.Color.Transparent;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DefaultSelect = false;
            this.btnOK.FillColor = System.Drawing.Color.SkyBlue;
            this.btnOK.FillColor2 = System.Drawing.Color.SteelBlue;
            this.btnOK.KeyThis = "BtnPrint";
            this.btnOK.Location = new System.Drawing.Point(557, 30);
            this.btnOK.MouseDown = Elsanex.MouseState.OUTOFF;
            this.btnOK.MyTypeButton = Elsanex.TypeButton.Print;
            this.btnOK.Name = "btnOK";
            this.btnOK.Rtl = false;
            this.btnOK.Size = new System.Drawing.Size(130, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "۱-ثبت";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ucTableLayoutPanel1.BackColor2 = System.Drawing.Color.DimGray;
            this.ucTableLayoutPanel1.ColumnCount = 2;
            this.ucTableLayoutPanel1.ColumnWitdh = 100F;
            this.ucTableLayoutPanel1.ColumnWitdh2 = 260F;
            this.ucTableLayoutPanel1.ColumnWitdh3 = 100F;
            this.ucTableLayoutPanel1.ColumnWitdh4 = 260F;
            this.ucTableLayoutPanel1.ControlForColor = null;
            this.ucTableLayoutPanel1.CurrentRow = 0;
            this.ucTableLayoutPanel1.KeyThis = null;
            this.ucTableLayoutPanel1.Location = new System.Drawing.Point(87, 0);
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.RowCount = 0;
            this.ucTableLayoutPanel1.RowHigh = 0F;
            this.ucTableLayoutPanel1.RtlTable = true;
            this.ucTableLayoutPanel1.Size = new System.Drawing.Size(100, 0);
            this.ucTableLayoutPanel1.TabIndex = 4;
            // 
            // frmExportImages
            // 
            this.Appearance.Options.UseForeColor = true;
            this.ClientSize = new System.Drawing.Size(1133, 656);
            this.Controls.Add(this.ucTableLayoutPanel1);
            this.Controls.Add(this.gpMain);
            this.Name = "frmExportImages";
            this.KeyPreview = true;
            this.Text = "";
            this.ShowInTaskbar = false;
            this.ChangeTITLE = "";
            this.CloseOnEscape = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.gpMain.ResumeLayout(false);
            this.paAll.ResumeLayout(false);
            this.paAnbar.ResumeLayout(false);
            this.paAnbar.PerformLayout();
            this.paCodeGorouhKala.ResumeLayout(false);
            this.paCodeGorouhKala.PerformLayout();
            this.paBtn.ResumeLayout(false);
            this.ucTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
