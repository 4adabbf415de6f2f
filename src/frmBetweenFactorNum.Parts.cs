using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>The buttons of the invoice-number range screen's bar, in the places its click handler reads them by
    /// (exit, end, home, print, sort by date, read again); its InitializeComponent leaves the bar empty.</summary>
    public partial class frmBetweenFactorNum
    {
        private void InitializeParts()
        {
            Text = m_title;
            foreach (string caption in new[] { "خروج", "انتها", "ابتدا", "چاپ", "مرتب سازی بر حسب تاریخ", "بازخوانی" })
                bubbleBarTab1.Buttons.Add(new BubbleButton { Name = "btn" + bubbleBarTab1.Buttons.Count, Text = caption, TooltipText = caption });
            // the resources give no layout: the bar on top, the list of invoices filling the rest
            ClientSize = new System.Drawing.Size(640, 480);
            amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            myPanel1.BringToFront();
        }
    }
}
