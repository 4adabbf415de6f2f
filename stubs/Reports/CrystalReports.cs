// Stand-in for Crystal Reports (CrystalDecisions.Shared, CrystalDecisions.CrystalReports.Engine,
// CrystalDecisions.Windows.Forms): a report engine that can't be had here. A report document keeps the
// data and parameter values it is given and shows, prints or exports them plainly (Stubs.Reports.PlainReport);
// the .rpt design it loads is not laid out.
using System;
using System.IO;
using System.Windows.Forms;
using Stubs.Reports;

namespace CrystalDecisions.Shared
{
    public enum PaperSize { DefaultPaperSize, PaperLetter, PaperA3, PaperA4, PaperA5 }

    public enum PaperOrientation { DefaultPaperOrientation, Portrait, Landscape }

    public enum ExportFormatType { NoFormat, PortableDocFormat, Excel, WordForWindows, RichText, Text, CharacterSeparatedValues }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    public class PrintOptions
    {
        public PaperSize PaperSize { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
        public string PrinterName { get; set; } = "";
    }

    /// <summary>A loaded report: its file name, data and parameter values.</summary>
    public class ReportDocument : IDisposable
    {
        readonly PlainReport report = new PlainReport();

        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public string FileName { get; private set; } = "";

        /// <summary>The data and parameters given so far, as the plain renderer shows them.</summary>
        public PlainReport Content
        {
            get
            {
                if (string.IsNullOrEmpty(report.Title))
                    report.Title = string.IsNullOrEmpty(FileName) ? GetType().Name : Path.GetFileNameWithoutExtension(FileName);
                return report;
            }
        }

        /// <summary>Keeps the file name as the title; the design itself is not read, so a missing file
        /// still shows the data.</summary>
        public void Load(string filename) => FileName = filename;

        /// <summary>Takes a DataSet (every table), DataTable, DataView or list of objects.</summary>
        public void SetDataSource(object dataSource)
        {
            report.Tables.Clear();
            report.AddData(null, dataSource);
        }

        public void SetParameterValue(string name, object value) => report.SetParameter(name, value);

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
            => Content.Print(PrintOptions.PrinterName, nCopies);

        public void ExportToDisk(ExportFormatType formatType, string fileName) => Content.Export(fileName);

        public void Close() { }

        public void Dispose() => Close();
    }

    /// <summary>Base of the report classes that a report design generates.</summary>
    public class ReportClass : ReportDocument { }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>The viewer control: shows the report set as ReportSource.</summary>
    public class CrystalReportViewer : UserControl
    {
        readonly PlainReportView view = new PlainReportView { Dock = DockStyle.Fill };
        object source;

        public CrystalReportViewer() { Controls.Add(view); }

        /// <summary>A ReportDocument, or the path of a report file.</summary>
        public object ReportSource
        {
            get => source;
            set { source = value; RefreshReport(); }
        }

        public void RefreshReport()
        {
            ReportDocument doc = source as ReportDocument;
            if (doc == null && source is string path)
            {
                doc = new ReportDocument();
                doc.Load(path);
                source = doc;
            }
            view.Display(doc != null ? doc.Content : new PlainReport());
        }

        /// <summary>Zoom level in percent (1 and 2 fit the page); the plain view doesn't scale.</summary>
        public void Zoom(int zoomLevel) { }

        public void PrintReport() => (source as ReportDocument)?.Content.Print();

        // Which of the viewer's tools show (the plain view shows none of them).
        public bool DisplayGroupTree { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public bool ShowPrintButton { get; set; }
    }
}
