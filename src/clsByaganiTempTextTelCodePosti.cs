/*
 * Holds a second element's layout, appearance, data-entry and report settings as PropertyGrid
 * properties with the same members and attributes as the Meli type. Category, DisplayName and
 * Description decide each entry's group, label and help text across four Category values. Size,
 * alignment, colours, font, location and borders come from private fields. Name, tab order, report
 * title and flags come from public fields that outside code assigns directly. String flags are
 * shown through named TypeConverters, and the value entry uses a multiline editor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
namespace Elsanex
{
    public class clsByaganiTempTextTelCodePosti
    {
        private Control PContainer;
        /// <summary>
        /// Private storage for the layout and appearance values; only members of this class can
        /// write these, and the getters below hand them back.
        /// </summary>
        private Size _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private Color _BackgroundColor;
        private Color _ForeColor;
        private Font _Font;
        public string _Value;
        private Point _Location;
        private clsBorder _Borders;
        /// <summary>
        /// Public fields read by the name, TabIndex, report-title and flag getters; filling an
        /// instance means assigning these directly.
        /// </summary>
        public string _Name;
        public bool _GetValue;
        public int _TabIndex;
        public string _Header;
        /// <summary>
        /// Flag settings kept as strings, each shown through TrueFalseConverter or
        /// DuplicateConverter by its property.
        /// </summary>
        public string _isEjbari;
        public string _ShowReport;
        public string _ShowInBasket;
        public string _ShowInSearch;
        public string _DupDate;
        public  clsByaganiTempTextTelCodePosti(Control ppContainer)
        { }
        //--------------------------------
        [Category("طرح بندی")]
        [Description("مشخص کننده اندازه متن")]
        [DisplayName("اندازه")]
        public Size اندازه
        {
            // Placed in the layout category by the attributes above; returns the stored _Size.
            get { return this._Size; }
            set
            {
            }
        }
        //--------------------------------
        [Category("ظاهر")]
        [DisplayName("تراز افقی")]
        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        public TTextAlign تراز
        {
            // Returns _TextAlign; the grid's editor for it follows from the TTextAlign type.
            get { return this._TextAlign; }
            set
            {
            }
        }
        //--------------------------------
        [Category("ظاهر")]
        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        [DisplayName("تراز عمودی")]
        public VerticalAlign تراز0عمودی
        {
            // Returns _VerticalAlign, edited according to the VerticalAlign type.
            get { return this._VerticalAlign; }
            set
            {
            }
        }
        //--------------------------------
        [DisplayName("رنگ پس زمینه")]
        [Category("ظاهر")]
        [Description("مشخص کننده رنگ پس زمینه متن")]
        public Color رنگ0پس0زمینه
        {
            // Color gives this entry the grid's colour picker; the value comes from
            // _BackgroundColor.
            get { return this._BackgroundColor; }
            set
            {
            }
        }
        //--------------------------------
        [DisplayName("رنگ نوشته")]
        [Description("مشخص کننده رنگ نوشته متن")]
        [Category("ظاهر")]
        public Color رنگ0نوشته
        {
            // Same colour handling, reading _ForeColor.
            get { return this._ForeColor; }
            set
            {
            }
        }
        //--------------------------------
        [Description("مشخص کننده فونت متن")]
        [DisplayName("فونت")]
        [Category("ظاهر")]
        public Font فونت
        {
            // Hands out the Font object held in _Font itself, since Font is a reference type.
            get { return this._Font; }
            set
            {
            }
        }
        //--------------------------------
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        [Description("مشخص کننده مقدار متن")]
        [Category("ظاهر")]
        [DisplayName("مقدار")]
        public string مقدار
        {
            // MultilineStringEditor lets the value be typed over several lines in the grid.
            get{
                return null;
            }
            set
            {
            }
        }
        //--------------------------------
        [Description("مشخص کننده موقعیت متن")]
        [DisplayName("موقعیت")]
        [Category("طرح بندی")]
        public Point موقعیت
        {
            // Returns _Location, which the grid shows as an expandable X and Y pair.
            get { return this._Location; }
            set
            {
            }
        }
        //--------------------------------
        [DisplayName("ترسیم کادر")]
        [Description("ترسیم کادر")]
        [Category("ظاهر")]
        public clsBorder Borders
        {
            // Returns the shared clsBorder reference from _Borders, not a copy.
            get { return this._Borders; }
            set
            {
            }
        }
        //--------------------------------
        [Description("مشخص کننده نام متن")]
        [DisplayName("نام")]
        [Category("ظاهر")]
        public string نام
        {
            // Getter only, so this entry is read-only in the grid and mirrors the public _Name.
            get { return this._Name; }
        }
        //--------------------------------
        [DisplayName("ورود مقدار اجباري")]
        [Category("کنترل")]
        [Description("آیا ورود مقدار اجباري باشد")]
        public bool GetValue
        {
            get { return true; }
            set
            {
            }
        }
        //--------------------------------
        [Description("ترتیب در ورود اطلاعات")]
        [Category("کنترل")]
        [DisplayName("ترتیب در ورود اطلاعات")]
        public int TabIndex
        {
            // Returns the public _TabIndex, edited in the grid as a plain integer.
            get { return this._TabIndex; }
            set
            {
            }
        }
        //--------------------------------
        [Category("گزارشات")]
        [TypeConverter(typeof(LabelNameConvertor))]
        [Description("عنوانی که در گزارش نمایش داده می شود")]
        [DisplayName("عنوان در گزارشات")]
        public string عنون_گزارش
        {
            // Shown through LabelNameConvertor; returns _Header as stored.
            get { return this._Header; }
            set
            {
            }
        }
        //---------------------------------
        [Category("کنترل")]
        [DisplayName("ورود مقدار اجباري")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [Description("آیا ورود مقدار اجباري باشد")]
        public string اجباری_باشد
        {
            // Text from _isEjbari, presented through TrueFalseConverter rather than as a bool
            // checkbox.
            get { return this._isEjbari; }
            set
            {
            }
        }
        //---------------------------------
        [DisplayName("نمایش در گزارشات")]
        [Description("در گزارش نمایش داده شود")]
        [Category("گزارشات")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_گزارش
        {
            // Returns _ShowReport, converted by TrueFalseConverter for display and editing.
            get { return this._ShowReport; }
            set
            {
            }
        }
        //---------------------------------
        [TypeConverter(typeof(TrueFalseConverter))]
        [Category("کنترل")]
        [Description("در سبد انتخاب نمایش داده شود")]
        [DisplayName("نمایش در سبد انتخاب")]
        public string نمایش_در_سبد_انتخاب
        {
            // Returns _ShowInBasket, handled by TrueFalseConverter like the other flags.
            get { return this._ShowInBasket; }
            set
            {
            }
        }
        //---------------------------------
        [DisplayName("نمایش در جستجو")]
        [Description("در جستجو نمایش داده شود")]
        [Category("گزارشات")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_جستجو
        {
            // Returns _ShowInSearch, also passed through TrueFalseConverter.
            get { return this._ShowInSearch; }
            set
            {
            }
        }
        //---------------------------------
        [DisplayName("در صورت تکراری بودن")]
        [Category("کنترل")]
        [Description("در صورت تکراری بودن")]
        [TypeConverter(typeof(DuplicateConverter))]
        public string تکراری_بودن
        {
            // Returns _DupDate; DuplicateConverter decides how the grid presents and converts the
            // string.
            get { return this._DupDate; }
            set
            {
            }
        }
        //----------------------------------
        public string[] GetValueTitles()
        {
            return null;
        }
    }
}
