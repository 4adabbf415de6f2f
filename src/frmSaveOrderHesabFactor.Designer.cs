namespace Elsanex
{
    partial class frmSaveOrderHesabFactor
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

        private void InitializeComponent()
        {
            this.pnlNaghd = new System.Windows.Forms.Panel();
            this.laSandoghTitle = new UserControls.UCLabel();
            this.txtSandoghCode = new Amin8TextBox();
            this.laSandogh = new UserControls.UCLabel();
            this.txtNaghd = new Amin8TextBox();
            this.laNaghd = new UserControls.UCLabel();
            this.btnNaghd = new UserControls.UCButton();
            this.pnlPOS = new System.Windows.Forms.Panel();
            this.btnSelectPOS = new UserControls.UCButton();
            this.labNameHesabPos = new UserControls.UCLabel();
            this.amin8Label6 = new UserControls.UCLabel();
            this.LabKolPOS = new UserControls.UCLabel();
            this.txtHesabPos = new Amin8TextBox();
            this.label13 = new UserControls.UCLabel();
            this.txtMablagPos = new Amin8TextBox();
            this.label11 = new UserControls.UCLabel();
            this.btnSendToPOS = new UserControls.UCButton();
            this.btnPos = new UserControls.UCButton();
            this.pnlCheck = new System.Windows.Forms.Panel();
            this.labTedadChek = new UserControls.UCLabel();
            this.labMablaghChek = new UserControls.UCLabel();
            this.btnMoshahedehChek = new UserControls.UCButton();
            this.laMablaghChek = new UserControls.UCLabel();
            this.laTedadChek = new UserControls.UCLabel();
            this.btnChek = new UserControls.UCButton();
            this.pnlTafafot = new System.Windows.Forms.Panel();
            this.txtTafavot = new UserControls.UCLabel();
            this.btnSabt = new UserControls.UCButton();
            this.laTafavot = new UserControls.UCLabel();
            this.pnlTakhfif = new System.Windows.Forms.Panel();
            this.amin8Label3 = new UserControls.UCLabel();
            this.txtKolTakhfif = new UserControls.UCLabel();
            this.txtDarsadKolTakhfif = new UserControls.UCLabel();
            this.txtTakhfifRadifi = new UserControls.UCLabel();
            this.txtDarsadTakhfifRadifi = new UserControls.UCLabel();
            this.txtDarsadMablaghTakhfif = new Amin8TextBox();
            this.laTakhfifRadifi = new UserControls.UCLabel();
            this.txtMablaghTakhfif = new Amin8TextBox();
            this.laKolTakhfif = new UserControls.UCLabel();
            this.laMablaghTakhfif = new UserControls.UCLabel();
            this.btnTakhfif = new UserControls.UCButton();
            this.pnlBedBes = new System.Windows.Forms.Panel();
            this.txtBed_Bes = new Amin8TextBox();
            this.laBed_Bes = new UserControls.UCLabel();
            this.btnBed_Bes = new UserControls.UCButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.laMablaghKol = new UserControls.UCLabel();
            this.laMablaghKolFactor = new UserControls.UCLabel();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.laMessage = new UserControls.UCLabel();
            this.tbTitleMessageBox = new UserControls.UCLabel();
            this.mnuOK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlNaghd.SuspendLayout();
            this.pnlPOS.SuspendLayout();
            this.pnlCheck.SuspendLayout();
            this.pnlTafafot.SuspendLayout();
            this.pnlTakhfif.SuspendLayout();
            this.pnlBedBes.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNaghd
            // 
            this.pnlNaghd.Controls.Add(this.laSandoghTitle);
            this.pnlNaghd.Controls.Add(this.txtSandoghCode);
            this.pnlNaghd.Controls.Add(this.laSandogh);
            this.pnlNaghd.Controls.Add(this.txtNaghd);
            this.pnlNaghd.Controls.Add(this.laNaghd);
            this.pnlNaghd.Controls.Add(this.btnNaghd);
            this.pnlNaghd.Name = "pnlNaghd";
            this.pnlNaghd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNaghd.Height = 64;
            this.laSandoghTitle.Text = "صندوق";
            this.laSandoghTitle.Location = new System.Drawing.Point(300, 8);
            this.txtSandoghCode.Location = new System.Drawing.Point(140, 6);
            this.txtSandoghCode.Width = 150;
            this.laSandogh.Location = new System.Drawing.Point(10, 8);
            this.laNaghd.Text = "نقد";
            this.laNaghd.Location = new System.Drawing.Point(300, 36);
            this.txtNaghd.Location = new System.Drawing.Point(140, 34);
            this.txtNaghd.Width = 150;
            this.btnNaghd.Text = "نقد";
            this.btnNaghd.Location = new System.Drawing.Point(10, 34);
            this.laSandoghTitle.Name = "laSandoghTitle";
            this.txtSandoghCode.Name = "txtSandoghCode";
            this.txtSandoghCode.Leave += new System.EventHandler(this.txtSandoghCode_Leave);
            this.txtSandoghCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSandoghCode_KeyDown);
            this.laSandogh.Name = "laSandogh";
            this.txtNaghd.Name = "txtNaghd";
            this.txtNaghd.Enter += new System.EventHandler(this.txtNaghd_Enter);
            this.txtNaghd.Leave += new System.EventHandler(this.txtNaghd_Leave);
            this.txtNaghd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNaghd_KeyDown);
            this.laNaghd.Name = "laNaghd";
            this.btnNaghd.Name = "btnNaghd";
            this.btnNaghd.Click += new System.EventHandler(this.btnNaghd_Click);
            // 
            // pnlPOS
            // 
            this.pnlPOS.Controls.Add(this.btnSelectPOS);
            this.pnlPOS.Controls.Add(this.labNameHesabPos);
            this.pnlPOS.Controls.Add(this.amin8Label6);
            this.pnlPOS.Controls.Add(this.LabKolPOS);
            this.pnlPOS.Controls.Add(this.txtHesabPos);
            this.pnlPOS.Controls.Add(this.label13);
            this.pnlPOS.Controls.Add(this.txtMablagPos);
            this.pnlPOS.Controls.Add(this.label11);
            this.pnlPOS.Controls.Add(this.btnSendToPOS);
            this.pnlPOS.Controls.Add(this.btnPos);
            this.pnlPOS.Name = "pnlPOS";
            // the card: its amount, the card number and the terminal; a row under the other
            this.pnlPOS.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPOS.Height = 92;
            this.label11.Text = "کارت";
            this.label11.Location = new System.Drawing.Point(300, 8);
            this.txtMablagPos.Location = new System.Drawing.Point(140, 6);
            this.txtMablagPos.Width = 150;
            this.btnPos.Text = "کارت";
            this.btnPos.Location = new System.Drawing.Point(10, 6);
            this.label13.Text = "شماره کارت";
            this.label13.Location = new System.Drawing.Point(300, 36);
            this.txtHesabPos.Location = new System.Drawing.Point(140, 34);
            this.txtHesabPos.Width = 150;
            this.btnSendToPOS.Text = "ارسال به پایانه";
            this.btnSendToPOS.Location = new System.Drawing.Point(10, 34);
            this.btnSendToPOS.Width = 120;
            this.amin8Label6.Text = "پایانه";
            this.amin8Label6.Location = new System.Drawing.Point(300, 64);
            this.labNameHesabPos.Location = new System.Drawing.Point(140, 64);
            this.labNameHesabPos.Width = 150;
            this.LabKolPOS.Location = new System.Drawing.Point(90, 64);
            this.LabKolPOS.Width = 45;
            this.btnSelectPOS.Text = "کارت";
            this.btnSelectPOS.Location = new System.Drawing.Point(10, 62);
            this.btnSelectPOS.Name = "btnSelectPOS";
            this.btnSelectPOS.Click += new System.EventHandler(this.btnSelectPOS_Click);
            this.labNameHesabPos.Name = "labNameHesabPos";
            this.amin8Label6.Name = "amin8Label6";
            this.LabKolPOS.Name = "LabKolPOS";
            this.txtHesabPos.Name = "txtHesabPos";
            this.txtHesabPos.Leave += new System.EventHandler(this.txtHesabPos_Leave);
            this.txtHesabPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHesabPos_KeyDown);
            this.label13.Name = "label13";
            this.txtMablagPos.Name = "txtMablagPos";
            this.txtMablagPos.Enter += new System.EventHandler(this.txtMablagPos_Enter);
            this.txtMablagPos.Leave += new System.EventHandler(this.txtMablagPos_Leave);
            this.txtMablagPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMablagPos_KeyDown);
            this.label11.Name = "label11";
            this.btnSendToPOS.Name = "btnSendToPOS";
            this.btnSendToPOS.Click += new System.EventHandler(this.btnSendToPOS_Click);
            this.btnPos.Name = "btnPos";
            this.btnPos.Click += new System.EventHandler(this.btnPos_Click);
            // 
            // pnlCheck
            // 
            this.pnlCheck.Controls.Add(this.labTedadChek);
            this.pnlCheck.Controls.Add(this.labMablaghChek);
            this.pnlCheck.Controls.Add(this.btnMoshahedehChek);
            this.pnlCheck.Controls.Add(this.laMablaghChek);
            this.pnlCheck.Controls.Add(this.laTedadChek);
            this.pnlCheck.Controls.Add(this.btnChek);
            this.pnlCheck.Name = "pnlCheck";
            // the cheques: their count and amount, and the buttons that keep and list them
            this.pnlCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCheck.Height = 64;
            this.laTedadChek.Text = "تعداد چک";
            this.laTedadChek.Location = new System.Drawing.Point(300, 8);
            this.labTedadChek.Location = new System.Drawing.Point(140, 8);
            this.btnChek.Location = new System.Drawing.Point(10, 6);
            this.btnChek.Width = 125;
            this.laMablaghChek.Location = new System.Drawing.Point(300, 36);
            this.labMablaghChek.Location = new System.Drawing.Point(140, 36);
            this.btnMoshahedehChek.Text = "مشاهده چک ها";
            this.btnMoshahedehChek.Location = new System.Drawing.Point(10, 34);
            this.btnMoshahedehChek.Width = 125;
            this.labTedadChek.Name = "labTedadChek";
            this.labMablaghChek.Name = "labMablaghChek";
            this.btnMoshahedehChek.Name = "btnMoshahedehChek";
            this.btnMoshahedehChek.Click += new System.EventHandler(this.btnMoshahedehChek_Click);
            this.laMablaghChek.Name = "laMablaghChek";
            this.laTedadChek.Name = "laTedadChek";
            this.btnChek.Name = "btnChek";
            this.btnChek.Click += new System.EventHandler(this.btnChek_Click);
            // 
            // pnlTafafot
            // 
            this.pnlTafafot.Controls.Add(this.txtTafavot);
            this.pnlTafafot.Controls.Add(this.laTafavot);
            this.pnlTafafot.Name = "pnlTafafot";
            this.txtTafavot.Name = "txtTafavot";
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Text = "ثبت";
            this.btnSabt.Location = new System.Drawing.Point(10, 296);
            this.btnSabt.Size = new System.Drawing.Size(120, 28);
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            this.laTafavot.Name = "laTafavot";
            // 
            // pnlTakhfif
            // 
            this.pnlTakhfif.Controls.Add(this.amin8Label3);
            this.pnlTakhfif.Controls.Add(this.txtKolTakhfif);
            this.pnlTakhfif.Controls.Add(this.txtDarsadKolTakhfif);
            this.pnlTakhfif.Controls.Add(this.txtTakhfifRadifi);
            this.pnlTakhfif.Controls.Add(this.txtDarsadTakhfifRadifi);
            this.pnlTakhfif.Controls.Add(this.txtDarsadMablaghTakhfif);
            this.pnlTakhfif.Controls.Add(this.laTakhfifRadifi);
            this.pnlTakhfif.Controls.Add(this.txtMablaghTakhfif);
            this.pnlTakhfif.Controls.Add(this.laKolTakhfif);
            this.pnlTakhfif.Controls.Add(this.laMablaghTakhfif);
            this.pnlTakhfif.Controls.Add(this.btnTakhfif);
            this.pnlTakhfif.Name = "pnlTakhfif";
            this.amin8Label3.Name = "amin8Label3";
            this.txtKolTakhfif.Name = "txtKolTakhfif";
            this.txtDarsadKolTakhfif.Name = "txtDarsadKolTakhfif";
            this.txtTakhfifRadifi.Name = "txtTakhfifRadifi";
            this.txtDarsadTakhfifRadifi.Name = "txtDarsadTakhfifRadifi";
            this.txtDarsadMablaghTakhfif.Name = "txtDarsadMablaghTakhfif";
            this.txtDarsadMablaghTakhfif.Leave += new System.EventHandler(this.txtDarsadMablaghTakhfif_Leave);
            this.txtDarsadMablaghTakhfif.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDarsadMablaghTakhfif_KeyDown);
            this.laTakhfifRadifi.Name = "laTakhfifRadifi";
            this.txtMablaghTakhfif.Name = "txtMablaghTakhfif";
            this.txtMablaghTakhfif.Leave += new System.EventHandler(this.txtMablaghTakhfif_Leave);
            this.txtMablaghTakhfif.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMablaghTakhfif_KeyDown);
            this.laKolTakhfif.Name = "laKolTakhfif";
            this.laMablaghTakhfif.Name = "laMablaghTakhfif";
            this.btnTakhfif.Name = "btnTakhfif";
            this.btnTakhfif.Click += new System.EventHandler(this.btnTakhfif_Click);
            // 
            // pnlBedBes
            // 
            this.pnlBedBes.Controls.Add(this.txtBed_Bes);
            this.pnlBedBes.Controls.Add(this.laBed_Bes);
            this.pnlBedBes.Controls.Add(this.btnBed_Bes);
            this.pnlBedBes.Name = "pnlBedBes";
            // the part left on the account (debit or credit)
            this.pnlBedBes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBedBes.Height = 36;
            this.laBed_Bes.Text = "بدهکار / بستانکار";
            this.laBed_Bes.Location = new System.Drawing.Point(300, 8);
            this.txtBed_Bes.Location = new System.Drawing.Point(140, 6);
            this.txtBed_Bes.Width = 150;
            this.btnBed_Bes.Text = "بدهکار / بستانکار";
            this.btnBed_Bes.Location = new System.Drawing.Point(10, 6);
            this.btnBed_Bes.Width = 125;
            this.txtBed_Bes.Name = "txtBed_Bes";
            this.txtBed_Bes.Enter += new System.EventHandler(this.txtBed_Bes_Enter);
            this.txtBed_Bes.Leave += new System.EventHandler(this.txtBed_Bes_Leave);
            this.txtBed_Bes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBed_Bes_KeyDown);
            this.laBed_Bes.Name = "laBed_Bes";
            this.btnBed_Bes.Name = "btnBed_Bes";
            this.btnBed_Bes.Click += new System.EventHandler(this.btnBed_Bes_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.laMablaghKol);
            this.panel1.Controls.Add(this.laMablaghKolFactor);
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 32;
            this.laMablaghKolFactor.Location = new System.Drawing.Point(140, 8);
            this.laMablaghKol.Location = new System.Drawing.Point(10, 8);
            this.laMablaghKol.Name = "laMablaghKol";
            this.laMablaghKolFactor.Name = "laMablaghKolFactor";
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // pnlMessage: the question asked before the screen closes, and its answers
            // 
            this.pnlMessage.Controls.Add(this.laMessage);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMessage.Height = 28;
            this.laMessage.Name = "laMessage";
            this.tbTitleMessageBox.Name = "tbTitleMessageBox";
            this.tbTitleMessageBox.Text = "از ثبت سفارش خارج می شوید؟";
            this.mnuOK.Name = "mnuOK";
            this.mnuOK.Text = "بله";
            this.mnuCancel.Name = "mnuCancel";
            this.mnuCancel.Text = "خیر";
            // 
            // frmSaveOrderHesabFactor
            // 
            this.Controls.Add(this.pnlNaghd);
            this.Controls.Add(this.pnlPOS);
            this.Controls.Add(this.pnlCheck);
            this.Controls.Add(this.pnlTafafot);
            this.Controls.Add(this.pnlTakhfif);
            this.Controls.Add(this.pnlBedBes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.btnSabt);
            this.Text = "پرداخت سفارش";
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Name = "frmSaveOrderHesabFactor";
            this.Load += new System.EventHandler(this.frmSaveOrderHesabFactor_Load);
            this.pnlNaghd.ResumeLayout(false);
            this.pnlPOS.ResumeLayout(false);
            this.pnlCheck.ResumeLayout(false);
            this.pnlTafafot.ResumeLayout(false);
            this.pnlTakhfif.ResumeLayout(false);
            this.pnlBedBes.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlNaghd;
        private UserControls.UCLabel laSandoghTitle;
        public Amin8TextBox txtSandoghCode;
        private UserControls.UCLabel laSandogh;
        public Amin8TextBox txtNaghd;
        private UserControls.UCLabel laNaghd;
        private UserControls.UCButton btnNaghd;
        private System.Windows.Forms.Panel pnlPOS;
        private UserControls.UCButton btnSelectPOS;
        private UserControls.UCLabel labNameHesabPos;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCLabel LabKolPOS;
        public Amin8TextBox txtHesabPos;
        private UserControls.UCLabel label13;
        public Amin8TextBox txtMablagPos;
        private UserControls.UCLabel label11;
        private UserControls.UCButton btnSendToPOS;
        private UserControls.UCButton btnPos;
        private System.Windows.Forms.Panel pnlCheck;
        private UserControls.UCLabel labTedadChek;
        private UserControls.UCLabel labMablaghChek;
        private UserControls.UCButton btnMoshahedehChek;
        private UserControls.UCLabel laMablaghChek;
        private UserControls.UCLabel laTedadChek;
        private UserControls.UCButton btnChek;
        private System.Windows.Forms.Panel pnlTafafot;
        private UserControls.UCLabel txtTafavot;
        private UserControls.UCButton btnSabt;
        private UserControls.UCLabel laTafavot;
        private System.Windows.Forms.Panel pnlTakhfif;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCLabel txtKolTakhfif;
        private UserControls.UCLabel txtDarsadKolTakhfif;
        private UserControls.UCLabel txtTakhfifRadifi;
        private UserControls.UCLabel txtDarsadTakhfifRadifi;
        public Amin8TextBox txtDarsadMablaghTakhfif;
        private UserControls.UCLabel laTakhfifRadifi;
        public Amin8TextBox txtMablaghTakhfif;
        private UserControls.UCLabel laKolTakhfif;
        private UserControls.UCLabel laMablaghTakhfif;
        private UserControls.UCButton btnTakhfif;
        private System.Windows.Forms.Panel pnlBedBes;
        public Amin8TextBox txtBed_Bes;
        private UserControls.UCLabel laBed_Bes;
        private UserControls.UCButton btnBed_Bes;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCLabel laMablaghKol;
        private UserControls.UCLabel laMablaghKolFactor;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private System.Windows.Forms.Panel pnlMessage;
        private UserControls.UCLabel laMessage;
        private UserControls.UCLabel tbTitleMessageBox;
        private System.Windows.Forms.ToolStripMenuItem mnuOK;
        private System.Windows.Forms.ToolStripMenuItem mnuCancel;
    }
}
