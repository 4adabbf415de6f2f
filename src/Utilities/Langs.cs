/*
 * Constant Persian captions for the shortcut keys of list screens, covering printing, exit,
 * jumping to the first or last row, and sorting, searching and selecting in the current grid.
 */
namespace Utilities
{
    /// <summary>The titles of the list screens' shortcut keys (shown in the screen's key help).</summary>
    public static class Langs
    {
        public const string cPrint = "چاپ با پیش نمایش";
        public const string cDirectPrint = "چاپ مستقیم";
        public const string eklbl_exit = "خروج";
        public const string cHome = "اولین ردیف";
        public const string cEnd = "آخرین ردیف";
        /// <summary>
        /// The four grid captions act on whichever grid currently holds focus.
        /// </summary>
        public const string cSortCurrentGrid = "مرتب سازی جدول جاری";
        public const string cSearchCurrentGrid = "جستجو در جدول جاری";
        public const string cSelectRowCurrentGrid = "انتخاب ردیف جدول جاری";
        public const string cReverseSelectCurrentGrid = "عکس انتخاب جدول جاری";
        public const string cSelectAllCurrentGrid = "انتخاب همه ردیف های جدول جاری";
    }
}
