namespace Elsanex
{
    partial class frmSMSUserInfo
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.amin8Label9 = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.amin8Label3 = new UserControls.UCLabel();
            this.LabFullName = new UserControls.UCLabel();
            this.LabMobile = new UserControls.UCLabel();
            this.LabEmail = new UserControls.UCLabel();
            this.LabCash = new UserControls.UCLabel();
            this.btnRad = new UserControls.UCButton();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 4;
            for (int i = 0; i < 4; i++)
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.amin8Label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LabFullName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabMobile, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.LabEmail, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.LabCash, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labels
            // 
            this.amin8Label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8Label9.Name = "amin8Label9";
            this.amin8Label9.Text = "نام و نام خانوادگی";
            this.amin8Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "شماره همراه";
            this.amin8Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Text = "پست الکترونیک";
            this.amin8Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8Label3.Name = "amin8Label3";
            this.amin8Label3.Text = "اعتبار";
            this.LabFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabFullName.Name = "LabFullName";
            this.LabMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabMobile.Name = "LabMobile";
            this.LabEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabEmail.Name = "LabEmail";
            this.LabCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabCash.Name = "LabCash";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRad);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 36;
            this.panel1.Name = "panel1";
            // 
            // btnRad
            // 
            this.btnRad.Location = new System.Drawing.Point(6, 4);
            this.btnRad.Name = "btnRad";
            this.btnRad.Size = new System.Drawing.Size(120, 28);
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.panel1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // frmSMSUserInfo
            // 
            this.ClientSize = new System.Drawing.Size(380, 170);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "frmSMSUserInfo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "اطلاعات کاربر پیامک";
            this.Shown += new System.EventHandler(this.frmSMSUserInfo_Shown);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
