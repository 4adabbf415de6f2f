// The cost time-domain screen's report classes (Rpt_CostDomain_Group, Rpt_CostDomain, FrmReportPreview) stand
// in for report designs the first commit lacks: they show the rows through the report stand-ins. Named in README.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Cost;

namespace Elsanex.Menu__Cost
{
    /// <summary>The access to classified (printed) documents of a security level; the database classifies no
    /// document, so every level has it.</summary>
    public class NawTabaghBandiForControl
    {
        private readonly int securityLevel;

        public NawTabaghBandiForControl(int securityLevel)
        {
            this.securityLevel = securityLevel;
        }

        public bool DesTabaghebandi()
        {
            return true;
        }
    }

    /// <summary>Where a report goes: straight to the printer or to its preview window.</summary>
    public enum StiPrintDestination
    {
        PrintImageDirect,
        Preview
    }

    /// <summary>A report's text box and its value.</summary>
    public class ReportTextValue
    {
        public string Value { get; set; }
    }

    /// <summary>The cost time periods report: the row of that index, or every row, with its time and date captions.</summary>
    public class Rpt_CostDomain_Group
    {
        private readonly StiPrintDestination destination;
        private readonly List<clsViewCostDomain> rows;

        public Rpt_CostDomain_Group(StiPrintDestination destination, int? rowIndex, List<clsViewCostDomain> domains)
        {
            this.destination = destination;
            rows = rowIndex == null ? domains.ToList() : new List<clsViewCostDomain> { domains[rowIndex.Value] };
        }

        public ReportTextValue txtCGZaman { get; } = new ReportTextValue();
        public ReportTextValue txtCGDate { get; } = new ReportTextValue();

        public void Show(IWin32Window owner)
        {
            var report = new Stubs.Reports.PlainReport { Title = "دوره های زمانی هزینه" };
            report.SetParameter("txtCGZaman", txtCGZaman.Value);
            report.SetParameter("txtCGDate", txtCGDate.Value);
            report.AddData("CostDomain", rows);
            if (destination == StiPrintDestination.PrintImageDirect)
                report.Print();
            else
                report.CreateWindow().Show(owner);
        }
    }

    /// <summary>The cost periods report of the Crystal engine.</summary>
    public class Rpt_CostDomain : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }

    /// <summary>The window that previews a Crystal report.</summary>
    public class FrmReportPreview : Form
    {
        public readonly CrystalDecisions.Windows.Forms.CrystalReportViewer PreviewCrystalRpt = new CrystalDecisions.Windows.Forms.CrystalReportViewer { Dock = DockStyle.Fill };

        public FrmReportPreview()
        {
            Controls.Add(PreviewCrystalRpt);
        }

        public CrystalDecisions.CrystalReports.Engine.ReportDocument rpt
        {
            get { return PreviewCrystalRpt.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument; }
            set { PreviewCrystalRpt.ReportSource = value; }
        }
    }
}
