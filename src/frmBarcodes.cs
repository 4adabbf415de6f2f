/*
 * A small dialog around one barcode string. The constructor stores the given value in the public
 * barcode property, and the caller reads that property after the form closes. The input panel
 * starts hidden, and Edit shows it. Register accepts the text only when it is exactly ten
 * characters long, copying it into barcode before closing. Cancel or Escape closes the form with
 * barcode unchanged.
 */
using System;
using System.Windows.Forms;
using DataBaseControlers;
using System.Data.Linq;
using Utilities;
using static Utilities.clsUtilities;

namespace Elsanex
{
    public class frmBarcodes : Amin8Form
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel grpBarcode;
        private Panel panel1;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnRegister;
        private Amin8TextBox amin8TextBox1;
        public string barcode { get; set; }
        public frmBarcodes(user pCurrentUser, string barcode)
        {
            InitializeComponent();
            this.CurrentUser = pCurrentUser;
            this.barcode = barcode;
            // Keys are bound in the constructor: Escape to BtnCancel and Alt+Delete to BtnDelete.
            this.DefineKey();
            this.Shown += delegate
            {
                this.DoEnter();
            };

        }

        private void DefineKey()
        {
            KeyDefine k;

            k = new KeyDefine(this, "BtnCancel");
            k.GetKeys.Add(new keyItem(Keys.Escape));
            AlwaysKeys.Add(k);

            k = new KeyDefine(this, "BtnDelete");
            k.GetKeys.Add(new keyItem(Keys.Alt, Keys.Delete));
            AlwaysKeys.Add(k);

        }

        #region Subroutines
        /// <summary>
        /// راه اندازی روال کار با فرم
        /// </summary>
        private void DoEnter()
        {
            this.amin8TextBox1.Focus();
        }

        private void DoExit()
        {
            this.Close();
        }
        #endregion Subroutines

        #region Events
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // panel1 is created hidden in InitializeComponent, so the text box and the Register
            // button can be reached only after this.
            this.panel1.Visible = true;
            this.amin8TextBox1.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DoExit();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Only the length is checked. "12345" returns with the form still open and barcode
            // unchanged, while any ten characters, digits or not, are accepted.
            if (this.amin8TextBox1.Text.Length != 10)
                return;

            this.barcode = this.amin8TextBox1.Text;
            this.DoExit();
        }
        #endregion Events

        #region Designer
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
            this.grpBarcode = new UserControls.NewUCGroupPanel();
            this.panel1 = new Panel();
            this.amin8TextBox1 = new Amin8TextBox();
            this.btnRegister = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.grpBarcode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // amin8TextBox1
            this.amin8TextBox1.Name = "amin8TextBox1";
            this.amin8TextBox1.Dock = DockStyle.Fill;
            // btnRegister
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Text = "ثبت";
            this.btnRegister.Dock = DockStyle.Left;
            this.btnRegister.Click += this.btnRegister_Click;
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 30;
            this.panel1.Visible = false;
            this.panel1.Controls.Add(this.amin8TextBox1);
            this.panel1.Controls.Add(this.btnRegister);
            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Dock = DockStyle.Bottom;
            this.btnEdit.Click += this.btnEdit_Click;
            // btnCancel
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Click += this.btnCancel_Click;
            // grpBarcode
            this.grpBarcode.Name = "grpBarcode";
            this.grpBarcode.Dock = DockStyle.Fill;
            this.grpBarcode.Controls.Add(this.panel1);
            this.grpBarcode.Controls.Add(this.btnEdit);
            this.grpBarcode.Controls.Add(this.btnCancel);
            // frmBarcodes
            this.Name = "frmBarcodes";
            this.RightToLeft = RightToLeft.Yes;
            this.Controls.Add(this.grpBarcode);
            this.panel1.ResumeLayout(false);
            this.grpBarcode.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer

    }
}
