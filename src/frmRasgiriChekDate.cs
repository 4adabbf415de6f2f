/*
 * A small modal dialog shows a date text box prefilled by the caller. The Show button closes it
 * with DialogResult.OK and the Cancel button closes it with Cancel, after which the caller reads
 * the edited text through date.
 */
using System;
using System.Windows.Forms;
using Elsanex.Classes;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class frmRasgiriChekDate : Amin8Form
    {
        #region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRasgiriChekDate));
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.label3 = new UserControls.UCLabel();
            this.txtTarikh = new Elsanex.Amin8TextBox();
            this.btnShow = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.btnCancel);
            this.newAmin8GroupPanel1.Controls.Add(this.btnShow);
            this.newAmin8GroupPanel1.Controls.Add(this.txtTarikh);
            this.newAmin8GroupPanel1.Controls.Add(this.label3);
            resources.ApplyResources(this.newAmin8GroupPanel1, "newAmin8GroupPanel1");
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtTarikh
            // 
            resources.ApplyResources(this.txtTarikh, "txtTarikh");
            this.txtTarikh.Name = "txtTarikh";
            // 
            // btnShow
            // 
            resources.ApplyResources(this.btnShow, "btnShow");
            this.btnShow.Name = "btnShow";
            this.btnShow.Click += (s, e) => DoPre();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += (s, e) => DoExit();
            // 
            // frmRasgiriChekDate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "frmRasgiriChekDate";
            this.Shown += new System.EventHandler(this.frmRasgiriChekDate_Shown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private UserControls.UCLabel label3;
        private Amin8TextBox txtTarikh;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnShow;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        #endregion

        /// <summary>
        /// Reads the text box live, so it returns any edits made before the dialog closed.
        /// </summary>
        public string date { get { return txtTarikh.Text; } }

        public frmRasgiriChekDate(EnSetrr pESetrr, user pCurrentUsers, string t_dat)
        {
            InitializeComponent();

            txtTarikh.Text = t_dat;
            
        }

      
       
        private void frmRasgiriChekDate_Shown(object sender, EventArgs e)
        {
            // Key preview is turned on when the form is first shown, so the form gets key presses
            // before its controls.
            DefineKey();     
        }

        private void DoPre()
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, so no Close call is
            // needed here or in DoExit.
            DialogResult = DialogResult.OK;

        }

        private void DoNext()
        {


        }

        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void DefineKey()
        {
            this.KeyPreview = true;

        }
    }
}
