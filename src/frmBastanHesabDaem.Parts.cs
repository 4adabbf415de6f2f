using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The members of the permanent closing screen that its code uses and that were missing: the
    // working user, the new period's context, the panels it locks, and the checks of its boxes.
    public partial class frmBastanHesabDaem
    {
        private user workUsers;
        private LinqDataBaseDataContext dbEntegal;
        private UserControls.UCLabel label2Control;

        /// <summary>The working copy of the user (under both names).</summary>
        internal user WorkUsers { get { return workUsers; } set { workUsers = value; } }
        internal user WorkUsers1 { get { return workUsers; } set { workUsers = value; } }
        internal user UserData { get { return workUsers; } }

        public EnSetrr ESETRR
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        /// <summary>The context on the new period's database.</summary>
        private LinqDataBaseDataContext DBEntegal
        {
            get { return dbEntegal ?? (dbEntegal = new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString, Global.mappingInformation)); }
            set { dbEntegal = value; }
        }

        /// <summary>The balance carried over of the account at hand.</summary>
        private decimal colAsheyaBedehkar;
        private ClsColumnProperties ColPro__Value;

        /// <summary>The panels whose text boxes are locked together: the source voucher, the destination voucher, the whole screen.</summary>
        private Control UcTbEF { get { return GPnlSanadEF; } }
        private Control UcTbEkh { get { return GPnlSanadEkh; } }
        private Control UcTbMain { get { return fennotro8TableLayoutPanel1; } }

        /// <summary>The cursor shown while a description is committed.</summary>
        private Cursor HemnamForRemove { get { return Cursors.Arrow; } }

        /// <summary>The caption naming the new period, under the buttons.</summary>
        private UserControls.UCLabel label2
        {
            get
            {
                if (label2Control == null)
                {
                    label2Control = new UserControls.UCLabel { Dock = DockStyle.Right, AutoSize = true, Name = "label2" };
                    panel2.Controls.Add(label2Control);
                }
                return label2Control;
            }
        }

        /// <summary>
        /// On Windows the grid's first cell is current when Load runs (Load reads the current row); Mono raises
        /// Load before the grid has its window, so the grid is made and its first cell made current first.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            fennotro8DataGridView1.CreateControl();
            if (fennotro8DataGridView1.CurrentCell == null && fennotro8DataGridView1.RowCount > 0)
                fennotro8DataGridView1.CurrentCell = fennotro8DataGridView1[0, 0];
            base.OnLoad(e);
        }

        /// <summary>Lets the cell be edited or not.</summary>
        private void ChangeEx(DataGridViewCell cell, bool enabled = true)
        {
            cell.ReadOnly = !enabled;
        }

        /// <summary>
        /// Looks the code box's account up: its title goes into the label and the account into account.
        /// An empty or unknown code is refused when mode is Obligatory (with a message when showMessage).
        /// </summary>
        private bool CodeHesab(Fennotro8TextBox txtCode, UserControls.UCLabel labTitle, ref viewhesab account, ChekMode mode, bool showMessage)
        {
            decimal code = txtCode.Text.ToDecimal();
            using (var db = new LinqDataBaseDataContext())
                account = code == 0 ? null : db.viewhesabs.FirstOrDefault(h => h.code == code);
            labTitle.Text = account == null ? "" : account.onvan;
            if (account != null || mode != ChekMode.Obligatory)
                return account != null || txtCode.Text.Trim().Length == 0;
            if (showMessage)
                UserControls.UCMessageBox.Show("کد حساب معتبر نیست", "خطا");
            return false;
        }

        /// <summary>An empty description is refused when mode is Obligatory (with a message when showMessage).</summary>
        private bool sharh(Fennotro8TextBox txtSharh, ChekMode mode, bool showMessage)
        {
            if (mode != ChekMode.Obligatory || txtSharh.Text.Trim().Length > 0)
                return true;
            if (showMessage)
                UserControls.UCMessageBox.Show("شرح را وارد نمایید", "خطا");
            return false;
        }

        /// <summary>Whether balances to carry over are held; else the user is told.</summary>
        private bool ExistListThrehs()
        {
            if (ListThrong.Count > 0)
                return true;
            UserControls.UCMessageBox.Show("هیچ مانده ای برای انتقال وجود ندارد", "خطا");
            return false;
        }

        /// <summary>
        /// Fills the grid's current row from the account table chosen: the columns named in the list (in
        /// pairs of column and field) take the account's values. With no column kind, the account list is
        /// read again.
        /// </summary>
        private void fennotro8DataGridView1_BeforKeyCodeDown(Tuple<Fennotro8DataGridView.ColumnProperties?, List<string>, string> fill, object e)
        {
            if (fill.Item1 == null || fill.Item2 == null)
            {
                ListHesab = DBHesab.Select(LevelHesab.Kol);
                return;
            }
            if (fennotro8DataGridView1.CurrentRow == null)
                return;
            decimal code = fennotro8DataGridView1.CurrentRow.Cells[0].Value.ToDecimal();
            viewhesab account;
            using (var db = new LinqDataBaseDataContext())
                account = db.viewhesabs.FirstOrDefault(h => h.code == code);
            if (account == null)
                return;
            for (int i = 0; i + 1 < fill.Item2.Count; i += 2)
            {
                string column = fill.Item2[i], field = fill.Item2[i + 1];
                if (fennotro8DataGridView1.Columns.Contains(column))
                    fennotro8DataGridView1.CurrentRow.Cells[column].Value = field == "code" ? account.code : account.onvan;
            }
        }

        /// <summary>Opens the chart of accounts to add, edit or delete an account, then reads the accounts again.</summary>
        private void AddEditDeleHesab(object sender, ref ClsDBSelects selects, ref UserControls.UCTableLayoutPanel table, ref clsDBHesab dbHesab,
            ref UserControls.MyCheckBox chBox, string date, user currentUser, string openHesabType)
        {
            new clsHesab().AddHesabKol();
            ListHesab = DBHesab.Select(LevelHesab.Kol);
        }
    }
}
