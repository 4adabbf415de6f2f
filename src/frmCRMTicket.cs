/*
 * A right-to-left dialog with a date box, a multiline text box and four buttons laid out in a
 * bottom row. The constructor stores the data context and the IDs passed in. Load then calls
 * DefineKey, LoadData and SetDefault in that order. SaveData chains CheckData, a confirmation
 * prompt and DoSave, and stops at the first step that returns false. The cancel button closes the
 * form.
 */
using DataBaseControlers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DataBaseControlers.Class.F_GoodsAttribute;
using UserControls;
using Utilities;
using DevExpress.XtraCharts;
using System.Drawing.Imaging;

namespace Elsanex
{
    public class frmCRMTicket : Amin8Form
    {
        private List<user> _ListUser;
        user OldUser;
        long telID;
        int OldID;
        LinqDataBaseDataContext db;
        int Template_ID;

        private System.ComponentModel.IContainer components;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnDelete;
        private UserControls.UCButton btnRegister;
        private UserControls.NewUCGroupPanel grpAll;
        private System.Windows.Forms.Panel pnlAl;
        public System.Windows.Forms.Panel panel2;
        public Amin8TextBox txtSendComment;
        private UserControls.UCLabel amin8Label1;
        public Amin8TextBox txtDate;
        private UserControls.UCLabel ucLabel2;

        /// <summary>
        /// db is assigned before InitializeComponent. The IDs are stored afterwards, which still
        /// comes before Load fires. Template_ID is 0 when the caller omits it.
        /// </summary>
        public frmCRMTicket(string pTitle, FormState formState, int pOldID, user PCurrentUser, Utilities.EnSetrr pESetrr, EnTypeCRMCall pTypeCRMCall, long ptelID, DataBaseControlers.LinqDataBaseDataContext pdb, int pTemplate_ID = 0)
            : base(PCurrentUser, formState, pESetrr)
        {
            db = pdb;
            InitializeComponent();
            OldID = pOldID;
            telID = ptelID;
            Template_ID = pTemplate_ID;
        }
        private void DefineKey()
        {
            
        }
        private void DoEnter()
        {
            
        }
        private void DoExit()
        {
           
        }
        private bool CheckData()
        {
            return true;
        }
        private bool CheckTitle(ChekMode chekMode)
        {
            return true;
        }
        private bool CheckComment(ChekMode chekMode)
        {
            return true;
        }
        /// <summary>
        /// Short-circuits at the first false. For example, if the user declines the prompt, DoSave
        /// never runs and false is returned.
        /// </summary>
        private bool SaveData()
        {
            if (!CheckData())
                return false;
            if (!CheckingConfirmation("آیا درخواست مورد نظر ثبت گردد؟"))
                return false;

            if (!DoSave())
                return false;

            return true;
        }
        private bool DoSave()
        {

            try
            {


                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void LoadData()
        {
            
        }
        private void SetDefault()
        {
            

        }
        /// <summary>
        /// Wired to Load in InitializeComponent. SetDefault runs after LoadData, so defaults are
        /// applied to whatever LoadData has filled in.
        /// </summary>
        private void frmCall_Load(object sender, EventArgs e)
        {
            DefineKey();
            LoadData();
            SetDefault();
        }
        private void btnRegister_Click(object sender, EventArgs e)
        {
            
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// components is not assigned in this form, so it stays null and only the base disposal
        /// runs.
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
        /// The button table is docked to the bottom in four 25% columns, and grpAll fills the space
        /// left above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnRegister = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.pnlAl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSendComment = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtDate = new Amin8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.pnlAl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnDelete, 2, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(484, 40);
            this.amin8TableLayoutPanel1.TabIndex = 1;
            // 
            // btnRegister
            // 
            this.btnRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.TabIndex = 0;
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.pnlAl);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            this.grpAll.TabIndex = 0;
            // 
            // pnlAl
            // 
            this.pnlAl.Controls.Add(this.panel2);
            this.pnlAl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAl.Name = "pnlAl";
            this.pnlAl.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucLabel2);
            this.panel2.Controls.Add(this.txtDate);
            this.panel2.Controls.Add(this.amin8Label1);
            this.panel2.Controls.Add(this.txtSendComment);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 0;
            // 
            // ucLabel2
            // 
            this.ucLabel2.AutoSize = true;
            this.ucLabel2.Location = new System.Drawing.Point(400, 15);
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.TabIndex = 0;
            this.ucLabel2.Text = "تاریخ :";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(250, 12);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(140, 21);
            this.txtDate.TabIndex = 1;
            // 
            // amin8Label1
            // 
            this.amin8Label1.AutoSize = true;
            this.amin8Label1.Location = new System.Drawing.Point(400, 45);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.TabIndex = 2;
            this.amin8Label1.Text = "متن :";
            // 
            // txtSendComment
            // 
            this.txtSendComment.Location = new System.Drawing.Point(10, 42);
            this.txtSendComment.Multiline = true;
            this.txtSendComment.Name = "txtSendComment";
            this.txtSendComment.Size = new System.Drawing.Size(380, 150);
            this.txtSendComment.TabIndex = 3;
            // 
            // frmCRMTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "frmCRMTicket";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Load += new System.EventHandler(this.frmCall_Load);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.pnlAl.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
