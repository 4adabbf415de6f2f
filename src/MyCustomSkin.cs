using System.Windows.Forms;
using DevComponents.DotNetBar;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// The program's look, which a screen sets on its group panel and button bar when it loads.
    /// </summary>
    public static class MyCustomSkin
    {
        public static void GroupPanel(NewUCGroupPanel panel)
        {
            panel.VisualStyle = UCGroupPanelVisualStyle.Office2007;
            panel.RightToLeft = RightToLeft.Yes;
        }

        public static void BubleBar(ref Amin8BubbleBar bar)
        {
            bar.RightToLeft = RightToLeft.Yes;
        }

        public static void BubleBarTabSetting(ref BubbleBarTab tab)
        {
            tab.Visible = true;
        }
    }
}
