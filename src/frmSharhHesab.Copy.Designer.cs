namespace Elsanex
{
    partial class frmSharhHesab
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.txtSharh = new System.Windows.Forms.TextBox();
            this.btnSabt = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSharh);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(8);
            this.groupBox1.Size = new System.Drawing.Size(360, 150);
            this.groupBox1.TabIndex = 0;
            // 
            // txtSharh
            // 
            this.txtSharh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSharh.Location = new System.Drawing.Point(8, 8);
            this.txtSharh.Multiline = true;
            this.txtSharh.Name = "txtSharh";
            this.txtSharh.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSharh.Size = new System.Drawing.Size(344, 134);
            this.txtSharh.TabIndex = 0;
            // 
            // btnSabt
            // 
            this.btnSabt.Location = new System.Drawing.Point(297, 170);
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Size = new System.Drawing.Size(75, 30);
            this.btnSabt.TabIndex = 1;
            this.btnSabt.Text = "ثبت";
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            // 
            // btnRad
            // 
            this.btnRad.Location = new System.Drawing.Point(216, 170);
            this.btnRad.Name = "btnRad";
            this.btnRad.Size = new System.Drawing.Size(75, 30);
            this.btnRad.TabIndex = 2;
            this.btnRad.Text = "انصراف";
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // frmSharhHesab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 211);
            this.Controls.Add(this.btnRad);
            this.Controls.Add(this.btnSabt);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmSharhHesab";
            this.Text = "شرح حساب";
            this.Load += new System.EventHandler(this.frmSharhHesab_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.NewUCGroupPanel groupBox1;
        private UserControls.UCButton btnSabt;
        private UserControls.UCButton btnRad;
        private System.Windows.Forms.TextBox txtSharh;
    }
}
