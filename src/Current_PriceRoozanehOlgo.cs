/*
 * Adds or edits one daily price row for a goods item. In edit mode the constructor copies the
 * first row of the given table into the boxes and keeps its code. Leaving the code box looks up
 * the item and shows its name. OK checks the item and both prices again, writes the row through
 * LINQ to SQL and closes with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Adds a row to the daily price page or edits one: the goods code (which must be a goods item) with its buying
    /// and selling price. The row to edit comes as a one-row table (codeKala, nameKala, code, priceKharid,
    /// priceforosh); on OK the row is saved and code holds its code.
    /// </summary>
    public partial class Current_PriceRoozanehOlgo : Amin8Form
    {
        private readonly DataTable row;

        /// <summary>The code of the row saved.</summary>
        public int code { get; private set; }

        public Current_PriceRoozanehOlgo(string pTitle, FormState pFormState, System.Data.Linq.Table<user> users, DataTable dtRow, ScreenSetrr setrr)
        {
            InitializeComponent();
            Text = pTitle;
            FormState = pFormState;
            row = dtRow;
            // When there are no rows, or when the form is not editing, the boxes stay empty and
            // code stays 0.
            if (pFormState == FormState.Edit && dtRow.Rows.Count > 0)
            {
                DataRow r = dtRow.Rows[0];
                code = Convert.ToInt32(r["code"]);
                txtCodeKala.Text = Convert.ToString(r["codeKala"]);
                labNameKala.Text = Convert.ToString(r["nameKala"]);
                txtPriceKharid.Text = Convert.ToString(r["priceKharid"]);
                txtPriceForosh.Text = Convert.ToString(r["priceforosh"]);
            }
        }

        private void txtCodeKala_Leave(object sender, EventArgs e)
        {
            Kala kala = FindKala();
            labNameKala.Text = kala == null ? "" : kala.NameKala;
        }

        private Kala FindKala()
        {
            int codeKala;
            // Text that is not a whole number after trimming and ToLatinDigits returns null
            // without a database query.
            if (!int.TryParse(ClsNumber.ToLatinDigits(txtCodeKala.Text.Trim()), out codeKala))
                return null;
            using (var db = new LinqDataBaseDataContext())
                return db.Kalas.FirstOrDefault(k => k.idKala == codeKala);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Kala kala = FindKala();
            if (kala == null)
            {
                MsgBox.MsgWarning("کد کالا معتبر نیست");
                txtCodeKala.Focus();
                return;
            }
            decimal priceKharid, priceForosh;
            // Both prices must parse as decimals and be zero or more, so an empty or negative
            // price stops the save.
            if (!decimal.TryParse(ClsNumber.ToLatinDigits(txtPriceKharid.Text.Trim()), out priceKharid) || priceKharid < 0
                || !decimal.TryParse(ClsNumber.ToLatinDigits(txtPriceForosh.Text.Trim()), out priceForosh) || priceForosh < 0)
            {
                MsgBox.MsgWarning("قیمت خرید و فروش را درست وارد نمایید");
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.clsPriceRoozanehOlgo;
                clsPriceRoozanehOlgo price = FormState == FormState.Edit ? table.SingleOrDefault(p => p.code == code) : null;
                // A new row, or an edited row whose code is no longer in the table, gets the
                // highest code plus one. Codes 3 and 7 give 8, and an empty table gives 1.
                if (price == null)
                {
                    price = new clsPriceRoozanehOlgo { code = (table.Select(p => (int?)p.code).Max() ?? 0) + 1 };
                    table.InsertOnSubmit(price);
                }
                price.codeKala = kala.idKala;
                // The stored name comes from the goods record, not from the label on screen.
                price.name = kala.NameKala;
                price.priceKharid = priceKharid;
                price.priceforosh = priceForosh;
                db.SubmitChanges();
                // code is read after SubmitChanges so that the caller gets the saved row's code.
                code = price.code;
            }
            // Setting DialogResult closes the form when it was shown as a dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
