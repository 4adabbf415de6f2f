/*
 * Shows an SMS user's full name, mobile, e-mail and cash in labels filled through write-only
 * properties. It closes with OK from the button or Ctrl+0, while Escape closes without setting a
 * result.
 */
using System;
using System.Windows.Forms;
using Elsanex;
using Utilities;
using DataBaseControlers;
using UserControls;

namespace Elsanex
{
    public partial class frmSMSUserInfo : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UCLabel LabFullName;
        private UCLabel amin8Label9;
        private UCLabel amin8Label1;
        private UCLabel amin8Label2;
        private UCLabel amin8Label3;
        private UCLabel LabMobile;
        private UCLabel LabEmail;
        private UCLabel LabCash;
        private UCButton btnRad;

        /// <summary>
        /// The caller fills these after construction. The values live only in the label text and
        /// cannot be read back.
        /// </summary>
        public string FullName { set { LabFullName.Text = value; } }
        public string Mobile { set { LabMobile.Text = value; } }
        public string E_mail { set { LabEmail.Text = value; } }

        public string Cash { set { LabCash.Text = value; } }

        public frmSMSUserInfo(user pUser, EnSetrr pESetrr)
        {
            InitializeComponent();
            this.ESetrr = pESetrr;
            this.CurrentUser = pUser;
        }

        private void DoEscape()
        {
            this.Close();
            return;
        }

        private void frmSMSUserInfo_Shown(object sender, EventArgs e)
        {
            SetDefault();

            // Renames the button when shown, replacing the text the designer gave it.
            btnRad.Text = "انتخاب و بازگشت";

            DefineKey();
            // Registers this form in OpenForms under its CurrentFormId.
            OpenForms.Add(CurrentFormId, this);
        }

        private void DoExit(DialogResult dialogResult)
        {
            this.DialogResult = dialogResult;
            Close();
        }

        private void SetDefault()
        {

        }

        #region Click_Event...
        private void btnRad_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();

        }


        #endregion

        private void DefineKey()
        {
            // Escape closes without assigning DialogResult, so a caller waiting for OK gets it
            // only through btnRad_Click.
            this.AssignKeyEvent(Keys.Escape, new System.EventHandler((s, ev) => this.DoEscape()));
            // Ctrl+0 on the main keyboard row runs the same handler as the button, returning OK.
            this.AssignKeyEvent((Keys.Control | Keys.D0), new System.EventHandler(this.btnRad_Click));


        }
    }
}
