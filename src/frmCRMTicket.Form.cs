/*
 * Creates or edits a single tblTickets row, holding a Persian date and a comment, for the
 * telephone ID passed in, through the caller's LINQ to SQL context. The Load handler wires the
 * buttons and fills the date with today. In Edit or Watch mode it also loads the ticket whose ID
 * is OldID. The register button runs DoSave, where CheckData validates the date and SaveData then
 * inserts in Record mode or updates in Edit mode. After a successful insert the form switches
 * itself to Edit with the new ID, so a second save on the same form updates that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// فرم ایجاد، ویرایش و حذف تماس
    /// </summary>
    public class frmCRMTicket : Amin8Form
    {
        #region Fields
        private List<user> _ListUser;
        /// <summary>
        /// Set to the saving user after an insert.
        /// </summary>
        private user OldUser;

        /// <summary>
        /// Telephone ID every saved ticket is linked to; fixed for the life of the form.
        /// </summary>
        private long telID;

        /// <summary>
        /// Ticket ID for Edit and Watch; in Record mode it gets its value only after the insert.
        /// </summary>
        private int OldID;

        private LinqDataBaseDataContext db;
        /// <summary>
        /// Only ever given empty error text in this form, so it shows no error icon.
        /// </summary>
        private ErrorProvider errorProvider1 = new ErrorProvider();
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
        #endregion
        #region Constructors

        /// <summary>
        /// pdb is the shared LINQ to SQL context. Every query and SubmitChanges on this form goes
        /// through it, and Dispose here never disposes it. pTemplate_ID defaults to 0 and is
        /// written unchanged to every ticket saved.
        /// </summary>
        public frmCRMTicket(String pTitle,
                            Utilities.FormState formState,
                            int pOldID,
                            user PCurrentUser,
                            EnSetrr pESetrr,
                            EnTypeCRMCall pTypeCRMCall,
                            long ptelID,
                            LinqDataBaseDataContext pdb
            , int pTemplate_ID = 0):base()
        {
            InitializeComponent();

            Template_ID = pTemplate_ID;
            db = pdb;
            // The base constructor takes no user, so CurrentUser is set here. SaveData reads
            // CurrentUser.ID on every save.
            CurrentUser = PCurrentUser;

            this.Text = pTitle;

            pFormState = formState;
            this.ESetrr = pESetrr;
            OldID = pOldID;

            telID = ptelID;
        }


        #endregion

        #region Properties


        #endregion

        #region Methods

        #region Sub



        private void DefineKey()
        {
            // DefineKey runs from the Load handler. Calling it a second time would attach each
            // handler twice, and one register click would then save twice.
            this.btnCancel.Click += btnCancel_Click;
            this.btnRegister.Click += btnRegister_Click;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
          

            // CancelButton lets Esc raise btnCancel's click, which closes the form.
            this.CancelButton = btnCancel;
        }

        private void DoEnter()
        {
            ESetrr = Utilities.EnSetrr.Edit;
            switch (ESetrr)
            {
                case Utilities.EnSetrr.Edit:
                case Utilities.EnSetrr.Record:
                    break;

                case Utilities.EnSetrr.Watch:
                    break;
            }

        }

        private void DoExit()
        {
            Close();
        }

        #endregion

        #region Functions

        private Boolean CheckData()
        {
            // A date that is no Persian date is refused, and nothing is saved.
            if (PersianDate.IsValid(txtDate.Text))
                return true;
            UCMessageBox.Show("تاریخ وارد شده معتبر نیست", Text);
            txtDate.Focus();
            return false;
        }

        /// <summary>
        /// بررسی صحت اطلاعات تماس
        /// </summary>
        /// <param name="chekMode"></param>
        /// <returns></returns>
        private Boolean CheckTitle(Utilities.ChekMode chekMode)
        {
            errorProvider1.SetError(txtSendComment, string.Empty);
            errorProvider1.Clear();
            return true;
        }

        private Boolean CheckComment(Utilities.ChekMode chekMode)
        {
            errorProvider1.SetError(txtSendComment, string.Empty);
            errorProvider1.Clear();
            return true;
        }

        private Boolean SaveData()
        {

            // Any other mode, such as Watch or Delete, matches no case, so nothing is written and
            // true is still returned.
            switch (ESetrr)
            {
                case Utilities.EnSetrr.Record:
                    // The insert and update branches write the same set of fields. When a column
                    // is added, keep both branches in step.
                    tblTickets ticket = new tblTickets();

                    // The numeric telephone ID is stored as its decimal text.
                    ticket.Telephone_Code = telID.ToString();
               
                    // The date is read as the Persian date shown (CheckData has refused text that is
                    // no date).
                    ticket.SendDateTime = PersianDate.Parse(txtDate.Text).ToDateTime();
                    ticket.Comment = txtSendComment.Text;
                    ticket.Client_ID = null;
                    ticket.ArchivesState_ID = 1;
                    ticket.User_ID = CurrentUser.ID;
                    ticket.Template_ID = Template_ID;
                    db.tblTickets.InsertOnSubmit(ticket);
                    // If SubmitChanges throws, the exception leaves SaveData and DoSave while
                    // OldID and ESetrr stay unchanged, so the next click tries the insert again.
                    db.SubmitChanges();
                  

                    // After SubmitChanges the context has filled in the generated key. Keeping it
                    // in OldID and switching to Edit makes the next save update this same row
                    // instead of inserting a second one.
                    OldID = ticket.ID;

                    OldUser = CurrentUser;

                    ESetrr = Utilities.EnSetrr.Edit;
                    pFormState = Utilities.FormState.LoadData;

                    break;

                case Utilities.EnSetrr.Edit:
                    // Edit expects a ticket with OldID to exist. OldID is either the ID passed to
                    // the constructor or the one set by an earlier Record save.
                    tblTickets rowticket = db.tblTickets.Where(d => d.ID == OldID).FirstOrDefault();
                    rowticket.Telephone_Code = telID.ToString();
                   
                    rowticket.SendDateTime = PersianDate.Parse(txtDate.Text).ToDateTime();
                    rowticket.Comment = txtSendComment.Text;
                    rowticket.Client_ID = null;
                    rowticket.ArchivesState_ID = 1;
                    // User_ID is overwritten with the user who saves, so an edit also moves the
                    // ticket to that user.
                    rowticket.User_ID = CurrentUser.ID;
                    rowticket.Template_ID = Template_ID;
                    // LINQ to SQL tracks the loaded row, so SubmitChanges sends an UPDATE for the
                    // fields whose values changed.
                    db.SubmitChanges();



                    pFormState = Utilities.FormState.LoadData;
                    break;
            }

            return true;

        }

        /// <summary>
        /// CheckData gates SaveData. A false result returns before the database is touched.
        /// </summary>
        private bool DoSave()
        {
            if (!CheckData())
            {
                return false;
            }
            else
            {
                return SaveData();
            }
        }

        private void LoadData()
        {

        }

        private void SetDefault()
        {
        }

        #endregion

        #region Events

        private void frmCall_Load(object sender, EventArgs e)
        {
            DefineKey();
            // Today's date is the default. For Edit and Watch it is replaced below by the stored
            // date, but only when the ticket is found.
            txtDate.Text = PublicFuncs.ConvertDateTime_To_StringPersian(DateTime.Now, 1);
            // In Record mode the date stays today and the comment stays empty.
            switch (ESetrr)
            {
                case Utilities.EnSetrr.Edit:
                case Utilities.EnSetrr.Watch:
                    // FirstOrDefault gives null when no ticket has that ID. The form then keeps
                    // today's date and an empty comment, and in Watch mode the button panel stays
                    // visible.
                    tblTickets ticket = db.tblTickets.Where(d => d.ID == OldID).FirstOrDefault();
                    if (ticket != null)
                    {
                        // Watch hides the whole button panel, so no register, edit or delete
                        // button can be reached.
                        if (ESetrr == EnSetrr.Watch) panel2.Visible = false;

                        txtSendComment.Text = ticket.Comment;
                        txtDate.Text = PublicFuncs.ConvertDateTime_To_StringPersian(ticket.SendDateTime, 1);
                    }

                    break;

                case Utilities.EnSetrr.Record:

                    pFormState = Utilities.FormState.LoadData;
                    break;
            }
        }

        #endregion

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The result of DoSave is not used and the form stays open, so the user can keep
            // editing and saving. After the first insert, each save is an update.
            DoSave();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Only FormMode.Saved changes anything: the form goes back to Edit mode with the Enter
            // state.
            switch (FormMode)
            {
                case Utilities.FormMode.Saved:

                    ESetrr = EnSetrr.Edit;
                    pFormState = Utilities.FormState.Enter;
                    break;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Same as btnEdit_Click: in FormMode.Saved it sets Edit mode and the Enter state, and
            // other modes do nothing.
            switch (FormMode)
            {
                case Utilities.FormMode.Saved:

                    ESetrr = EnSetrr.Edit;
                    pFormState = Utilities.FormState.Enter;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// grpAll (Fill) is added before panel2 (Bottom). WinForms docks the last-added control
        /// first, so the 40-pixel button strip is placed at the bottom before the group panel fills
        /// the rest. The Load event is wired to frmCall_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.pnlAl = new System.Windows.Forms.Panel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.txtDate = new Amin8TextBox();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtSendComment = new Amin8TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnRegister = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.grpAll.SuspendLayout();
            this.pnlAl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.pnlAl);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // pnlAl
            // 
            this.pnlAl.Controls.Add(this.ucLabel2);
            this.pnlAl.Controls.Add(this.txtDate);
            this.pnlAl.Controls.Add(this.amin8Label1);
            this.pnlAl.Controls.Add(this.txtSendComment);
            this.pnlAl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAl.Name = "pnlAl";
            // 
            // ucLabel2
            // 
            this.ucLabel2.Location = new System.Drawing.Point(370, 12);
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Size = new System.Drawing.Size(80, 23);
            this.ucLabel2.Text = "تاریخ";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(210, 12);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(150, 23);
            // 
            // amin8Label1
            // 
            this.amin8Label1.Location = new System.Drawing.Point(370, 45);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Size = new System.Drawing.Size(80, 23);
            this.amin8Label1.Text = "شرح";
            // 
            // txtSendComment
            // 
            this.txtSendComment.Location = new System.Drawing.Point(12, 45);
            this.txtSendComment.Name = "txtSendComment";
            this.txtSendComment.Size = new System.Drawing.Size(348, 150);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.amin8TableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(464, 40);
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Controls.Add(this.btnRegister);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnEdit);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnDelete);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel);
            this.amin8TableLayoutPanel1.ColumnCount = 4;
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // btnRegister
            // 
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 30);
            this.btnRegister.Text = "ثبت";
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 30);
            this.btnEdit.Text = "ویرایش";
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 30);
            this.btnDelete.Text = "حذف";
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.Text = "انصراف";
            // 
            // frmCRMTicket
            // 
            this.ClientSize = new System.Drawing.Size(464, 261);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.panel2);
            this.Name = "frmCRMTicket";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.frmCall_Load);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlAl.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
