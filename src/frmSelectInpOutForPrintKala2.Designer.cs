namespace Elsanex
{
    partial class frmSelectInpOutForPrintKala2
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
            this.groupBox2 = new UserControls.NewUCGroupPanel();
            this.rdoInp = new UserControls.MyRadioButton();
            this.rdoOut = new UserControls.MyRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoInp
            // 
            this.rdoInp.Checked = true;
            this.rdoInp.Location = new System.Drawing.Point(90, 20);
            this.rdoInp.Size = new System.Drawing.Size(100, 22);
            this.rdoInp.Name = "rdoInp";
            this.rdoInp.Text = "ورودی";
            this.rdoInp.TabIndex = 0;
            // 
            // rdoOut
            // 
            this.rdoOut.Location = new System.Drawing.Point(90, 50);
            this.rdoOut.Size = new System.Drawing.Size(100, 22);
            this.rdoOut.Name = "rdoOut";
            this.rdoOut.Text = "خروجی";
            this.rdoOut.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoInp);
            this.groupBox2.Controls.Add(this.rdoOut);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // frmSelectInpOutForPrintKala2
            // 
            this.ClientSize = new System.Drawing.Size(220, 100);
            this.Controls.Add(this.panel1);
            this.Name = "frmSelectInpOutForPrintKala2";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += (s, e) => DefineKey();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
