// Stand-in for Microsoft ReportViewer / RDLC local reports (Microsoft.Reporting.WinForms): a report
// renderer that can't be had here. A local report keeps the data sources and parameters it is given; the
// viewer shows them plainly (Stubs.Reports.PlainReport), and Render gives them as plain text. The .rdlc
// design named by ReportPath is not laid out.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Stubs.Reports;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter() { }
        public ReportParameter(string name) { Name = name; }
        public ReportParameter(string name, string value) : this(name) { Values.Add(value); }
        public ReportParameter(string name, string value, bool visible) : this(name, value) { Visible = visible; }
        public ReportParameter(string name, string[] values) : this(name) { Values.AddRange(values); }

        public string Name { get; set; }
        public List<string> Values { get; } = new List<string>();
        public bool Visible { get; set; } = true;
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name) { Name = name; }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }

        public string Name { get; set; }
        /// <summary>A DataTable, DataView, DataSet or list of objects.</summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    /// <summary>A report processed on this machine: its definition's path, data sources and parameters.</summary>
    public class LocalReport
    {
        readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> order = new List<string>();

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public string DisplayName { get; set; }
        public bool EnableHyperlinks { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(ReportParameter parameter) => SetParameters(new[] { parameter });

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters)
            {
                if (p == null) continue;
                if (!this.parameters.ContainsKey(p.Name)) order.Add(p.Name);
                this.parameters[p.Name] = p;
            }
        }

        /// <summary>The parameters and data as the plain renderer shows them (a hidden parameter is hidden from the
        /// viewer's prompt only: the report still prints its value).</summary>
        public PlainReport ToPlainReport()
        {
            string name = DisplayName;
            if (string.IsNullOrEmpty(name))
                name = Path.GetFileNameWithoutExtension(ReportPath ?? ReportEmbeddedResource ?? "");
            var report = new PlainReport { Title = name ?? "" };
            foreach (var n in order)
                report.SetParameter(n, string.Join(", ", parameters[n].Values));
            foreach (var ds in DataSources)
                report.AddData(ds.Name, ds.Value);
            return report;
        }

        /// <summary>The report as plain text (UTF-8), whatever format is asked for.</summary>
        public byte[] Render(string format) => Encoding.UTF8.GetBytes(ToPlainReport().ToText());

        public void Refresh() { }
    }

    /// <summary>The viewer control: shows the local report's parameters and data.</summary>
    public class ReportViewer : UserControl
    {
        readonly PlainReportView view = new PlainReportView { Dock = DockStyle.Fill };

        public ReportViewer() { Controls.Add(view); }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport() => view.Display(LocalReport.ToPlainReport());

        public DialogResult PrintDialog()
        {
            LocalReport.ToPlainReport().Print();
            return DialogResult.OK;
        }
    }
}
