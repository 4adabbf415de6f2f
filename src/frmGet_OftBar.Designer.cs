using System.ComponentModel;

namespace Elsanex {
    public partial class frmGet_OftBar {
        private IContainer components;
        public UserControls.UCLabel laCodeAnbar;
        internal Amin8TextBox txtAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtCodeAnbar;
        public UserControls.UCLabel laTaTarikh;
        public UserControls.UCLabel laAzTarikh;
        public UserControls.UCLabel labTitleAnbar;
        private UserControls.NewUCGroupPanel gpMain;
        private System.Windows.Forms.Panel paAll;
        private System.Windows.Forms.Panel paDate;
        private System.Windows.Forms.Panel paAnbar;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private System.Windows.Forms.Panel paCodeGorouhKala;
        internal UserControls.UCLabel labNameGorouhKala;
        internal Amin8TextBox txtCodeGorouhKala;
        internal UserControls.UCLabel laCodeGorouhKala;
        private System.Windows.Forms.Panel paFactorType;
        private UserControls.UCLabel labNoeAmaliat;
        private UserControls.UCButton btnChoose;
        private UserControls.UCLabel laNoeAmaliat;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCTableLayoutPanel tLPanelLevelAfloat;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.paAll = new System.Windows.Forms.Panel();
            this.paDate = new System.Windows.Forms.Panel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.paAnbar = new System.Windows.Forms.Panel();
            this.laCodeAnbar = new UserControls.UCLabel();
            this.txtCodeAnbar = new Amin8TextBox();
            this.labTitleAnbar = new UserControls.UCLabel();
            this.paCodeGorouhKala = new System.Windows.Forms.Panel();
            this.laCodeGorouhKala = new UserControls.UCLabel();
            this.txtCodeGorouhKala = new Amin8TextBox();
            this.labNameGorouhKala = new UserControls.UCLabel();
            this.paFactorType = new System.Windows.Forms.Panel();
            this.labNoeAmaliat = new UserControls.UCLabel();
            this.laNoeAmaliat = new UserControls.UCLabel();
            this.btnChoose = new UserControls.UCButton();
            this.ucLevel = new Amin8LevelAfloat();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnOK = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();

            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAzTarikh.Leave += new System.EventHandler(this.txtAzTarikh_Leave);

            this.paAnbar.Controls.Add(this.laCodeAnbar);
            this.paAnbar.Controls.Add(this.txtCodeAnbar);
            this.paAnbar.Controls.Add(this.labTitleAnbar);
            this.paAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);

            this.paCodeGorouhKala.Controls.Add(this.laCodeGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.txtCodeGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.labNameGorouhKala);
            this.paCodeGorouhKala.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCodeGorouhKala.Leave += new System.EventHandler(this.txtCodeGorouhKala_Leave);

            this.paFactorType.Controls.Add(this.labNoeAmaliat);
            this.paFactorType.Controls.Add(this.laNoeAmaliat);
            this.paFactorType.Controls.Add(this.btnChoose);
            this.paFactorType.Controls.Add(this.tLPanelLevelAfloat);
            this.paFactorType.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);

            this.ucLevel.Dock = System.Windows.Forms.DockStyle.Top;

            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            this.paAll.Controls.Add(this.ucLevel);
            this.paAll.Controls.Add(this.paFactorType);
            this.paAll.Controls.Add(this.paCodeGorouhKala);
            this.paAll.Controls.Add(this.paAnbar);
            this.paAll.Controls.Add(this.paDate);
            this.paAll.Controls.Add(this.paBtn);
            this.paAll.Dock = System.Windows.Forms.DockStyle.Fill;

            this.gpMain.Controls.Add(this.paAll);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this.gpMain);
            // the sizes, places and captions of the fields: one row each, the buttons at the foot
            this.ClientSize = new System.Drawing.Size(520, 520);
            this.Text = "گزارش افت بار";
            foreach (var row in new System.Windows.Forms.Control[][] { new System.Windows.Forms.Control[] { laAzTarikh, txtAzTarikh, laTaTarikh, txtTaTarikh }, new System.Windows.Forms.Control[] { laCodeAnbar, txtCodeAnbar, labTitleAnbar },
                new System.Windows.Forms.Control[] { laCodeGorouhKala, txtCodeGorouhKala, labNameGorouhKala }, new System.Windows.Forms.Control[] { labNoeAmaliat, btnChoose, laNoeAmaliat } })
            {
                row[0].Parent.Height = 40;
                row[0].SetBounds(400, 10, 100, 20);
                row[1].SetBounds(290, 8, 100, 24);
                row[2].SetBounds(180, 10, 100, 20);
                if (row.Length > 3)
                    row[3].SetBounds(70, 8, 100, 24);
            }
            this.tLPanelLevelAfloat.SetBounds(10, 8, 50, 24);
            this.laAzTarikh.Text = "از تاریخ";
            this.laTaTarikh.Text = "تا تاریخ";
            this.laCodeAnbar.Text = "کد انبار";
            this.laCodeGorouhKala.Text = "کد گروه کالا";
            this.labNoeAmaliat.Text = "نوع عملیات";
            this.btnChoose.Text = "انتخاب";
            this.paBtn.Height = 45;
            this.btnOK.SetBounds(270, 8, 100, 30);
            this.btnOK.Text = "تایید";
            this.btnExit.SetBounds(150, 8, 100, 30);
            this.btnExit.Text = "خروج";
            this.Name = "frmGet_OftBar";
            this.Load += new System.EventHandler(this.frmGet_OftBar_Load);
            this.Shown += new System.EventHandler(this.frmGet_OftBar_Shown);
        }
    }
}
