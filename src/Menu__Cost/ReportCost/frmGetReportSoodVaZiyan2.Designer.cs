namespace Elsanex.Menu__Cost.ReportCost
{
    partial class frmGetReportSoodVaZiyan2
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
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.paAll = new System.Windows.Forms.Panel();
            this.paDate = new System.Windows.Forms.Panel();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnExit = new UserControls.UCButton();
            this.btnOK = new UserControls.UCButton();
            this.paHesab = new System.Windows.Forms.Panel();
            this.laNameHesabHesabDastmozTolid = new UserControls.UCLabel();
            this.txtCodeHesabDastmozTolid = new Amin8TextBox();
            this.laCodeHesab = new UserControls.UCLabel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.paAnbar = new System.Windows.Forms.Panel();
            this.laCodeAnbar = new UserControls.UCLabel();
            this.txtCodeAnbarMavad = new Amin8TextBox();
            this.labNameAnbarMavad = new UserControls.UCLabel();
            this.paHesabNaghd = new System.Windows.Forms.Panel();
            this.laNameHesabSarbarTolid = new UserControls.UCLabel();
            this.txtCodeHesabSarbarTolid = new Amin8TextBox();
            this.laCodeHesabNaghd = new UserControls.UCLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LblNameHazinEdari = new UserControls.UCLabel();
            this.textCodeHazinEdari = new Amin8TextBox();
            this.ucLabel4 = new UserControls.UCLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.LblNameHesabKharidKala = new UserControls.UCLabel();
            this.txtCodeHesabKharidKala = new Amin8TextBox();
            this.ucLabel6 = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.txtCodeAnbarMhsol = new Amin8TextBox();
            this.LblNameAnbarMhsol = new UserControls.UCLabel();
            this.ucMojodi1 = new UCMojodi();
            this.panel4 = new System.Windows.Forms.Panel();
            this.LblNameHazinFor = new UserControls.UCLabel();
            this.textCodeHazinFor = new Amin8TextBox();
            this.ucLabel3 = new UserControls.UCLabel();
            this.gpMain.SuspendLayout();
            this.paAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // paDate
            // 
            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.paDate.Name = "paDate";
            // 
            // paAnbar
            // 
            this.paAnbar.Controls.Add(this.laCodeAnbar);
            this.paAnbar.Controls.Add(this.txtCodeAnbarMavad);
            this.paAnbar.Controls.Add(this.labNameAnbarMavad);
            this.paAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.paAnbar.Name = "paAnbar";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucLabel1);
            this.panel1.Controls.Add(this.txtCodeAnbarMhsol);
            this.panel1.Controls.Add(this.LblNameAnbarMhsol);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            // 
            // paHesab
            // 
            this.paHesab.Controls.Add(this.laCodeHesab);
            this.paHesab.Controls.Add(this.txtCodeHesabDastmozTolid);
            this.paHesab.Controls.Add(this.laNameHesabHesabDastmozTolid);
            this.paHesab.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHesab.Name = "paHesab";
            // 
            // paHesabNaghd
            // 
            this.paHesabNaghd.Controls.Add(this.laCodeHesabNaghd);
            this.paHesabNaghd.Controls.Add(this.txtCodeHesabSarbarTolid);
            this.paHesabNaghd.Controls.Add(this.laNameHesabSarbarTolid);
            this.paHesabNaghd.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHesabNaghd.Name = "paHesabNaghd";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucLabel6);
            this.panel3.Controls.Add(this.txtCodeHesabKharidKala);
            this.panel3.Controls.Add(this.LblNameHesabKharidKala);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucLabel4);
            this.panel2.Controls.Add(this.textCodeHazinEdari);
            this.panel2.Controls.Add(this.LblNameHazinEdari);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucLabel3);
            this.panel4.Controls.Add(this.textCodeHazinFor);
            this.panel4.Controls.Add(this.LblNameHazinFor);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            // 
            // paBtn
            // 
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Name = "paBtn";
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // text boxes
            // 
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtCodeAnbarMavad.Name = "txtCodeAnbarMavad";
            this.txtCodeAnbarMavad.Leave += new System.EventHandler(this.txtCodeAnbarMavad_Leave);
            this.txtCodeAnbarMhsol.Name = "txtCodeAnbarMhsol";
            this.txtCodeAnbarMhsol.Leave += new System.EventHandler(this.txtCodeAnbarMhsol_Leave);
            this.txtCodeHesabDastmozTolid.Name = "txtCodeHesabDastmozTolid";
            this.txtCodeHesabDastmozTolid.Leave += new System.EventHandler(this.txtCodeHesabDastmozTolid_Leave);
            this.txtCodeHesabSarbarTolid.Name = "txtCodeHesabSarbarTolid";
            this.txtCodeHesabSarbarTolid.Leave += new System.EventHandler(this.txtCodeHesabSarbarTolid_Leave);
            this.txtCodeHesabKharidKala.Name = "txtCodeHesabKharidKala";
            this.txtCodeHesabKharidKala.Leave += new System.EventHandler(this.txtCodeHesabKharidKala_Leave);
            this.textCodeHazinEdari.Name = "textCodeHazinEdari";
            this.textCodeHazinEdari.Leave += new System.EventHandler(this.textCodeHazinEdari_Leave);
            this.textCodeHazinFor.Name = "textCodeHazinFor";
            this.textCodeHazinFor.Leave += new System.EventHandler(this.textCodeHazinFor_Leave);
            // 
            // captions and places: a row 28 high a panel, from the right its caption (the rest of the row), its box and the name the box finds
            // 
            this.laAzTarikh.Text = "از تاریخ";
            this.laTaTarikh.Text = "تا تاریخ";
            this.laCodeAnbar.Text = "انبار مواد";
            this.ucLabel1.Text = "انبار محصول";
            this.laCodeHesab.Text = "حساب دستمزد تولید";
            this.laCodeHesabNaghd.Text = "حساب سربار تولید";
            this.ucLabel6.Text = "حساب خرید کالا";
            this.ucLabel4.Text = "حساب هزینه اداری";
            this.ucLabel3.Text = "حساب هزینه فروش";
            foreach (var row in new System.Windows.Forms.Panel[] { this.paDate, this.paAnbar, this.panel1, this.paHesab, this.paHesabNaghd, this.panel3, this.panel2, this.panel4 })
            {
                row.Height = 28;
                foreach (System.Windows.Forms.Control c in row.Controls)
                {
                    c.Dock = c == row.Controls[0] ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.Left;
                    c.Width = c is Amin8TextBox ? 100 : row == this.paDate ? 80 : 150;
                }
            }
            this.paBtn.Height = 36;
            this.btnOK.Text = "تایید";
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Width = 100;
            this.btnExit.Text = "انصراف";
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExit.Width = 100;
            // 
            // ucMojodi1
            // 
            this.ucMojodi1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMojodi1.Name = "ucMojodi1";
            // 
            // paAll
            // 
            this.paAll.Controls.Add(this.ucMojodi1);
            this.paAll.Controls.Add(this.panel4);
            this.paAll.Controls.Add(this.panel2);
            this.paAll.Controls.Add(this.panel3);
            this.paAll.Controls.Add(this.paHesabNaghd);
            this.paAll.Controls.Add(this.paHesab);
            this.paAll.Controls.Add(this.panel1);
            this.paAll.Controls.Add(this.paAnbar);
            this.paAll.Controls.Add(this.paDate);
            this.paAll.Controls.Add(this.paBtn);
            this.paAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAll.Name = "paAll";
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.paAll);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            // 
            // frmGetReportSoodVaZiyan2
            // 
            this.ClientSize = new System.Drawing.Size(430, 300);
            this.Controls.Add(this.gpMain);
            this.Name = "frmGetReportSoodVaZiyan2";
            this.Load += new System.EventHandler(this.frmGetReportSoodVaZiyan2_Load);
            this.Shown += new System.EventHandler(this.frmGetReportSoodVaZiyan2_Shown);
            this.paAll.ResumeLayout(false);
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private UserControls.NewUCGroupPanel gpMain;
        private System.Windows.Forms.Panel paAll;
        private System.Windows.Forms.Panel paDate;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private System.Windows.Forms.Panel paHesab;
        internal UserControls.UCLabel laNameHesabHesabDastmozTolid;
        internal Amin8TextBox txtCodeHesabDastmozTolid;
        internal UserControls.UCLabel laCodeHesab;
        public UserControls.UCLabel laAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtAzTarikh;
        public UserControls.UCLabel laTaTarikh;
        private System.Windows.Forms.Panel paAnbar;
        public UserControls.UCLabel laCodeAnbar;
        internal Amin8TextBox txtCodeAnbarMavad;
        public UserControls.UCLabel labNameAnbarMavad;
        private System.Windows.Forms.Panel paHesabNaghd;
        internal UserControls.UCLabel laNameHesabSarbarTolid;
        internal Amin8TextBox txtCodeHesabSarbarTolid;
        internal UserControls.UCLabel laCodeHesabNaghd;
        private System.Windows.Forms.Panel panel2;
        internal UserControls.UCLabel LblNameHazinEdari;
        internal Amin8TextBox textCodeHazinEdari;
        internal UserControls.UCLabel ucLabel4;
        private System.Windows.Forms.Panel panel3;
        internal UserControls.UCLabel LblNameHesabKharidKala;
        internal Amin8TextBox txtCodeHesabKharidKala;
        internal UserControls.UCLabel ucLabel6;
        private System.Windows.Forms.Panel panel1;
        public UserControls.UCLabel ucLabel1;
        internal Amin8TextBox txtCodeAnbarMhsol;
        public UserControls.UCLabel LblNameAnbarMhsol;
        private UCMojodi ucMojodi1;
        private System.Windows.Forms.Panel panel4;
        internal UserControls.UCLabel LblNameHazinFor;
        internal Amin8TextBox textCodeHazinFor;
        internal UserControls.UCLabel ucLabel3;
    }
}
