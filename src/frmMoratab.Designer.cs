namespace Elsanex
{
    partial class frmMoratab
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn1 = new UserControls.UCButton();
            this.btn2 = new UserControls.UCButton();
            this.btn3 = new UserControls.UCButton();
            this.SuspendLayout();
            this.btn1.Location = new System.Drawing.Point(200, 12);
            this.btn1.Size = new System.Drawing.Size(80, 28);
            this.btn1.Name = "btn1";
            this.btn1.TabIndex = 0;
            this.btn1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btn1_KeyPress);
            this.btn2.Location = new System.Drawing.Point(110, 12);
            this.btn2.Size = new System.Drawing.Size(80, 28);
            this.btn2.Name = "btn2";
            this.btn2.TabIndex = 1;
            this.btn3.Location = new System.Drawing.Point(20, 12);
            this.btn3.Size = new System.Drawing.Size(80, 28);
            this.btn3.Name = "btn3";
            this.btn3.TabIndex = 2;
            this.ClientSize = new System.Drawing.Size(300, 52);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn3);
            this.KeyPreview = true;
            this.Name = "frmMoratab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmMoratab_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMoratab_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMoratab_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMoratab_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
