/*
 * Exposes the layout, appearance, data-entry and report settings of one on-screen element as
 * properties for a PropertyGrid. The Category, DisplayName and Description attributes on each
 * property set where it appears, what label it has and what help text it shows, spread over four
 * Category values. The layout and appearance getters read private fields. The name, tab order,
 * report title and flag getters read public fields that any code holding the instance can assign
 * directly. Several string properties name a TypeConverter, which the grid uses to present and
 * convert their text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
namespace Elsanex
{
    public class clsByaganiTempTextTelCodeMeli
    {
        private Control PContainer;
        /// <summary>
        /// Private backing fields for size, alignment, colours, font, location and borders; only
        /// this class can write them, and the matching getters below return them.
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
        /// These public fields are the values the name, TabIndex, report-title and flag getters
        /// read, so code that fills an instance writes them here.
        /// </summary>
        public string _Name;
        public bool _GetValue;
        public int _TabIndex;
        public string _Header;
        /// <summary>
        /// The flag settings are held as strings rather than bools; their properties pass the text
        /// through TrueFalseConverter or DuplicateConverter in the grid.
        /// </summary>
        public string _isEjbari;
        public string _ShowReport;
        public string _ShowInBasket;
        public string _ShowInSearch;
        public string _DupDate;
        public  clsByaganiTempTextTelCodeMeli(Control ppContainer)
        {}
        //--------------------------------
        [Category("طرح بندی")]
        [Description("مشخص کننده اندازه متن")]
        [DisplayName("اندازه")]
        public Size اندازه
        {
            // The attributes above place this value in its layout category with its label and help
            // text; the getter returns the stored _Size.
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
            // The grid chooses the editor for this entry from the TTextAlign type; the getter
            // returns _TextAlign.
            get { return this._TextAlign; }
            set
            {
            }
        }
        //--------------------------------
        [Category("ظاهر")]
        [DisplayName("تراز عمودی")]
        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        public VerticalAlign تراز0عمودی
        {
            // Reads _VerticalAlign; the grid edits it according to the VerticalAlign type.
            get { return this._VerticalAlign; }
            set
            {
            }
        }
        //--------------------------------
        [Category("ظاهر")]
        [DisplayName("رنگ پس زمینه")]
        [Description("مشخص کننده رنگ پس زمینه متن")]
        public Color رنگ0پس0زمینه
        {
            // A Color property gets the grid's standard colour picker; the value shown comes from
            // _BackgroundColor.
            get { return this._BackgroundColor; }
            set
            {
            }
        }
        //--------------------------------
        [Description("مشخص کننده رنگ نوشته متن")]
        [DisplayName("رنگ نوشته")]
        [Category("ظاهر")]
        public Color رنگ0نوشته
        {
            // Same colour handling as the background entry, reading _ForeColor instead.
            get { return this._ForeColor; }
            set
            {
            }
        }
        //--------------------------------
        [Category("ظاهر")]
        [DisplayName("فونت")]
        [Description("مشخص کننده فونت متن")]
        public Font فونت
        {
            // Font is a reference type, so callers receive the very Font object held in _Font, not
            // a copy.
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
            // The Editor attribute gives this entry a multiline text box in the grid instead of a
            // single-line field.
            get{
                return null;
            }
            set
            {
            }
        }
        //--------------------------------
        [Category("طرح بندی")]
        [DisplayName("موقعیت")]
        [Description("مشخص کننده موقعیت متن")]
        public Point موقعیت
        {
            // A Point is shown by the grid as an expandable X and Y pair; the getter returns
            // _Location.
            get { return this._Location; }
            set
            {
            }
        }
        //--------------------------------
        [Category("ظاهر")]
        [Description("ترسیم کادر")]
        [DisplayName("ترسیم کادر")]
        public clsBorder Borders
        {
            // Returns the clsBorder reference held in _Borders, so changes made through it affect
            // the stored object.
            get { return this._Borders; }
            set
            {
            }
        }
        //--------------------------------
        [Category("ظاهر")]
        [Description("مشخص کننده نام متن")]
        [DisplayName("نام")]
        public string نام
        {
            // With only a getter, the grid shows this entry as read-only; it reflects whatever was
            // last written to the public _Name.
            get { return this._Name; }
        }
        //--------------------------------
        [Category("کنترل")]
        [Description("آیا ورود مقدار اجباري باشد")]
        [DisplayName("ورود مقدار اجباري")]
        public bool GetValue
        {
            get { return true; }
            set
            {
            }
        }
        //--------------------------------
        [DisplayName("ترتیب در ورود اطلاعات")]
        [Description("ترتیب در ورود اطلاعات")]
        [Category("کنترل")]
        public int TabIndex
        {
            // Reads the public _TabIndex; as a plain int the grid edits it as a number.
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
            // LabelNameConvertor controls how the grid presents and converts this title; the
            // getter returns _Header unchanged.
            get { return this._Header; }
            set
            {
            }
        }
        //--------------------------------
        [Category("کنترل")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [Description("آیا ورود مقدار اجباري باشد")]
        [DisplayName("ورود مقدار اجباري")]
        public string اجباری_باشد
        {
            // Stored as text in _isEjbari and shown through TrueFalseConverter, so the grid does
            // not present it as a bool checkbox.
            get { return this._isEjbari; }
            set
            {
            }
        }
        //-------------------------------
        [Category("گزارشات")]
        [DisplayName("نمایش در گزارشات")]
        [Description("در گزارش نمایش داده شود")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_گزارش
        {
            // Reads _ShowReport; the string goes through TrueFalseConverter when displayed or
            // edited.
            get { return this._ShowReport; }
            set
            {
            }
        }
        //---------------------------------
        [TypeConverter(typeof(TrueFalseConverter))]
        [Category("کنترل")]
        [DisplayName("نمایش در سبد انتخاب")]
        [Description("در سبد انتخاب نمایش داده شود")]
        public string نمایش_در_سبد_انتخاب
        {
            // Reads _ShowInBasket, presented through TrueFalseConverter like the other flag
            // entries.
            get { return this._ShowInBasket; }
            set
            {
            }
        }
        //---------------------------------
        [DisplayName("نمایش در جستجو")]
        [Category("گزارشات")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [Description("در جستجو نمایش داده شود")]
        public string نمایش_در_جستجو
        {
            // Reads _ShowInSearch, also converted through TrueFalseConverter in the grid.
            get { return this._ShowInSearch; }
            set
            {
            }
        }
        //-------------------------------
        [Description("در صورت تکراری بودن")]
        [Category("کنترل")]
        [DisplayName("در صورت تکراری بودن")]
        [TypeConverter(typeof(DuplicateConverter))]
        public string تکراری_بودن
        {
            // Reads _DupDate; DuplicateConverter governs how the grid presents and converts this
            // string.
            get { return this._DupDate; }
            set
            {
            }
        }
        //-------------------------------
        public string[] GetValueTitles()
        {
            return null;
        }
    }
}
