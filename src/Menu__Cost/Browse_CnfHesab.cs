/*
 * Lists the control accounts from ViewCnfHesabs, sorted by type and then by code, each with its
 * title looked up from hesabs. Each grid row carries its view row in a hidden Row column. Choose
 * reads that column back to set ExportRow, then closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// The control accounts of the settings (ViewCnfHesab) with their titles: Enter or a double click hands the
    /// current one back (ExportRow) and closes; Escape closes with none.
    /// </summary>
    public class Browse_CnfHesab : Amin8Form
    {
        private readonly DataGridView dgvCnfHesab = new DataGridView
        {
            Name = "dgvCnfHesab", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
        };

        /// <summary>The account chosen; null until one is chosen.</summary>
        public ViewCnfHesab ExportRow { get; private set; }

        public Browse_CnfHesab(EnSetrr pESetrr, user pCurrentUsers) : base(pESetrr, pCurrentUsers)
        {
            Text = "حساب های کنترلی";
            // KeyPreview lets the form handle Enter and Escape before the grid does.
            KeyPreview = true;
            Controls.Add(dgvCnfHesab);
            var db = LinqDataBaseDataContext.CurrentContext;
            // ToDictionary throws if two accounts share a code. A control account with no matching
            // code shows an empty title.
            var titles = db.hesabs.ToList().ToDictionary(h => h.code, h => h.title);
            dgvCnfHesab.DataSource = db.ViewCnfHesabs.OrderBy(c => c.HesabType).ThenBy(c => c.CodeHesab).ToList()
                .Select(c => new { c.ID, c.CodeHesab, Title = titles.ContainsKey(c.CodeHesab) ? titles[c.CodeHesab] : "", c.HesabType, Row = c }).ToList();
            dgvCnfHesab.DataBindingComplete += (s, e) => { if (dgvCnfHesab.Columns.Contains("Row")) dgvCnfHesab.Columns["Row"].Visible = false; };
            dgvCnfHesab.CellDoubleClick += (s, e) => Choose();
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { Choose(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) Close();
            };
        }

        private void Choose()
        {
            if (dgvCnfHesab.CurrentRow == null)
                return;
            // The bound items are of an anonymous type, so the Row property is read by reflection.
            ExportRow = (ViewCnfHesab)dgvCnfHesab.CurrentRow.DataBoundItem.GetType().GetProperty("Row").GetValue(dgvCnfHesab.CurrentRow.DataBoundItem);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
