/*
 * A form for viewing and editing the four SMTP settings: server, port, user name and password. The
 * constructor picks view, edit or register mode from pESetrr and fills the boxes through LoadData.
 * LoadData prefers the values cached in GeneralData and falls back to the cnf rows returned by
 * LstSMTP. The Register and Edit buttons, and the Enter key, run CheckData, which validates each
 * box in turn and only then saves. DoSave updates the cache and writes each value to the cnf row
 * with its code, and a successful save closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;

namespace Elsanex
{
    public partial class frmSettingEmail : Amin8Form
    {
        private LinqDataBaseDataContext db;

        public frmSettingEmail(string pTitle, DataBaseControlers.user PCurrentUser, EnSetrr pESetrr)
            : base(PCurrentUser, pESetrr)
        {
            InitializeComponent();


            Text = pTitle;


            // Show mode hides Register and Cancel and shows Edit, Edit mode loads the stored
            // values for change, and registering starts from SetDefault instead of stored values.
            switch (pESetrr)
            {
                case EnSetrr.Show:
                    AdviseSetr(EnAdvise.View);
                    this.btnRegister.Hide();
                    this.btnCancel.Hide();
                    this.btnEdit.Show();
                    LoadData();
                    break;
                case EnSetrr.Edit:
                    AdviseSetr(EnAdvise.Edit);
                    btnEdit.Hide();
                    LoadData();
                    txtSMPTServer.Focus();
                    break;
                case EnSetrr.registering:
                    AdviseSetr(EnAdvise.Register);
                    SetDefault();
                    txtSMPTServer.Focus();
                    break;
                case EnSetrr.unknown:
                    UCMessageBox.Show("Unknown Error!", "Setting an email");
                    break;
            }
        }

        void DefineKey()
        {
            KeyPreview = true;

            // KeyPreview lets the form receive key presses before the focused text box, so Enter
            // and Exit reach these delegates.
            Key_Enter = () => DoEnter();
            Key_Exit = () => DoExit();
        }

        void DoEnter()
        {
            // Enter acts like the save button of the current mode; in Show mode it does nothing.
            switch (pESetrr)
            {
                case EnSetrr.Edit:
                    btnEdit_Click(btnEdit, new EventArgs());
                    break;
                case EnSetrr.registering:
                    btnRegister_Click(btnRegister, new EventArgs());
                    break;
                default:
                    break;
            }
        }

        void DoExit()
        {
            // Exit cancels only while registering; in other modes the key is ignored here.
            switch (pESetrr)
            {
                case EnSetrr.registering:
                    btnCancel_Click(btnCancel, new EventArgs());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Validation stops at the first invalid box, which shows a message and takes focus. Saving
        /// happens inside this method, so a true result means the settings are already written.
        /// </summary>
        private bool CheckData()
        {

            if (!CheckSMTPServer(ChekMode.Normal))
                return false;
            if (!CheckSMTPPort(ChekMode.Normal))
                return false;
            if (!CheckSMTPUsername(ChekMode.Normal))
                return false;
            if (!CheckSMTPPassword(ChekMode.Normal))
                return false;

            SaveData();

            return true;
        }
        private bool CheckSMTPServer(ChekMode chekMode)
        {

            if (!txtSMPTServer.Text.Check(TextType.SMPTServer, chekMode))
            {
                UCMessageBox.Show("Server is not set.Set Server", "Error");
                txtSMPTServer.Focus();
                return false;
            }



            return true;

        }
        private bool CheckSMTPPort(ChekMode chekMode)
        {

            // The port is kept as text and its format is left to the SMTPPort check, while
            // clsEmail later parses it with int.Parse.
            if (!txtSMPTPort.Text.Check(TextType.SMTPPort, chekMode))
            {
                UCMessageBox.Show("Port is not set.Set Port", "Error");
                txtSMPTPort.Focus();
                return false;
            }



            return true;

        }
        private bool CheckSMTPUsername(ChekMode chekMode)
        {

            if (!txtSMPTUsername.Text.Check(TextType.SMTPUsername, chekMode))
            {
                UCMessageBox.Show("Username is not set.Set Username", "Error");
                txtSMPTUsername.Focus();
                return false;
            }



            return true;

        }
        private bool CheckSMTPPassword(ChekMode chekMode)
        {

            if (!txtSMPTPassword.Text.Check(TextType.SMTPPassword, chekMode))
            {
                UCMessageBox.Show("Password is not set.Set Password", "Error");
                txtSMPTPassword.Focus();
                return false;
            }



            return true;

        }






        private bool SaveData()
        {

            return DoSave();

        }
        private bool DoSave()
        {
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
            {
                // The cache is updated before the database, so GeneralData holds the trimmed
                // values, with " host " becoming "host", even if SubmitChanges then throws.
                GeneralData.SmptServer = txtSMPTServer.Text.Trim();
                GeneralData.SmptUser = txtSMPTUsername.Text.Trim();
                GeneralData.SmptPass = txtSMPTPassword.Text.Trim();
                GeneralData.SmptPort = txtSMPTPort.Text.Trim();
                (db.cnfs.Where(p=>p.code=="SMTP").FirstOrDefault() ?? NewCnf(db, "SMTP")).txt = GeneralData.SmptServer;
                (db.cnfs.Where(p => p.code == "SMTPPort").FirstOrDefault() ?? NewCnf(db, "SMTPPort")).txt = GeneralData.SmptPort;
                (db.cnfs.Where(p => p.code == "SMTPUsername").FirstOrDefault() ?? NewCnf(db, "SMTPUsername")).txt = GeneralData.SmptUser;
                (db.cnfs.Where(p => p.code == "SMTPPassword").FirstOrDefault() ?? NewCnf(db, "SMTPPassword")).txt = GeneralData.SmptPass;
                // One SubmitChanges writes all four updates and inserts together.
                db.SubmitChanges();
                return true;
            }
        }

        /// <summary>A settings row that the table does not hold yet, added to be saved.</summary>
        private static cnf NewCnf(LinqDataBaseDataContext db, string code)
        {
            cnf row = new cnf { code = code };
            db.cnfs.InsertOnSubmit(row);
            return row;
        }

        private void LoadData()
        {
            // The database is read only while some cached value is null, so once loaded or blanked
            // the cache is reused for the rest of the run.
            if (GeneralData.SmptServer == null || GeneralData.SmptUser == null || GeneralData.SmptPass == null || GeneralData.SmptPort == null)
            {
                GeneralCls objGeneralCls = new GeneralCls();

                List<cnf> cnfs = objGeneralCls.LstSMTP();

                // A non-empty list must hold at least four entries, read as 0 server, 1 port, 2
                // password and 3 user name.
                if (cnfs != null && cnfs.Count!=0)
                {
                    GeneralData.SmptServer = cnfs[0].txt;
                    GeneralData.SmptUser = cnfs[3].txt;
                    GeneralData.SmptPass = cnfs[2].txt;
                    GeneralData.SmptPort = cnfs[1].txt;
                }
                else
                {
                    // Blanking the cache to empty strings marks it as loaded, so later calls skip
                    // the database and show empty boxes; this call returns before touching the
                    // boxes.
                    GeneralData.SmptServer = "";
                    GeneralData.SmptUser = "";
                    GeneralData.SmptPass = "";
                    GeneralData.SmptPort = "";
                    return;
                }

            }


            txtSMPTServer.Text = GeneralData.SmptServer;
            txtSMPTUsername.Text = GeneralData.SmptUser;
            txtSMPTPassword.Text = GeneralData.SmptPass;
            txtSMPTPort.Text = GeneralData.SmptPort;

        }

        private void SetDefault()
        {

        }




        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The dialog stays open when validation fails, with focus left on the bad box.
            if (CheckData())
            {
                DialogResult = DialogResult.OK;
            }

        }

        private void frmCall_Load(object sender, EventArgs e)
        {
            DefineKey();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

    }
}
