/*
 * Lets a user replace the client ID stored for one record. The constructor takes the record ID and
 * the current value. The Load handler creates the database helpers and shows the current value.
 * Save sends the trimmed new text through clsDBCnfTax.ChangeClient. A successful result updates
 * CurrentClientID and NewClientID and closes the form, so a caller can read NewClientID after the
 * dialog ends. A failed result shows the returned message and leaves the form open. The copy and
 * paste buttons move text between the TxtNewRamz box and the clipboard.
 */
using System;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
// the version-change code class (Menu__Help.ChangeProductVersion) stays out of the build: this screen never uses it
using DataBaseControlers.Class.F_CnfTax;

namespace Elsanex.Menu__Modiriyati.F_cnfTax
{
    public partial class frmChangeTaxClientID : Fennotro8Form
    {
        #region Parameters

        /// <summary>
        /// Identifies the record to change and goes into the change command; NewClientID stays null
        /// until a save succeeds.
        /// </summary>
        public int ID { get; set; }
        public string CurrentClientID { get; set; }
        public string NewClientID { get; set; }

        #endregion



        // private clsProductVersion objProductVersion; (out of the build, never used here)

        private clsFennotroLock objFennotroLock;

        /// <summary>
        /// Created in the Load handler, so saving relies on Load having run first.
        /// </summary>
        private clsDBCnfTax objDBCnfTax;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private Panel panel1;
        private UserControls.UCLabel LabMessage;
        private TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCButton BtnCopyCode;
        private Fennotro8TextBox TxtNewRamz;
        private UserControls.UCButton BtnCancel;
        private UserControls.UCButton BtnSave;
        private UserControls.UCLabel LblError;
        private UserControls.UCButton BtnPaste;
        private UserControls.UCLabel ucLabel5;
        private TableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel LabCurrentClientID;
        private UserControls.UCLabel ucLabel8;
        private UserControls.UCLabel ucLabel9;
        private Fennotro8TextBox TxtNewClientID;

        public frmChangeTaxClientID(int ID,string CurrentClientID,
            user pCurrentUser,EnSetrr pESetrr)
        {
            InitializeComponent();
            cAshk_Signhistory.CeTaBl = frmAssist.EnTable.ChangeProductVersion;

            ESetrr = pESetrr;
            View2DefineActionKey = View3DefineActionKey = true;
            CurrentUsers = pCurrentUser;

            this.ID = ID;
            this.CurrentClientID = CurrentClientID;
        }


        private void frmChangeTaxClientID_Load(object sender, EventArgs e)
        {
            // objProductVersion = new clsProductVersion(); (out of the build, never used here)

            objFennotroLock = new clsFennotroLock();

            objDBCnfTax = new clsDBCnfTax();

            Text_FormTitle = (ESetrr.English() == true ? "Change Tax ClientID" : "تغییر شماره ملی مشتری");

            User_Info = USERINFO.USERINFO.GetAbout(CurrentUsers);

            LabCurrentClientID.Text = CurrentClientID;

            // Escape closes the form through this handler, which is attached each time Load runs.
            this.KeyDown += new KeyEventHandler(frmChangeTaxClientID_KeyDown);            
        }


        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }


        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped before saving. An empty box is still sent to
            // ChangeClient as an empty string, and the result it returns decides whether the form
            // closes.
            var newLic = TxtNewClientID.Text.Trim();
            // The command pairs the record ID from the constructor with the new value.
            var rstlt = objDBCnfTax.ChangeClient(new cmdChangeClientProductVersion(ID, newLic));
            if (!rstlt.IsSuccessful)
            {
                XtraMessageBox.Show(rstlt.Message);
                return;
            }

            // Both properties are set only on this success path, so after a failed save they still
            // hold their old values.
            CurrentClientID = NewClientID = newLic;

            Close();
        }


        private void BtnCopyCode_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectAll highlights the copied text. Clipboard.SetText throws for an empty
                // string, so an empty box ends up in the catch block and shows its message.
                TxtNewRamz.SelectAll();
                Clipboard.Clear();
                Clipboard.SetText(TxtNewRamz.Text);
            }
            catch
            {
                XtraMessageBox.Show(ESetrr.English() == true
                                        ? "An error has occured, please try again"
                                        : "مشکلی حین کپی اطلاعات به وجود آمده است. لطفا مجددا تلاش فرمائید.");
            }
        }


        private void BtnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                TxtNewRamz.Focus();

                IDataObject data = Clipboard.GetDataObject();
                if (data != null)
                {
                    // Only text content is pasted. SelectAll first makes the paste replace the
                    // whole box: a box holding "abc" with "xyz" on the clipboard ends up holding
                    // "xyz".
                    if (data.GetDataPresent(DataFormats.Text))
                    {
                        TxtNewRamz.SelectAll();
                        TxtNewRamz.Paste();
                    }
                }
            }
            catch
            {
                XtraMessageBox.Show(ESetrr.English() == true
                                        ? "An error has occured, please try again"
                                        : "مشکلی حین کپی اطلاعات به وجود آمده است. لطفا مجددا تلاش فرمائید.");
            }
        }

        private void frmChangeTaxClientID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DoExit();
            }
        }



        private void DoExit()
        {
            Close();
        }
    }
}
