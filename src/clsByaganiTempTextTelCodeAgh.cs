/*
 * Lays out one text element's settings as properties for a Windows Forms PropertyGrid. Each
 * property carries Category, DisplayName and Description attributes in Persian, which the grid
 * uses to group, label and explain it. Some properties also carry an Editor or TypeConverter
 * attribute, which takes over how the grid edits or shows the value. The grid gets each displayed
 * value from the property's getter and calls the setter on edit. The getters here return fixed
 * values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// An instance can be shown through PropertyGrid.SelectedObject. The grid lists only public
    /// properties, so the public fields declared below never appear in it.
    /// </summary>
    public class clsByaganiTempTextTelCodeAgh
    {
        private Control PContainer;
        private Size _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private Color _BackgroundColor;
        private Color _ForeColor;
        private Font _Font;
        /// <summary>
        /// Public fields such as this one can be read and written by other code directly, but a
        /// PropertyGrid does not list them.
        /// </summary>
        public string _Value;
        private Point _Location;
        private clsBorder _Borders;
        public string _Name;
        public bool _GetValue;
        public int _TabIndex;
        public string _Header;
        public string _isEjbari;
        public string _ShowReport;
        public string _ShowInBasket;
        public string _ShowInSearch;
        public string _DupDate;

        public clsByaganiTempTextTelCodeAgh(Control ppContainer)
        {
        }

        /// <summary>
        /// The "طرح بندی" category groups this with موقعیت in the grid. The getter returns
        /// default(Size), which is 0 by 0.
        /// </summary>
        [Description("مشخص کننده اندازه متن"), DisplayName("اندازه"), Category("طرح بندی")]
        public Size اندازه
        {
            get
            {
                return default(Size);
            }
            set
            {
            }
        }

        /// <summary>
        /// The order of attributes inside the brackets has no effect. The grid files this entry
        /// under "ظاهر" with the other appearance settings.
        /// </summary>
        [Category("ظاهر"), Description("مشخص کننده تراز افقی راست - میان - چپ"), DisplayName("تراز افقی")]
        public TTextAlign تراز
        {
            get
            {
                return default(TTextAlign);
            }
            set
            {
            }
        }

        [DisplayName("تراز عمودی"), Description("مشخص کننده تراز عمودی بالا - وسط - پایین"), Category("ظاهر")]
        public VerticalAlign تراز0عمودی
        {
            get
            {
                return default(VerticalAlign);
            }
            set
            {
            }
        }

        [DisplayName("رنگ پس زمینه"), Description("مشخص کننده رنگ پس زمینه متن"), Category("ظاهر")]
        public Color رنگ0پس0زمینه
        {
            get
            {
                return default(Color);
            }
            set
            {
            }
        }

        [Category("ظاهر"), Description("مشخص کننده رنگ نوشته متن"), DisplayName("رنگ نوشته")]
        public Color رنگ0نوشته
        {
            get
            {
                return default(Color);
            }
            set
            {
            }
        }

        [DisplayName("فونت"), Category("ظاهر"), Description("مشخص کننده فونت متن")]
        public Font فونت
        {
            get
            {
                return default(Font);
            }
            set
            {
            }
        }

        /// <summary>
        /// The Editor attribute makes the grid open a multi-line text box for this string, so a
        /// value can hold line breaks.
        /// </summary>
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor)), DisplayName("مقدار"), Description("مشخص کننده مقدار متن"), Category("ظاهر")]
        public string مقدار
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        [Category("طرح بندی"), DisplayName("موقعیت"), Description("مشخص کننده موقعیت متن")]
        public Point موقعیت
        {
            get
            {
                return default(Point);
            }
            set
            {
            }
        }

        /// <summary>
        /// clsBorder is shown as a single entry unless its own type supplies an expandable
        /// converter. This getter returns null.
        /// </summary>
        [Category("ظاهر"), Description("ترسیم کادر"), DisplayName("ترسیم کادر")]
        public clsBorder Borders
        {
            get
            {
                return default(clsBorder);
            }
            set
            {
            }
        }

        /// <summary>
        /// This property has no setter, so the grid shows it read-only. It reports null.
        /// </summary>
        [DisplayName("نام"), Category("ظاهر"), Description("مشخص کننده نام متن")]
        public string نام
        {
            get
            {
                return default(string);
            }
        }

        /// <summary>
        /// The getter returns true whatever was assigned, so the grid shows True for this entry
        /// after any edit.
        /// </summary>
        [Category("کنترل"), DisplayName("ورود مقدار اجباري"), Description("آیا ورود مقدار اجباري باشد")]
        public bool GetValue
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// This is a plain property on this class. It does not set the tab order of any WinForms
        /// control, and it reports 0.
        /// </summary>
        [Category("کنترل"), Description("ترتیب در ورود اطلاعات"), DisplayName("ترتیب در ورود اطلاعات")]
        public int TabIndex
        {
            get
            {
                return default(int);
            }
            set
            {
            }
        }

        /// <summary>
        /// The TypeConverter attribute hands conversion between the grid's text and this string to
        /// LabelNameConvertor.
        /// </summary>
        [DisplayName("عنوان در گزارشات"), Category("گزارشات"), Description("عنوانی که در گزارش نمایش داده می شود"), TypeConverter(typeof(LabelNameConvertor))]
        public string عنون_گزارش
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        /// <summary>
        /// This has the same DisplayName and category as GetValue, so the grid lists two entries
        /// with one label. This one is a string, and TrueFalseConverter converts it.
        /// </summary>
        [DisplayName("ورود مقدار اجباري"), Category("کنترل"), Description("آیا ورود مقدار اجباري باشد"), TypeConverter(typeof(TrueFalseConverter))]
        public string اجباری_باشد
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        [Description("در گزارش نمایش داده شود"), DisplayName("نمایش در گزارشات"), Category("گزارشات"), TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_گزارش
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        /// <summary>
        /// Unlike the two report-visibility entries next to it, this one sits in the "کنترل"
        /// category.
        /// </summary>
        [Category("کنترل"), DisplayName("نمایش در سبد انتخاب"), TypeConverter(typeof(TrueFalseConverter)), Description("در سبد انتخاب نمایش داده شود")]
        public string نمایش_در_سبد_انتخاب
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        [DisplayName("نمایش در جستجو"), Category("گزارشات"), TypeConverter(typeof(TrueFalseConverter)), Description("در جستجو نمایش داده شود")]
        public string نمایش_در_جستجو
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        /// <summary>
        /// DuplicateConverter handles the text shown and accepted for this string in the grid.
        /// </summary>
        [Description("در صورت تکراری بودن"), Category("کنترل"), TypeConverter(typeof(DuplicateConverter)), DisplayName("در صورت تکراری بودن")]
        public string تکراری_بودن
        {
            get
            {
                return default(string);
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns null, so a caller that iterates the result must test for null first.
        /// </summary>
        public string[] GetValueTitles()
        {
            return default(string[]);
        }
    }
}
