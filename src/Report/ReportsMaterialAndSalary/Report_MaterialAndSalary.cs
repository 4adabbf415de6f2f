using System.Collections;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Elsanex.Report.ReportsMaterialAndSalary
{
    /// <summary>
    /// The cost-of-materials-and-salaries report: the rows given, with the heading values and totals
    /// of RptCommonProperties as its parameters; previewed in a window or sent to the printer.
    /// </summary>
    public class Report_MaterialAndSalary : ReportClass
    {
        public Report_MaterialAndSalary(RptCommonProperties properties, bool preview, IEnumerable rows)
        {
            Preview = preview;
            SetDataSource(rows);
            if (properties != null)
                foreach (var property in typeof(RptCommonProperties).GetProperties())
                    SetParameterValue(property.Name, property.GetValue(properties, null) ?? "");
        }

        public bool Preview { get; private set; }

        public void CrystalPreview()
        {
            using (var window = new Form { Text = "گزارش صورت گردش مواد و دستمزد", WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                window.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = this });
                window.ShowDialog();
            }
        }

        public void CrystalPrint()
        {
            PrintToPrinter(1, false, 0, 0);
        }
    }
}
