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

    /// <summary>The period's fields in a dialog, as the time periods screen shows them; true (the period filled in) on OK with a name.</summary>
    public static class CostTimeDomainDialog
    {
        public static bool Ask(IWin32Window owner, clsViewCostDomain d)
        {
            var captions = new[] { "نام دوره", "ساعت شروع", "ساعت پایان", "نوع هزینه", "نوع اثرگذاری", "تعداد روز", "تعداد زمان" };
            var values = new[] { d.DomainName, d.STRStartTime, d.STREndTime, d.Kh_forName, d.Factor, d.DomainDayCount.ToString(), d.DomainTimeCount.ToString() };
            using (var form = new Form { Text = "دوره زمانی هزینه", RightToLeft = RightToLeft.Yes, ClientSize = new System.Drawing.Size(320, 290), StartPosition = FormStartPosition.CenterParent })
            {
                var boxes = captions.Select((c, i) => new TextBox { Name = "txt" + i, Text = values[i], Bounds = new System.Drawing.Rectangle(10, 10 + i * 30, 200, 24) }).ToArray();
                form.Controls.AddRange(captions.Select((c, i) => new Label { Text = c, Bounds = new System.Drawing.Rectangle(215, 13 + i * 30, 100, 20) }).ToArray());
                form.Controls.AddRange(boxes);
                var frevardin = new CheckBox { Name = "chkFrevardin", Text = "از فروردین", Checked = d.IsFrevardin, Bounds = new System.Drawing.Rectangle(10, 220, 200, 24) };
                var ok = new Button { Name = "btnOK", Text = "تایید", DialogResult = DialogResult.OK, Bounds = new System.Drawing.Rectangle(10, 255, 90, 28) };
                form.Controls.AddRange(new Control[] { frevardin, ok });
                form.AcceptButton = ok;
                if (form.ShowDialog(owner) != DialogResult.OK || string.IsNullOrWhiteSpace(boxes[0].Text))
                    return false;
                d.DomainName = boxes[0].Text; d.STRStartTime = boxes[1].Text; d.STREndTime = boxes[2].Text; d.Kh_forName = boxes[3].Text; d.Factor = boxes[4].Text;
                d.DomainDayCount = Utilities.ClsNumber.ToInt(boxes[5].Text); d.DomainTimeCount = Utilities.ClsNumber.ToInt(boxes[6].Text); d.IsFrevardin = frevardin.Checked;
                return true;
            }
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
