/*
 * Lets the user choose one goods group. slct_DoIt fills a read-only grid with every group, sorted
 * by code, and arranges for the group whose code was passed in to become the current row once the
 * form loads. The OK button or a double click copies the current row's code and name into Code and
 * Value, and the dialog closes with OK. Callers call slct_DoIt before showing the form and read
 * Code and Value afterwards. Both keep their defaults, 0 and null, when no row was current.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__BuySale.ReportBuySell
{
    /// <summary>Picks a goods group: the groups in code order, the typed code's group current; OK gives its code and name.</summary>
    public class frmGroupKala : Amin8Form
    {
        /// <summary>
        /// The code to make current on load, compared with column 0 as a decimal.
        /// </summary>
        private readonly decimal code;
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RightToLeft = RightToLeft.Yes, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public frmGroupKala(bool selectOnly, decimal code, string name, EnSetrr pESetrr, user pCurrentUser) : base(pESetrr, pCurrentUser)
        {
            this.code = code;
            Text = "گروه کالا";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 420);
            grid.Name = "grdGroups";
            var ok = new Button { Name = "btnOK", Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) => Pick();
            grid.CellDoubleClick += (s, e) => { Pick(); DialogResult = DialogResult.OK; };
            Controls.Add(grid);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public decimal Code { get; private set; }
        public string Value { get; private set; }

        /// <summary>Reads the groups, the typed code's current; false when there is none.</summary>
        public bool slct_DoIt()
        {
            // The rows are listed before the projection, so the projection runs in memory. Column
            // 0 holds the code and column 1 the name, and Pick reads them by those indexes.
            using (var db = new LinqDataBaseDataContext())
                grid.DataSource = db.GorouheKalas.OrderBy(g => g.idGorouheKala).ToList()
                    .Select(g => new { کد = g.idGorouheKala, نام = g.NameGorouheKala }).ToList();
            // This is deferred to Load. For example, code 12 with rows 3, 12 and 20 makes the
            // second row current. With no match the current row is left as the grid set it.
            Load += (s, e) =>
            {
                foreach (DataGridViewRow row in grid.Rows)
                    if (Convert.ToDecimal(row.Cells[0].Value) == code)
                        grid.CurrentCell = row.Cells[0];
            };
            // The second test counts the bound list itself, so a non-empty list counts even before
            // the grid has built its rows.
            return grid.Rows.Count > 0 || ((System.Collections.IList)grid.DataSource).Count > 0;
        }

        private void Pick()
        {
            if (grid.CurrentRow == null)
                return;
            Code = Convert.ToDecimal(grid.CurrentRow.Cells[0].Value);
            Value = Convert.ToString(grid.CurrentRow.Cells[1].Value);
        }
    }
}
