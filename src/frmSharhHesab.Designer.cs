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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSharhHesab));
            this.txtSharh = new System.Windows.Forms.TextBox();
            this.btnSabt = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.groupBox1 = new UserControls.NewUCGroupPanel(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSharh
            // 
            resources.ApplyResources(this.txtSharh, "txtSharh");
            this.txtSharh.Multiline = true;
            this.txtSharh.Name = "txtSharh";
            // 
            // btnSabt
            // 
            resources.ApplyResources(this.btnSabt, "btnSabt");
            this.btnSabt.GradientStyle = UserControls.TabGradientStyle.Vertical;
            this.btnSabt.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.UseVisualStyleBackColor = true;
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            // 
            // btnRad
            // 
            resources.ApplyResources(this.btnRad, "btnRad");
            this.btnRad.GradientStyle = UserControls.TabGradientStyle.Vertical;
            this.btnRad.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.btnRad.Name = "btnRad";
            this.btnRad.UseVisualStyleBackColor = true;
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.groupBox1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.groupBox1.BorderWidth = 1F;
            this.groupBox1.CenterPointOffset = ((System.Drawing.PointF)(resources.GetObject("groupBox1.CenterPointOffset")));
            this.groupBox1.CornerRadius = 5;
            this.groupBox1.Controls.Add(this.btnSabt);
            this.groupBox1.Controls.Add(this.btnRad);
            this.groupBox1.Controls.Add(this.txtSharh);
            this.groupBox1.Focus1Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.groupBox1.Focus2Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(136)))), ((int)(((byte)(0)))), ((int)(((byte)(136)))));
            this.groupBox1.ForeColor = System.Drawing.Color.Teal;
            this.groupBox1.GradientAngle = 50;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Image = null;
            this.groupBox1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.InnerBorderColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.InnerBorderWidth = 1F;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.PaintGroupBox = false;
            this.groupBox1.RoundCorners = 10;
            this.groupBox1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupBox1.ShadowControl = false;
            this.groupBox1.ShadowOffset = 2F;
            this.groupBox1.ShadowThickNess = 2F;
            this.groupBox1.ShowDivider = true;
            this.groupBox1.ShowText = true;
            this.groupBox1.ShowTextBackground = true;
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TextBackColor = System.Drawing.Color.White;
            this.groupBox1.TextLineAlignment = Janus.Windows.GridEX.LineAlignment.Center;
            this.groupBox1.TextLineColor = System.Drawing.Color.SkyBlue;
            this.groupBox1.TextLinePosition = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Zoom = 0;
            // 
            // frmSharhHesab
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSharhHesab";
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
