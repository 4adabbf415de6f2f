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
        }
    }
}
