namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    partial class frmRemoveCustomerInClub
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCLabel UCLabelTitel1;
        private UserControls.NewUCGroupPanel fennotro8GroupPanel1;
        private System.Windows.Forms.Panel pnlTop;
        private UserControls.UCLabel lblGroupID;
        private Fennotro8TextBox txtGroupID;
        private NewFennotro8DataGridView fennotro8DataGridView1;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private UserControls.UCButton fennotro8Button1;
        private UserControls.UCButton fennotro8Button3;
        private UserControls.UCButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UCLabelTitel1 = new UserControls.UCLabel();
            this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblGroupID = new UserControls.UCLabel();
            this.txtGroupID = new Fennotro8TextBox();
            this.fennotro8DataGridView1 = new NewFennotro8DataGridView();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.fennotro8Button1 = new UserControls.UCButton();
            this.fennotro8Button3 = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.fennotro8GroupPanel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fennotro8DataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // UCLabelTitel1
            // 
            this.UCLabelTitel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.UCLabelTitel1.Name = "UCLabelTitel1";
            this.UCLabelTitel1.Size = new System.Drawing.Size(640, 30);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtGroupID);
            this.pnlTop.Controls.Add(this.lblGroupID);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(640, 32);
            this.lblGroupID.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblGroupID.Name = "lblGroupID";
            this.lblGroupID.Size = new System.Drawing.Size(90, 32);
            this.lblGroupID.Text = "کد گروه";
            this.txtGroupID.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.Size = new System.Drawing.Size(120, 26);
            // 
            // fennotro8DataGridView1
            // 
            this.fennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8DataGridView1.Name = "fennotro8DataGridView1";
            // 
            // fennotro8GroupPanel1
            // 
            this.fennotro8GroupPanel1.Controls.Add(this.fennotro8DataGridView1);
            this.fennotro8GroupPanel1.Controls.Add(this.pnlTop);
            this.fennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8GroupPanel1.Name = "fennotro8GroupPanel1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.fennotro8Button3);
            this.pnlButtons.Controls.Add(this.fennotro8Button1);
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(640, 36);
            this.fennotro8Button3.Name = "fennotro8Button3";
            this.fennotro8Button3.Size = new System.Drawing.Size(90, 28);
            this.fennotro8Button3.Text = "حذف";
            this.fennotro8Button3.Click += new System.EventHandler(this.BtnSave_Click);
            this.fennotro8Button1.Name = "fennotro8Button1";
            this.fennotro8Button1.Size = new System.Drawing.Size(90, 28);
            this.fennotro8Button1.Text = "اصلاح";
            this.fennotro8Button1.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 28);
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmRemoveCustomerInClub
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.fennotro8GroupPanel1);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.UCLabelTitel1);
            this.Name = "frmRemoveCustomerInClub";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "حذف مشتری از باشگاه مشتریان";
            this.Load += new System.EventHandler(this.frmRemoveCustomerInClub_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fennotro8DataGridView1)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.fennotro8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
