using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The balances carried over into the new period: the accounts' balances (debit less credit) of the
    /// vouchers dated StartDate to EndDate. Accepting hands them on in ListThrong (each account's code
    /// followed by its balance); cancelling hands on none.
    /// </summary>
    public class frmPotential : Fennotro8Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes };
        private readonly UserControls.UCButton btnOk = new UserControls.UCButton { Text = "انتقال", Dock = DockStyle.Right };
        private readonly UserControls.UCButton btnCancel = new UserControls.UCButton { Text = "انصراف", Dock = DockStyle.Left };
        private List<decimal> computed = new List<decimal>();

        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string NameNewSal { get; set; }
        public user WorkUsers { get; } = new user();
        public EnSetrr ESETRR { get { return pESetrr; } set { pESetrr = value; } }
        public bool IsEntegalMojadad { get; set; }
        public byte? IDSubstation { get; set; }
        public string NameSubstation { get; set; }
        public bool _saptMakos { get; set; }
        /// <summary>The balances accepted: code, balance, code, balance, ...</summary>
        public List<decimal> ListThrong { get; private set; } = new List<decimal>();

        public frmPotential()
        {
            Text = "مانده های منتقل شده به دوره جدید";
            RightToLeft = RightToLeft.Yes;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(btnOk);
            buttons.Controls.Add(btnCancel);
            Controls.Add(grid);
            Controls.Add(buttons);
            btnOk.Click += (s, e) => { ListThrong = computed; DialogResult = DialogResult.OK; };
            btnCancel.Click += (s, e) => { ListThrong = new List<decimal>(); DialogResult = DialogResult.Cancel; };
            Load += (s, e) => Compute();
        }

        /// <summary>Reads the balances and shows them.</summary>
        public void Compute()
        {
            computed = new List<decimal>();
            Select balances;
            using (var db = new LinqDataBaseDataContext())
                balances = Function.HappendSelect2(db, -1, 0, 0, false, clsDBLevels.LevelHesabDictionary[LevelHesab.Kol], ref computed,
                    DateTimeDuration.das, StartDate, EndDate);
            grid.DataSource = balances.Rows.Select(h => new { کد = h.code, عنوان = h.onvan, بدهکار = h.bed, بستانکار = h.bes, مانده = h.bed - h.bes }).ToList();
        }
    }
}
