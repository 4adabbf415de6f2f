using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>The search of a list bound to a table: asks for a column, a comparison and a value
    /// (Utilities.Search) and shows only the rows that match.</summary>
    public class Amin8FilterPanel
    {
        private readonly DataGridView grid;

        public Amin8FilterPanel(DataGridView grid)
        {
            this.grid = grid;
        }

        /// <summary>Whether a search was applied (false when the user cancels or the list is not a table).</summary>
        public bool Search()
        {
            var source = grid.DataSource as BindingSource;
            var table = (source != null ? source.DataSource : grid.DataSource) as DataTable;
            if (table == null)
                return false;
            using (var search = new Utilities.Search(grid.Columns, null, grid))
            {
                if (search.ShowDialog(grid.FindForm()) != DialogResult.OK || search.PropertyName == "")
                    return false;
                string filter = "[" + search.PropertyName + "]" + search.OperandChar + search.Value;
                if (source != null)
                    source.Filter = filter;
                else
                    table.DefaultView.RowFilter = filter;
                return true;
            }
        }
    }

    /// <summary>The sort of a list bound to a table: asks for a column and a direction (Utilities.Sort) and orders the rows.</summary>
    public class Amin8SortPanel
    {
        private readonly DataGridView grid;

        public Amin8SortPanel(DataGridView grid)
        {
            this.grid = grid;
        }

        public void SortCustome()
        {
            var source = grid.DataSource as BindingSource;
            var table = (source != null ? source.DataSource : grid.DataSource) as DataTable;
            if (table == null)
                return;
            using (var sort = new Utilities.Sort(table))
            {
                if (sort.ShowDialog(grid.FindForm()) != DialogResult.OK || sort.SortExpression == "")
                    return;
                if (source != null)
                    source.Sort = sort.SortExpression;
                else
                    table.DefaultView.Sort = sort.SortExpression;
            }
        }
    }

    /// <summary>How the print manager takes a report's parameters.</summary>
    public enum PrintParamType
    {
        Dictionary,
    }

    /// <summary>A screen's print manager: puts the named parameters and the list of a grid into a report.</summary>
    public class UCPrintManager
    {
        public PrintParamType ParamType { get; private set; }

        /// <summary>Whether only the columns the user selected are printed (else every shown column).</summary>
        public bool SelectedColumnPrint { get; set; }

        public void SetParamType(PrintParamType type)
        {
            ParamType = type;
        }

        /// <summary>Each value becomes a parameter of the report; a grid ("dgv") gives its shown rows as the report's data.</summary>
        public void InsertPrintParams(Stubs.Reports.PlainReport report, System.Collections.Generic.Dictionary<string, object> reportParam)
        {
            foreach (var p in reportParam)
            {
                var grid = p.Value as DataGridView;
                if (grid != null)
                    report.AddData(p.Key, GridTable(grid));
                else if (!(p.Value is UCPrintManager))
                    report.SetParameter(p.Key, p.Value);
            }
        }

        private DataTable GridTable(DataGridView grid)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && (!SelectedColumnPrint || c.Selected)).OrderBy(c => c.DisplayIndex).ToList();
            var table = new DataTable(grid.Name);
            foreach (var c in columns)
                table.Columns.Add(c.HeaderText);
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow)
                    table.Rows.Add(columns.Select(c => row.Cells[c.Index].FormattedValue).ToArray());
            return table;
        }
    }
}
