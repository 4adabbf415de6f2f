/*
 * A dialog with two radio options above a bottom strip of three buttons. Only the exit button
 * acts: it sets Tag to true and then closes the form, so code that shows the dialog can read Tag
 * afterwards.
 */
using System;
using System.Windows.Forms;
using Elsanex.Reports;
using DataBaseControlers;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using UserControls;
using Utilities;


namespace Elsanex
{
    public class frmFullHesab : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton BtnOK;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.MyRadioButton rdoBtnAdvanced;
        private UserControls.MyRadioButton RdoBtnSimple;
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only if it was
        /// created, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls in reverse order of addition. Panel2 therefore takes the bottom
        /// 30 pixels first, and the group panel fills what remains. From right to left the buttons
        /// sit as OK, Edit, Exit, and Simple is placed above Advanced.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExit = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.BtnOK = new UserControls.UCButton();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.rdoBtnAdvanced = new UserControls.MyRadioButton();
            this.RdoBtnSimple = new UserControls.MyRadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            this.btnExit.Name = "btnExit";
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);

            this.rdoBtnAdvanced.Name = "rdoBtnAdvanced";
            this.rdoBtnAdvanced.Dock = System.Windows.Forms.DockStyle.Top;

            this.RdoBtnSimple.Name = "RdoBtnSimple";
            this.RdoBtnSimple.Dock = System.Windows.Forms.DockStyle.Top;

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.rdoBtnAdvanced);
            this.amin8GroupPanel1.Controls.Add(this.RdoBtnSimple);

            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 30;
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnEdit);
            this.panel2.Controls.Add(this.BtnOK);

            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel2);
            this.Name = "frmFullHesab";
            this.ResumeLayout(false);
        }

        public bool Advanced
        {
            get
            {
                return true;
            }
        }

        public bool Simple
        {
            get
            {
                return true;
            }
        }

        public frmFullHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();


        }

        void DoPre()
        {

        }

        void DoNext()
        {

        }

        /// <summary>
        /// Sets Tag before Close, so the flag is in place when the form closes.
        /// </summary>
        void DoExit()
        {
            this.Tag = true;
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Tag = true;
            this.Close();
        }



        private void BtnOK_Click(object sender, EventArgs e)
        {
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {

        }

        void DefineKey()
        {
        }
    }
}
