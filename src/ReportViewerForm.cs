using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Microsoft.Reporting.WinForms;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Shows or prints one of the program's RDLC reports (an embedded report name) with one table of rows as its
    /// data source and the parameters the screen adds.
    /// </summary>
    public class ReportViewerForm : Amin8Form
    {
        private readonly ReportViewer reportViewer1 = new ReportViewer { Dock = DockStyle.Fill };
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public ReportViewerForm(EnSetrr pESetrr, user pCurrentUsers, string reportName, string dataSourceName, DataTable rows, string title, bool landscape)
            : base(pESetrr, pCurrentUsers)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            Width = landscape ? 1000 : 800;
            Height = 600;
            reportViewer1.LocalReport.ReportEmbeddedResource = reportName;
            reportViewer1.LocalReport.DisplayName = title;
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(dataSourceName, rows));
            Controls.Add(reportViewer1);
            Shown += (s, e) => Show_Report();
        }

        /// <summary>Whether printing asks for the printer first.</summary>
        public bool ShowPrintDialog { get; set; }

        public LocalReport LocalReport
        {
            get { return reportViewer1.LocalReport; }
        }

        public void AddParameter(string name, string value)
        {
            parameters.Add(new ReportParameter(name, value));
        }

        private void Show_Report()
        {
            reportViewer1.LocalReport.SetParameters(parameters);
            reportViewer1.RefreshReport();
        }

        /// <summary>Prints the report, through the print dialog when ShowPrintDialog is set.</summary>
        public void DoPrint()
        {
            Show_Report();
            if (ShowPrintDialog)
                reportViewer1.PrintDialog();
        }
    }
}
