namespace Elsanex
{
    partial class frmEditRemoveHesabKol
    {
        private UserControls.UCObjectList lblHesabKol;
        private UserControls.NewUCGroupPanel temGroupBox1;
        private UserControls.UCLabel lblMah_Hesab;
        private System.Windows.Forms.Panel pnlAminControl;

        private void InitializeComponent()
        {
            this.lblHesabKol = new UserControls.UCObjectList();
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.laCodeHesab = new UserControls.UCLabel();
            this.txtCodeThrongHesab = new Elsanex.Amin8TextBox();
            this.labOnvanThrongHesab = new UserControls.UCLabel();
            this.laCodeKala = new UserControls.UCLabel();
            this.mtxtCodeKol = new Elsanex.Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.atxtNameKol = new Elsanex.Amin8TextBox();
            this.labER_NameKol = new UserControls.UCLabel();
            this.mtxtER_CodeKol = new Elsanex.Amin8TextBox();
            this.temGroupBox1 = new UserControls.NewUCGroupPanel();
            this.lblMah_Hesab = new UserControls.UCLabel();
            this.comMahHesab = new UserControls.MyComboBox();
            this.ChBoxMahHesab = new UserControls.MyCheckBox();
            this.amin8Label2 = new UserControls.UCLabel();
            this.CmBoxSaghfEtbar = new UserControls.MyComboBox();
            this.pnlSaghfEtbar = new System.Windows.Forms.Panel();
            this.laSaghfAtbar = new UserControls.UCLabel();
            this.mtxtSaghfEtbar = new Elsanex.Amin8TextBox();
            this.GPanelLevelAfloat = new UserControls.NewUCGroupPanel();
            this.ChBoxLevelAfloat = new UserControls.MyCheckBox();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.amin8Label4 = new UserControls.UCLabel();
            this.label1 = new UserControls.UCLabel();
            this.pnlAminControl = new System.Windows.Forms.Panel();
            this.gb2 = new UserControls.NewUCGroupPanel();
            this.btnSabt = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnHazf = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();
            this.labLevel1 = new UserControls.UCLabel();
            this.labOnvanLevel1 = new UserControls.UCLabel();
            this.CmBoxLevel1 = new UserControls.MyComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnIDLevel1 = new UserControls.UCButton();
            this.labLevel2 = new UserControls.UCLabel();
            this.labOnvanLevel2 = new UserControls.UCLabel();
            this.CmBoxLevel2 = new UserControls.MyComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnIDLevel2 = new UserControls.UCButton();
            this.labLevel3 = new UserControls.UCLabel();
            this.labOnvanLevel3 = new UserControls.UCLabel();
            this.CmBoxLevel3 = new UserControls.MyComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnIDLevel3 = new UserControls.UCButton();
            // 
            // lblHesabKol
            // 
            this.lblHesabKol.Name = "lblHesabKol";
            this.lblHesabKol.Location = new System.Drawing.Point(8, 8);
            this.lblHesabKol.Size = new System.Drawing.Size(310, 396);
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(326, 8);
            this.groupBox1.Size = new System.Drawing.Size(430, 150);
            this.groupBox1.Text = "مشخصات حساب کل";
            // 
            // laCodeHesab
            // 
            this.laCodeHesab.Name = "laCodeHesab";
            this.laCodeHesab.Location = new System.Drawing.Point(330, 30);
            this.laCodeHesab.Size = new System.Drawing.Size(90, 22);
            this.laCodeHesab.Text = "کد حساب گروه:";
            // 
            // txtCodeThrongHesab
            // 
            this.txtCodeThrongHesab.Name = "txtCodeThrongHesab";
            this.txtCodeThrongHesab.Location = new System.Drawing.Point(240, 30);
            this.txtCodeThrongHesab.Size = new System.Drawing.Size(85, 22);
            // 
            // labOnvanThrongHesab
            // 
            this.labOnvanThrongHesab.Name = "labOnvanThrongHesab";
            this.labOnvanThrongHesab.Location = new System.Drawing.Point(10, 30);
            this.labOnvanThrongHesab.Size = new System.Drawing.Size(225, 22);
            this.labOnvanThrongHesab.Text = "";
            // 
            // laCodeKala
            // 
            this.laCodeKala.Name = "laCodeKala";
            this.laCodeKala.Location = new System.Drawing.Point(330, 58);
            this.laCodeKala.Size = new System.Drawing.Size(90, 22);
            this.laCodeKala.Text = "کد حساب کل:";
            // 
            // mtxtCodeKol
            // 
            this.mtxtCodeKol.Name = "mtxtCodeKol";
            this.mtxtCodeKol.Location = new System.Drawing.Point(240, 58);
            this.mtxtCodeKol.Size = new System.Drawing.Size(85, 22);
            // 
            // amin8Label1
            // 
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Location = new System.Drawing.Point(330, 86);
            this.amin8Label1.Size = new System.Drawing.Size(90, 22);
            this.amin8Label1.Text = "عنوان حساب کل:";
            // 
            // atxtNameKol
            // 
            this.atxtNameKol.Name = "atxtNameKol";
            this.atxtNameKol.Location = new System.Drawing.Point(10, 86);
            this.atxtNameKol.Size = new System.Drawing.Size(315, 22);
            // 
            // labER_NameKol
            // 
            this.labER_NameKol.Name = "labER_NameKol";
            this.labER_NameKol.Location = new System.Drawing.Point(180, 114);
            this.labER_NameKol.Size = new System.Drawing.Size(240, 22);
            this.labER_NameKol.Text = "";
            // 
            // mtxtER_CodeKol
            // 
            this.mtxtER_CodeKol.Name = "mtxtER_CodeKol";
            this.mtxtER_CodeKol.Location = new System.Drawing.Point(10, 114);
            this.mtxtER_CodeKol.Size = new System.Drawing.Size(165, 22);
            // 
            // temGroupBox1
            // 
            this.temGroupBox1.Name = "temGroupBox1";
            this.temGroupBox1.Location = new System.Drawing.Point(326, 162);
            this.temGroupBox1.Size = new System.Drawing.Size(430, 70);
            this.temGroupBox1.Text = "ماهیت حساب";
            // 
            // lblMah_Hesab
            // 
            this.lblMah_Hesab.Name = "lblMah_Hesab";
            this.lblMah_Hesab.Location = new System.Drawing.Point(330, 2);
            this.lblMah_Hesab.Size = new System.Drawing.Size(90, 22);
            this.lblMah_Hesab.Text = "ماهیت حساب:";
            // 
            // comMahHesab
            // 
            this.comMahHesab.Name = "comMahHesab";
            this.comMahHesab.Location = new System.Drawing.Point(280, 2);
            this.comMahHesab.Size = new System.Drawing.Size(140, 22);
            this.comMahHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // ChBoxMahHesab
            // 
            this.ChBoxMahHesab.Name = "ChBoxMahHesab";
            this.ChBoxMahHesab.Location = new System.Drawing.Point(506, 5);
            this.ChBoxMahHesab.Size = new System.Drawing.Size(140, 22);
            this.ChBoxMahHesab.Text = "انتخاب ماهیت";
            // 
            // amin8Label2
            // 
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Location = new System.Drawing.Point(650, 238);
            this.amin8Label2.Size = new System.Drawing.Size(106, 22);
            this.amin8Label2.Text = "نوع حساب:";
            // 
            // CmBoxSaghfEtbar
            // 
            this.CmBoxSaghfEtbar.Name = "CmBoxSaghfEtbar";
            this.CmBoxSaghfEtbar.Location = new System.Drawing.Point(500, 238);
            this.CmBoxSaghfEtbar.Size = new System.Drawing.Size(145, 22);
            this.CmBoxSaghfEtbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // pnlSaghfEtbar
            // 
            this.pnlSaghfEtbar.Name = "pnlSaghfEtbar";
            this.pnlSaghfEtbar.Location = new System.Drawing.Point(326, 238);
            this.pnlSaghfEtbar.Size = new System.Drawing.Size(170, 26);
            // 
            // laSaghfAtbar
            // 
            this.laSaghfAtbar.Name = "laSaghfAtbar";
            this.laSaghfAtbar.Location = new System.Drawing.Point(90, 2);
            this.laSaghfAtbar.Size = new System.Drawing.Size(78, 22);
            this.laSaghfAtbar.Text = "";
            // 
            // mtxtSaghfEtbar
            // 
            this.mtxtSaghfEtbar.Name = "mtxtSaghfEtbar";
            this.mtxtSaghfEtbar.Location = new System.Drawing.Point(2, 2);
            this.mtxtSaghfEtbar.Size = new System.Drawing.Size(85, 22);
            this.mtxtSaghfEtbar.Text = "0";
            this.mtxtSaghfEtbar.TextType = Elsanex.Amin8TextBox.txType.Justint;
            // 
            // GPanelLevelAfloat
            // 
            this.GPanelLevelAfloat.Name = "GPanelLevelAfloat";
            this.GPanelLevelAfloat.Location = new System.Drawing.Point(326, 270);
            this.GPanelLevelAfloat.Size = new System.Drawing.Size(430, 134);
            this.GPanelLevelAfloat.Text = "سطوح شناور";
            this.GPanelLevelAfloat.Visible = false;
            // 
            // ChBoxLevelAfloat
            // 
            this.ChBoxLevelAfloat.Name = "ChBoxLevelAfloat";
            this.ChBoxLevelAfloat.Location = new System.Drawing.Point(300, 24);
            this.ChBoxLevelAfloat.Size = new System.Drawing.Size(120, 22);
            this.ChBoxLevelAfloat.Text = "انتخاب سطوح";
            // 
            // tLPanelLevelAfloat
            // 
            this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            this.tLPanelLevelAfloat.Location = new System.Drawing.Point(4, 48);
            this.tLPanelLevelAfloat.Size = new System.Drawing.Size(420, 82);
            // 
            // amin8Label4
            // 
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label4.Location = new System.Drawing.Point(326, 410);
            this.amin8Label4.Size = new System.Drawing.Size(120, 22);
            this.amin8Label4.Text = "حساب های کل";
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(8, 410);
            this.label1.Size = new System.Drawing.Size(310, 22);
            this.label1.Text = "";
            // 
            // pnlAminControl
            // 
            this.pnlAminControl.Name = "pnlAminControl";
            this.pnlAminControl.Location = new System.Drawing.Point(0, 440);
            this.pnlAminControl.Size = new System.Drawing.Size(764, 50);
            // 
            // gb2
            // 
            this.gb2.Name = "gb2";
            this.gb2.Location = new System.Drawing.Point(0, 0);
            this.gb2.Size = new System.Drawing.Size(764, 50);
            this.gb2.Text = "";
            this.gb2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnSabt
            // 
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Location = new System.Drawing.Point(660, 12);
            this.btnSabt.Size = new System.Drawing.Size(100, 30);
            this.btnSabt.Text = "ثبت (F12)";
            // 
            // btnEslah
            // 
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Location = new System.Drawing.Point(550, 12);
            this.btnEslah.Size = new System.Drawing.Size(100, 30);
            this.btnEslah.Text = "اصلاح";
            // 
            // btnHazf
            // 
            this.btnHazf.Name = "btnHazf";
            this.btnHazf.Location = new System.Drawing.Point(440, 12);
            this.btnHazf.Size = new System.Drawing.Size(100, 30);
            this.btnHazf.Text = "حذف";
            // 
            // btnRad
            // 
            this.btnRad.Name = "btnRad";
            this.btnRad.Location = new System.Drawing.Point(330, 12);
            this.btnRad.Size = new System.Drawing.Size(100, 30);
            this.btnRad.Text = "انصراف";
            // 
            // labLevel1
            // 
            this.labLevel1.Name = "labLevel1";
            this.labLevel1.Text = "سطح 1:";
            this.labLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labOnvanLevel1
            // 
            this.labOnvanLevel1.Name = "labOnvanLevel1";
            this.labOnvanLevel1.Text = "";
            this.labOnvanLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // CmBoxLevel1
            // 
            this.CmBoxLevel1.Name = "CmBoxLevel1";
            this.CmBoxLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmBoxLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnIDLevel1
            // 
            this.btnIDLevel1.Name = "btnIDLevel1";
            this.btnIDLevel1.Text = "...";
            this.btnIDLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labLevel2
            // 
            this.labLevel2.Name = "labLevel2";
            this.labLevel2.Text = "سطح 2:";
            this.labLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labOnvanLevel2
            // 
            this.labOnvanLevel2.Name = "labOnvanLevel2";
            this.labOnvanLevel2.Text = "";
            this.labOnvanLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // CmBoxLevel2
            // 
            this.CmBoxLevel2.Name = "CmBoxLevel2";
            this.CmBoxLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmBoxLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnIDLevel2
            // 
            this.btnIDLevel2.Name = "btnIDLevel2";
            this.btnIDLevel2.Text = "...";
            this.btnIDLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labLevel3
            // 
            this.labLevel3.Name = "labLevel3";
            this.labLevel3.Text = "سطح 3:";
            this.labLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labOnvanLevel3
            // 
            this.labOnvanLevel3.Name = "labOnvanLevel3";
            this.labOnvanLevel3.Text = "";
            this.labOnvanLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // CmBoxLevel3
            // 
            this.CmBoxLevel3.Name = "CmBoxLevel3";
            this.CmBoxLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmBoxLevel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnIDLevel3
            // 
            this.btnIDLevel3.Name = "btnIDLevel3";
            this.btnIDLevel3.Text = "...";
            this.btnIDLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanelLevelAfloat.ColumnCount = 4;
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanelLevelAfloat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tLPanelLevelAfloat.RowCount = 3;
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tLPanelLevelAfloat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel1, 0, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel1, 1, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.CmBoxLevel1, 2, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.panel1, 3, 0);
            this.panel1.Controls.Add(this.btnIDLevel1);
            this.btnIDLevel1.Click += new System.EventHandler(this.btnIDLevel1_Click);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel2, 0, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel2, 1, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.CmBoxLevel2, 2, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.panel2, 3, 1);
            this.panel2.Controls.Add(this.btnIDLevel2);
            this.btnIDLevel2.Click += new System.EventHandler(this.btnIDLevel2_Click);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel3, 0, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel3, 1, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.CmBoxLevel3, 2, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.panel3, 3, 2);
            this.panel3.Controls.Add(this.btnIDLevel3);
            this.btnIDLevel3.Click += new System.EventHandler(this.btnIDLevel3_Click);
            this.groupBox1.Controls.Add(this.laCodeHesab);
            this.groupBox1.Controls.Add(this.txtCodeThrongHesab);
            this.groupBox1.Controls.Add(this.labOnvanThrongHesab);
            this.groupBox1.Controls.Add(this.laCodeKala);
            this.groupBox1.Controls.Add(this.mtxtCodeKol);
            this.groupBox1.Controls.Add(this.amin8Label1);
            this.groupBox1.Controls.Add(this.atxtNameKol);
            this.groupBox1.Controls.Add(this.labER_NameKol);
            this.groupBox1.Controls.Add(this.mtxtER_CodeKol);
            this.temGroupBox1.Controls.Add(this.lblMah_Hesab);
            this.temGroupBox1.Controls.Add(this.comMahHesab);
            this.temGroupBox1.Controls.Add(this.ChBoxMahHesab);
            this.pnlSaghfEtbar.Controls.Add(this.laSaghfAtbar);
            this.pnlSaghfEtbar.Controls.Add(this.mtxtSaghfEtbar);
            this.GPanelLevelAfloat.Controls.Add(this.ChBoxLevelAfloat);
            this.GPanelLevelAfloat.Controls.Add(this.tLPanelLevelAfloat);
            this.pnlAminControl.Controls.Add(this.gb2);
            this.gb2.Controls.Add(this.btnSabt);
            this.gb2.Controls.Add(this.btnEslah);
            this.gb2.Controls.Add(this.btnHazf);
            this.gb2.Controls.Add(this.btnRad);
            this.Controls.Add(this.lblHesabKol);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.temGroupBox1);
            this.Controls.Add(this.amin8Label2);
            this.Controls.Add(this.CmBoxSaghfEtbar);
            this.Controls.Add(this.pnlSaghfEtbar);
            this.Controls.Add(this.GPanelLevelAfloat);
            this.Controls.Add(this.amin8Label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlAminControl);
            this.txtCodeThrongHesab.Leave += new System.EventHandler(this.txtCodeThrongHesab_Leave);
            this.atxtNameKol.Leave += new System.EventHandler(this.atxtNameKol_Leave);
            this.mtxtER_CodeKol.Leave += new System.EventHandler(this.mtxtER_CodeKol_Leave);
            this.mtxtCodeKol.Leave += new System.EventHandler(this.mtxtCodeKol_Leave);
            this.CmBoxSaghfEtbar.SelectedIndexChanged += new System.EventHandler(this.CmBoxSaghfEtbar_SelectedIndexChanged);
            this.btnHazf.Click += new System.EventHandler(this.btnHazf_Click);
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            this.lblHesabKol.SelectedIndexChanged += new System.EventHandler(this.lblHesabKol_SelectedIndexChanged);
            // 
            // frmEditRemoveHesabKol
            // 
            this.ClientSize = new System.Drawing.Size(764, 490);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmEditRemoveHesabKol";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FetchHesabKol);
            this.Load += new System.EventHandler(this.frmEditRemoveHesabKol_Load);
            this.Shown += new System.EventHandler(this.frmEditRemoveHesabKol_Shown);
        }
    }
}
