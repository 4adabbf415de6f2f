namespace Elsanex
{
    partial class Current_PriceRoozanehOlgo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.table = new UserControls.UCTableLayoutPanel();
            this.laCodeKala = new UserControls.UCLabel();
            this.txtCodeKala = new Amin8TextBox();
            this.labNameKala = new UserControls.UCLabel();
            this.laPriceKharid = new UserControls.UCLabel();
            this.txtPriceKharid = new Amin8TextBox();
            this.laPriceForosh = new UserControls.UCLabel();
            this.txtPriceForosh = new Amin8TextBox();
            this.btnOK = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.table.SuspendLayout();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.ColumnCount = 3;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.Controls.Add(this.laCodeKala, 0, 0);
            this.table.Controls.Add(this.txtCodeKala, 1, 0);
            this.table.Controls.Add(this.labNameKala, 2, 0);
            this.table.Controls.Add(this.laPriceKharid, 0, 1);
            this.table.Controls.Add(this.txtPriceKharid, 1, 1);
            this.table.Controls.Add(this.laPriceForosh, 0, 2);
            this.table.Controls.Add(this.txtPriceForosh, 1, 2);
            this.table.Controls.Add(this.btnOK, 1, 3);
            this.table.Controls.Add(this.btnCancel, 2, 3);
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.Name = "table";
            this.table.RowCount = 4;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            // 
            // laCodeKala
            // 
            this.laCodeKala.Name = "laCodeKala";
            this.laCodeKala.Text = "کد کالا";
            // 
            // txtCodeKala
            // 
            this.txtCodeKala.Name = "txtCodeKala";
            this.txtCodeKala.TabIndex = 0;
            this.txtCodeKala.Leave += new System.EventHandler(this.txtCodeKala_Leave);
            // 
            // labNameKala
            // 
            this.labNameKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameKala.Name = "labNameKala";
            // 
            // laPriceKharid
            // 
            this.laPriceKharid.Name = "laPriceKharid";
            this.laPriceKharid.Text = "قیمت خرید";
            // 
            // txtPriceKharid
            // 
            this.txtPriceKharid.Name = "txtPriceKharid";
            this.txtPriceKharid.TabIndex = 1;
            // 
            // laPriceForosh
            // 
            this.laPriceForosh.Name = "laPriceForosh";
            this.laPriceForosh.Text = "قیمت فروش";
            // 
            // txtPriceForosh
            // 
            this.txtPriceForosh.Name = "txtPriceForosh";
            this.txtPriceForosh.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            // 
            // Current_PriceRoozanehOlgo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 140);
            this.Controls.Add(this.table);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Current_PriceRoozanehOlgo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.table.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private UserControls.UCTableLayoutPanel table;
        private UserControls.UCLabel laCodeKala;
        private Amin8TextBox txtCodeKala;
        private UserControls.UCLabel labNameKala;
        private UserControls.UCLabel laPriceKharid;
        private Amin8TextBox txtPriceKharid;
        private UserControls.UCLabel laPriceForosh;
        private Amin8TextBox txtPriceForosh;
        private UserControls.UCButton btnOK;
        private UserControls.UCButton btnCancel;
    }
}
