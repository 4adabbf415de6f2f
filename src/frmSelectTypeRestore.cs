/*
 * Dialog that asks which of five restore types to use. OK stores the 1-based position of the
 * checked radio button in Result and its caption in OnvanResult, then closes with OK. The exit
 * button closes with Cancel and leaves both values unchanged.
 */
using System;
using System.Windows.Forms;
using PosInterface;

using Utilities;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;
using DataBaseControlers;

namespace Elsanex
{
    public class frmSelectTypeRestore : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.MyRadioButton rdoDelkhah;
        private UserControls.MyRadioButton rdoFlash;
        private UserControls.MyRadioButton rdoDasti;
        private UserControls.MyRadioButton rdoSerial;
        private UserControls.MyRadioButton rdoSaati;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton BtnOK;
        private System.Windows.Forms.Panel panel1;

        int result;
        string onvanResult;

        /// <summary>
        /// The type chosen on OK, by the radio buttons' order from 1 (custom, flash, manual,
        /// serial, hourly); 0 until then.
        /// </summary>
        internal int Result
        {
            get { return result; }
            set { result = value; }
        }

        /// <summary>
        /// Caption of the checked radio button, set together with Result on OK; null until then.
        /// </summary>
        internal string OnvanResult
        {
            get { return onvanResult; }
            set { onvanResult = value; }
        }

        public frmSelectTypeRestore(EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();

        }
        private void frmSelectTypeRestore_Shown(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Keeps the type chosen and its caption and closes with OK; with none chosen the dialog
        /// stays open.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The array order, not the screen order, fixes the numbers that Result takes.
            var types = new[] { rdoDelkhah, rdoFlash, rdoDasti, rdoSerial, rdoSaati };
            // With rdoDasti checked FindIndex returns 2, so Result is 3; with none checked it
            // returns -1 and Result becomes 0.
            Result = Array.FindIndex(types, r => r.Checked) + 1;
            if (Result == 0)
                return;
            // Result minus 1 is the array index again, so the caption always matches the number.
            OnvanResult = types[Result - 1].Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }



        #region DoMethod

        private void DoEnter()
        {

        }
        private void DoExit()
        {
            // Result and OnvanResult keep whatever they held, 0 and null unless OK already ran.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }



        #endregion

        #region Define Key
        private void DefineKey()
        {

        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio buttons are all docked Top and the last-added one docks first, so on screen
        /// they appear from rdoSaati at the top down to rdoDelkhah. This is the reverse of the
        /// numbering BtnOK_Click gives them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdoDelkhah = new UserControls.MyRadioButton();
            this.rdoFlash = new UserControls.MyRadioButton();
            this.rdoDasti = new UserControls.MyRadioButton();
            this.rdoSerial = new UserControls.MyRadioButton();
            this.rdoSaati = new UserControls.MyRadioButton();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.btnExit = new UserControls.UCButton();
            this.BtnOK = new UserControls.UCButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.rdoDelkhah.Name = "rdoDelkhah";
            this.rdoDelkhah.Text = "دلخواه";
            this.rdoDelkhah.Dock = System.Windows.Forms.DockStyle.Top;
            this.rdoFlash.Name = "rdoFlash";
            this.rdoFlash.Text = "فلش";
            this.rdoFlash.Dock = System.Windows.Forms.DockStyle.Top;
            this.rdoDasti.Name = "rdoDasti";
            this.rdoDasti.Text = "دستی";
            this.rdoDasti.Dock = System.Windows.Forms.DockStyle.Top;
            this.rdoSerial.Name = "rdoSerial";
            this.rdoSerial.Text = "سریال";
            this.rdoSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.rdoSaati.Name = "rdoSaati";
            this.rdoSaati.Text = "ساعتی";
            this.rdoSaati.Dock = System.Windows.Forms.DockStyle.Top;

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.rdoDelkhah);
            this.newAmin8GroupPanel1.Controls.Add(this.rdoFlash);
            this.newAmin8GroupPanel1.Controls.Add(this.rdoDasti);
            this.newAmin8GroupPanel1.Controls.Add(this.rdoSerial);
            this.newAmin8GroupPanel1.Controls.Add(this.rdoSaati);

            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Text = "تایید";
            this.BtnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 36;
            this.panel1.Controls.Add(this.BtnOK);
            this.panel1.Controls.Add(this.btnExit);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "frmSelectTypeRestore";
            this.Text = "انتخاب نوع بازیابی";
            this.Shown += new System.EventHandler(this.frmSelectTypeRestore_Shown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
