/*
 * Dialog that collects a from/to date range. Load fills the from-date box with
 * PublicFunction.ShamPrevios of the user's current date and the to-date box with that date itself,
 * then sets panel widths and visibility. OK returns DialogResult.OK only after the date boxes pass
 * the check. Exit asks for confirmation first. Callers read the range through AzTarikh and
 * TaTarikh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Utilities;
using clsDataBase;
using DataBaseControlers;
using UserControls;

namespace Elsanex
{
    public class frmGet_InvalidFactor : Amin8Form
    {
        #region ------ Fields ------
        private Selects objSelects;
        private DataTable dtSelected;
        private List<user> _ListUser;
        private string azTarikh, taTarikh;
        #endregion

        #region ------ Constructor ------
        /// <summary>
        /// Both properties read the text box when called, not the fields that btnOK_Click fills.
        /// </summary>
        public string AzTarikh { get { return txtAzTarikh.Amin8Text; } }
        public string TaTarikh { get { return txtTaTarikh.Amin8Text; } }
        public DataTable DtSelected { get { return dtSelected; } set { dtSelected = value; } }
        public List<user> ListUser { get { return _ListUser; } set { _ListUser = value; } }
        /// <summary>
        /// The caption is set before InitializeComponent. ListUser starts as null until a caller
        /// assigns it.
        /// </summary>
        public frmGet_InvalidFactor(EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            this.Text = "تعیین سند تراز حذف فاکتور فروش";
            InitializeComponent();
            this.ListUser = null;
        }
        #endregion

        #region ------ Events ------
        /// <summary>
        /// The default dates are written first, then the panel sizes and visibility are set.
        /// </summary>
        private void frmGet_InvalidFactor_Load(object sender, EventArgs e)
        {
            txtAzTarikh.Amin8Text = PublicFunction.ShamPrevios(_CurrentUsers.DateNow);
            txtTaTarikh.Amin8Text = _CurrentUsers.DateNow;

            SetLocSize();
            SetDefault();
            DefineKey();
        }

        private void frmGet_InvalidFactor_Shown(object sender, EventArgs e)
        {
        }

        private void txtUserID_Leave(object sender, EventArgs e)
        {
           
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The date boxes of paDate are checked; the first visible one flagged by ErrorProvider
            // or holding no Persian date (1405/13/45) is cleared and focused, and the dialog
            // stays open.
            foreach (Control C in paDate.Controls)
            {
                // This is an exact type comparison, so a subclass of Amin8TextBox is not checked
                // and the labels are skipped. paDate adds txtAzTarikh before txtTaTarikh, so the
                // from-date box is checked first.
                if (C.GetType() == typeof(Amin8TextBox))
                {
                    // The & evaluates both sides. A hidden box never fails, whatever its text or
                    // error flag.
                    if ((((Amin8TextBox)C).ErrorProvider == true || !PersianDate.IsValid(((Amin8TextBox)C).Amin8Text)) & ((Amin8TextBox)C).Visible == true)
                    {
                        ((Amin8TextBox)C).Amin8Text = "";
                        ((Amin8TextBox)C).Focus();
                        return;
                    }
                }
            }
            // Reached only when every visible date box has passed.
            azTarikh = txtAzTarikh.Amin8Text;
            taTarikh = txtTaTarikh.Amin8Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;                
            
        }

        /// <summary>
        /// Only a Yes answer closes the dialog, with Cancel. Any other answer leaves it open.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (Msg.Question("آیا از این صفحه خارج می شوید؟") == System.Windows.Forms.DialogResult.Yes)
                DoExit();
            else
                return;
        }
        #endregion

        #region ------ Defined Procedure ------
        private void DefineKey()
        {
        }

        private void DoPre()
        {
            SendKeys.Send("+{TAB}");
        }

        private void DoNext()
        {
            SendKeys.Send("{TAB}");
        }

        private void DoExit()
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void SetDefault()
        {
            paFactorType.Visible = true;
            paUser.Visible = true;
            paDate.Visible = true;
        }

        /// <summary>
        /// Widens the operation-type and button panels to span the two panels below them: 250 + 250
        /// gives 500, the same width the designer already sets.
        /// </summary>
        private void SetLocSize()
        {
            paFactorType.Width = paUser.Width + paDate.Width;
            paBtn.Width = paUser.Width + paDate.Width;
        }
        #endregion

        #region ------ Designer ------
        private IContainer components = null;
        private NewUCGroupPanel gpMain;
        private Panel paAll;
        private Panel paDate;
        private Panel paBtn;
        private UCButton btnExit;
        private UCButton btnOK;
        public UCLabel laAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtAzTarikh;
        public UCLabel laTaTarikh;
        private Panel paFactorType;
        private UCLabel labNoeAmaliat;
        private UCButton btnChoose;
        private UCLabel laNoeAmaliat;
        private Panel paUser;
        private Amin8TextBox txtUserID;
        private UCLabel label3;
        private UCLabel LabUserName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// paDate (x 4) and paUser (x 254), each 250 wide, sit side by side between paFactorType
        /// above and paBtn below.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpMain = new NewUCGroupPanel();
            this.paAll = new Panel();
            this.paFactorType = new Panel();
            this.laNoeAmaliat = new UCLabel();
            this.labNoeAmaliat = new UCLabel();
            this.btnChoose = new UCButton();
            this.paUser = new Panel();
            this.label3 = new UCLabel();
            this.txtUserID = new Amin8TextBox();
            this.LabUserName = new UCLabel();
            this.paDate = new Panel();
            this.laAzTarikh = new UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.paBtn = new Panel();
            this.btnOK = new UCButton();
            this.btnExit = new UCButton();
            this.gpMain.SuspendLayout();
            this.paAll.SuspendLayout();
            this.paFactorType.SuspendLayout();
            this.paUser.SuspendLayout();
            this.paDate.SuspendLayout();
            this.paBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.paAll);
            this.gpMain.Dock = DockStyle.Fill;
            this.gpMain.Location = new System.Drawing.Point(0, 0);
            this.gpMain.Name = "gpMain";
            this.gpMain.Size = new System.Drawing.Size(520, 190);
            this.gpMain.TabIndex = 0;
            // 
            // paAll
            // 
            this.paAll.Controls.Add(this.paFactorType);
            this.paAll.Controls.Add(this.paUser);
            this.paAll.Controls.Add(this.paDate);
            this.paAll.Controls.Add(this.paBtn);
            this.paAll.Dock = DockStyle.Fill;
            this.paAll.Location = new System.Drawing.Point(0, 0);
            this.paAll.Name = "paAll";
            this.paAll.Size = new System.Drawing.Size(514, 184);
            this.paAll.TabIndex = 0;
            // 
            // paFactorType
            // 
            this.paFactorType.Controls.Add(this.laNoeAmaliat);
            this.paFactorType.Controls.Add(this.labNoeAmaliat);
            this.paFactorType.Controls.Add(this.btnChoose);
            this.paFactorType.Location = new System.Drawing.Point(4, 4);
            this.paFactorType.Name = "paFactorType";
            this.paFactorType.Size = new System.Drawing.Size(500, 40);
            this.paFactorType.TabIndex = 0;
            // 
            // laNoeAmaliat
            // 
            this.laNoeAmaliat.Location = new System.Drawing.Point(400, 10);
            this.laNoeAmaliat.Name = "laNoeAmaliat";
            this.laNoeAmaliat.Size = new System.Drawing.Size(95, 22);
            this.laNoeAmaliat.TabIndex = 0;
            this.laNoeAmaliat.Text = "نوع عملیات";
            // 
            // labNoeAmaliat
            // 
            this.labNoeAmaliat.Location = new System.Drawing.Point(60, 10);
            this.labNoeAmaliat.Name = "labNoeAmaliat";
            this.labNoeAmaliat.Size = new System.Drawing.Size(335, 22);
            this.labNoeAmaliat.TabIndex = 1;
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(5, 8);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(50, 26);
            this.btnChoose.TabIndex = 2;
            this.btnChoose.Text = "...";
            this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
            // 
            // paUser
            // 
            this.paUser.Controls.Add(this.label3);
            this.paUser.Controls.Add(this.txtUserID);
            this.paUser.Controls.Add(this.LabUserName);
            this.paUser.Location = new System.Drawing.Point(254, 48);
            this.paUser.Name = "paUser";
            this.paUser.Size = new System.Drawing.Size(250, 80);
            this.paUser.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(170, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 22);
            this.label3.TabIndex = 0;
            this.label3.Text = "کاربر";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(80, 10);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(85, 22);
            this.txtUserID.TabIndex = 1;
            this.txtUserID.Leave += new EventHandler(this.txtUserID_Leave);
            // 
            // LabUserName
            // 
            this.LabUserName.Location = new System.Drawing.Point(5, 45);
            this.LabUserName.Name = "LabUserName";
            this.LabUserName.Size = new System.Drawing.Size(240, 22);
            this.LabUserName.TabIndex = 2;
            // 
            // paDate
            // 
            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Location = new System.Drawing.Point(4, 48);
            this.paDate.Name = "paDate";
            this.paDate.Size = new System.Drawing.Size(250, 80);
            this.paDate.TabIndex = 2;
            // 
            // laAzTarikh
            // 
            this.laAzTarikh.Location = new System.Drawing.Point(170, 10);
            this.laAzTarikh.Name = "laAzTarikh";
            this.laAzTarikh.Size = new System.Drawing.Size(75, 22);
            this.laAzTarikh.TabIndex = 0;
            this.laAzTarikh.Text = "از تاریخ";
            // 
            // txtAzTarikh
            // 
            this.txtAzTarikh.Location = new System.Drawing.Point(40, 10);
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtAzTarikh.Size = new System.Drawing.Size(125, 22);
            this.txtAzTarikh.TabIndex = 1;
            // 
            // laTaTarikh
            // 
            this.laTaTarikh.Location = new System.Drawing.Point(170, 45);
            this.laTaTarikh.Name = "laTaTarikh";
            this.laTaTarikh.Size = new System.Drawing.Size(75, 22);
            this.laTaTarikh.TabIndex = 2;
            this.laTaTarikh.Text = "تا تاریخ";
            // 
            // txtTaTarikh
            // 
            this.txtTaTarikh.Location = new System.Drawing.Point(40, 45);
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Size = new System.Drawing.Size(125, 22);
            this.txtTaTarikh.TabIndex = 3;
            // 
            // paBtn
            // 
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Location = new System.Drawing.Point(4, 132);
            this.paBtn.Name = "paBtn";
            this.paBtn.Size = new System.Drawing.Size(500, 44);
            this.paBtn.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(390, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(10, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // frmGet_InvalidFactor
            // 
            this.ClientSize = new System.Drawing.Size(520, 190);
            this.Controls.Add(this.gpMain);
            this.Name = "frmGet_InvalidFactor";
            this.Load += new EventHandler(this.frmGet_InvalidFactor_Load);
            this.Shown += new EventHandler(this.frmGet_InvalidFactor_Shown);
            this.paBtn.ResumeLayout(false);
            this.paDate.ResumeLayout(false);
            this.paUser.ResumeLayout(false);
            this.paFactorType.ResumeLayout(false);
            this.paAll.ResumeLayout(false);
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
