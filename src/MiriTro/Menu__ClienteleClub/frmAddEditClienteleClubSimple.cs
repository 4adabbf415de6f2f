/*
 * Adds a customer to a customer club from a small form. The constructor fills the group code,
 * mobile and name boxes from its arguments. The save handler then runs a check, reads the group id
 * back from the group code box and validates a non-empty mobile number. After that it calls
 * clsDBTel.AddCustomerClub and closes with DialogResult.OK once the user confirms the result
 * message. Every exception raised while saving ends in one catch, which asks the user whether to
 * leave the form.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    public partial class frmAddEditClienteleClubSimple : Fennotro8Form
    {
        private TFTelResult TFTelCodeHesab = null;
        private clsDBTel objDBTel;

        List<string> ListStrMess;

        public bool ISValidateCodeHesab
        {
            get { return true; }
            set
            {
                // Setting this passes the flag on to the group code box's own validation switch.
                txtGroupID.IsValidate = value;
              
            }
        }
        public bool ISValidateTFTelCodeHesab
        {
            get
            {
                return true;
            }
        }

       internal long OldTelID
   
        {
            get {
                return 0;
            }
            set
{
}
        }

        public long TelID
        {
            get {
                return 0;
            }
            set
            {
            }
        }

        public decimal  CodeHesab
        {
            get {
                return (decimal)(object)null;
            }
            set
            {
            }
        }

        internal int IDMobile1 {
            get
            {

                return 0;
            }
            set
            {
            }
        }
        public string Onvan1
        {
            get
            {
                return null;
            }
        }

        internal string Mobile1 {
            get
            {

                return null;
            }
            set
            {
              
              
            }
        }



        public int GroupID { 
            get {
                return 0;
            }
            set
            {
            }
        }

        public string NameGroup {

            get
            {
                return null;
            }
            set
            {
            }
        }

        public string CustomerName
        {
            get
            {
                return null;
            }
            set
            {
                
                // This is the same box btnSabt reads the customer name from, and SelectNextControl
                // can overwrite it.
                txtOnvanHesab.Text = value;
            }
        }

        /// <summary>
        /// The mode and user go to the base form; the other three values only seed the controls,
        /// and nothing is read from the database here.
        /// </summary>
        public frmAddEditClienteleClubSimple(EnSetrr pESetrr, user pCurrentUsers, string Mobile1,decimal CodeHesab,string Onvanhesab)
        : 
        base(pESetrr, pCurrentUsers)
        {

            InitializeComponent();

            // The code stored here is read back by btnSabt as the group id, so it must fit in an
            // int.
            txtGroupID.CodeCustomer = CodeHesab;
            txtMobile1.Text = Mobile1;
            txtOnvanHesab.Text = Onvanhesab;
            
            return;
        }

        /// <summary>
        /// In SabtTel mode this fails with a two-part message when the code's phone entry is not valid; every other mode succeeds.
        /// </summary>
        private bool getCodehHesab(ChekMode EChekMode, out List<string> ListMassage)
        {
            // The list is created before the check, so callers get an empty list, never null, when
            // the check passes.
            ListMassage = new List<string>();

                if (EChekMode == ChekMode.SabtTel && !ISValidateTFTelCodeHesab)
                {

                    ListMassage.Add("ثبت شماره تلفن تماس با کد  ");
                    ListMassage.Add("ممکن نیست");
                    return false;
                }

            return true;
        }



        #region "Event"
        private void txtMobile1_Leave(object sender, EventArgs e)
        {
        }


        #endregion

        private void txtGroupID_KeyDown(object sender, KeyEventArgs e)
        { 
        }

        private void txtGroupID_Leave(object sender, EventArgs e)
        {
        }


        private void btnSabt_Click(object sender, EventArgs e)
        {

            try
            {


                 
                string CustomerName = txtOnvanHesab.Text;
                List<string> ListMassage;

                if (!getCodehHesab(ChekMode.SabtTel, out ListMassage))
                {

                    // Message parts are joined in order with no separator; the group box is then
                    // selected and focused so the user can retype, and the method returns before
                    // any database call.
                    string strMess = "";
                    foreach (string item in ListMassage)
                    { strMess += item; }
                    UCMessageBox.ShowMess(strMess);

                    txtGroupID.SelectAll();
                    txtGroupID.Focus();

                    return;
                }

                
                // Any failure of this int conversion goes to the catch below like a database
                // error.
                int GroupID = (int)txtGroupID.CodeCustomer;
           
                // The mobile is optional: empty text skips validation and is passed on as is,
                // while non-empty text that fails WartelibNumbder stops the save with no message
                // from this method.
                if (!string.IsNullOrEmpty(txtMobile1.Text))
                {
                if ((!new clsValidateNumTel().WartelibNumbder(txtMobile1.Text)))
                {return;}
                
                }

                // A null result means the insert failed; it is turned into an exception so the
                // same catch handles it, and a non-null value is shown in the confirmation text.
                double? decimalDisc=new DataBaseControlers.clsDBTel(CurrentUsers).AddCustomerClub(CustomerName,txtMobile1.Text,GroupID);
                if (decimalDisc==null)
		            {
    		        throw new Exception("خطا در ثبت اطلاعات");
		            }
                else
		            {
                if (UCMessageBox.Show(" باشگاه مشتریان با آدرس"+decimalDisc.ToString() + "  ایجاد شده", "", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    // The caller sees OK only on this path, after the information box returns OK.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
		            }
            }

            catch 
            {


                // The exception itself is not shown; Yes closes the form, and No keeps it open
                // with the entered values for another try.
                if (UCMessageBox.ShowQXYesNO() == DialogResult.Yes)
                {
                    DoExit();
                }
            }
        }

        private void GetNewTelItem(clsDBTel objDBTel, clsDBTelMobile objDBTelMobile, out tel telAdd, out List<telmobile> ListTelMobileAdd)
        {
            telAdd = new tel();

            ListTelMobileAdd = new List<telmobile>();
        }
        private void btnEslah_Click(object sender, EventArgs e)
        {
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way leaves the caller without an OK result.
            this.DoExit();
        }

        private void DoExit()
        {
            this.Close();
        }

        private void SetGroup()
        {
        }

        private void DefineKey()
        {
        }

        private void SelectPreviousControl()
        {
            
        }

        private void SelectNextControl()
        {
            // Fills the name box with the group name looked up for the current group code,
            // replacing whatever was typed there before.
            txtOnvanHesab.Text=(new clsDBGroups(base.CurrentUsers)).SetNameSelectedIndexChange((int)txtGroupID.CodeCustomer);

           
        }
    }
}
