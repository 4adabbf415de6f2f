namespace Elsanex
{
    partial class Amin8LevelAfloat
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.txtLevel3 = new Elsanex.Amin8TextBox();
            this.labLevel3 = new UserControls.UCLabel();
            this.txtLevel1 = new Elsanex.Amin8TextBox();
            this.labLevel1 = new UserControls.UCLabel();
            this.labNameLevel1 = new UserControls.UCLabel();
            this.txtLevel2 = new Elsanex.Amin8TextBox();
            this.labLevel2 = new UserControls.UCLabel();
            this.labNameLevel2 = new UserControls.UCLabel();
            this.labNameLevel3 = new UserControls.UCLabel();
            this.tLPanelLevelAfloat.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLPanelLevelAfloat
            // 
            this.tLPanelLevelAfloat.ColumnCount = 2;
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tLPanelLevelAfloat.ConcatChild = true;
            this.tLPanelLevelAfloat.Controls.Add(this.txtLevel3, 1, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel3, 0, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.txtLevel1, 1, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel1, 0, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.labNameLevel1, 1, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.txtLevel2, 1, 3);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel2, 0, 3);
            this.tLPanelLevelAfloat.Controls.Add(this.labNameLevel2, 1, 4);
            this.tLPanelLevelAfloat.Controls.Add(this.labNameLevel3, 1, 5);
            this.tLPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanelLevelAfloat.Location = new System.Drawing.Point(0, 0);
            this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            this.tLPanelLevelAfloat.Padding = new System.Windows.Forms.Padding(3);
            this.tLPanelLevelAfloat.RowCount = 6;
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tLPanelLevelAfloat.Size = new System.Drawing.Size(272, 242);
            this.tLPanelLevelAfloat.TabIndex = 0;
            // 
            // txtLevel3
            // 
            this.txtLevel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLevel3.CaseSensitive = false;
            this.txtLevel3.ColorChangeAfterLeave = false;
            this.txtLevel3.cPersianYe = false;
            this.txtLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLevel3.DoNotSelectTextWhenFocused = true;
            this.txtLevel3.Location = new System.Drawing.Point(96, 86);
            this.txtLevel3.MaskIsCustomLogical = true;
            this.txtLevel3.MaskMode = false;
            this.txtLevel3.Max = 9.2233720368547758E+18D;
            this.txtLevel3.Min = -9.2233720368547758E+18D;
            this.txtLevel3.Name = "txtLevel3";
            this.txtLevel3.NameKeyColumn = "";
            this.txtLevel3.nCodeType = ((byte)(100));
            this.txtLevel3.NTLBinding = null;
            this.txtLevel3.nullable = true;
            this.txtLevel3.nValueData = null;
            this.txtLevel3.removingkey = null;
            this.txtLevel3.Size = new System.Drawing.Size(173, 28);
            this.txtLevel3.TabIndex = 4;
            this.txtLevel3.txtBindingContext = null;
            this.txtLevel3.UpCase = false;
            this.txtLevel3.Leave += new System.EventHandler(this.txtLevel3_Leave);
            // 
            // labLevel3
            // 
            this.labLevel3.BackColor = System.Drawing.Color.Transparent;
            this.labLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLevel3.Font = new System.Drawing.Font("B Compset", 8F);
            this.labLevel3.Location = new System.Drawing.Point(6, 77);
            this.labLevel3.Name = "labLevel3";
            this.labLevel3.Size = new System.Drawing.Size(87, 45);
            this.labLevel3.TabIndex = 5;
            this.labLevel3.Text = "کد سطح سوم :";
            this.labLevel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLevel1
            // 
            this.txtLevel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLevel1.CaseSensitive = false;
            this.txtLevel1.ColorChangeAfterLeave = false;
            this.txtLevel1.cPersianYe = false;
            this.txtLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLevel1.DoNotSelectTextWhenFocused = true;
            this.txtLevel1.Location = new System.Drawing.Point(96, 7);
            this.txtLevel1.MaskIsCustomLogical = true;
            this.txtLevel1.MaskMode = false;
            this.txtLevel1.Max = 9.2233720368547758E+18D;
            this.txtLevel1.Min = -9.2233720368547758E+18D;
            this.txtLevel1.Name = "txtLevel1";
            this.txtLevel1.NameKeyColumn = "";
            this.txtLevel1.nCodeType = ((byte)(100));
            this.txtLevel1.NTLBinding = null;
            this.txtLevel1.nullable = true;
            this.txtLevel1.nValueData = null;
            this.txtLevel1.removingkey = null;
            this.txtLevel1.Size = new System.Drawing.Size(173, 28);
            this.txtLevel1.TabIndex = 0;
            this.txtLevel1.txtBindingContext = null;
            this.txtLevel1.UpCase = false;
            this.txtLevel1.Leave += new System.EventHandler(this.txtLevel1_Leave);
            // 
            // labLevel1
            // 
            this.labLevel1.BackColor = System.Drawing.Color.Transparent;
            this.labLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLevel1.Font = new System.Drawing.Font("B Compset", 8F);
            this.labLevel1.Location = new System.Drawing.Point(6, 3);
            this.labLevel1.Name = "labLevel1";
            this.labLevel1.Size = new System.Drawing.Size(87, 39);
            this.labLevel1.TabIndex = 3;
            this.labLevel1.Text = "کد سطح اصلی :";
            this.labLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labNameLevel1
            // 
            this.labNameLevel1.BackColor = System.Drawing.Color.Transparent;
            this.labNameLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameLevel1.Font = new System.Drawing.Font("B Nazanin", 10F);
            this.labNameLevel1.Location = new System.Drawing.Point(96, 40);
            this.labNameLevel1.Name = "labNameLevel1";
            this.labNameLevel1.Size = new System.Drawing.Size(173, 34);
            this.labNameLevel1.TabIndex = 0;
            this.labNameLevel1.Text = "...";
            this.labNameLevel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLevel2
            // 
            this.txtLevel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLevel2.CaseSensitive = false;
            this.txtLevel2.ColorChangeAfterLeave = false;
            this.txtLevel2.cPersianYe = false;
            this.txtLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLevel2.DoNotSelectTextWhenFocused = true;
            this.txtLevel2.Location = new System.Drawing.Point(96, 125);
            this.txtLevel2.MaskIsCustomLogical = true;
            this.txtLevel2.MaskMode = false;
            this.txtLevel2.Max = 9.2233720368547758E+18D;
            this.txtLevel2.Min = -9.2233720368547758E+18D;
            this.txtLevel2.Name = "txtLevel2";
            this.txtLevel2.NameKeyColumn = "";
            this.txtLevel2.nCodeType = ((byte)(100));
            this.txtLevel2.NTLBinding = null;
            this.txtLevel2.nullable = true;
            this.txtLevel2.nValueData = null;
            this.txtLevel2.removingkey = null;
            this.txtLevel2.Size = new System.Drawing.Size(173, 28);
            this.txtLevel2.TabIndex = 2;
            this.txtLevel2.txtBindingContext = null;
            this.txtLevel2.UpCase = false;
            this.txtLevel2.Leave += new System.EventHandler(this.txtLevel2_Leave);
            // 
            // labLevel2
            // 
            this.labLevel2.BackColor = System.Drawing.Color.Transparent;
            this.labLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLevel2.Font = new System.Drawing.Font("B Compset", 8F);
            this.labLevel2.Location = new System.Drawing.Point(6, 116);
            this.labLevel2.Name = "labLevel2";
            this.labLevel2.Size = new System.Drawing.Size(87, 39);
            this.labLevel2.TabIndex = 1;
            this.labLevel2.Text = "کد سطح دوم :";
            this.labLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labNameLevel2
            // 
            this.labNameLevel2.BackColor = System.Drawing.Color.Transparent;
            this.labNameLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameLevel2.Font = new System.Drawing.Font("B Nazanin", 10F);
            this.labNameLevel2.Location = new System.Drawing.Point(96, 159);
            this.labNameLevel2.Name = "labNameLevel2";
            this.labNameLevel2.Size = new System.Drawing.Size(173, 34);
            this.labNameLevel2.TabIndex = 3;
            this.labNameLevel2.Text = "...";
            this.labNameLevel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labNameLevel3
            // 
            this.labNameLevel3.BackColor = System.Drawing.Color.Transparent;
            this.labNameLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameLevel3.Font = new System.Drawing.Font("B Nazanin", 10F);
            this.labNameLevel3.Location = new System.Drawing.Point(96, 196);
            this.labNameLevel3.Name = "labNameLevel3";
            this.labNameLevel3.Size = new System.Drawing.Size(173, 34);
            this.labNameLevel3.TabIndex = 1;
            this.labNameLevel3.Text = "...";
            this.labNameLevel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Amin8LevelAfloat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tLPanelLevelAfloat);
            this.Margin = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.Name = "Amin8LevelAfloat";
            this.Size = new System.Drawing.Size(272, 242);
            this.tLPanelLevelAfloat.ResumeLayout(false);
            this.tLPanelLevelAfloat.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Amin8TextBox txtLevel3;
        private Amin8TextBox txtLevel1;
        private UserControls.UCLabel labLevel2;
        private Amin8TextBox txtLevel2;
        private UserControls.UCLabel labNameLevel1;
        private UserControls.UCLabel labLevel1;
        private UserControls.UCLabel labNameLevel2;
        private UserControls.UCLabel labLevel3;
        private UserControls.UCLabel labNameLevel3;
        private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;
    }
}
