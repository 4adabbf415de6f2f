using System;
using System.ComponentModel;
using System.Windows.Forms;

using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// Form for editing share settings: cost, counts, days, concession, profit rates and a
    /// coefficient. It reads and writes through clsDBStockSetting.
    /// </summary>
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
        /// Each getter trims the text before converting it. Blank or invalid input is handled by
        /// the NullTo helpers instead of throwing a parse exception here.
        /// </summary>
        public decimal CostShare
        {
            get { return Utilities.ClsNumber.NullToDecimal(TxtCostShare.Text.Trim()); }
            set { this.TxtCostShare.Text = value.ToString(); }
        }

        /// <summary>
        /// AnyShare, TODay, Concession, ProfitBuy and ProfitShare are bytes, so only 0 to 255 can
        /// be represented. A value such as 300 does not fit the type.
        /// </summary>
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
        /// Kept as float rather than decimal, so fractional values such as 0.1 are stored
        /// approximately. The setter's ToString output follows the current culture.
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
            // The settings data class is created before InitializeComponent, using the same user
            // and uQService as the base form.
            this.objDBStockSetting = new clsDBStockSetting(CurrentUsers, CurrentUsers.uQService);
            EnSetting = ESetrr;
            startPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
        }


        private void frmSettingShares_Load(object sender, EventArgs e)
        {
            // The message box is keyed by this form's name. The where filter is reset to an empty
            // string on every load.
            Amin8Mess =
                    new Amin8MessBox(CurrentUsers, objCurrentUsers.uQService, Utilities.arrFormName.frmSettingShares);
            //-------------------------------------------------------
            where = "";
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
        }

        /// <summary>
        /// Works when someone tries to 'Prev'
        /// </summary>
        private void DoPre()
        {

        }

        /// <summary>
        /// Works when someone tries to 'AddUpdate'
        /// </summary>
        private void btnAddUpDate_Click(object sender, EventArgs e)
        {

        }

        private void btnEslah_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void setDefaultValue()
        {

        }

        private void EvaluateForm()
        {

        }

        private void DoExit(DialogResult DResult)
        {

        }

        private void DefineKey()
        {

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
        }

        #endregion
    }
}
