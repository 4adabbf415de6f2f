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
            this.txtLevel3 = new Elsanex.Amin8TextBox();
            this.txtLevel1 = new Elsanex.Amin8TextBox();
            this.labLevel2 = new UserControls.UCLabel();
            this.txtLevel2 = new Elsanex.Amin8TextBox();
            this.labNameLevel1 = new UserControls.UCLabel();
            this.labLevel1 = new UserControls.UCLabel();
            this.labNameLevel2 = new UserControls.UCLabel();
            this.labLevel3 = new UserControls.UCLabel();
            this.labNameLevel3 = new UserControls.UCLabel();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.SuspendLayout();
            // 
            // txtLevel3
            // 
            this.txtLevel3.AllowPaintBackColor = false;
            this.txtLevel3.BackColor = System.Drawing.Color.White;
            this.txtLevel3.DefaultCanBeMinus = false;
            this.txtLevel3.DefaultCanBeZero = false;
            this.txtLevel3.DefaultMaxValue = ((long)(0));
            this.txtLevel3.DefaultMinValue = ((long)(9223372036854775807));
            this.txtLevel3.DivideBy = 0;
            this.txtLevel3.DontAskForFixZero = false;
            this.txtLevel3.DontSaveHistory = true;
            this.txtLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLevel3.ECanBeMinus = Utilities.YesNoEn.yes;
            this.txtLevel3.ECanBeZero = Utilities.YesNoEn.no;
            this.txtLevel3.ECompelOnHaveFocus = false;
            this.txtLevel3.ECompelOnLeave = false;
            this.txtLevel3.EDataType = Utilities.EnTextBoxDataType.Int64;
            this.txtLevel3.EFormatValue = Utilities.EnFormatValue.Empty;
            this.txtLevel3.ELostFocusMode = Utilities.EnLostFocusMode.Check;
            this.txtLevel3.EMaxValue = Utilities.EnNumericBoxMaxValue.Non;
            this.txtLevel3.EMinValue = Utilities.EnNumericBoxMinValue.Non;
            this.txtLevel3.FixZero = false;
            this.txtLevel3.FixZeroIfIsNullOrEmpty = false;
            this.txtLevel3.Hesabs = "";
            this.txtLevel3.HesabTafzilsDontGetsZeroCode = false;
            this.txtLevel3.HesabType = Utilities.EnHesabType.NotSet;
            this.txtLevel3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLevel3.KeyPressControlState = Utilities.EnKeyPressControlState.AllOff;
            this.txtLevel3.Location = new System.Drawing.Point(554, 69);
            this.txtLevel3.Margin = new System.Windows.Forms.Padding(0);
            this.txtLevel3.MaxLengthEnableEnter = -1;
            this.txtLevel3.Name = "txtLevel3";
            this.txtLevel3.OnlyAddHesabKol = Utilities.OnlyAddHesabKol.Non;
            this.txtLevel3.OnlyOneLevel = 0;
            this.txtLevel3.OnlyPositive = false;
            this.txtLevel3.OnlyTafsil = Elsanex.OnlyTafsil.Non;
            this.txtLevel3.OnlyWithLevel = 0;
            this.txtLevel3.OverWriteMode = false;
            this.txtLevel3.ProgramMode = false;
            this.txtLevel3.RemoveSeparator = false;
            this.txtLevel3.RepetPounding = false;
            this.txtLevel3.SelectAllByLoadUserControl = false;
            this.txtLevel3.SelectOnGotFocus = false;
            this.txtLevel3.SelModeSearch = 100;
            this.txtLevel3.SetByEnter = false;
            this.txtLevel3.ShowFormatValue = false;
            this.txtLevel3.Size = new System.Drawing.Size(70, 37);
            this.txtLevel3.TabIndex = 13;
            this.txtLevel3.Tag = "3";
            this.txtLevel3.Text = "0000";
            this.txtLevel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLevel3.TheFirst = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLevel3.TheLast = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLevel3.ThrowErrorMs = "";
            this.txtLevel3.ToolTipText = "";
            this.txtLevel3.Validate = Utilities.EnTextBoxValidate.NonValidate;
            this.txtLevel3.VisibleInfo = true;
            this.txtLevel3.WriterByObject = false;
            this.txtLevel3.WriterHesab = false;
            this.txtLevel3.ZFormatValue = "";
            this.txtLevel3.LostFocus += new System.EventHandler(this.txtLevel3_Leave);
            // 
            // txtLevel1
            // 
            this.txtLevel1.AllowPaintBackColor = false;
            this.txtLevel1.BackColor = System.Drawing.Color.White;
            this.txtLevel1.DefaultCanBeMinus = false;
            this.txtLevel1.DefaultCanBeZero = false;
            this.txtLevel1.DefaultMaxValue = ((long)(0));
            this.txtLevel1.DefaultMinValue = ((long)(9223372036854775807));
            this.txtLevel1.DivideBy = 0;
            this.txtLevel1.DontAskForFixZero = false;
            this.txtLevel1.DontSaveHistory = true;
            this.txtLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLevel1.ECanBeMinus = Utilities.YesNoEn.yes;
            this.txtLevel1.ECanBeZero = Utilities.YesNoEn.no;
            this.txtLevel1.ECompelOnHaveFocus = false;
            this.txtLevel1.ECompelOnLeave = false;
            this.txtLevel1.EDataType = Utilities.EnTextBoxDataType.Int64;
            this.txtLevel1.EFormatValue = Utilities.EnFormatValue.Empty;
            this.txtLevel1.ELostFocusMode = Utilities.EnLostFocusMode.Check;
            this.txtLevel1.EMaxValue = Utilities.EnNumericBoxMaxValue.Non;
            this.txtLevel1.EMinValue = Utilities.EnNumericBoxMinValue.Non;
            this.txtLevel1.FixZero = false;
            this.txtLevel1.FixZeroIfIsNullOrEmpty = false;
            this.txtLevel1.Hesabs = "";
            this.txtLevel1.HesabTafzilsDontGetsZeroCode = false;
            this.txtLevel1.HesabType = Utilities.EnHesabType.NotSet;
            this.txtLevel1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLevel1.KeyPressControlState = Utilities.EnKeyPressControlState.AllOff;
            this.txtLevel1.Location = new System.Drawing.Point(554, 21);
            this.txtLevel1.Margin = new System.Windows.Forms.Padding(0);
            this.txtLevel1.MaxLengthEnableEnter = -1;
            this.txtLevel1.Name = "txtLevel1";
            this.txtLevel1.OnlyAddHesabKol = Utilities.OnlyAddHesabKol.Non;
            this.txtLevel1.OnlyOneLevel = 0;
            this.txtLevel1.OnlyPositive = false;
            this.txtLevel1.OnlyTafsil = Elsanex.OnlyTafsil.Non;
            this.txtLevel1.OnlyWithLevel = 0;
            this.txtLevel1.OverWriteMode = false;
            this.txtLevel1.ProgramMode = false;
            this.txtLevel1.RemoveSeparator = false;
            this.txtLevel1.RepetPounding = false;
            this.txtLevel1.SelectAllByLoadUserControl = false;
            this.txtLevel1.SelectOnGotFocus = false;
            this.txtLevel1.SelModeSearch = 100;
            this.txtLevel1.SetByEnter = false;
            this.txtLevel1.ShowFormatValue = false;
            this.txtLevel1.Size = new System.Drawing.Size(70, 37);
            this.txtLevel1.TabIndex = 3;
            this.txtLevel1.Tag = "1";
            this.txtLevel1.Text = "0000";
            this.txtLevel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLevel1.TheFirst = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLevel1.TheLast = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLevel1.ThrowErrorMs = "";
            this.txtLevel1.ToolTipText = "";
            this.txtLevel1.Validate = Utilities.EnTextBoxValidate.NonValidate;
            this.txtLevel1.VisibleInfo = true;
            this.txtLevel1.WriterByObject = false;
            this.txtLevel1.WriterHesab = false;
            this.txtLevel1.ZFormatValue = "";
            this.txtLevel1.LostFocus += new System.EventHandler(this.txtLevel1_Leave);
            // 
            // labLevel2
            // 
            this.labLevel2.AutoSize = true;
            this.labLevel2.BackColor = System.Drawing.Color.Transparent;
            this.labLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLevel2.ForeColor = System.Drawing.Color.Black;
            this.labLevel2.Location = new System.Drawing.Point(525, 73);
            this.labLevel2.Name = "labLevel2";
            this.labLevel2.Size = new System.Drawing.Size(53, 17);
            this.labLevel2.TabIndex = 7;
            this.labLevel2.Tag = "2";
            this.labLevel2.Text = "کد سطح 2  :";
            this.labLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLevel2
            // 
            this.txtLevel2.AllowPaintBackColor = false;
            this.txtLevel2.BackColor = System.Drawing.Color.White;
            this.txtLevel2.DefaultCanBeMinus = false;
            this.txtLevel2.DefaultCanBeZero = false;
            this.txtLevel2.DefaultMaxValue = ((long)(0));
            this.txtLevel2.DefaultMinValue = ((long)(9223372036854775807));
            this.txtLevel2.DivideBy = 0;
            this.txtLevel2.DontAskForFixZero = false;
            this.txtLevel2.DontSaveHistory = true;
            this.txtLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLevel2.ECanBeMinus = Utilities.YesNoEn.yes;
            this.txtLevel2.ECanBeZero = Utilities.YesNoEn.no;
            this.txtLevel2.ECompelOnHaveFocus = false;
            this.txtLevel2.ECompelOnLeave = false;
            this.txtLevel2.EDataType = Utilities.EnTextBoxDataType.Int64;
            this.txtLevel2.EFormatValue = Utilities.EnFormatValue.Empty;
            this.txtLevel2.ELostFocusMode = Utilities.EnLostFocusMode.Check;
            this.txtLevel2.EMaxValue = Utilities.EnNumericBoxMaxValue.Non;
            this.txtLevel2.EMinValue = Utilities.EnNumericBoxMinValue.Non;
            this.txtLevel2.FixZero = false;
            this.txtLevel2.FixZeroIfIsNullOrEmpty = false;
            this.txtLevel2.Hesabs = "";
            this.txtLevel2.HesabTafzilsDontGetsZeroCode = false;
            this.txtLevel2.HesabType = Utilities.EnHesabType.NotSet;
            this.txtLevel2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLevel2.KeyPressControlState = Utilities.EnKeyPressControlState.AllOff;
            this.txtLevel2.Location = new System.Drawing.Point(554, 65);
            this.txtLevel2.Margin = new System.Windows.Forms.Padding(0);
            this.txtLevel2.MaxLengthEnableEnter = -1;
            this.txtLevel2.Name = "txtLevel2";
            this.txtLevel2.OnlyAddHesabKol = Utilities.OnlyAddHesabKol.Non;
            this.txtLevel2.OnlyOneLevel = 0;
            this.txtLevel2.OnlyPositive = false;
            this.txtLevel2.OnlyTafsil = Elsanex.OnlyTafsil.Non;
            this.txtLevel2.OnlyWithLevel = 0;
            this.txtLevel2.OverWriteMode = false;
            this.txtLevel2.ProgramMode = false;
            this.txtLevel2.RemoveSeparator = false;
            this.txtLevel2.RepetPounding = false;
            this.txtLevel2.SelectAllByLoadUserControl = false;
            this.txtLevel2.SelectOnGotFocus = false;
            this.txtLevel2.SelModeSearch = 100;
            this.txtLevel2.SetByEnter = false;
            this.txtLevel2.ShowFormatValue = false;
            this.txtLevel2.Size = new System.Drawing.Size(70, 37);
            this.txtLevel2.TabIndex = 8;
            this.txtLevel2.Tag = "2";
            this.txtLevel2.Text = "0000";
            this.txtLevel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLevel2.TheFirst = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLevel2.TheLast = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLevel2.ThrowErrorMs = "";
            this.txtLevel2.ToolTipText = "";
            this.txtLevel2.Validate = Utilities.EnTextBoxValidate.NonValidate;
            this.txtLevel2.VisibleInfo = true;
            this.txtLevel2.WriterByObject = false;
            this.txtLevel2.WriterHesab = false;
            this.txtLevel2.ZFormatValue = "";
            this.txtLevel2.LostFocus += new System.EventHandler(this.txtLevel2_Leave);
            // 
            // labNameLevel1
            // 
            this.labNameLevel1.AutoSize = true;
            this.labNameLevel1.BackColor = System.Drawing.Color.Transparent;
            this.labNameLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameLevel1.ForeColor = System.Drawing.Color.Black;
            this.labNameLevel1.Location = new System.Drawing.Point(306, 25);
            this.labNameLevel1.Name = "labNameLevel1";
            this.labNameLevel1.Size = new System.Drawing.Size(237, 37);
            this.labNameLevel1.TabIndex = 6;
            this.labNameLevel1.Tag = "1";
            this.labNameLevel1.Text = "...";
            this.labNameLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLevel1
            // 
            this.labLevel1.AutoSize = true;
            this.labLevel1.BackColor = System.Drawing.Color.Transparent;
            this.labLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLevel1.ForeColor = System.Drawing.Color.Black;
            this.labLevel1.Location = new System.Drawing.Point(525, 25);
            this.labLevel1.Name = "labLevel1";
            this.labLevel1.Size = new System.Drawing.Size(53, 17);
            this.labLevel1.TabIndex = 7;
            this.labLevel1.Tag = "1";
            this.labLevel1.Text = "کد سطح 1  :";
            this.labLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNameLevel2
            // 
            this.labNameLevel2.AutoSize = true;
            this.labNameLevel2.BackColor = System.Drawing.Color.Transparent;
            this.labNameLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameLevel2.ForeColor = System.Drawing.Color.Black;
            this.labNameLevel2.Location = new System.Drawing.Point(306, 65);
            this.labNameLevel2.Name = "labNameLevel2";
            this.labNameLevel2.Size = new System.Drawing.Size(237, 37);
            this.labNameLevel2.TabIndex = 9;
            this.labNameLevel2.Tag = "2";
            this.labNameLevel2.Text = "...";
            this.labNameLevel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLevel3
            // 
            this.labLevel3.AutoSize = true;
            this.labLevel3.BackColor = System.Drawing.Color.Transparent;
            this.labLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labLevel3.ForeColor = System.Drawing.Color.Black;
            this.labLevel3.Location = new System.Drawing.Point(525, 113);
            this.labLevel3.Name = "labLevel3";
            this.labLevel3.Size = new System.Drawing.Size(53, 17);
            this.labLevel3.TabIndex = 10;
            this.labLevel3.Tag = "3";
            this.labLevel3.Text = "کد سطح 3  :";
            this.labLevel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNameLevel3
            // 
            this.labNameLevel3.AutoSize = true;
            this.labNameLevel3.BackColor = System.Drawing.Color.Transparent;
            this.labNameLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNameLevel3.ForeColor = System.Drawing.Color.Black;
            this.labNameLevel3.Location = new System.Drawing.Point(306, 105);
            this.labNameLevel3.Name = "labNameLevel3";
            this.labNameLevel3.Size = new System.Drawing.Size(237, 37);
            this.labNameLevel3.TabIndex = 12;
            this.labNameLevel3.Tag = "3";
            this.labNameLevel3.Text = "...";
            this.labNameLevel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tLPanelLevelAfloat
            // 
            this.tLPanelLevelAfloat.AutoSize = true;
            this.tLPanelLevelAfloat.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tLPanelLevelAfloat.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tLPanelLevelAfloat.BorderHeight1 = 1F;
            this.tLPanelLevelAfloat.BorderHeight2 = 1F;
            this.tLPanelLevelAfloat.BorderWidth1 = 1F;
            this.tLPanelLevelAfloat.BorderWidth2 = 1F;
            this.tLPanelLevelAfloat.ColumnCount = 4;
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel1, 0, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.labNameLevel1, 2, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.txtLevel1, 3, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel2, 0, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.labNameLevel2, 2, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.txtLevel2, 3, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel3, 0, 3);
            this.tLPanelLevelAfloat.Controls.Add(this.labNameLevel3, 2, 3);
            this.tLPanelLevelAfloat.Controls.Add(this.txtLevel3, 3, 3);
            this.tLPanelLevelAfloat.CornerRadius = 50;
            this.tLPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanelLevelAfloat.GradientStyle = UserControls.TabGradientStyle.Vertical;
            this.tLPanelLevelAfloat.GradientWidth = 50;
            this.tLPanelLevelAfloat.Location = new System.Drawing.Point(0, 0);
            this.tLPanelLevelAfloat.Margin = new System.Windows.Forms.Padding(0);
            this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            this.tLPanelLevelAfloat.RowCount = 4;
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tLPanelLevelAfloat.ShowBorder = false;
            this.tLPanelLevelAfloat.Size = new System.Drawing.Size(638, 170);
            this.tLPanelLevelAfloat.TabIndex = 13;
            // 
            // Amin8LevelAfloat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tLPanelLevelAfloat);
            this.Name = "Amin8LevelAfloat";
            this.Size = new System.Drawing.Size(638, 170);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Amin8TextBox txtLevel3;
        public Amin8TextBox txtLevel1;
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
