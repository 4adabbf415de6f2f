/*
 * Provides fixed Persian captions and messages as static read-only properties in two classes,
 * Resource1 and Menus. Every getter returns the same literal on each read, and nothing is loaded,
 * stored or chosen by culture, so text changes only by editing these literals.
 */
namespace Elsanex
{
    /// <summary>The captions and messages of the goods attribute and fish food coefficient screens.</summary>
    public static class Resource1
    {
        /// <summary>
        /// The properties hold no state, so reads from any thread return the same string.
        /// </summary>
        public static string ID => "کد";
        public static string Title => "عنوان";
        public static string Type => "نوع";
        public static string GoodsAttribute => "ویژگی کالا";
        public static string Maghadir1 => "از مقدار";
        public static string Maghadir2 => "تا مقدار";
        public static string NewParticularGoodsAttribute => "ویژگی کالای جدید";
        public static string EditParticularGoodsAttibute => "ویرایش ویژگی کالا";
        public static string DeleteParticularGoodsAttribute => "حذف ویژگی کالا";
        public static string CheakOldName => "کد مورد قبلی را وارد کنید";
        public static string EnterTypeValueGoodsAttribute => "نوع مقدار ویژگی را انتخاب کنید";
        public static string EntterTitleGoodsAttribut => "عنوان ویژگی را وارد کنید";
        public static string FillDataType => "ابتدا نوع داده را انتخاب کنید";
        public static string FillDataValeTyp => "دست کم یک مقدار برای ویژگی وارد کنید";
        public static string ThisListComboIsAlreadyExist => "این مقدار پیش از این ثبت شده است";
        public static string EntrErorrValues => "مقادیر وارد شده نادرست است";
        public static string ConfirmDeleteParticular => "آیا از حذف این مورد اطمینان دارید؟";
        /// <summary>
        /// Contains a {0} placeholder. string.Format with one argument puts that argument in its
        /// place, while string.Format with no argument throws FormatException.
        /// </summary>
        public static string ErorrDelete => "حذف {0} ممکن نیست";
        /// <summary>
        /// Carries the same single {0} placeholder as ErorrDelete, so it needs one argument when
        /// formatted.
        /// </summary>
        public static string FrmLoadingErorr => "خطا در باز کردن فرم {0}";
        public static string ItemInformationIsNotFund => "اطلاعات این مورد یافت نشد";
        public static string PleaseSelectItem => "لطفا یک ردیف را انتخاب کنید";
        public static string YouMustSelectItemAtFirst => "ابتدا یک مورد را انتخاب کنید";
        public static string SavedParticular => "اطلاعات ذخیره شد";
        public static string ErorrDontRiseEvent => "رویداد ثبت نشد";

        /// <summary>
        /// From here on, the properties serve the food coefficient screens.
        /// </summary>
        public static string NewParticularFoodCoefficient => "ضریب غذای جدید";
        public static string EditParticularFoodCoefficient => "ویرایش ضریب غذا";
        public static string DeleteParticularFoodCoefficient => "حذف ضریب غذا";
        public static string CodeFish => "کد ماهی";
        public static string NameFish => "نام ماهی";
        public static string ID_Fish => "شناسه ماهی";
        public static string CodeFood => "کد غذا";
        public static string NameFood => "نام غذا";
        public static string ID_Food => "شناسه غذا";
        public static string CodeKala2 => "کد کالای وزن";
        public static string NameKala2 => "نام کالای وزن";
        public static string ID_Kala2 => "شناسه کالای وزن";
        public static string SizeFood => "اندازه غذا";
        public static string FeedingCount => "دفعات غذادهی";
        public static string WaterHeat => "دمای آب";
        public static string FCR => "ضریب تبدیل غذا";
    }

    /// <summary>The titles of the menu items, as messages name the screens.</summary>
    public static class Menus
    {
        /// <summary>
        /// Kept in its own class, so it is read as Menus.MenuGoodsAttribute rather than through
        /// Resource1.
        /// </summary>
        public static string MenuGoodsAttribute => "ویژگی های کالا";
    }
}
