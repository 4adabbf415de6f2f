using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The way a printed page lies.</summary>
    public enum PageOrientation { Portrait, Landscape }

    /// <summary>Prints a grid's rows as a band: the company's name, address and telephone over the shown columns' cells.</summary>
    public class ClsPrintGrid
    {
        /// <summary>The report file of the printed pages' footer, where one is set up.</summary>
        public static string _path_Rpt_Footer = "";

        public void PrintGridBand(DataGridView grid, DataGridViewColumnCollection columns, DataGridViewRowCollection rows, float top, bool preview,
            float headerHeight, int left, int right, int bottom, string footerPath, string subTitle, string footerText,
            string title, string address, string tell, Image image, Font font, PaperKind paper, PageOrientation orientation,
            bool withRowNumbers, int rowsCount, float width, float rowHeight)
        {
            var shown = columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var table = new DataTable("Dt");
            foreach (var column in shown)
                table.Columns.Add(column.HeaderText);
            foreach (DataGridViewRow row in rows)
                if (!row.IsNewRow)
                    table.Rows.Add(shown.Select(c => row.Cells[c.Index].FormattedValue).ToArray());
            var report = new Stubs.Reports.PlainReport { Title = title };
            report.SetParameter("Address", address);
            report.SetParameter("Tell", tell);
            report.AddData("Dt", table);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }
    }
}
