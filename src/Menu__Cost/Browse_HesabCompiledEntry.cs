using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Picks an account of the chart of accounts: the accounts (code, title) in a grid; Enter or a double
    /// click takes the current one and closes, Escape closes without one.
    /// </summary>
    public class Browse_HesabCompiledEntry : Amin8Form
    {
        /// <summary>A picked account: its code (Col01) and title (Col02).</summary>
        public class CnfHesabRow
        {
            public string Col01 { get; set; }
            public string Col02 { get; set; }
        }

        private readonly DataGridView cnfHesab;

        public Browse_HesabCompiledEntry(EnSetrr pESetrr) : base(pESetrr)
        {
            Text = "انتخاب حساب";
            RightToLeft = RightToLeft.Yes;
            cnfHesab = new DataGridView
            {
                Name = "cnfHesab", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
            };
            cnfHesab.Columns.Add("Col01", "کد حساب");
            cnfHesab.Columns.Add("Col02", "عنوان حساب");
            cnfHesab.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            cnfHesab.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Pick(); } };
            Controls.Add(cnfHesab);
        }

        /// <summary>The control the picker was left from: "cnfHesab" when an account was taken.</summary>
        public string LastControlName { get; private set; } = "";

        public CnfHesabRow SelectedCnfHesab { get; private set; }

        /// <summary>Lists the accounts and waits for the user's pick.</summary>
        public void SelectHesabFromCnf()
        {
            foreach (var h in db.hesabs.OrderBy(h => h.code).ToList())
                cnfHesab.Rows.Add(h.code.ToString("0"), h.title);
            ShowDialog();
        }

        /// <summary>Takes the current account.</summary>
        public void Pick()
        {
            if (cnfHesab.CurrentRow == null)
                return;
            SelectedCnfHesab = new CnfHesabRow
            {
                Col01 = Convert.ToString(cnfHesab.CurrentRow.Cells[0].Value),
                Col02 = Convert.ToString(cnfHesab.CurrentRow.Cells[1].Value)
            };
            LastControlName = cnfHesab.Name;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
