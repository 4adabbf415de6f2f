/*
 * Shows and edits the stock settings read from clsDBStockSetting. Load takes the record with
 * GetRecord, setDefaultValue copies it into seven boxes through the typed properties, EvaluateForm
 * makes them editable or read-only by EnSetting, and DefineKey maps the Enter and exit keys. Edit
 * switches to Edit mode; Save rebuilds a stocksetting from the properties, writes it with
 * EditRecord and, on success, closes with the result of the confirmation message. Cancel and the
 * exit key close with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class frmSettingShares : Amin8Form
    {
        #region variable declataion

        private IContainer components = null;
        //-------------1
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnAddUpDate;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        //------------2
        private Amin8TextBox TxtCostShare;
        private UserControls.UCLabel amin8Label19;
        private Amin8TextBox TxtConcession;
        private Amin8TextBox TxtTODay;
        private Amin8TextBox TxtProfitShare;
        private UserControls.UCLabel amin8Label6;
        private Amin8TextBox TxtProfitBuy;
        private UserControls.UCLabel amin8Label5;
        private Amin8TextBox TxtAnyShare;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel amin8Label4;
        private UserControls.UCLabel amin8Label3;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel amin8Label8;
        private UserControls.UCLabel amin8Label7;
        private Amin8TextBox TxtCoefficientAuthenticity;
        private UserControls.UCLabel amin8Label9;


        private clsDBStockSetting objDBStockSetting;
        private stocksetting sSetting;
        private int kff;

        #endregion
        #region -- Properties ---

        public int ID
        {
            get { return 0; }
            set { }
        }
        /// <summary>
        /// Each numeric property trims its box and converts it with the matching ClsNumber helper
        /// when read, and writes value.ToString() when set; the byte ones hold 0 to 255.
        /// </summary>
        public decimal CostShare
        {
            get { return Utilities.ClsNumber.NullToDecimal(TxtCostShare.Text.Trim()); }
            set { this.TxtCostShare.Text = value.ToString(); }
        }

        public byte AnyShare
        {
            get { return Utilities.ClsNumber.NullToByte(TxtAnyShare.Text.Trim()); }
            set { this.TxtAnyShare.Text = value.ToString(); }
        }

        public byte TODay
        {
            get { return Utilities.ClsNumber.NullToByte(TxtTODay.Text.Trim()); }
            set { this.TxtTODay.Text = value.ToString(); }
        }

        public byte Concession
        {
            get { return Utilities.ClsNumber.NullToByte(TxtConcession.Text.Trim()); }
            set { this.TxtConcession.Text = value.ToString(); }
        }

        public byte ProfitBuy
        {
            get { return Utilities.ClsNumber.NullToByte(TxtProfitBuy.Text.Trim()); }
            set { this.TxtProfitBuy.Text = value.ToString(); }
        }

        public byte ProfitShare
        {
            get { return Utilities.ClsNumber.NullToByte(TxtProfitShare.Text.Trim()); }
            set { this.TxtProfitShare.Text = value.ToString(); }
        }

        /// <summary>
        /// Read through NullToSingle, the float counterpart of the helpers above.
        /// </summary>
        public float CoefficientAuthenticity
        {
            get { return Utilities.ClsNumber.NullToSingle(TxtCoefficientAuthenticity.Text.Trim()); }
            set { this.TxtCoefficientAuthenticity.Text = value.ToString(); }
        }
        #endregion

        #region Methods

        // --- Method for operation the form ----
        /// <summary>
        /// Creator From
        /// </summary>


        public frmSettingShares(user CurrentUsers, EnSetrr ESetrr)
        {
            this.objDBStockSetting = new clsDBStockSetting(CurrentUsers, CurrentUsers.uQService);
            // EnSetting is set here, before InitializeComponent, and EvaluateForm reads it during
            // Load.
            EnSetting = ESetrr;
            startPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
        }


        private void frmSettingShares_Load(object sender, EventArgs e)
        {
            Amin8Mess =
                    new Amin8MessBox(CurrentUsers, objCurrentUsers.uQService, Utilities.arrFormName.frmSettingShares);
            //-------------------------------------------------------
            where = "";
            this.sSetting = this.objDBStockSetting.GetRecord();
            // Order matters: the boxes are filled before EvaluateForm sets their panel's enabled
            // state, and keys are mapped last.
            this.setDefaultValue();
            this.EvaluateForm();
            this.DefineKey();
        }

        /// <summary>
        /// Do not let exit the form
        /// </summary>
        private void DoEscape()
        {
        }

        /// <summary>
        /// Works when someone tries to 'Next'
        /// </summary>
        private void DoNext()
        {
            // SendKeys sends Tab so focus moves to the next control; DoPre sends Shift+Tab to go
            // back.
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Works when someone tries to 'Prev'
        /// </summary>
        private void DoPre()
        {
            System.Windows.Forms.SendKeys.Send("+{TAB}");
        }

        /// <summary>
        /// Works when someone tries to 'AddUpdate'
        /// </summary>
        private void btnAddUpDate_Click(object sender, EventArgs e)
        {
            // Built fresh from the seven boxes, so only these members carry form values; any other
            // member of stocksetting keeps what its constructor gives.
            stocksetting obj = new stocksetting();
            obj.CostShare = this.CostShare;
            obj.AnyShare = this.AnyShare;
            obj.TODay = this.TODay;
            obj.Concession = this.Concession;
            obj.ProfitBuy = this.ProfitBuy;
            obj.ProfitShare = this.ProfitShare;
            obj.CoefficientAuthenticity = this.CoefficientAuthenticity;
            // If EditRecord returns false, nothing is kept, no message shows and the form stays
            // open.
            if (this.objDBStockSetting.EditRecord(obj))
            {
                this.sSetting = obj;
                // The form then closes with whatever DialogResult the confirmation message
                // returns.
                DialogResult DResult = clsOk_Cancel.ShowMessage(false, this.EnSetting.ToString(), "اطلاعات با موفقیت ذخیره شد", this);
                this.DoExit(DResult);
            }
        }

        private void btnEslah_Click(object sender, EventArgs e)
        {
            // Switching to Edit enables the fields and swaps the Edit button for Save.
            this.EnSetting = EnSetrr.Edit;
            this.EvaluateForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DoExit(DialogResult.Cancel);
        }

        private void setDefaultValue()
        {
            // A null record falls back to a new stocksetting, so the boxes show that object's
            // defaults.
            stocksetting obj = this.sSetting ?? new stocksetting();
            this.CostShare = obj.CostShare;
            this.AnyShare = obj.AnyShare;
            this.TODay = obj.TODay;
            this.Concession = obj.Concession;
            this.ProfitBuy = obj.ProfitBuy;
            this.ProfitShare = obj.ProfitShare;
            this.CoefficientAuthenticity = obj.CoefficientAuthenticity;
        }

        private void EvaluateForm()
        {
            // Shown: the settings are read only until Edit is pressed; in edit mode they are kept with Save.
            bool edit = this.EnSetting != EnSetrr.Show;
            // Any EnSetting other than Show counts as editing. Example: opened with EnSetrr.Show,
            // the field panel is disabled, Save hidden and Edit shown. Disabling the table
            // disables every box in it at once.
            this.amin8TableLayoutPanel1.Enabled = edit;
            this.btnAddUpDate.Visible = edit;
            this.btnEslah.Visible = !edit;
        }

        private void DoExit(DialogResult DResult)
        {
            // DialogResult is set before Close so the caller receives it.
            this.DialogResult = DResult;
            this.Close();
        }

        private void DefineKey()
        {
            // KeyPreview lets the form see key presses before the focused box, so Enter moves to
            // the next field through DoNext and the exit key cancels.
            this.KeyPreview = true;
            this.Key_Enter = () => this.DoNext();
            this.Key_Exit = () => this.DoExit(DialogResult.Cancel);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Puts each caption in column 0 and its box in column 1 on rows 0 to 6, with a unit label
        /// in column 2 on rows 0, 2 and 3; the three buttons sit in a bottom strip and Load is
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.btnAddUpDate = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.TxtCostShare = new Amin8TextBox();
            this.TxtAnyShare = new Amin8TextBox();
            this.TxtTODay = new Amin8TextBox();
            this.TxtConcession = new Amin8TextBox();
            this.TxtProfitBuy = new Amin8TextBox();
            this.TxtProfitShare = new Amin8TextBox();
            this.TxtCoefficientAuthenticity = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.amin8Label3 = new UserControls.UCLabel();
            this.amin8Label4 = new UserControls.UCLabel();
            this.amin8Label5 = new UserControls.UCLabel();
            this.amin8Label6 = new UserControls.UCLabel();
            this.amin8Label7 = new UserControls.UCLabel();
            this.amin8Label8 = new UserControls.UCLabel();
            this.amin8Label9 = new UserControls.UCLabel();
            this.amin8Label19 = new UserControls.UCLabel();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.Controls.Add(this.btnAddUpDate, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEslah, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Height = 40;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAddUpDate
            // 
            this.btnAddUpDate.Name = "btnAddUpDate";
            this.btnAddUpDate.Text = "ذخیره";
            this.btnAddUpDate.Click += new System.EventHandler(this.btnAddUpDate_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // amin8TableLayoutPanel1: a caption, a field and its unit on each line
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 3;
            this.amin8TableLayoutPanel1.RowCount = 7;
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.TxtCostShare, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label7, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label2, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.TxtAnyShare, 1, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label3, 0, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.TxtTODay, 1, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label8, 2, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label4, 0, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.TxtConcession, 1, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label9, 2, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label5, 0, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.TxtProfitBuy, 1, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label6, 0, 5);
            this.amin8TableLayoutPanel1.Controls.Add(this.TxtProfitShare, 1, 5);
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label19, 0, 6);
            this.amin8TableLayoutPanel1.Controls.Add(this.TxtCoefficientAuthenticity, 1, 6);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // fields and captions
            // 
            this.TxtCostShare.Name = "TxtCostShare";
            this.TxtAnyShare.Name = "TxtAnyShare";
            this.TxtTODay.Name = "TxtTODay";
            this.TxtConcession.Name = "TxtConcession";
            this.TxtProfitBuy.Name = "TxtProfitBuy";
            this.TxtProfitShare.Name = "TxtProfitShare";
            this.TxtCoefficientAuthenticity.Name = "TxtCoefficientAuthenticity";
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "بهای هر سهم";
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Text = "تعداد سهم هر نفر";
            this.amin8Label3.Name = "amin8Label3";
            this.amin8Label3.Text = "مهلت";
            this.amin8Label4.Name = "amin8Label4";
            this.amin8Label4.Text = "امتیاز";
            this.amin8Label5.Name = "amin8Label5";
            this.amin8Label5.Text = "سود خرید";
            this.amin8Label6.Name = "amin8Label6";
            this.amin8Label6.Text = "سود سهام";
            this.amin8Label7.Name = "amin8Label7";
            this.amin8Label7.Text = "ریال";
            this.amin8Label8.Name = "amin8Label8";
            this.amin8Label8.Text = "روز";
            this.amin8Label9.Name = "amin8Label9";
            this.amin8Label9.Text = "درصد";
            this.amin8Label19.Name = "amin8Label19";
            this.amin8Label19.Text = "ضریب اصالت";
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel3);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // frmSettingShares
            // 
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "frmSettingShares";
            this.Text = "تنظیمات سهام";
            this.Load += new System.EventHandler(this.frmSettingShares_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
