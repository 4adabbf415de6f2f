/*
 * The dialog keeps no state of its own apart from mode. CodeThrongHesab, CodeHesab and Onvan parse
 * the text boxes on every read. In add mode, leaving the group box checks the group and proposes
 * the next free code, leaving the code box refuses a code already in use, and Ghabol inserts the
 * account. In Edit mode, Load reads the stored account and locks the group box, and only Eslah is
 * enabled, which updates the account. Both save paths run CheckInput first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Dialog that creates a general account (hesab-e kol) under a group account, or edits one. The code
    /// is given by the dialog (the next free code of the group); DialogResult is OK only after a save.
    /// </summary>
    public partial class frmAddHesabKol : Amin8Form
    {
        readonly clsDBHesab objDBHesab = clsDBHesab.GetclsDBHesab();

        public frmAddHesabKol(EnSetrr pESetrr, user pCurrentUsers, decimal code = 0)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            // A code of 0 leaves the code box as designed. In Edit mode, the code shown here is
            // what FetchHesab looks the account up by.
            if (code != 0)
                mtxtCodeKol.Text = code.ToString();
        }

        /// <summary>The account's code; 0 while none is given.</summary>
        public decimal CodeHesab
        {
            get
            {
                decimal code;
                // Text that does not parse, such as an empty box or "12a", reads as 0, and the
                // checks treat 0 as no code given.
                return decimal.TryParse(mtxtCodeKol.Text, out code) ? code : 0;
            }
        }

        public string Onvan
        {
            get { return atxtNameKol.Text.Trim(); }
        }

        /// <summary>The group account the general account belongs to; 0 while none is given.</summary>
        public decimal CodeThrongHesab
        {
            get
            {
                decimal code;
                return decimal.TryParse(txtCodeThrongHesab.Text, out code) ? code : 0;
            }
        }

        private void frmAddHesabKol_Load(object sender, EventArgs e)
        {
            FetchSaghfEtbar();
            GPanelLevelAfloat.Visible = false;
            // The mode decides which save button works: Eslah only in Edit mode, Ghabol otherwise.
            bool edit = pESetrr == EnSetrr.Edit;
            btnEslah.Enabled = edit;
            btnGhabol.Enabled = !edit;
            if (edit)
                FetchHesab();
        }

        private void frmAddHesabKol_Shown(object sender, EventArgs e)
        {
            if (pESetrr == EnSetrr.Edit)
                atxtNameKol.Focus();
            else
                txtCodeThrongHesab.Focus();
        }

        private void frmAddHesabKol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnRad.PerformClick();
        }

        /// <summary>Shows the stored account of the code given.</summary>
        void FetchHesab()
        {
            // SingleOrDefault throws if more than one account has the code. When none matches, the
            // fields are left as they are.
            var account = objDBHesab.GetListViewHesab().SingleOrDefault(h => h.code == CodeHesab);
            if (account == null)
                return;
            atxtNameKol.Text = account.Name_Hesab;
            txtCodeThrongHesab.Text = account.Code_Hesab_kol.HasValue ? account.Code_Hesab_kol.Value.ToString() : "";
            ShowThrongHesab();
            // The group box is locked in Edit mode, so SetHesab writes the stored group back
            // unchanged.
            txtCodeThrongHesab.Enabled = false;
        }

        void FetchSaghfEtbar()
        {
            CmBoxSaghfEtbar.DisplayMember = "Name";
            CmBoxSaghfEtbar.ValueMember = "ID";
            // Each item shows the enum member's name and carries its int value. Selecting NoEtebar
            // raises SelectedIndexChanged, which hides the ceiling fields.
            CmBoxSaghfEtbar.DataSource = Enum.GetValues(typeof(EnEtebarType)).Cast<EnEtebarType>()
                .Select(t => new ListCombo(t.ToString(), (int)t)).ToList();
            CmBoxSaghfEtbar.SelectedValue = (int)EnEtebarType.NoEtebar;
        }

        /// <summary>Shows the title of the group account; false, with the title emptied, when there is none.</summary>
        bool ShowThrongHesab()
        {
            var group = objDBHesab.GetListViewHesab().SingleOrDefault(h => h.code == CodeThrongHesab);
            labOnvanThrongHesab.Text = group == null ? "" : group.Name_Hesab;
            return group != null;
        }

        /// <summary>The group account's next free code: one past its last general account, or the group's first.</summary>
        decimal NextCode(decimal group)
        {
            var codes = objDBHesab.GetListViewHesab().Where(h => h.Code_Hesab_kol == group).Select(h => h.code).ToList();
            // Example: group 12 holding accounts 121 and 125 gives 126, and group 12 with no
            // accounts gives 12 × 10 + 1 = 121.
            return codes.Count > 0 ? codes.Max() + 1 : group * 10 + 1;
        }

        private void txtCodeThrongHesab_Leave(object sender, EventArgs e)
        {
            // Edit mode returns here, so an edit never replaces the account's code.
            if (txtCodeThrongHesab.Text.Trim() == "" || pESetrr == EnSetrr.Edit)
                return;
            if (ShowThrongHesab())
                mtxtCodeKol.Text = NextCode(CodeThrongHesab).ToString();
            else
            {
                Messages.AminMessages.ShowErrorMessage("حساب گروه با این کد وجود ندارد");
                txtCodeThrongHesab.Clear();
                mtxtCodeKol.Clear();
            }
        }

        /// <summary>A code that another account holds is refused and emptied.</summary>
        private void mtxtCodeKol_Leave(object sender, EventArgs e)
        {
            // Only add mode checks for a taken code, and only when the code is non-zero, so an
            // empty box raises no message.
            if (pESetrr != EnSetrr.Edit && CodeHesab != 0 && objDBHesab.ExistHesab(CodeHesab))
            {
                Messages.AminMessages.ShowErrorMessage("کد حساب کل تکراری می باشد");
                mtxtCodeKol.Clear();
            }
        }

        private void atxtNameKol_Enter(object sender, EventArgs e)
        {
            atxtNameKol.SelectAll();
        }

        private void atxtNameKol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                SelectNextControl(atxtNameKol, true, true, true, true);
            }
        }

        private void CmBoxSaghfEtbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The is-int test makes a null or non-int SelectedValue count as not Etebar instead of
            // throwing at the cast.
            bool etebar = CmBoxSaghfEtbar.SelectedValue is int && (int)CmBoxSaghfEtbar.SelectedValue == (int)EnEtebarType.Etebar;
            laSaghfAtbar.Visible = etebar;
            mtxtSaghfEtbar.Visible = etebar;
        }

        private void CmBoxLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CmBoxLevel1_Leave(object sender, EventArgs e)
        {
        }

        private void CmBoxLevel2_Leave(object sender, EventArgs e)
        {
        }

        private void CmBoxLevel3_Leave(object sender, EventArgs e)
        {
        }

        private void btnIDLevel1_Click(object sender, EventArgs e)
        {
        }

        private void btnIDLevel2_Click(object sender, EventArgs e)
        {
        }

        private void btnIDLevel3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>The group, the code and the title must be given.</summary>
        bool CheckInput()
        {
            // ShowThrongHesab also refreshes the group title. A group code with no stored account
            // fails here just like a missing one.
            if (CodeThrongHesab == 0 || !ShowThrongHesab())
            {
                Messages.AminMessages.ShowErrorMessage("کد حساب گروه را وارد کنید");
                txtCodeThrongHesab.Focus();
                return false;
            }
            if (CodeHesab == 0)
            {
                Messages.AminMessages.ShowErrorMessage("کد حساب کل را وارد کنید");
                return false;
            }
            if (Onvan == "")
            {
                Messages.AminMessages.ShowErrorMessage("عنوان حساب کل را وارد کنید");
                atxtNameKol.Focus();
                return false;
            }
            return true;
        }

        hesab SetHesab()
        {
            return new hesab { code = CodeHesab, title = Onvan, Code_Hesab_kol = CodeThrongHesab };
        }

        /// <summary>Adds the new general account.</summary>
        private void btnGhabol_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;
            // The code is checked again here because mtxtCodeKol_Leave runs only when focus leaves
            // that box.
            if (objDBHesab.ExistHesab(CodeHesab))
            {
                Messages.AminMessages.ShowErrorMessage("کد حساب  تکراری است");
                return;
            }
            if (objDBHesab.AddHesab(SetHesab()))
            {
                Messages.AminMessages.ShowInsertSucssesMessage();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                Messages.AminMessages.ShowSaveNotSuccessMessage();
        }

        /// <summary>Writes the new title over the stored account.</summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            // The mode test repeats the button's Enabled state, so Eslah does nothing outside Edit
            // mode even if it is clicked.
            if (pESetrr != EnSetrr.Edit || !CheckInput())
                return;
            if (objDBHesab.UpdataHesab(SetHesab()))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                Messages.AminMessages.ShowSaveNotSuccessMessage();
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            // Closing a modal form without a save leaves the caller with DialogResult Cancel.
            // Escape also ends up here through PerformClick.
            Close();
        }
    }
}
