/*
 * Edits a machinery stoppage reason object handed in by the caller. When its id is not 0, the
 * constructor fills the boxes from it. btnOk_Click checks the name, writes the three values back
 * into the same object and saves it through the cost domain. It updates when the id is not 0 and
 * inserts otherwise.
 */
using System;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// Adds a machinery stoppage reason: its name and the accounts its stoppage is booked to and against. OK saves it
    /// (the reason handed in gets its new code) and closes the dialog; a reason needs its name.
    /// </summary>
    public class Browse_AddCostInteruptionReason : Amin8Form
    {
        private readonly clsAmin8CostMachineryInteruptionReason reason;
        private UserControls.UCLabel lblName, lblHesab, lblBHesab;
        private Amin8TextBox txtName, txtHesab, txtBHesab;
        private UserControls.UCButton btnOk, btnCancel;
        private TableLayoutPanel table;

        public Browse_AddCostInteruptionReason(EnSetrr pESetrr, user pCurrentUser, clsAmin8CostMachineryInteruptionReason reason) : base(pESetrr, pCurrentUser)
        {
            this.reason = reason;
            InitializeComponent();
            if (reason.costmachineryinteruptionreason_id != 0)
            {
                txtName.Text = reason.costmachineryinteruptionreason_toghofname;
                txtHesab.Text = reason.costmachineryinteruptionreason_toghofhesabdari.ToString();
                txtBHesab.Text = reason.costmachineryinteruptionreason_toghofBHesabdari.ToString();
            }
        }

        /// <summary>
        /// The two-column table takes controls in pairs, so each label sits beside its box and the
        /// two buttons share the last row.
        /// </summary>
        private void InitializeComponent()
        {
            lblName = new UserControls.UCLabel { Text = "نام توقف", AutoSize = true };
            lblHesab = new UserControls.UCLabel { Text = "حسابداری توقف", AutoSize = true };
            lblBHesab = new UserControls.UCLabel { Text = "حسابداری Bتوقف", AutoSize = true };
            txtName = new Amin8TextBox { Name = "txtName", Width = 200 };
            txtHesab = new Amin8TextBox { Name = "txtHesab", Width = 200 };
            txtBHesab = new Amin8TextBox { Name = "txtBHesab", Width = 200 };
            btnOk = new UserControls.UCButton { Name = "btnOk", Text = "ذخیره" };
            btnCancel = new UserControls.UCButton { Name = "btnCancel", Text = "انصراف", DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, AutoSize = true };
            table.Controls.AddRange(new Control[] { lblName, txtName, lblHesab, txtHesab, lblBHesab, txtBHesab, btnOk, btnCancel });
            Controls.Add(table);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "Browse_AddCostInteruptionReason";
            Text = "علت توقف جدید";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A blank name stops the save and leaves the dialog open.
            if (txtName.Text.Trim() == "")
            {
                MsgBox.ShowError("نام توقف را وارد کنید");
                txtName.Focus();
                return;
            }
            reason.costmachineryinteruptionreason_toghofname = txtName.Text.Trim();
            // An account box whose IntV is null is saved as 0.
            reason.costmachineryinteruptionreason_toghofhesabdari = txtHesab.IntV ?? 0;
            reason.costmachineryinteruptionreason_toghofBHesabdari = txtBHesab.IntV ?? 0;
            var domain = DomainFactory.GetDomain(CommonData.DamaDataBase.C_Cost, new data_base1(LinqDataBaseDataContext.ConnectionString), CurrentUser.tbluser.CurrentCostGroup) as costdomain;
            // If the save returns false, the dialog stays open and the edited values remain in the
            // object.
            if (reason.costmachineryinteruptionreason_id != 0 ? domain.UpdateMachineryInteruptionReason(reason) : domain.InsertMachineryInteruptionReason(CommonData.DamaDataBase.C_Cost, reason))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
