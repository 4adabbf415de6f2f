using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Stubs.Reports;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The print of a browse screen's grid: its shown columns and rows (the selected ones where the grid prints
    /// only those), under the screen's title, with the filters and dates the screen hands it; prnt shows it
    /// (Preview) or prints it.
    /// </summary>
    public class Browse_Report_Grid
    {
        protected readonly PlainReport report = new PlainReport();

        public Browse_Report_Grid(NewAmin8DataGridView grid, string title, string filters)
        {
            Form form = grid.FindForm();
            report.Title = form == null ? title : form.Text;
            if (!string.IsNullOrEmpty(filters))
                report.SetParameter("Filter", filters);
            report.AddData(grid.Name, GridTable(grid));
        }

        public bool Preview { get; set; }

        public PlainReport Report { get { return report; } }

        public void prnt()
        {
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, Preview);
        }

        /// <summary>The grid's shown columns (by their captions) and rows, only the selected ones where it prints those.</summary>
        public static DataTable GridTable(NewAmin8DataGridView grid)
        {
            var table = new DataTable(grid.Name);
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            foreach (DataGridViewColumn column in columns)
                table.Columns.Add(table.Columns.Contains(column.HeaderText) || string.IsNullOrEmpty(column.HeaderText) ? column.Name : column.HeaderText);
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow || (grid.WhereSelect && !grid.IsSelectedRow(row.Index)))
                    continue;
                table.Rows.Add(columns.Select(c => (object)System.Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            }
            return table;
        }
    }

    /// <summary>The print of the edited invoices (Browse_FishEdited): the date range and the selected goods with the grid.</summary>
    public class Browse_Report_FishEdited : Browse_Report_Grid
    {
        public Browse_Report_FishEdited(int keyColumn, bool showExtraRow, CurrencyManager currencyManager, NewAmin8DataGridView grid,
            string title1, string title2, string productName, string title3, string title4, EnSetrr eSetrr, user currentUser,
            string azTarikh, string taTarikh, object extra, string filters, DataTable dtSelected)
            : base(grid, title1, filters)
        {
            report.SetParameter("AzTarikh", azTarikh);
            report.SetParameter("TaTarikh", taTarikh);
            if (dtSelected != null && dtSelected.Rows.Count > 0)
                report.AddData("Selected", dtSelected);
        }
    }

    /// <summary>The print of the change history (Browse_ChangeHistory); type "2" when it is searched by a code and a description.</summary>
    public class Browse_Report_ChangeHistory : Browse_Report_Grid
    {
        public Browse_Report_ChangeHistory(int keyColumn, bool showExtraRow, CurrencyManager currencyManager, NewAmin8DataGridView grid,
            string title1, string title2, string productName, string title3, string title4, EnSetrr eSetrr, user currentUser,
            object extra1, object extra2, object extra3, object extra4, string filters, object extra5, string type)
            : base(grid, title1, filters)
        {
            report.SetParameter("Type", type);
        }
    }

    /// <summary>The print of the sales by subsidiary account (Browse_ForoushBTafkikMoien): the account, goods groups,
    /// warehouse and dates with the grid.</summary>
    public class Browse_Report_ForoushBTafkikMoien : Browse_Report_Grid
    {
        public Browse_Report_ForoushBTafkikMoien(EnSetrr eSetrr, user currentUser, int keyColumn, bool showExtraRow, CurrencyManager currencyManager,
            NewAmin8DataGridView grid, string filter, string nameHesab, List<string> namesGorouhKala, string nameAnbar, string azTarikh, string taTarikh)
            : base(grid, "", filter)
        {
            report.SetParameter("NameHesab", nameHesab);
            report.SetParameter("GorouhKala", string.Join("، ", namesGorouhKala));
            report.SetParameter("NameAnbar", nameAnbar);
            report.SetParameter("AzTarikh", azTarikh);
            report.SetParameter("TaTarikh", taTarikh);
        }
    }
}

