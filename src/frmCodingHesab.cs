/*
 * Shows every account, ordered by code, in a read-only grid that selects one whole row at a time.
 * A double click on a row, or Enter, calls Choose, which copies that row's code and title into the
 * public properties, sets DialogResult to OK and closes. Closing any other way leaves CodeHesab at
 * 0 and OnvanHesab at null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The chart of accounts to choose an account from: Enter or a double click on a row closes the window with that
    /// account's code and title; closed otherwise, the code stays 0.
    /// </summary>
    public class frmCodingHesab : Amin8Form
    {
        private readonly DataGridView grid;

        public decimal CodeHesab { get; private set; }
        public string OnvanHesab { get; private set; }

        public frmCodingHesab(user pCurrentUsers, EnSetrr pESetrr)
            : base(pCurrentUsers, pESetrr)
        {
            Text = "انتخاب حساب";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new System.Drawing.Size(480, 400);
            // AutoGenerateColumns is off, so only the two columns added below appear; each is
            // filled from the property that its DataPropertyName names.
            grid = new DataGridView
            {
                Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = false
            };
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "code", DataPropertyName = "code", HeaderText = "کد حساب", Width = 150 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "title", DataPropertyName = "title", HeaderText = "عنوان حساب", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // A double click on the header row gives a RowIndex of -1 and is ignored.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Choose(); } };
            Controls.Add(grid);
            // ToList reads all rows before the context is disposed, so the grid binds to an
            // in-memory list of objects whose code and title match the columns' DataPropertyName.
            using (var db = new LinqDataBaseDataContext())
                grid.DataSource = db.GetTable<hesab>().OrderBy(h => h.code).Select(h => new { h.code, h.title }).ToList();
        }

        private void Choose()
        {
            // Without a current row nothing is set and the window stays open.
            if (grid.CurrentRow == null)
                return;
            // The cell value is converted, so the code becomes a decimal whatever numeric type the
            // column holds.
            CodeHesab = Convert.ToDecimal(grid.CurrentRow.Cells["code"].Value);
            OnvanHesab = Convert.ToString(grid.CurrentRow.Cells["title"].Value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
