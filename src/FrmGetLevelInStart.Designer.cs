namespace Elsanex
{
    partial class FrmGetLevelInStart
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
            this.pnlAll = new System.Windows.Forms.Panel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.pnlLevel = new System.Windows.Forms.Panel();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.ucLevel = new Amin8LevelAfloat();
            this.btnRegister = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.SuspendLayout();
            // 
            // ucLevel
            // 
            this.ucLevel.Name = "ucLevel";
            this.ucLevel.TabIndex = 0;
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 30);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tLPanelLevelAfloat
            // 
            this.tLPanelLevelAfloat.Controls.Add(this.ucLevel);
            this.tLPanelLevelAfloat.Controls.Add(this.btnRegister);
            this.tLPanelLevelAfloat.Controls.Add(this.btnCancel);
            this.tLPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            this.tLPanelLevelAfloat.TabIndex = 0;
            // 
            // pnlLevel
            // 
            this.pnlLevel.Controls.Add(this.tLPanelLevelAfloat);
            this.pnlLevel.Name = "pnlLevel";
            this.pnlLevel.Size = new System.Drawing.Size(420, 220);
            this.pnlLevel.TabIndex = 0;
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.pnlLevel);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.TabIndex = 0;
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.newAmin8GroupPanel1);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.TabIndex = 0;
            // 
            // FrmGetLevelInStart
            // 
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.pnlAll);
            this.Name = "FrmGetLevelInStart";
            this.Load += new System.EventHandler(this.FrmGetLevelInStart_Load);
            this.ResumeLayout(false);

        }

        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        public System.Windows.Forms.Panel pnlLevel;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnRegister;
        private System.Windows.Forms.Panel pnlAll;
    }
}
