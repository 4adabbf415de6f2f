using System.Drawing;
using System.Windows.Forms;

namespace Elsanex.Menu__Modiriyati.F_cnfTax
{
    partial class frmChangeTaxClientID
    {
        private UserControls.SignHistory cAshk_Signhistory;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The current client ID and the box for the new one, the code box with its copy and paste buttons,
        /// the message lines, and save and cancel at the bottom.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cAshk_Signhistory = new UserControls.SignHistory();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new Panel();
            this.LabMessage = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.ucLabel4 = new UserControls.UCLabel();
            this.ucLabel5 = new UserControls.UCLabel();
            this.TxtNewRamz = new Fennotro8TextBox();
            this.BtnCopyCode = new UserControls.UCButton();
            this.BtnPaste = new UserControls.UCButton();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.ucLabel8 = new UserControls.UCLabel();
            this.LabCurrentClientID = new UserControls.UCLabel();
            this.ucLabel9 = new UserControls.UCLabel();
            this.TxtNewClientID = new Fennotro8TextBox();
            this.LblError = new UserControls.UCLabel();
            this.BtnSave = new UserControls.UCButton();
            this.BtnCancel = new UserControls.UCButton();
            this.SuspendLayout();

            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Dock = DockStyle.Top;
            this.tableLayoutPanel2.Height = 64;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            this.ucLabel8.Text = "شماره ملی فعلی";
            this.ucLabel9.Text = "شماره ملی جدید";
            this.LabCurrentClientID.Name = "LabCurrentClientID";
            this.TxtNewClientID.Name = "TxtNewClientID";
            foreach (Control c in new Control[] { this.ucLabel8, this.LabCurrentClientID, this.ucLabel9, this.TxtNewClientID })
            {
                c.Dock = DockStyle.Fill;
                this.tableLayoutPanel2.Controls.Add(c);
            }

            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Height = 64;
            this.ucLabel2.Text = "کد";
            this.ucLabel3.Text = "کپی";
            this.ucLabel4.Text = "چسباندن";
            this.ucLabel5.Text = "کد را کپی کنید و کد دریافتی را بچسبانید";
            this.TxtNewRamz.Name = "TxtNewRamz";
            this.BtnCopyCode.Name = "BtnCopyCode";
            this.BtnCopyCode.Text = "کپی";
            this.BtnCopyCode.Click += new System.EventHandler(this.BtnCopyCode_Click);
            this.BtnPaste.Name = "BtnPaste";
            this.BtnPaste.Text = "چسباندن";
            this.BtnPaste.Click += new System.EventHandler(this.BtnPaste_Click);
            foreach (Control c in new Control[] { this.ucLabel2, this.TxtNewRamz, this.BtnCopyCode, this.BtnPaste, this.ucLabel5, this.ucLabel3, this.ucLabel4 })
            {
                c.Dock = DockStyle.Fill;
                this.tableLayoutPanel1.Controls.Add(c);
            }
            this.tableLayoutPanel1.SetColumnSpan(this.ucLabel5, 2);

            this.LabMessage.Dock = DockStyle.Top;
            this.LabMessage.Text = "شماره ملی مشتری در تنظیمات سامانه مودیان تغییر می کند";
            this.LblError.Name = "LblError";
            this.LblError.Dock = DockStyle.Top;
            this.LblError.ForeColor = Color.Red;

            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Text = "ثبت";
            this.BtnSave.Dock = DockStyle.Right;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Text = "انصراف";
            this.BtnCancel.Dock = DockStyle.Left;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 32;
            this.panel1.Controls.Add(this.BtnSave);
            this.panel1.Controls.Add(this.BtnCancel);

            this.newUCGroupPanel1.CaptionText = "تغییر شماره ملی مشتری";
            this.newUCGroupPanel1.Dock = DockStyle.Fill;
            this.newUCGroupPanel1.Controls.Add(this.LblError);
            this.newUCGroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.newUCGroupPanel1.Controls.Add(this.tableLayoutPanel2);
            this.newUCGroupPanel1.Controls.Add(this.LabMessage);
            this.newUCGroupPanel1.Controls.Add(this.panel1);

            this.ClientSize = new Size(460, 260);
            this.Controls.Add(this.newUCGroupPanel1);
            this.KeyPreview = true;
            this.Name = "frmChangeTaxClientID";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmChangeTaxClientID_Load);
            this.ResumeLayout(false);
        }
    }
}
