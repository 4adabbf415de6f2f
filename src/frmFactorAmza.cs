/*
 * A small dialog with a group panel, an empty picture box and an accept button; accepting sets
 * DialogResult to OK and closes the form, so a caller using ShowDialog can check for OK. The two
 * integers passed to the constructor are stored and default to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using Utilities;
using UserControls;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar.Controls;

namespace Elsanex
{
    public class frmFactorAmza : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private UCButton btnGhabol;
        private ImageList imageList1;
        private PictureBox pictureBox1;
        private int kh_for;
        private int factor;

        #region Constructor
        
        public frmFactorAmza(user pCurrentUser, EnSetrr pESetrr, int kh_for =0, int factor=0)
            : base(pESetrr, pCurrentUser)
        {
            this.kh_for = kh_for;
            this.factor = factor;
            InitializeComponent();
            DefineKey();

            // FormElements is set after InitializeComponent because btnGhabol is only created
            // there.
            this.FormElements = new List<Control>() {btnGhabol };
       
        }

        #endregion

        #region Methods
        
        private void DefineKey()
        {
            // KeyPreview lets the form receive key events before its focused control does;
            // InitializeComponent also sets it.
            KeyPreview = true;

            
        }

        private void DoExit()
        {
            // Controls.Find searches recursively, and [0] requires a control named btnExit among
            // this form's children.
            Control btnFlagForExit = this.Controls.Find("btnExit", true)[0];
            btnFlagForExit.Enabled = true;
            this.Close();
        }

        private void fetch()
        {
            
        }


        private void frmFactorAmza_Load(object sender, EventArgs e)
        {
            fetch();
        }

        private void btnGhabol_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnGhabol = new UserControls.UCButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(4, 4);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(392, 226);
            this.newAmin8GroupPanel1.TabIndex = 0;
            this.newAmin8GroupPanel1.Text = "امضاء فاکتور";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(376, 196);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // btnGhabol
            // 
            this.btnGhabol.Location = new System.Drawing.Point(160, 238);
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Size = new System.Drawing.Size(80, 28);
            this.btnGhabol.TabIndex = 2;
            this.btnGhabol.Text = "قبول";
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmFactorAmza
            // 
            this.ClientSize = new System.Drawing.Size(400, 274);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnGhabol);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.KeyPreview = true;
            this.Name = "frmFactorAmza";
            this.Text = "امضاء فاکتور";
            this.Load += new System.EventHandler(this.frmFactorAmza_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
