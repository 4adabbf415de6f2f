using System.Windows.Forms;
using DataBaseControlers;
using Microsoft.Reporting.WinForms;
using Utilities;

namespace Elsanex
{
    /// <summary>The preview of a report: the report viewer and, where the caller shows it, a button that prints it.</summary>
    public class FrmPrivewPDF : Amin8Form
    {
        public ReportViewer ReportViewer { get; } = new ReportViewer { Dock = DockStyle.Fill };
        public Button btnPreviewPrint { get; } = new Button { Text = "چاپ", Dock = DockStyle.Bottom, Visible = false };

        public FrmPrivewPDF(user pCurrentUser, EnSetrr pESetrr) : base(pCurrentUser, pESetrr)
        {
            Text = "پیش نمایش";
            Size = new System.Drawing.Size(900, 600);
            Controls.Add(ReportViewer);
            Controls.Add(btnPreviewPrint);
            btnPreviewPrint.Click += (s, e) => ReportViewer.PrintDialog();
        }
    }
}
