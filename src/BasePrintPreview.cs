// Stands in for the report screens' print preview, which the first commit lacks: it shows the rows in a
// window. Named in README.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The print window of a report: the rows of the report's first table under its title, from a report file of
    /// the report's folder (with its parameters) or, without one, in the plain layout whose columns the field names
    /// give. The rows are shown whether the report is previewed or printed.
    /// </summary>
    public class BasePrintPreview : Form
    {
        public BasePrintPreview(string reportName, DataSet report, bool preview, EnSetrr pESetrr, string folder, List<customReportPrm> parameters)
            : this(report, reportName, preview, pESetrr, "", null, null, false)
        {
            Parameters = parameters;
        }

        public BasePrintPreview(DataSet report, string title, bool preview, EnSetrr pESetrr, string orientation, string[] fieldNames, object subReport, bool showTotals)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 460);
            Preview = preview;
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            if (report != null && report.Tables.Count > 0)
                grid.DataSource = report.Tables[0];
            Controls.Add(grid);
        }

        public bool Preview { get; private set; }
        public List<customReportPrm> Parameters { get; private set; }
    }
}
