using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_Factor.View.Report
{
    public partial class clsSetTaxSetting
    {
        /// <summary>Whether the invoices of that number are service invoices (their kind names services), which the tax
        /// lists title as services rather than goods.</summary>
        public static bool GetFactorTypeForVisible(decimal factor)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.headerfactor.Where(h => h.Factor == factor).ToList().Any(h => (h.FactorType ?? "").Contains("خدمات"));
        }
    }

    /// <summary>The print of the tax invoices list: the grid's rows as it shows them, a column a grid column.</summary>
    public partial class clsViewReportFactorHeaderGovTaxe : DataBaseControlers.CorePrinting.VBaseDocument
    {
        public clsViewReportFactorHeaderGovTaxe(System.Windows.Forms.DataGridView grid)
        {
            var columns = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            foreach (var column in columns)
                if (!Rows.Columns.Contains(column.HeaderText))
                    Rows.Columns.Add(column.HeaderText);
            foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow)
                    Rows.Rows.Add(columns.GroupBy(c => c.HeaderText).Select(g => (object)Convert.ToString(row.Cells[g.First().Index].FormattedValue)).ToArray());
        }
    }
}
