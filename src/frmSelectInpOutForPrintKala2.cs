/*
 * Modal choice between the rdoInp and rdoOut radio buttons. Both are public so the caller can read
 * the selection after the dialog closes. DoOK closes the dialog with DialogResult.OK and DoExit
 * with Cancel, and the caller checks the result before reading the buttons. Enter is mapped to
 * DoOK, so pressing it accepts the current choice.
 */
using System;
using System.Windows.Forms;

namespace Elsanex
{
    public partial class frmSelectInpOutForPrintKala2 : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel groupBox2;
        public UserControls.MyRadioButton rdoOut;
        public UserControls.MyRadioButton rdoInp;
        private System.Windows.Forms.Panel panel1;

        #region "Constracture"

        public frmSelectInpOutForPrintKala2(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUser)
            : base(pESetrr,pCurrentUser)
        {
            InitializeComponent();
            
        }
        #endregion
        #region "Event Handler"

        #endregion
        #region "Sytem Method"
        private void DoOK()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void DoExit()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void DefineKey()
        {
            try
            {
                PreviewKeysToDice[Keys.Enter.ToString()] = DoOK;

            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
        }

        #endregion
    }
}
