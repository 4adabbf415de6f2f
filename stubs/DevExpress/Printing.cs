// Plain stand-in for DevExpress XtraPrinting's PrintingSystem and Link: a link prints, or previews, a
// document through Windows Forms printing. Each page gets the report header (first page only), the
// marginal header and footer that the link's events draw, and the body that its component draws.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

    /// <summary>Where an area of a page is drawn: the page's graphics and the area's bounds.
    /// A handler or a printable moves Bounds down past what it drew.</summary>
    public class CreateAreaEventArgs : EventArgs
    {
        public CreateAreaEventArgs(Graphics graph, Rectangle bounds) { Graph = graph; Bounds = bounds; }
        public Graphics Graph { get; }
        public Rectangle Bounds { get; set; }
    }

    /// <summary>Something a link prints: it draws the page body and says whether pages remain.</summary>
    public interface IBasePrintable
    {
        bool CreateDetailArea(CreateAreaEventArgs e);
    }

    public class PrintingSystem : Component { }

    public class Link : Component
    {
        private bool firstPage;

        public Link(PrintingSystem ps) { PrintingSystem = ps; }

        public PrintingSystem PrintingSystem { get; }
        public object Component { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public bool Landscape { get; set; }

        public event CreateAreaEventHandler CreateReportHeaderArea;
        public event CreateAreaEventHandler CreateMarginalHeaderArea;
        public event CreateAreaEventHandler CreateMarginalFooterArea;

        private PrintDocument CreateDocument()
        {
            var doc = new PrintDocument();
            foreach (PaperSize size in doc.PrinterSettings.PaperSizes)
                if (size.Kind == PaperKind) { doc.DefaultPageSettings.PaperSize = size; break; }
            doc.DefaultPageSettings.Landscape = Landscape;
            doc.BeginPrint += (s, e) => firstPage = true;
            doc.PrintPage += PrintPage;
            return doc;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle m = e.MarginBounds;
            int footerH = 30;
            var header = new CreateAreaEventArgs(e.Graphics, new Rectangle(m.X, m.Y, m.Width, m.Height - footerH));
            CreateMarginalHeaderArea?.Invoke(this, header);
            if (firstPage) CreateReportHeaderArea?.Invoke(this, header);
            firstPage = false;
            CreateMarginalFooterArea?.Invoke(this, new CreateAreaEventArgs(e.Graphics, new Rectangle(m.X, m.Bottom - footerH, m.Width, footerH)));
            var body = new CreateAreaEventArgs(e.Graphics, header.Bounds);
            e.HasMorePages = Component is IBasePrintable p && p.CreateDetailArea(body);
        }

        /// <summary>Lets the user choose paper and margins.</summary>
        public void PageSetupForm()
        {
            using (var dlg = new PageSetupDialog { PageSettings = new PageSettings() })
            {
                dlg.PageSettings.Landscape = Landscape;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PaperKind = dlg.PageSettings.PaperSize.Kind;
                    Landscape = dlg.PageSettings.Landscape;
                }
            }
        }

        public void ShowPreviewDialog()
        {
            using (var doc = CreateDocument())
            using (var dlg = new PrintPreviewDialog { Document = doc })
                dlg.ShowDialog();
        }

        public void Print()
        {
            using (var doc = CreateDocument()) doc.Print();
        }
    }
}
