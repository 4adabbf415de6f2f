using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>The buttons of the stock enquiry's bar (its InitializeComponent leaves the bar empty): save the orders, print, select, move, sort, search, exit.</summary>
    public partial class BrowseVorodVaEslahSefaresh
    {
        private void InitializeParts()
        {
            var buttons = new[,]
            {
                { "btnPoint", "ثبت سفارش" }, { "btnPrintPreview", "پیش نمایش" }, { "btnPrint", "چاپ" }, { "btnSelect", "انتخاب" },
                { "btnSelectAll", "انتخاب همه" }, { "btnHome", "ابتدا" }, { "btnEnd", "انتها" }, { "btnSort", "مرتب سازی" },
                { "btnSearch", "جستجو" }, { "btnExit", "خروج" }
            };
            for (int i = 0; i < buttons.GetLength(0); i++)
                bubbleBarTab1.Buttons.Add(new BubbleButton { Name = buttons[i, 0], Text = buttons[i, 1], TooltipText = buttons[i, 1] });
        }
    }
}
