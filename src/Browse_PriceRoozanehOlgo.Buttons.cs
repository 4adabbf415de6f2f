/*
 * Each button is built by a field initializer, so it exists before any constructor body runs, and
 * the readonly field always refers to that same instance. Only Name and Text are set here, with no
 * image, tooltip or click handler on the button itself.
 */
using DevComponents.DotNetBar;

namespace Elsanex
{
    // The buttons of the daily price page's bar, which DefineKey puts on the bar.
    public partial class Browse_PriceRoozanehOlgo
    {
        private readonly BubbleButton barMenu = new BubbleButton { Name = "barMenu", Text = "منو" };
        private readonly BubbleButton btnPreview = new BubbleButton { Name = "btnPreview", Text = "پیش نمایش" };
        private readonly BubbleButton btnPrint = new BubbleButton { Name = "btnPrint", Text = "چاپ" };
        private readonly BubbleButton btnExit = new BubbleButton { Name = "btnExit", Text = "خروج" };
        /// <summary>
        /// The captions of these four mean last, first, next page and previous page.
        /// </summary>
        private readonly BubbleButton btnEndMove = new BubbleButton { Name = "btnEndMove", Text = "آخر" };
        private readonly BubbleButton btnHome = new BubbleButton { Name = "btnHome", Text = "اول" };
        private readonly BubbleButton btnPageDown = new BubbleButton { Name = "btnPageDown", Text = "صفحه بعد" };
        private readonly BubbleButton btnPageUp = new BubbleButton { Name = "btnPageUp", Text = "صفحه قبل" };
        private readonly BubbleButton tbtnSearch = new BubbleButton { Name = "tbtnSearch", Text = "جستجو" };
        /// <summary>
        /// In every entry the Name string matches its field name.
        /// </summary>
        private readonly BubbleButton btnAdd = new BubbleButton { Name = "btnAdd", Text = "افزودن" };
        private readonly BubbleButton btnDelete = new BubbleButton { Name = "btnDelete", Text = "حذف" };
        private readonly BubbleButton btnEdit = new BubbleButton { Name = "btnEdit", Text = "ویرایش" };
        private readonly BubbleButton tbtnSort = new BubbleButton { Name = "tbtnSort", Text = "مرتب سازی" };
    }
}
