namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    partial class frmAddEditClienteleClubSimple
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblGroupID;
        private UserControls.UCLabel lblMobile1;
        private UserControls.UCLabel lblOnvanHesab;
        private Fennotro8TextBox txtGroupID;
        private Fennotro8TextBox txtMobile1;
        private Fennotro8TextBox txtOnvanHesab;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private UserControls.UCButton btnSabt;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnRad;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblGroupID = new UserControls.UCLabel();
            this.lblMobile1 = new UserControls.UCLabel();
            this.lblOnvanHesab = new UserControls.UCLabel();
            this.txtGroupID = new Fennotro8TextBox();
            this.txtMobile1 = new Fennotro8TextBox();
            this.txtOnvanHesab = new Fennotro8TextBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSabt = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblGroupID, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtGroupID, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblOnvanHesab, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtOnvanHesab, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMobile1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMobile1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.pnlButtons, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labels
            // 
            this.lblGroupID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupID.Name = "lblGroupID";
            this.lblGroupID.Text = "کد گروه";
            this.lblOnvanHesab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOnvanHesab.Name = "lblOnvanHesab";
            this.lblOnvanHesab.Text = "نام مشتری";
            this.lblMobile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMobile1.Name = "lblMobile1";
            this.lblMobile1.Text = "شماره همراه";
            // 
            // txtGroupID
            // 
            this.txtGroupID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGroupID_KeyDown);
            this.txtGroupID.Leave += new System.EventHandler(this.txtGroupID_Leave);
            // 
            // txtOnvanHesab
            // 
            this.txtOnvanHesab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOnvanHesab.Name = "txtOnvanHesab";
            // 
            // txtMobile1
            // 
            this.txtMobile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobile1.Name = "txtMobile1";
            this.txtMobile1.Leave += new System.EventHandler(this.txtMobile1_Leave);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSabt);
            this.pnlButtons.Controls.Add(this.btnEslah);
            this.pnlButtons.Controls.Add(this.btnRad);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // buttons
            // 
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Size = new System.Drawing.Size(90, 28);
            this.btnSabt.Text = "ثبت";
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Size = new System.Drawing.Size(90, 28);
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            this.btnRad.Name = "btnRad";
            this.btnRad.Size = new System.Drawing.Size(90, 28);
            this.btnRad.Text = "انصراف";
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // frmAddEditClienteleClubSimple
            // 
            this.ClientSize = new System.Drawing.Size(420, 170);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmAddEditClienteleClubSimple";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "عضویت در باشگاه مشتریان";
            this.pnlButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
