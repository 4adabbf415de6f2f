/*
 * Supplies fixed Persian captions as static read-only properties. Each getter is expression-bodied
 * and returns its literal on every read, with no setter, storage or culture lookup, so a caption
 * changes only by editing its literal here.
 */
namespace Elsanex.Properties
{
    /// <summary>The Persian captions of the customers-of-a-visitor list's columns.</summary>
    public static class String_Fa
    {
        /// <summary>
        /// The property names are the handles callers use, so renaming one changes every caller at
        /// compile time.
        /// </summary>
        public static string Radif => "ردیف";
        public static string CodeVisitor => "کد ویزیتور";
        public static string NameVisitor => "نام ویزیتور";
        public static string CodeStreet => "کد مسیر";
        public static string NameStreet => "نام مسیر";
        public static string Date => "تاریخ";
        public static string ShFactor => "شماره فاکتور";
        public static string CodeHesab => "کد حساب";
        public static string OnvanHesab => "عنوان حساب";
        public static string Tel => "تلفن";
        public static string Mobile => "موبایل";
        public static string Address => "آدرس";
        public static string MablagFactor => "مبلغ فاکتور";
        public static string Takhfif => "تخفیف";
        public static string DarSadTakhfif => "درصد تخفیف";
        public static string Tax => "مالیات";
        public static string Naghd => "نقد";
        public static string Bon => "بن";
        public static string Chek => "چک";
        public static string Pos => "کارتخوان";
        public static string MandehFactor => "مانده فاکتور";
        public static string MandehMoshtari => "مانده مشتری";
    }
}
