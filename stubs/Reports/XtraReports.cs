// Stand-in for DevExpress reports (DevExpress.XtraReports.UI): a report engine that can't be had here. A
// report shows, prints or exports the rows of its data source plainly (Stubs.Reports.PlainReport); no
// bands are laid out.
using System.ComponentModel;
using Stubs.Reports;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public string DisplayName { get; set; } = "";

        PlainReport ToPlainReport()
        {
            var report = new PlainReport { Title = string.IsNullOrEmpty(DisplayName) ? GetType().Name : DisplayName };
            object data = DataSource;
            if (data is System.Data.DataSet ds && !string.IsNullOrEmpty(DataMember) && ds.Tables.Contains(DataMember))
                data = ds.Tables[DataMember];
            report.AddData(DataMember, data);
            return report;
        }

        public void ShowPreview() => ToPlainReport().CreateWindow().Show();

        public void ShowPreviewDialog()
        {
            using (var form = ToPlainReport().CreateWindow())
                form.ShowDialog();
        }

        public void Print(string printerName = "") => ToPlainReport().Print(printerName);

        public void ExportToText(string path) => ToPlainReport().Export(path);
    }
}
