/*
 * Dialog that asks for the number of another invoice. Enter with a whole number above zero sets
 * DialogResult to OK and closes the form, so the caller reads mtxt.Text after ShowDialog. Enter
 * with anything else shows an error and keeps the dialog open.
 */
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Data.SqlClient;

namespace Elsanex
{
    public class frmCopyOtherFactor : Amin8Form
    {
        #region Members

        private System.ComponentModel.IContainer components;
        public Amin8TextBox mtxt;
        private UserControls.UCLabel la;
        #endregion

        #region Constructors

        public frmCopyOtherFactor(user pCurrentUser, EnSetrr pESetrr)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            // Has to come after InitializeComponent, because mtxt is null until that method
            // creates it.
            DefineKey();
        }
        #endregion

      
        #region Events
        private void DefineKey()
        {
            KeyDown += new KeyEventHandler(OnKeyDown);
            mtxt.KeyDown += new KeyEventHandler(mtxt_KeyDown);
        }

        /// <summary>Enter accepts the other invoice's number (mtxt, read by the caller); a box without a number is refused.</summary>
        private void mtxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // Marks Enter as handled, so no other handler acts on it after this point.
            e.Handled = true;
            int factor;
            // The text is trimmed first: " 12 " is accepted, while "", "0", "-3" and "abc" are
            // refused.
            if (!int.TryParse(mtxt.Text.Trim(), out factor) || factor <= 0)
            {
                ShowErrorMessage("شماره فاکتور را وارد کنید");
                mtxt.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        private void DoExit()
        {
            Close();
        }

        #endregion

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
            this.mtxt = new Amin8TextBox();
            this.la = new UserControls.UCLabel();
            this.SuspendLayout();
            // 
            // mtxt
            // 
            this.mtxt.Location = new System.Drawing.Point(12, 12);
            this.mtxt.Name = "mtxt";
            this.mtxt.Size = new System.Drawing.Size(120, 21);
            this.mtxt.TabIndex = 0;
            // 
            // la
            // 
            this.la.Location = new System.Drawing.Point(140, 14);
            this.la.Name = "la";
            this.la.Size = new System.Drawing.Size(110, 18);
            this.la.Text = "شماره فاکتور :";
            // 
            // frmCopyOtherFactor
            // 
            this.ClientSize = new System.Drawing.Size(262, 46);
            this.Controls.Add(this.mtxt);
            this.Controls.Add(this.la);
            this.KeyPreview = true;
            this.Name = "frmCopyOtherFactor";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "کپی از فاکتور دیگر";
            this.ResumeLayout(false);
        }
        #endregion


    }
}
