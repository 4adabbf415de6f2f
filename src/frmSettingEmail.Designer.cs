namespace Elsanex
{
    partial class frmSettingEmail
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private System.Windows.Forms.Panel pnlAl;
        public System.Windows.Forms.Panel panel2;
        private UserControls.UCLabel amin8Label7;
        public Amin8TextBox txtSMPTServer;
        public Amin8TextBox txtSMPTPort;
        private UserControls.UCLabel amin8Label1;
        public Amin8TextBox txtSMPTPasswordRetype;
        private UserControls.UCLabel amin8Label4;
        public Amin8TextBox txtSMPTPassword;
        private UserControls.UCLabel amin8Label3;
        public Amin8TextBox txtSMPTUsername;
        private UserControls.UCLabel amin8Label2;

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
            this.components = new System.ComponentModel.Container();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnEdit = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.btnRegister = new UserControls.UCButton();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.pnlAl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.amin8Label7 = new UserControls.UCLabel();
            this.txtSMPTServer = new Amin8TextBox();
            this.txtSMPTPort = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtSMPTPasswordRetype = new Amin8TextBox();
            this.amin8Label4 = new UserControls.UCLabel();
            this.txtSMPTPassword = new Amin8TextBox();
            this.amin8Label3 = new UserControls.UCLabel();
            this.txtSMPTUsername = new Amin8TextBox();
            this.amin8Label2 = new UserControls.UCLabel();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.pnlAl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel);
            this.amin8TableLayoutPanel1.ColumnCount = 3;
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Height = 40;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.pnlAl);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // pnlAl
            // 
            this.pnlAl.Controls.Add(this.panel2);
            this.pnlAl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAl.Name = "pnlAl";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.amin8Label7);
            this.panel2.Controls.Add(this.txtSMPTServer);
            this.panel2.Controls.Add(this.amin8Label1);
            this.panel2.Controls.Add(this.txtSMPTPort);
            this.panel2.Controls.Add(this.amin8Label2);
            this.panel2.Controls.Add(this.txtSMPTUsername);
            this.panel2.Controls.Add(this.amin8Label3);
            this.panel2.Controls.Add(this.txtSMPTPassword);
            this.panel2.Controls.Add(this.amin8Label4);
            this.panel2.Controls.Add(this.txtSMPTPasswordRetype);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // amin8Label7
            // 
            this.amin8Label7.Location = new System.Drawing.Point(12, 15);
            this.amin8Label7.Name = "amin8Label7";
            this.amin8Label7.Text = "SMTP Server";
            // 
            // txtSMPTServer
            // 
            this.txtSMPTServer.Location = new System.Drawing.Point(130, 12);
            this.txtSMPTServer.Name = "txtSMPTServer";
            this.txtSMPTServer.Size = new System.Drawing.Size(220, 24);
            // 
            // amin8Label1
            // 
            this.amin8Label1.Location = new System.Drawing.Point(12, 45);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "Port";
            // 
            // txtSMPTPort
            // 
            this.txtSMPTPort.Location = new System.Drawing.Point(130, 42);
            this.txtSMPTPort.Name = "txtSMPTPort";
            this.txtSMPTPort.Size = new System.Drawing.Size(220, 24);
            // 
            // amin8Label2
            // 
            this.amin8Label2.Location = new System.Drawing.Point(12, 75);
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Text = "Username";
            // 
            // txtSMPTUsername
            // 
            this.txtSMPTUsername.Location = new System.Drawing.Point(130, 72);
            this.txtSMPTUsername.Name = "txtSMPTUsername";
            this.txtSMPTUsername.Size = new System.Drawing.Size(220, 24);
            // 
            // amin8Label3
            // 
            this.amin8Label3.Location = new System.Drawing.Point(12, 105);
            this.amin8Label3.Name = "amin8Label3";
            this.amin8Label3.Text = "Password";
            // 
            // txtSMPTPassword
            // 
            this.txtSMPTPassword.Location = new System.Drawing.Point(130, 102);
            this.txtSMPTPassword.Name = "txtSMPTPassword";
            this.txtSMPTPassword.Size = new System.Drawing.Size(220, 24);
            // 
            // amin8Label4
            // 
            this.amin8Label4.Location = new System.Drawing.Point(12, 135);
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label4.Text = "Retype Password";
            // 
            // txtSMPTPasswordRetype
            // 
            this.txtSMPTPasswordRetype.Location = new System.Drawing.Point(130, 132);
            this.txtSMPTPasswordRetype.Name = "txtSMPTPasswordRetype";
            this.txtSMPTPasswordRetype.Size = new System.Drawing.Size(220, 24);
            // 
            // frmSettingEmail
            // 
            this.ClientSize = new System.Drawing.Size(380, 230);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "frmSettingEmail";
            this.Load += new System.EventHandler(this.frmCall_Load);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.pnlAl.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
