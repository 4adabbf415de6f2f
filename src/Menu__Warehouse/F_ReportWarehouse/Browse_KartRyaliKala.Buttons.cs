/*
 * Fills a bubble-bar tab with the report screen's eight buttons. Each button carries a numeric Tag
 * for the click handler and a Name built from that tag.
 */
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
    public partial class Browse_KartRyaliKala
    {
        /// <summary>The bar's buttons, tagged with the codes the click handler acts on.</summary>
        private static void AddBarButtons(BubbleBarTab tab)
        {
            // Array order is the order on the bar, not tag order, so tag 1104 comes last; tag
            // 1101, for example, gives the name "btn1101".
            var buttons = new[] { new { Tag = 1101, Text = "ریز گردش کالا" }, new { Tag = 1121, Text = "پیش نمایش چاپ" }, new { Tag = 1122, Text = "چاپ" },
                new { Tag = 1105, Text = "اول" }, new { Tag = 1106, Text = "آخر" }, new { Tag = 1107, Text = "مرتب سازی" }, new { Tag = 1109, Text = "جستجو" },
                new { Tag = 1104, Text = "خروج" } };
            foreach (var b in buttons)
                tab.Buttons.Add(new BubbleButton { Name = "btn" + b.Tag, Tag = b.Tag, Text = b.Text });
        }
    }
}
