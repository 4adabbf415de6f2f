/*
 * Shows the ViewFactorAmaliats rows whose R_F equals the record index passed in, as a read-only
 * grid above a button panel whose two buttons close the dialog with OK or Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// One invoice of the CRM invoices list (BrowseCRMFactor): its number, date, account and amount, for the
    /// edit or delete the list asks for; OK hands the choice back to the list.
    /// </summary>
    public class frmCRMFactor : Amin8Form
    {
        readonly LinqDataBaseDataContext db;
        readonly int recIndex;
        readonly DataGridView grdFactor = new DataGridView();
        readonly Button btnOk = new Button();
        readonly Button btnCancel = new Button();

        public frmCRMFactor(string pTitle, LinqDataBaseDataContext pdb, user pCurrentUser, EnSetrr pESetrr, int pRecIndex)
            : base(pCurrentUser, pESetrr)
        {
            db = pdb;
            recIndex = pRecIndex;
            Text = pTitle;
            RightToLeft = RightToLeft.Yes;
            grdFactor.Dock = DockStyle.Fill;
            grdFactor.ReadOnly = true;
            grdFactor.AllowUserToAddRows = false;
            // In Delete mode the OK button reads as a delete button; every other mode shows the
            // confirm caption.
            btnOk.Text = pESetrr == EnSetrr.Delete ? "حذف" : "تایید";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Dock = DockStyle.Right;
            btnCancel.Text = "انصراف";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Left;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(btnOk);
            buttons.Controls.Add(btnCancel);
            Controls.Add(grdFactor);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The query runs at Load on the caller's context, not in the constructor. The
            // projection keeps five columns, and ToList binds the grid to a plain list; when no
            // row matches, the grid is empty.
            Load += (s, e) => grdFactor.DataSource = db.ViewFactorAmaliats.Where(f => f.R_F == recIndex)
                .Select(f => new { f.sh_F, f.Date_Factor, f.Hs_C, f.NameHesab, f.Price_Factor }).ToList();
        }
    }
}
