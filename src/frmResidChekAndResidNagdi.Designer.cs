namespace Elsanex
{
    partial class frmResidChekAndResidNagdi
    {
        /// <summary>Show: the dates are taken and the dialog closes for its caller to read them.</summary>
        private void DoEnter()
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox3 = new UserControls.NewUCGroupPanel();
            this.label6 = new UserControls.UCLabel();
            this.label7 = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.txtTaTarikh = new Amin8TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnShow = new UserControls.UCButton();
            this.BtnExit = new UserControls.UCButton();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(200, 20);
            this.label6.Size = new System.Drawing.Size(60, 22);
            this.label6.Name = "label6";
            this.label6.Text = "از تاریخ";
            // 
            // txtAzTarikh
            // 
            this.txtAzTarikh.Location = new System.Drawing.Point(80, 20);
            this.txtAzTarikh.Size = new System.Drawing.Size(110, 22);
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtAzTarikh.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(200, 52);
            this.label7.Size = new System.Drawing.Size(60, 22);
            this.label7.Name = "label7";
            this.label7.Text = "تا تاریخ";
            // 
            // txtTaTarikh
            // 
            this.txtTaTarikh.Location = new System.Drawing.Point(80, 52);
            this.txtTaTarikh.Size = new System.Drawing.Size(110, 22);
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtAzTarikh);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtTaTarikh);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(150, 6);
            this.btnShow.Size = new System.Drawing.Size(80, 28);
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "نمایش";
            this.btnShow.TabIndex = 2;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Location = new System.Drawing.Point(60, 6);
            this.BtnExit.Size = new System.Drawing.Size(80, 28);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Text = "خروج";
            this.BtnExit.TabIndex = 3;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.BtnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // frmResidChekAndResidNagdi
            // 
            this.ClientSize = new System.Drawing.Size(290, 130);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmResidChekAndResidNagdi";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmResidChekAndResidNagdi_Load);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
