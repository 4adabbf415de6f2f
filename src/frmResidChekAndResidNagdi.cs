/*
 * Asks for a date range in a titled dialog. The caller reads the result through the AzTarikh and
 * TaTarikh properties, which take the dates from the text boxes at the moment they are read. On
 * load, the start date is set to a fixed early date and the end date to today in the Persian short
 * format, with focus on the end date. Escape closes the dialog, and Enter and Up move focus
 * forward and back.
 */
using System;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    public partial class frmResidChekAndResidNagdi : Amin8Form
    {
        private Utilities.EnTypeResid TypeResid;
        private System.ComponentModel.IContainer components;
        public UserControls.NewUCGroupPanel groupBox3;
        private UserControls.UCButton BtnExit;
        private UserControls.UCButton btnShow;
        private UserControls.UCLabel label6;
        private UserControls.UCLabel label7;
        private Amin8TextBox txtTaTarikh;
        private Amin8TextBox txtAzTarikh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

        #region "Constracture"

        public frmResidChekAndResidNagdi(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, string Title, EnTypeResid TypeResid)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            
            this.Text = Title;
            // innerName gets a suffix from the title's MD5, so two dialogs with the same title
            // share the same name and different titles get different names.
            this.innerName = "frmResidChekAndResidNagdi_" + Title.GetMd5();
            this.TypeResid = TypeResid;

        }

        /// <summary>
        /// Read through GetDate on every access, so the values reflect the boxes' current contents
        /// even after the dialog closes.
        /// </summary>
        public string AzTarikh { get { return txtAzTarikh.GetDate; } }
        public string TaTarikh { get { return txtTaTarikh.GetDate; } }

        #endregion

        #region "Event Handler"

        private void frmResidChekAndResidNagdi_Load(object sender, EventArgs e)
        {
            txtAzTarikh.Text = "1300/01/01";
            txtTaTarikh.Text = DateTime.Now.ToPersianShortDate();
            txtTaTarikh.Focus();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            this.DoEnter();
        }
        private void BtnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion

        #region "Sytem Method"

        private void DefineKey()
        {
            PreviewKeysToDice[Keys.Escape.ToString()] = DoExit;
            PreviewKeysToDice[Keys.Up.ToString()] = SelectPreviousControl;
            PreviewKeysToDice[Keys.Enter.ToString()] = SelectNextControl;
        }

        private void SelectPreviousControl()
        {
            // The second argument, false, makes the focus move backward. The last argument wraps
            // from the first control to the last.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
        }

        private void SelectNextControl()
        {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        private void DoExit()
        {
            this.Close();
        }

        #endregion
    }
}
