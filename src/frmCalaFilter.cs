/*
 * Collects a goods code, an account number and a branch code, checks them, and inserts one
 * ViewCalaFilter row through db before closing with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// A new restricted goods item: the goods, the account and the branch (unique branch code) it is
    /// restricted for, under the level of the list that opens it.
    /// </summary>
    public class frmCalaFilter : Amin8Form
    {
        private Amin8TextBox txtCodeCala;
        private Amin8TextBox txtCodeHesab;
        private Amin8TextBox txtYektaShobe;
        private UCButton btnOK;
        private UCButton btnCancel;

        public frmCalaFilter(string pTitle, FormState PFS, user pCurrentUser, EnSetrr pESetrr) : base(pTitle, PFS, pCurrentUser, pESetrr)
        {
            InitializeComponent();
            Text = pTitle;
        }

        /// <summary>The level the new item belongs to.</summary>
        public ViewLevelAfloat VLevelAfloat { get; set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty goods box reads as null and is looked up as code 0. An unknown code stops
            // the save with an error.
            int codeCala = txtCodeCala.IntV ?? 0;
            if (!db.Kalas.Any(k => k.idKala == codeCala))
            {
                UCMessageBox.Show("کالایی با این کد نیست", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A zero or negative account number is refused, and the dialog stays open.
            if (txtCodeHesab.DecimalValue <= 0)
            {
                UCMessageBox.Show("شماره حساب وارد نشده است", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An empty branch box is stored as 0, and with no VLevelAfloat set the row's group
            // code is 0.
            db.ViewCalaFilter.InsertOnSubmit(new ViewCalaFilter
            {
                code_cala = codeCala,
                code_hesab = txtCodeHesab.DecimalValue,
                code_yektaShobe = txtYektaShobe.IntV ?? 0,
                CalafGoroupCode = VLevelAfloat == null ? 0 : VLevelAfloat.code
            });
            // If SubmitChanges throws, DialogResult is never set and the form stays open.
            db.SubmitChanges();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, RightToLeft = RightToLeft.Yes };
            txtCodeCala = new Amin8TextBox { Name = "txtCodeCala", TextType = Amin8TextBox.txType.Justint };
            txtCodeHesab = new Amin8TextBox { Name = "txtCodeHesab", TextType = Amin8TextBox.txType.Justint };
            txtYektaShobe = new Amin8TextBox { Name = "txtYektaShobe", TextType = Amin8TextBox.txType.Justint };
            btnOK = new UCButton { Name = "btnOK", Text = "ثبت" };
            btnCancel = new UCButton { Name = "btnCancel", Text = "انصراف", DialogResult = DialogResult.Cancel };
            table.Controls.Add(new Label { Text = "کد کالا", AutoSize = true }, 0, 0);
            table.Controls.Add(txtCodeCala, 1, 0);
            table.Controls.Add(new Label { Text = "شماره حساب", AutoSize = true }, 0, 1);
            table.Controls.Add(txtCodeHesab, 1, 1);
            table.Controls.Add(new Label { Text = "شماره یکتا شعبه", AutoSize = true }, 0, 2);
            table.Controls.Add(txtYektaShobe, 1, 2);
            table.Controls.Add(btnOK, 0, 3);
            table.Controls.Add(btnCancel, 1, 3);
            btnOK.Click += btnOK_Click;
            Controls.Add(table);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            RightToLeft = RightToLeft.Yes;
            Name = "frmCalaFilter";
        }
    }
}
