namespace Elsanex
{
    partial class frmAddHesabKol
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
            this.laCodeHesab = new UserControls.UCLabel();
            this.labOnvanLevel3 = new UserControls.UCLabel();
            this.laCodeKala = new UserControls.UCLabel();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.LabLevel3 = new UserControls.UCLabel();
            this.LabLevel2 = new UserControls.UCLabel();
            this.LabLevel1 = new UserControls.UCLabel();
            this.labOnvanLevel2 = new UserControls.UCLabel();
            this.labOnvanLevel1 = new UserControls.UCLabel();
            this.CmBoxLevel3 = new UserControls.MyComboBox();
            this.CmBoxLevel2 = new UserControls.MyComboBox();
            this.CmBoxLevel1 = new UserControls.MyComboBox();
            this.labOnvanThrongHesab = new UserControls.UCLabel();
            this.atxtNameKol = new Elsanex.Amin8TextBox();
            this.btnIDLevel3 = new UserControls.UCButton();
            this.btnIDLevel2 = new UserControls.UCButton();
            this.btnIDLevel1 = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.btnGhabol = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.dgv = new Elsanex.Amin8DataGridView();
            this.mtxtCodeKol = new Elsanex.Amin8TextBox();
            this.txtCodeThrongHesab = new Elsanex.Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.comMahHesab = new UserControls.MyComboBox();
            this.amin8Label4 = new UserControls.UCLabel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.ch2 = new UserControls.MyCheckBox();
            this.GPanelLevelAfloat = new UserControls.NewUCGroupPanel();
            this.newAmin8GroupPanel3 = new UserControls.NewUCGroupPanel();
            this.pnlSaghfEtbar = new System.Windows.Forms.Panel();
            this.mtxtSaghfEtbar = new Elsanex.Amin8TextBox();
            this.laSaghfAtbar = new UserControls.UCLabel();
            this.CmBoxSaghfEtbar = new UserControls.MyComboBox();
            this.amin8Label2 = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tLPanelLevelAfloat.SuspendLayout();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.newAmin8GroupPanel2.SuspendLayout();
            this.GPanelLevelAfloat.SuspendLayout();
            this.pnlSaghfEtbar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Elsanex_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Elsanex_Fill_Panel
            // 
            this.Elsanex_Fill_Panel.Controls.Add(this.panel1);
            this.Elsanex_Fill_Panel.Size = new System.Drawing.Size(305, 450);
            // 
            // laCodeHesab
            // 
            this.laCodeHesab.AutoSize = true;
            this.laCodeHesab.BackColor = System.Drawing.Color.Transparent;
            this.laCodeHesab.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.laCodeHesab.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laCodeHesab.IsBlink = false;
            this.laCodeHesab.Location = new System.Drawing.Point(269, 46);
            this.laCodeHesab.Margin = new System.Windows.Forms.Padding(2);
            this.laCodeHesab.Name = "laCodeHesab";
            this.laCodeHesab.Size = new System.Drawing.Size(26, 19);
            this.laCodeHesab.TabIndex = 0;
            this.laCodeHesab.Text = "کد :";
            this.laCodeHesab.UseUcLableEffect = true;
            // 
            // labOnvanLevel3
            // 
            this.labOnvanLevel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labOnvanLevel3.AutoSize = true;
            this.labOnvanLevel3.BackColor = System.Drawing.Color.Transparent;
            this.labOnvanLevel3.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labOnvanLevel3.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labOnvanLevel3.IsBlink = false;
            this.labOnvanLevel3.Location = new System.Drawing.Point(113, 72);
            this.labOnvanLevel3.Margin = new System.Windows.Forms.Padding(2);
            this.labOnvanLevel3.Name = "labOnvanLevel3";
            this.labOnvanLevel3.Size = new System.Drawing.Size(80, 19);
            this.labOnvanLevel3.TabIndex = 0;
            this.labOnvanLevel3.Text = "عنوان سطح ۳ :";
            this.labOnvanLevel3.UseUcLableEffect = true;
            // 
            // laCodeKala
            // 
            this.laCodeKala.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.laCodeKala.AutoSize = true;
            this.laCodeKala.BackColor = System.Drawing.Color.Transparent;
            this.laCodeKala.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.laCodeKala.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laCodeKala.IsBlink = false;
            this.laCodeKala.Location = new System.Drawing.Point(72, 72);
            this.laCodeKala.Margin = new System.Windows.Forms.Padding(2);
            this.laCodeKala.Name = "laCodeKala";
            this.laCodeKala.Size = new System.Drawing.Size(57, 19);
            this.laCodeKala.TabIndex = 0;
            this.laCodeKala.Text = "کد کالا :";
            this.laCodeKala.UseUcLableEffect = true;
            // 
            // tLPanelLevelAfloat
            // 
            this.tLPanelLevelAfloat.BackColor = System.Drawing.Color.Transparent;
            this.tLPanelLevelAfloat.ColumnCount = 3;
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tLPanelLevelAfloat.Controls.Add(this.LabLevel3, 0, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.LabLevel2, 0, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.LabLevel1, 0, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel2);
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel1);
            this.tLPanelLevelAfloat.Controls.Add(this.CmBoxLevel3, 1, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.CmBoxLevel2, 1, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.CmBoxLevel1, 1, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.btnIDLevel3, 2, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.btnIDLevel2, 2, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.btnIDLevel1, 2, 0);
            this.tLPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Top;
            this.tLPanelLevelAfloat.Location = new System.Drawing.Point(2, 18);
            this.tLPanelLevelAfloat.Margin = new System.Windows.Forms.Padding(2);
            this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            this.tLPanelLevelAfloat.Padding = new System.Windows.Forms.Padding(4, 7, 4, 44);
            this.tLPanelLevelAfloat.RowCount = 3;
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPanelLevelAfloat.Size = new System.Drawing.Size(273, 107);
            this.tLPanelLevelAfloat.TabIndex = 0;
            // 
            // LabLevel3
            // 
            this.LabLevel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabLevel3.AutoSize = true;
            this.LabLevel3.BackColor = System.Drawing.Color.Transparent;
            this.LabLevel3.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.LabLevel3.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.LabLevel3.IsBlink = false;
            this.LabLevel3.Location = new System.Drawing.Point(2, 82);
            this.LabLevel3.Margin = new System.Windows.Forms.Padding(2);
            this.LabLevel3.Name = "LabLevel3";
            this.LabLevel3.Size = new System.Drawing.Size(104, 19);
            this.LabLevel3.TabIndex = 0;
            this.LabLevel3.Text = "بخش سطح ۳ :";
            this.LabLevel3.UseUcLableEffect = true;
            // 
            // LabLevel2
            // 
            this.LabLevel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabLevel2.AutoSize = true;
            this.LabLevel2.BackColor = System.Drawing.Color.Transparent;
            this.LabLevel2.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.LabLevel2.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.LabLevel2.IsBlink = false;
            this.LabLevel2.Location = new System.Drawing.Point(2, 44);
            this.LabLevel2.Margin = new System.Windows.Forms.Padding(2);
            this.LabLevel2.Name = "LabLevel2";
            this.LabLevel2.Size = new System.Drawing.Size(104, 19);
            this.LabLevel2.TabIndex = 0;
            this.LabLevel2.Text = "بخش سطح ۲ :";
            this.LabLevel2.UseUcLableEffect = true;
            // 
            // LabLevel1
            // 
            this.LabLevel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabLevel1.AutoSize = true;
            this.LabLevel1.BackColor = System.Drawing.Color.Transparent;
            this.LabLevel1.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.LabLevel1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.LabLevel1.IsBlink = false;
            this.LabLevel1.Location = new System.Drawing.Point(2, 7);
            this.LabLevel1.Margin = new System.Windows.Forms.Padding(2);
            this.LabLevel1.Name = "LabLevel1";
            this.LabLevel1.Size = new System.Drawing.Size(104, 19);
            this.LabLevel1.TabIndex = 0;
            this.LabLevel1.Text = "بخش سطح ۱ :";
            this.LabLevel1.UseUcLableEffect = true;
            // 
            // labOnvanLevel2
            // 
            this.labOnvanLevel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labOnvanLevel2.AutoSize = true;
            this.labOnvanLevel2.BackColor = System.Drawing.Color.Transparent;
            this.labOnvanLevel2.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labOnvanLevel2.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labOnvanLevel2.IsBlink = false;
            this.labOnvanLevel2.Location = new System.Drawing.Point(119, 44);
            this.labOnvanLevel2.Margin = new System.Windows.Forms.Padding(2);
            this.labOnvanLevel2.Name = "labOnvanLevel2";
            this.labOnvanLevel2.Size = new System.Drawing.Size(74, 19);
            this.labOnvanLevel2.TabIndex = 0;
            this.labOnvanLevel2.Text = "عنوان سطح ۲ :";
            this.labOnvanLevel2.UseUcLableEffect = true;
            // 
            // labOnvanLevel1
            // 
            this.labOnvanLevel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labOnvanLevel1.AutoSize = true;
            this.labOnvanLevel1.BackColor = System.Drawing.Color.Transparent;
            this.labOnvanLevel1.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labOnvanLevel1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labOnvanLevel1.IsBlink = false;
            this.labOnvanLevel1.Location = new System.Drawing.Point(119, 7);
            this.labOnvanLevel1.Margin = new System.Windows.Forms.Padding(2);
            this.labOnvanLevel1.Name = "labOnvanLevel1";
            this.labOnvanLevel1.Size = new System.Drawing.Size(74, 19);
            this.labOnvanLevel1.TabIndex = 0;
            this.labOnvanLevel1.Text = "عنوان سطح ۱ :";
            this.labOnvanLevel1.UseUcLableEffect = true;
            // 
            // CmBoxLevel3
            // 
            this.CmBoxLevel3.BackColor = System.Drawing.Color.Transparent;
            this.CmBoxLevel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.CmBoxLevel3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmBoxLevel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CmBoxLevel3.FocusBorderColor = System.Drawing.Color.Transparent;
            this.CmBoxLevel3.FocusBorderEnable = true;
            this.CmBoxLevel3.FormattingEnabled = true;
            this.CmBoxLevel3.ItemHeight = 16F;
            this.CmBoxLevel3.Location = new System.Drawing.Point(110, 78);
            this.CmBoxLevel3.Margin = new System.Windows.Forms.Padding(2);
            this.CmBoxLevel3.MaxDropDownItems = 10;
            this.CmBoxLevel3.Name = "CmBoxLevel3";
            this.CmBoxLevel3.Size = new System.Drawing.Size(129, 24);
            this.CmBoxLevel3.TabIndex = 3;
            this.CmBoxLevel3.SelectedIndexChanged += new System.EventHandler(this.CmBoxLevel_SelectedIndexChanged);
            this.CmBoxLevel3.Leave += new System.EventHandler(this.CmBoxLevel3_Leave);
            // 
            // CmBoxLevel2
            // 
            this.CmBoxLevel2.BackColor = System.Drawing.Color.Transparent;
            this.CmBoxLevel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.CmBoxLevel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmBoxLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CmBoxLevel2.FocusBorderColor = System.Drawing.Color.Transparent;
            this.CmBoxLevel2.FocusBorderEnable = true;
            this.CmBoxLevel2.FormattingEnabled = true;
            this.CmBoxLevel2.ItemHeight = 16F;
            this.CmBoxLevel2.Location = new System.Drawing.Point(110, 40);
            this.CmBoxLevel2.Margin = new System.Windows.Forms.Padding(2);
            this.CmBoxLevel2.MaxDropDownItems = 10;
            this.CmBoxLevel2.Name = "CmBoxLevel2";
            this.CmBoxLevel2.Size = new System.Drawing.Size(129, 24);
            this.CmBoxLevel2.TabIndex = 3;
            this.CmBoxLevel2.SelectedIndexChanged += new System.EventHandler(this.CmBoxLevel_SelectedIndexChanged);
            this.CmBoxLevel2.Leave += new System.EventHandler(this.CmBoxLevel2_Leave);
            // 
            // CmBoxLevel1
            // 
            this.CmBoxLevel1.BackColor = System.Drawing.Color.Transparent;
            this.CmBoxLevel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.CmBoxLevel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmBoxLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CmBoxLevel1.FocusBorderColor = System.Drawing.Color.Transparent;
            this.CmBoxLevel1.FocusBorderEnable = true;
            this.CmBoxLevel1.FormattingEnabled = true;
            this.CmBoxLevel1.ItemHeight = 16F;
            this.CmBoxLevel1.Location = new System.Drawing.Point(110, 3);
            this.CmBoxLevel1.Margin = new System.Windows.Forms.Padding(2);
            this.CmBoxLevel1.MaxDropDownItems = 10;
            this.CmBoxLevel1.Name = "CmBoxLevel1";
            this.CmBoxLevel1.Size = new System.Drawing.Size(129, 24);
            this.CmBoxLevel1.TabIndex = 3;
            this.CmBoxLevel1.SelectedIndexChanged += new System.EventHandler(this.CmBoxLevel_SelectedIndexChanged);
            this.CmBoxLevel1.Leave += new System.EventHandler(this.CmBoxLevel1_Leave);
            // 
            // labOnvanThrongHesab
            // 
            this.labOnvanThrongHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labOnvanThrongHesab.AutoSize = true;
            this.labOnvanThrongHesab.BackColor = System.Drawing.Color.Transparent;
            this.labOnvanThrongHesab.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.labOnvanThrongHesab.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labOnvanThrongHesab.IsBlink = false;
            this.labOnvanThrongHesab.Location = new System.Drawing.Point(184, 22);
            this.labOnvanThrongHesab.Margin = new System.Windows.Forms.Padding(2);
            this.labOnvanThrongHesab.Name = "labOnvanThrongHesab";
            this.labOnvanThrongHesab.Size = new System.Drawing.Size(111, 19);
            this.labOnvanThrongHesab.TabIndex = 0;
            this.labOnvanThrongHesab.Text = "عنوان تفصیلی حساب :";
            this.labOnvanThrongHesab.UseUcLableEffect = true;
            // 
            // atxtNameKol
            // 
            this.atxtNameKol.AcceptsReturn = true;
            this.atxtNameKol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.atxtNameKol.BeforeTextChanged = false;
            this.atxtNameKol.CustomStringCharacters = "";
            this.atxtNameKol.Datavalue = "";
            this.atxtNameKol.DisableSpaceFirstLastKey = true;
            this.atxtNameKol.FocuesdColor = System.Drawing.Color.PapayaWhip;
            this.atxtNameKol.isenable = true;
            this.atxtNameKol.kindOfNumber = Elsanex.Amin8TextBox.KindOfNumber.None;
            this.atxtNameKol.Location = new System.Drawing.Point(5, 45);
            this.atxtNameKol.Margin = new System.Windows.Forms.Padding(2);
            this.atxtNameKol.MaxLength = 200;
            this.atxtNameKol.Name = "atxtNameKol";
            this.atxtNameKol.Padding = new System.Windows.Forms.Padding(2);
            this.atxtNameKol.SelectTextOnFocus = true;
            this.atxtNameKol.Size = new System.Drawing.Size(144, 18);
            this.atxtNameKol.TabIndex = 1;
            this.atxtNameKol.TypingMode = Elsanex.Amin8TextBox.TypingModes.Persian;
            this.atxtNameKol.IsValid = false;
            this.atxtNameKol.Enter += new System.EventHandler(this.atxtNameKol_Enter);
            this.atxtNameKol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.atxtNameKol_KeyPress);
            // 
            // btnIDLevel3
            // 
            this.btnIDLevel3.AccessibleName = "0";
            this.btnIDLevel3.BackColor = System.Drawing.Color.Transparent;
            this.btnIDLevel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnIDLevel3.Location = new System.Drawing.Point(242, 78);
            this.btnIDLevel3.Margin = new System.Windows.Forms.Padding(2);
            this.btnIDLevel3.Name = "btnIDLevel3";
            this.btnIDLevel3.Size = new System.Drawing.Size(27, 24);
            this.btnIDLevel3.TabIndex = 7;
            this.btnIDLevel3.TabStop = false;
            this.btnIDLevel3.Tag = "";
            this.btnIDLevel3.ToolTip = null;
            this.btnIDLevel3.Click += new System.EventHandler(this.btnIDLevel3_Click);
            // 
            // btnIDLevel2
            // 
            this.btnIDLevel2.AccessibleName = "0";
            this.btnIDLevel2.BackColor = System.Drawing.Color.Transparent;
            this.btnIDLevel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnIDLevel2.Location = new System.Drawing.Point(242, 40);
            this.btnIDLevel2.Margin = new System.Windows.Forms.Padding(2);
            this.btnIDLevel2.Name = "btnIDLevel2";
            this.btnIDLevel2.Size = new System.Drawing.Size(27, 24);
            this.btnIDLevel2.TabIndex = 6;
            this.btnIDLevel2.TabStop = false;
            this.btnIDLevel2.Tag = "";
            this.btnIDLevel2.ToolTip = null;
            this.btnIDLevel2.Click += new System.EventHandler(this.btnIDLevel2_Click);
            // 
            // btnIDLevel1
            // 
            this.btnIDLevel1.AccessibleName = "0";
            this.btnIDLevel1.BackColor = System.Drawing.Color.Transparent;
            this.btnIDLevel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnIDLevel1.Location = new System.Drawing.Point(242, 3);
            this.btnIDLevel1.Margin = new System.Windows.Forms.Padding(2);
            this.btnIDLevel1.Name = "btnIDLevel1";
            this.btnIDLevel1.Size = new System.Drawing.Size(27, 24);
            this.btnIDLevel1.TabIndex = 5;
            this.btnIDLevel1.TabStop = false;
            this.btnIDLevel1.Tag = "";
            this.btnIDLevel1.ToolTip = null;
            this.btnIDLevel1.Click += new System.EventHandler(this.btnIDLevel1_Click);
            // 
            // btnRad
            // 
            this.btnRad.AccessibleName = "0";
            this.btnRad.BackColor = System.Drawing.Color.Transparent;
            this.btnRad.Location = new System.Drawing.Point(77, 419);
            this.btnRad.Margin = new System.Windows.Forms.Padding(2);
            this.btnRad.Name = "btnRad";
            this.btnRad.Size = new System.Drawing.Size(66, 27);
            this.btnRad.TabIndex = 10;
            this.btnRad.TabStop = false;
            this.btnRad.Tag = "";
            this.btnRad.Text = "خروج";
            this.btnRad.ToolTip = null;
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            // 
            // btnGhabol
            // 
            this.btnGhabol.AccessibleName = "0";
            this.btnGhabol.BackColor = System.Drawing.Color.Transparent;
            this.btnGhabol.Location = new System.Drawing.Point(143, 419);
            this.btnGhabol.Margin = new System.Windows.Forms.Padding(2);
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Size = new System.Drawing.Size(66, 27);
            this.btnGhabol.TabIndex = 8;
            this.btnGhabol.TabStop = false;
            this.btnGhabol.Tag = "";
            this.btnGhabol.Text = "ثبت";
            this.btnGhabol.ToolTip = null;
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.AccessibleName = "0";
            this.btnEslah.BackColor = System.Drawing.Color.Transparent;
            this.btnEslah.Location = new System.Drawing.Point(208, 419);
            this.btnEslah.Margin = new System.Windows.Forms.Padding(2);
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Size = new System.Drawing.Size(66, 27);
            this.btnEslah.TabIndex = 9;
            this.btnEslah.TabStop = false;
            this.btnEslah.Tag = "";
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.ToolTip = null;
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // dgv
            // 
            this.dgv.AllowDrop = true;
            this.dgv.BindingSource1 = null;
            this.dgv.ColumnBoundState1 = System.Data.DataRowState.Unchanged;
            this.dgv.CountMember = null;
            this.dgv.DataGridCanEdit = true;
            this.dgv.DataGridKeyColumns = new string[0];
            this.dgv.DataMember1 = null;
            this.dgv.dtCommand = null;
            this.dgv.FilterOff = false;
            this.dgv.GroupByBoxVisible = true;
            this.dgv.IsDirty = false;
            this.dgv.IsMemorizingColumn = false;
            this.dgv.IsMemorizingSortingState = false;
            this.dgv.LastUserID = null;
            this.dgv.Location = new System.Drawing.Point(28, 131);
            this.dgv.Margin = new System.Windows.Forms.Padding(2);
            this.dgv.Name = "dgv";
            this.dgv.ownerBindingSource = null;
            this.dgv.RowStateIconMode = Elsanex.Amin8DataGridView.EdataRowStateIndicatorMode.BothRowMarkerAndRowState;
            this.dgv.RowStateIndicatorColumnVisible = false;
            this.dgv.SaveSortState = false;
            this.dgv.SetBoundProperty = null;
            this.dgv.SetCountBoundProperty = null;
            this.dgv.Show72ColumnsAndSucceed = true;
            this.dgv.Size = new System.Drawing.Size(82, 12);
            this.dgv.SummaryString = "";
            this.dgv.TabIndex = 0;
            this.dgv.ThemedCheckBox = true;
            this.dgv.TimerCount = 0;
            this.dgv.TimerFlag = false;
            this.dgv.TimerTick = new System.TimeSpan(0L);
            this.dgv.TimerTickNext = null;
            this.dgv.Updatablecommand = null;
            this.dgv.Visible = false;
            // 
            // mtxtCodeKol
            // 
            this.mtxtCodeKol.AcceptsReturn = true;
            this.mtxtCodeKol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mtxtCodeKol.BeforeTextChanged = false;
            this.mtxtCodeKol.CustomStringCharacters = "";
            this.mtxtCodeKol.Datavalue = "";
            this.mtxtCodeKol.DisableSpaceFirstLastKey = true;
            this.mtxtCodeKol.FocuesdColor = System.Drawing.Color.PapayaWhip;
            this.mtxtCodeKol.isenable = true;
            this.mtxtCodeKol.kindOfNumber = Elsanex.Amin8TextBox.KindOfNumber.None;
            this.mtxtCodeKol.Location = new System.Drawing.Point(205, 45);
            this.mtxtCodeKol.Margin = new System.Windows.Forms.Padding(2);
            this.mtxtCodeKol.Mask = "99/99/999";
            this.mtxtCodeKol.MaxLength = 10;
            this.mtxtCodeKol.Name = "mtxtCodeKol";
            this.mtxtCodeKol.Padding = new System.Windows.Forms.Padding(2);
            this.mtxtCodeKol.ReadOnly = true;
            this.mtxtCodeKol.SelectTextOnFocus = true;
            this.mtxtCodeKol.Size = new System.Drawing.Size(60, 18);
            this.mtxtCodeKol.TabIndex = 1;
            this.mtxtCodeKol.TabStop = false;
            this.mtxtCodeKol.TypingMode = Elsanex.Amin8TextBox.TypingModes.Persian;
            this.mtxtCodeKol.ValidatingType = typeof(int);
            this.mtxtCodeKol.IsValid = false;
            this.mtxtCodeKol.Leave += new System.EventHandler(this.mtxtCodeKol_Leave);
            // 
            // txtCodeThrongHesab
            // 
            this.txtCodeThrongHesab.AcceptsReturn = true;
            this.txtCodeThrongHesab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCodeThrongHesab.BeforeTextChanged = false;
            this.txtCodeThrongHesab.CustomStringCharacters = "";
            this.txtCodeThrongHesab.DisableSpaceFirstLastKey = true;
            this.txtCodeThrongHesab.FocuesdColor = System.Drawing.Color.PapayaWhip;
            this.txtCodeThrongHesab.isenable = true;
            this.txtCodeThrongHesab.kindOfNumber = Elsanex.Amin8TextBox.KindOfNumber.None;
            this.txtCodeThrongHesab.Location = new System.Drawing.Point(36, 21);
            this.txtCodeThrongHesab.Margin = new System.Windows.Forms.Padding(2);
            this.txtCodeThrongHesab.MaxLength = 30;
            this.txtCodeThrongHesab.Name = "txtCodeThrongHesab";
            this.txtCodeThrongHesab.Padding = new System.Windows.Forms.Padding(2);
            this.txtCodeThrongHesab.SelectTextOnFocus = true;
            this.txtCodeThrongHesab.Size = new System.Drawing.Size(144, 18);
            this.txtCodeThrongHesab.TabIndex = 3;
            this.txtCodeThrongHesab.TypingMode = Elsanex.Amin8TextBox.TypingModes.Persian;
            this.txtCodeThrongHesab.ValidatingType = typeof(long);
            this.txtCodeThrongHesab.IsValid = false;
            this.txtCodeThrongHesab.Leave += new System.EventHandler(this.txtCodeThrongHesab_Leave);
            // 
            // amin8Label1
            // 
            this.amin8Label1.AutoSize = true;
            this.amin8Label1.BackColor = System.Drawing.Color.Transparent;
            this.amin8Label1.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.amin8Label1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.amin8Label1.IsBlink = false;
            this.amin8Label1.Location = new System.Drawing.Point(240, 72);
            this.amin8Label1.Margin = new System.Windows.Forms.Padding(2);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Size = new System.Drawing.Size(55, 19);
            this.amin8Label1.TabIndex = 0;
            this.amin8Label1.Text = "ماهیت :";
            this.amin8Label1.UseUcLableEffect = true;
            // 
            // comMahHesab
            // 
            this.comMahHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comMahHesab.BackColor = System.Drawing.Color.Transparent;
            this.comMahHesab.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comMahHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comMahHesab.FocusBorderColor = System.Drawing.Color.Transparent;
            this.comMahHesab.FocusBorderEnable = true;
            this.comMahHesab.FormattingEnabled = true;
            this.comMahHesab.ItemHeight = 16F;
            this.comMahHesab.Location = new System.Drawing.Point(133, 69);
            this.comMahHesab.Margin = new System.Windows.Forms.Padding(2);
            this.comMahHesab.MaxDropDownItems = 10;
            this.comMahHesab.Name = "comMahHesab";
            this.comMahHesab.Size = new System.Drawing.Size(103, 24);
            this.comMahHesab.TabIndex = 2;
            this.comMahHesab.TabStop = false;
            this.comMahHesab.Leave += new System.EventHandler(this.CmBoxLevel_SelectedIndexChanged);
            // 
            // amin8Label4
            // 
            this.amin8Label4.AutoSize = true;
            this.amin8Label4.BackColor = System.Drawing.Color.Transparent;
            this.amin8Label4.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.amin8Label4.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.amin8Label4.IsBlink = false;
            this.amin8Label4.Location = new System.Drawing.Point(153, 46);
            this.amin8Label4.Margin = new System.Windows.Forms.Padding(2);
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label4.Size = new System.Drawing.Size(48, 19);
            this.amin8Label4.TabIndex = 0;
            this.amin8Label4.Text = "حساب :";
            this.amin8Label4.UseUcLableEffect = true;
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newAmin8GroupPanel1.Controls.Add(this.newAmin8GroupPanel2);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(305, 155);
            this.newAmin8GroupPanel1.TabIndex = 0;
            // 
            // newAmin8GroupPanel2
            // 
            this.newAmin8GroupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.newAmin8GroupPanel2.Controls.Add(this.ch2);
            this.newAmin8GroupPanel2.Controls.Add(this.GPanelLevelAfloat);
            this.newAmin8GroupPanel2.Controls.Add(this.labOnvanThrongHesab);
            this.newAmin8GroupPanel2.Controls.Add(this.laCodeHesab);
            this.newAmin8GroupPanel2.Controls.Add(this.laCodeKala);
            this.newAmin8GroupPanel2.Controls.Add(this.mtxtCodeKol);
            this.newAmin8GroupPanel2.Controls.Add(this.amin8Label4);
            this.newAmin8GroupPanel2.Controls.Add(this.amin8Label1);
            this.newAmin8GroupPanel2.Controls.Add(this.txtCodeThrongHesab);
            this.newAmin8GroupPanel2.Controls.Add(this.atxtNameKol);
            this.newAmin8GroupPanel2.Controls.Add(this.comMahHesab);
            this.newAmin8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel2.Name = "newAmin8GroupPanel2";
            this.newAmin8GroupPanel2.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.newAmin8GroupPanel2.Size = new System.Drawing.Size(301, 135);
            this.newAmin8GroupPanel2.TabIndex = 0;
            // 
            // ch2
            // 
            this.ch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ch2.AutoSize = true;
            this.ch2.BackColor = System.Drawing.Color.Transparent;
            this.ch2.Checked = true;
            this.ch2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch2.Location = new System.Drawing.Point(115, 100);
            this.ch2.Name = "ch2";
            this.ch2.Size = new System.Drawing.Size(180, 19);
            this.ch2.TabIndex = 4;
            this.ch2.Text = "تایید جدول سطوح و بخش ها";
            this.ch2.ThreeState = true;
            this.ch2.UseUcLableEffect = true;
            // 
            // GPanelLevelAfloat
            // 
            this.GPanelLevelAfloat.BackColor = System.Drawing.Color.Transparent;
            this.GPanelLevelAfloat.Controls.Add(this.tLPanelLevelAfloat);
            this.GPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GPanelLevelAfloat.Location = new System.Drawing.Point(2, 112);
            this.GPanelLevelAfloat.Margin = new System.Windows.Forms.Padding(2);
            this.GPanelLevelAfloat.Name = "GPanelLevelAfloat";
            this.GPanelLevelAfloat.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.GPanelLevelAfloat.Size = new System.Drawing.Size(247, 1);
            this.GPanelLevelAfloat.TabIndex = 11;
            // 
            // newAmin8GroupPanel3
            // 
            this.newAmin8GroupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newAmin8GroupPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel3.Location = new System.Drawing.Point(0, 155);
            this.newAmin8GroupPanel3.Name = "newAmin8GroupPanel3";
            this.newAmin8GroupPanel3.Size = new System.Drawing.Size(305, 259);
            this.newAmin8GroupPanel3.TabIndex = 1;
            // 
            // pnlSaghfEtbar
            // 
            this.pnlSaghfEtbar.BackColor = System.Drawing.Color.Transparent;
            this.pnlSaghfEtbar.Controls.Add(this.mtxtSaghfEtbar);
            this.pnlSaghfEtbar.Controls.Add(this.laSaghfAtbar);
            this.pnlSaghfEtbar.Controls.Add(this.CmBoxSaghfEtbar);
            this.pnlSaghfEtbar.Controls.Add(this.amin8Label2);
            this.pnlSaghfEtbar.Location = new System.Drawing.Point(381, 30);
            this.pnlSaghfEtbar.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSaghfEtbar.Name = "pnlSaghfEtbar";
            this.pnlSaghfEtbar.Size = new System.Drawing.Size(177, 88);
            this.pnlSaghfEtbar.TabIndex = 11;
            this.pnlSaghfEtbar.Visible = false;
            // 
            // mtxtSaghfEtbar
            // 
            this.mtxtSaghfEtbar.AcceptsReturn = true;
            this.mtxtSaghfEtbar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mtxtSaghfEtbar.BeforeTextChanged = false;
            this.mtxtSaghfEtbar.CustomStringCharacters = "";
            this.mtxtSaghfEtbar.Datavalue = "";
            this.mtxtSaghfEtbar.DisableSpaceFirstLastKey = true;
            this.mtxtSaghfEtbar.FocuesdColor = System.Drawing.Color.PapayaWhip;
            this.mtxtSaghfEtbar.isenable = true;
            this.mtxtSaghfEtbar.kindOfNumber = Elsanex.Amin8TextBox.KindOfNumber.None;
            this.mtxtSaghfEtbar.Location = new System.Drawing.Point(25, 37);
            this.mtxtSaghfEtbar.Margin = new System.Windows.Forms.Padding(2);
            this.mtxtSaghfEtbar.MaxLength = 26;
            this.mtxtSaghfEtbar.Name = "mtxtSaghfEtbar";
            this.mtxtSaghfEtbar.Padding = new System.Windows.Forms.Padding(2);
            this.mtxtSaghfEtbar.PersianMaskEnable = false;
            this.mtxtSaghfEtbar.SelectTextOnFocus = true;
            this.mtxtSaghfEtbar.Size = new System.Drawing.Size(133, 18);
            this.mtxtSaghfEtbar.TabIndex = 1;
            this.mtxtSaghfEtbar.TypingMode = Elsanex.Amin8TextBox.TypingModes.None;
            this.mtxtSaghfEtbar.ValidatingType = typeof(decimal);
            this.mtxtSaghfEtbar.IsValid = false;
            // 
            // laSaghfAtbar
            // 
            this.laSaghfAtbar.AutoSize = true;
            this.laSaghfAtbar.BackColor = System.Drawing.Color.Transparent;
            this.laSaghfAtbar.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.laSaghfAtbar.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laSaghfAtbar.IsBlink = false;
            this.laSaghfAtbar.Location = new System.Drawing.Point(88, 59);
            this.laSaghfAtbar.Margin = new System.Windows.Forms.Padding(2);
            this.laSaghfAtbar.Name = "laSaghfAtbar";
            this.laSaghfAtbar.Size = new System.Drawing.Size(80, 19);
            this.laSaghfAtbar.TabIndex = 0;
            this.laSaghfAtbar.Text = "سقف اعتبار :";
            this.laSaghfAtbar.UseUcLableEffect = true;
            // 
            // CmBoxSaghfEtbar
            // 
            this.CmBoxSaghfEtbar.BackColor = System.Drawing.Color.Transparent;
            this.CmBoxSaghfEtbar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CmBoxSaghfEtbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.CmBoxSaghfEtbar.FocusBorderColor = System.Drawing.Color.Transparent;
            this.CmBoxSaghfEtbar.FocusBorderEnable = true;
            this.CmBoxSaghfEtbar.FormattingEnabled = true;
            this.CmBoxSaghfEtbar.ItemHeight = 16F;
            this.CmBoxSaghfEtbar.Location = new System.Drawing.Point(25, 4);
            this.CmBoxSaghfEtbar.Margin = new System.Windows.Forms.Padding(2);
            this.CmBoxSaghfEtbar.MaxDropDownItems = 10;
            this.CmBoxSaghfEtbar.Name = "CmBoxSaghfEtbar";
            this.CmBoxSaghfEtbar.Size = new System.Drawing.Size(133, 24);
            this.CmBoxSaghfEtbar.TabIndex = 0;
            this.CmBoxSaghfEtbar.SelectedIndexChanged += new System.EventHandler(this.CmBoxSaghfEtbar_SelectedIndexChanged);
            // 
            // amin8Label2
            // 
            this.amin8Label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.amin8Label2.AutoSize = true;
            this.amin8Label2.BackColor = System.Drawing.Color.Transparent;
            this.amin8Label2.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.amin8Label2.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.amin8Label2.IsBlink = false;
            this.amin8Label2.Location = new System.Drawing.Point(47, 29);
            this.amin8Label2.Margin = new System.Windows.Forms.Padding(2);
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Size = new System.Drawing.Size(90, 19);
            this.amin8Label2.TabIndex = 0;
            this.amin8Label2.Text = "نوع سقف اعتبار :";
            this.amin8Label2.UseUcLableEffect = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.newAmin8GroupPanel3);
            this.panel1.Controls.Add(this.newAmin8GroupPanel1);
            this.panel1.Controls.Add(this.pnlSaghfEtbar);
            this.panel1.Controls.Add(this.dgv);
            this.panel1.Controls.Add(this.btnEslah);
            this.panel1.Controls.Add(this.btnGhabol);
            this.panel1.Controls.Add(this.btnRad);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 450);
            this.panel1.TabIndex = 13;
            // 
            // frmAddHesabKol
            // 
            this.ClientSize = new System.Drawing.Size(305, 450);
            this.IconObject = null;
            this.Name = "frmAddHesabKol";
            this.ShowMaximumButton = false;
            this.Text = "ایجاد حساب کل";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAddHesabKol_KeyUp);
            this.Load += new System.EventHandler(this.frmAddHesabKol_Load);
            this.Shown += new System.EventHandler(this.frmAddHesabKol_Shown);
            this.tLPanelLevelAfloat.ResumeLayout(false);
            this.tLPanelLevelAfloat.PerformLayout();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel2.ResumeLayout(false);
            this.newAmin8GroupPanel2.PerformLayout();
            this.GPanelLevelAfloat.ResumeLayout(false);
            this.pnlSaghfEtbar.ResumeLayout(false);
            this.pnlSaghfEtbar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.Elsanex_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Amin8DataGridView dgv;
        private UserControls.MyComboBox CmBoxLevel3;
        private UserControls.MyComboBox CmBoxLevel2;
        private UserControls.UCLabel labOnvanLevel3;
        private UserControls.UCLabel labOnvanLevel2;
        private UserControls.UCLabel LabLevel3;
        private UserControls.UCLabel LabLevel2;
        private UserControls.UCLabel labOnvanThrongHesab;
        private Amin8TextBox txtCodeThrongHesab;
        private UserControls.MyComboBox CmBoxLevel1;
        private UserControls.UCLabel laCodeKala;
        private UserControls.UCLabel labOnvanLevel1;
        private UserControls.UCLabel LabLevel1;
        private Amin8TextBox atxtNameKol;
        private UserControls.UCButton btnRad;
        private UserControls.UCButton btnIDLevel3;
        private UserControls.UCButton btnIDLevel2;
        private UserControls.UCButton btnIDLevel1;
        private UserControls.UCButton btnGhabol;
        private UserControls.UCButton btnEslah;
        private UserControls.UCLabel amin8Label1;
        private UserControls.MyComboBox comMahHesab;
        private UserControls.UCLabel amin8Label4;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.NewUCGroupPanel GPanelLevelAfloat;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel3;
        private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;
        private System.Windows.Forms.Panel pnlSaghfEtbar;
        private Amin8TextBox mtxtSaghfEtbar;
        private UserControls.UCLabel laSaghfAtbar;
        private UserControls.MyComboBox CmBoxSaghfEtbar;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel laCodeHesab;
        private Amin8TextBox mtxtCodeKol;
        private UserControls.MyCheckBox ch2;
        private System.Windows.Forms.Panel panel1;
    }
}
