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

        /// <summary>
        /// DefineKey runs after InitializeComponent, so the handler is attached once the controls
        /// exist.
        /// </summary>
        public frmCopyOtherFactor(user pCurrentUser, EnSetrr pESetrr)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            DefineKey();
        }
        #endregion

      
        #region Events
        /// <summary>
        /// Combined with KeyPreview, the form receives key presses even while the text box has
        /// focus.
        /// </summary>
        private void DefineKey()
        {
            KeyDown += new KeyEventHandler(OnKeyDown);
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
            this.mtxt.Name = "mtxt";
            // 
            // la
            // 
            this.la.Name = "la";
            // 
            // frmCopyOtherFactor
            // 
            this.Controls.Add(this.mtxt);
            this.Controls.Add(this.la);
            this.KeyPreview = true;
            this.Name = "frmCopyOtherFactor";
            this.ResumeLayout(false);
        }
        #endregion


    }
}
