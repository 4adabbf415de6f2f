namespace Elsanex
{
    partial class frmGet_OftTozie
    {
        private System.ComponentModel.IContainer components = null;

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
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.paAll = new System.Windows.Forms.Panel();
            this.paDate = new System.Windows.Forms.Panel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.paFactorType = new System.Windows.Forms.Panel();
            this.laNoeAmaliat = new UserControls.UCLabel();
            this.labNoeAmaliat = new UserControls.UCLabel();
            this.btnChoose = new UserControls.UCButton();
            this.paCodeGorouhKala = new System.Windows.Forms.Panel();
            this.laCodeGorouhKala = new UserControls.UCLabel();
            this.txtCodeGorouhKala = new Amin8TextBox();
            this.labNameGorouhKala = new UserControls.UCLabel();
            this.paAnbar = new System.Windows.Forms.Panel();
            this.laCodeAnbar = new UserControls.UCLabel();
            this.txtCodeAnbar = new Amin8TextBox();
            this.labTitleAnbar = new UserControls.UCLabel();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.ucLevel = new Amin8LevelAfloat();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnOK = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.gpMain.SuspendLayout();
            this.paAll.SuspendLayout();
            this.paDate.SuspendLayout();
            this.paFactorType.SuspendLayout();
            this.paCodeGorouhKala.SuspendLayout();
            this.paAnbar.SuspendLayout();
            this.tLPanelLevelAfloat.SuspendLayout();
            this.paBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.paAll);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            this.gpMain.TabIndex = 0;
            // 
            // paAll
            // 
            this.paAll.Controls.Add(this.tLPanelLevelAfloat);
            this.paAll.Controls.Add(this.paAnbar);
            this.paAll.Controls.Add(this.paCodeGorouhKala);
            this.paAll.Controls.Add(this.paFactorType);
            this.paAll.Controls.Add(this.paDate);
            this.paAll.Controls.Add(this.paBtn);
            this.paAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAll.Name = "paAll";
            this.paAll.TabIndex = 0;
            // 
            // paDate
            // 
            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.paDate.Name = "paDate";
            this.paDate.Size = new System.Drawing.Size(410, 32);
            this.paDate.TabIndex = 0;
            // 
            // laAzTarikh
            // 
            this.laAzTarikh.Location = new System.Drawing.Point(320, 6);
            this.laAzTarikh.Name = "laAzTarikh";
            this.laAzTarikh.Size = new System.Drawing.Size(80, 20);
            this.laAzTarikh.TabIndex = 0;
            // 
            // txtAzTarikh
            // 
            this.txtAzTarikh.Location = new System.Drawing.Point(220, 5);
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtAzTarikh.Size = new System.Drawing.Size(95, 21);
            this.txtAzTarikh.TabIndex = 1;
            this.txtAzTarikh.Leave += new System.EventHandler(this.txtAzTarikh_Leave);
            // 
            // laTaTarikh
            // 
            this.laTaTarikh.Location = new System.Drawing.Point(115, 6);
            this.laTaTarikh.Name = "laTaTarikh";
            this.laTaTarikh.Size = new System.Drawing.Size(80, 20);
            this.laTaTarikh.TabIndex = 2;
            // 
            // txtTaTarikh
            // 
            this.txtTaTarikh.Location = new System.Drawing.Point(15, 5);
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Size = new System.Drawing.Size(95, 21);
            this.txtTaTarikh.TabIndex = 3;
            // 
            // paFactorType
            // 
            this.paFactorType.Controls.Add(this.laNoeAmaliat);
            this.paFactorType.Controls.Add(this.labNoeAmaliat);
            this.paFactorType.Controls.Add(this.btnChoose);
            this.paFactorType.Dock = System.Windows.Forms.DockStyle.Top;
            this.paFactorType.Name = "paFactorType";
            this.paFactorType.Size = new System.Drawing.Size(410, 32);
            this.paFactorType.TabIndex = 1;
            // 
            // laNoeAmaliat
            // 
            this.laNoeAmaliat.Location = new System.Drawing.Point(320, 6);
            this.laNoeAmaliat.Name = "laNoeAmaliat";
            this.laNoeAmaliat.Size = new System.Drawing.Size(80, 20);
            this.laNoeAmaliat.TabIndex = 0;
            // 
            // labNoeAmaliat
            // 
            this.labNoeAmaliat.Location = new System.Drawing.Point(115, 6);
            this.labNoeAmaliat.Name = "labNoeAmaliat";
            this.labNoeAmaliat.Size = new System.Drawing.Size(200, 20);
            this.labNoeAmaliat.TabIndex = 1;
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(15, 4);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(95, 24);
            this.btnChoose.TabIndex = 2;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // paCodeGorouhKala
            // 
            this.paCodeGorouhKala.Controls.Add(this.laCodeGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.txtCodeGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.labNameGorouhKala);
            this.paCodeGorouhKala.Dock = System.Windows.Forms.DockStyle.Top;
            this.paCodeGorouhKala.Name = "paCodeGorouhKala";
            this.paCodeGorouhKala.Size = new System.Drawing.Size(410, 32);
            this.paCodeGorouhKala.TabIndex = 2;
            // 
            // laCodeGorouhKala
            // 
            this.laCodeGorouhKala.Location = new System.Drawing.Point(320, 6);
            this.laCodeGorouhKala.Name = "laCodeGorouhKala";
            this.laCodeGorouhKala.Size = new System.Drawing.Size(80, 20);
            this.laCodeGorouhKala.TabIndex = 0;
            // 
            // txtCodeGorouhKala
            // 
            this.txtCodeGorouhKala.Location = new System.Drawing.Point(220, 5);
            this.txtCodeGorouhKala.Name = "txtCodeGorouhKala";
            this.txtCodeGorouhKala.Size = new System.Drawing.Size(95, 21);
            this.txtCodeGorouhKala.TabIndex = 1;
            this.txtCodeGorouhKala.Leave += new System.EventHandler(this.txtCodeGorouhKala_Leave);
            // 
            // labNameGorouhKala
            // 
            this.labNameGorouhKala.Location = new System.Drawing.Point(15, 6);
            this.labNameGorouhKala.Name = "labNameGorouhKala";
            this.labNameGorouhKala.Size = new System.Drawing.Size(200, 20);
            this.labNameGorouhKala.TabIndex = 2;
            // 
            // paAnbar
            // 
            this.paAnbar.Controls.Add(this.laCodeAnbar);
            this.paAnbar.Controls.Add(this.txtCodeAnbar);
            this.paAnbar.Controls.Add(this.labTitleAnbar);
            this.paAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.paAnbar.Name = "paAnbar";
            this.paAnbar.Size = new System.Drawing.Size(410, 32);
            this.paAnbar.TabIndex = 3;
            // 
            // laCodeAnbar
            // 
            this.laCodeAnbar.Location = new System.Drawing.Point(320, 6);
            this.laCodeAnbar.Name = "laCodeAnbar";
            this.laCodeAnbar.Size = new System.Drawing.Size(80, 20);
            this.laCodeAnbar.TabIndex = 0;
            // 
            // txtCodeAnbar
            // 
            this.txtCodeAnbar.Location = new System.Drawing.Point(220, 5);
            this.txtCodeAnbar.Name = "txtCodeAnbar";
            this.txtCodeAnbar.Size = new System.Drawing.Size(95, 21);
            this.txtCodeAnbar.TabIndex = 1;
            this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);
            // 
            // labTitleAnbar
            // 
            this.labTitleAnbar.Location = new System.Drawing.Point(15, 6);
            this.labTitleAnbar.Name = "labTitleAnbar";
            this.labTitleAnbar.Size = new System.Drawing.Size(200, 20);
            this.labTitleAnbar.TabIndex = 2;
            // 
            // tLPanelLevelAfloat
            // 
            this.tLPanelLevelAfloat.ColumnCount = 1;
            this.tLPanelLevelAfloat.RowCount = 1;
            this.tLPanelLevelAfloat.Controls.Add(this.ucLevel, 0, 0);
            this.tLPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Top;
            this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            this.tLPanelLevelAfloat.Size = new System.Drawing.Size(410, 90);
            this.tLPanelLevelAfloat.TabIndex = 4;
            // 
            // ucLevel
            // 
            this.ucLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLevel.Name = "ucLevel";
            this.ucLevel.TabIndex = 0;
            // 
            // paBtn
            // 
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Name = "paBtn";
            this.paBtn.Size = new System.Drawing.Size(410, 40);
            this.paBtn.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(100, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 26);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmGet_OftTozie
            // 
            this.ClientSize = new System.Drawing.Size(420, 290);
            this.Controls.Add(this.gpMain);
            this.Name = "frmGet_OftTozie";
            this.Load += new System.EventHandler(this.frmGet_OftTozie_Load);
            this.Shown += new System.EventHandler(this.frmGet_OftTozie_Shown);
            this.gpMain.ResumeLayout(false);
            this.paAll.ResumeLayout(false);
            this.paDate.ResumeLayout(false);
            this.paFactorType.ResumeLayout(false);
            this.paCodeGorouhKala.ResumeLayout(false);
            this.paAnbar.ResumeLayout(false);
            this.tLPanelLevelAfloat.ResumeLayout(false);
            this.paBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public UserControls.UCLabel laCodeAnbar;
        internal Amin8TextBox txtAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtCodeAnbar;
        public UserControls.UCLabel laTaTarikh;
        public UserControls.UCLabel laAzTarikh;
        public UserControls.UCLabel labTitleAnbar;
        private UserControls.NewUCGroupPanel gpMain;
        private System.Windows.Forms.Panel paAll;
        private System.Windows.Forms.Panel paDate;
        private System.Windows.Forms.Panel paAnbar;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private System.Windows.Forms.Panel paCodeGorouhKala;
        internal UserControls.UCLabel labNameGorouhKala;
        internal Amin8TextBox txtCodeGorouhKala;
        internal UserControls.UCLabel laCodeGorouhKala;
        private System.Windows.Forms.Panel paFactorType;
        private UserControls.UCLabel labNoeAmaliat;
        private UserControls.UCButton btnChoose;
        private UserControls.UCLabel laNoeAmaliat;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;
    }
}
