using System.ComponentModel;
using System.Windows.Forms;

namespace Elsanex
{
    public partial class frmReportMandehLevelfloat
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox3 = new UserControls.NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.panel1 = new Panel();
            this.label3 = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.labNameHesab = new UserControls.UCLabel();
            this.panel3 = new Panel();
            this.rdoAzTarikh = new UserControls.MyRadioButton();
            this.rdoAzSanad = new UserControls.MyRadioButton();
            this.pnlAzTarikh = new Panel();
            this.label7 = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.pnlTaTarikh = new Panel();
            this.label6 = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.pnlMandeh = new Panel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.CmBoxType = new UserControls.MyComboBox();
            this.panel4 = new Panel();
            this.ucLevel = new Amin8LevelAfloat();
            this.amin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.labOnvanLevel1 = new UserControls.UCLabel();
            this.LabLevel1 = new UserControls.UCLabel();
            this.TxtTAfloat1 = new Amin8TextBox();
            this.labOnvanLevel2 = new UserControls.UCLabel();
            this.labLevel2 = new UserControls.UCLabel();
            this.TxtTAfloat2 = new Amin8TextBox();
            this.labOnvanLevel3 = new UserControls.UCLabel();
            this.labLevel3 = new UserControls.UCLabel();
            this.TxtTAfloat3 = new Amin8TextBox();
            this.panel2 = new Panel();
            this.btnShowKartLevel = new UserControls.UCButton();
            this.BtnExit = new UserControls.UCButton();
            this.SuspendLayout();
            // 
            // panel1: account code
            // 
            this.label3.Text = "کد حساب";
            this.label3.Dock = DockStyle.Right;
            this.label3.Width = 90;
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Dock = DockStyle.Right;
            this.txtCodeHesab.Width = 150;
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            this.labNameHesab.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.labNameHesab);
            this.panel1.Controls.Add(this.txtCodeHesab);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Fill;
            // 
            // panel3: by date or by voucher
            // 
            this.rdoAzTarikh.Text = "از تاریخ";
            this.rdoAzTarikh.Checked = true;
            this.rdoAzTarikh.Dock = DockStyle.Right;
            this.rdoAzTarikh.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            this.rdoAzSanad.Text = "از سند";
            this.rdoAzSanad.Dock = DockStyle.Right;
            this.rdoAzSanad.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            this.panel3.Controls.Add(this.rdoAzSanad);
            this.panel3.Controls.Add(this.rdoAzTarikh);
            this.panel3.Dock = DockStyle.Fill;
            // 
            // pnlAzTarikh, pnlTaTarikh, pnlMandeh
            // 
            this.label7.Text = "از تاریخ";
            this.label7.Dock = DockStyle.Right;
            this.label7.Width = 90;
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtAzTarikh.Dock = DockStyle.Right;
            this.pnlAzTarikh.Controls.Add(this.txtAzTarikh);
            this.pnlAzTarikh.Controls.Add(this.label7);
            this.pnlAzTarikh.Dock = DockStyle.Fill;
            this.label6.Text = "تا تاریخ";
            this.label6.Dock = DockStyle.Right;
            this.label6.Width = 90;
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Dock = DockStyle.Right;
            this.pnlTaTarikh.Controls.Add(this.txtTaTarikh);
            this.pnlTaTarikh.Controls.Add(this.label6);
            this.pnlTaTarikh.Dock = DockStyle.Fill;
            this.amin8Label1.Text = "نوع مانده";
            this.amin8Label1.Dock = DockStyle.Right;
            this.amin8Label1.Width = 90;
            this.CmBoxType.Dock = DockStyle.Right;
            this.pnlMandeh.Controls.Add(this.CmBoxType);
            this.pnlMandeh.Controls.Add(this.amin8Label1);
            this.pnlMandeh.Dock = DockStyle.Fill;
            // 
            // panel4: the level picker
            // 
            this.ucLevel.Dock = DockStyle.Fill;
            this.panel4.Controls.Add(this.ucLevel);
            this.panel4.Dock = DockStyle.Fill;
            // 
            // amin8GroupPanel2: the level types
            // 
            this.tLPanelLevelAfloat.ColumnCount = 3;
            this.tLPanelLevelAfloat.RowCount = 3;
            this.tLPanelLevelAfloat.Dock = DockStyle.Fill;
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel1, 0, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.TxtTAfloat1, 1, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.LabLevel1, 2, 0);
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel2, 0, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.TxtTAfloat2, 1, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel2, 2, 1);
            this.tLPanelLevelAfloat.Controls.Add(this.labOnvanLevel3, 0, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.TxtTAfloat3, 1, 2);
            this.tLPanelLevelAfloat.Controls.Add(this.labLevel3, 2, 2);
            this.labOnvanLevel1.Text = "سطح 1";
            this.labOnvanLevel2.Text = "سطح 2";
            this.labOnvanLevel3.Text = "سطح 3";
            this.TxtTAfloat1.Name = "TxtTAfloat1";
            this.TxtTAfloat1.Leave += new System.EventHandler(this.TxtTAfloat1_Leave);
            this.TxtTAfloat2.Name = "TxtTAfloat2";
            this.TxtTAfloat2.Leave += new System.EventHandler(this.TxtTAfloat2_Leave);
            this.TxtTAfloat3.Name = "TxtTAfloat3";
            this.TxtTAfloat3.Leave += new System.EventHandler(this.TxtTAfloat3_Leave);
            this.amin8GroupPanel2.Controls.Add(this.tLPanelLevelAfloat);
            this.amin8GroupPanel2.Dock = DockStyle.Fill;
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 1;
            this.amin8TableLayoutPanel1.RowCount = 7;
            // a row of 30 for each line of fields, the level picker and the level types share the rest
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.Dock = DockStyle.Fill;
            this.amin8TableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlAzTarikh, 0, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlTaTarikh, 0, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.pnlMandeh, 0, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.panel4, 0, 5);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8GroupPanel2, 0, 6);
            this.groupBox3.Controls.Add(this.amin8TableLayoutPanel1);
            this.groupBox3.Dock = DockStyle.Fill;
            // 
            // panel2: buttons
            // 
            this.btnShowKartLevel.Text = "نمایش (F4)";
            this.btnShowKartLevel.Dock = DockStyle.Right;
            this.btnShowKartLevel.Click += new System.EventHandler(this.btnShowKartLevel_Click);
            this.BtnExit.Text = "خروج";
            this.BtnExit.Dock = DockStyle.Left;
            this.BtnExit.Click += new System.EventHandler(this.btnExit_Click_1);
            this.panel2.Controls.Add(this.btnShowKartLevel);
            this.panel2.Controls.Add(this.BtnExit);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Height = 36;
            // 
            // frmReportMandehLevelfloat
            // 
            this.ClientSize = new System.Drawing.Size(520, 560);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel2);
            this.Name = "frmReportMandehLevelfloat";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "مانده سطوح شناور";
            this.Load += new System.EventHandler(this.frmReportMandehLevelfloat_Load);
            this.Shown += new System.EventHandler(this.frmReportMandehLevelfloat_Shown);
            this.ResumeLayout(false);
        }
    }
}
