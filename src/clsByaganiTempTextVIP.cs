/*
 * Holds the design-time settings of one VIP text field and presents them in a PropertyGrid, using
 * attributes for group, label and help text. The settings match those of the ordinary text field:
 * layout, appearance, value, border and string flags for reporting, search, basket, entry rules,
 * duplicates and reminders. Properties are plain pass-throughs to backing fields, and most of
 * those fields are public as well. The name property reads the container as a TTextBoxVIP, and the
 * report header property creates a default from TabIndex when empty. GetValueTitles returns seven
 * settings as an array in a fixed order.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
namespace Elsanex
{
    public class clsByaganiTempTextVIP
    {
        /// <summary>
        /// Container control that نام reads its name from and casts to TTextBoxVIP.
        /// </summary>
        private Control PContainer;
        private Size _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private Color _BackgroundColor;
        private Color _ForeColor;
        private Font _Font;
        /// <summary>
        /// Backing field for مقدار; as a public field it can be written without passing through the
        /// setter.
        /// </summary>
        public string _Value;
        private Point _Location;
        private clsBorder _Borders;
        public string _Name;
        /// <summary>
        /// Initialised to true, which is what GetValue returns until it is changed.
        /// </summary>
        public bool _GetValue = true;
        public int _TabIndex;
        /// <summary>
        /// Left null by default, and the default-header logic in عنون_گزارش fires only for the
        /// empty string, not for null.
        /// </summary>
        public string _Header;
        /// <summary>
        /// From here the flag fields are strings handled by TrueFalseConverter or
        /// DuplicateConverter in the grid; this class does not validate them.
        /// </summary>
        public string _isEjbari;
        public string _ShowReport;
        public string _ShowInBasket;
        public string _ShowInSearch;
        public string _MultiLine;
        public string _DupDate;
        /// <summary>
        /// The byte type limits the alarm day count to 0 through 255.
        /// </summary>
        public byte _DayAlarm;
        public string _TitleAlarm;
        /// <summary>
        /// Nothing runs in the body, so fields stay at their defaults: _GetValue true, reference
        /// fields null, structs and enums zeroed.
        /// </summary>
        public clsByaganiTempTextVIP(Control ppContainer)
        {

        }
        [Category("طرح بندی")]
        [Description("مشخص کننده اندازه متن")]
        [DisplayName("اندازه")]
        public Size اندازه
        {
            get
            {
                return this._Size;
            }
            set
            {
                this._Size = value;
            }
        }
        [Category("ظاهر")]
        [DisplayName("تراز افقی")]
        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        public TTextAlign تراز
        {
            get
            {
                return this._TextAlign;
            }
            set
            {
                this._TextAlign = value;
            }
        }
        [Category("ظاهر")]
        [DisplayName("تراز عمودی")]
        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        public VerticalAlign تراز0عمودی
        {
            get
            {
                return this._VerticalAlign;
            }
            set
            {
                this._VerticalAlign = value;
            }
        }
        [Category("ظاهر")]
        [DisplayName("رنگ پس زمینه")]
        [Description("مشخص کننده رنگ پس زمینه متن")]
        public Color رنگ0پس0زمینه
        {
            get
            {
                return this._BackgroundColor;
            }
            set
            {
                this._BackgroundColor = value;
            }
        }
        [Category("ظاهر")]
        [DisplayName("رنگ نوشته")]
        [Description("مشخص کننده رنگ نوشته متن")]
        public Color رنگ0نوشته
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
                this._ForeColor = value;
            }
        }
        [Category("ظاهر")]
        [DisplayName("فونت")]
        [Description("مشخص کننده فونت متن")]
        public Font فونت
        {
            get
            {
                return this._Font;
            }
            set
            {
                this._Font = value;
            }
        }
        /// <summary>
        /// The MultilineStringEditor attribute lets the grid edit this value as multi-line text.
        /// </summary>
        [Category("ظاهر")]
        [DisplayName("مقدار")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor)), Description("مشخص کننده مقدار متن")]
        public string مقدار
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
            }
        }
        [Category("طرح بندی")]
        [DisplayName("موقعیت")]
        [Description("مشخص کننده موقعیت متن")]
        public Point موقعیت
        {
            get
            {
                return this._Location;
            }
            set
            {
                this._Location = value;
            }
        }
        [DisplayName("ترسیم کادر")]
        [Category("ظاهر")]
        [Description("ترسیم کادر")]
        public clsBorder Borders
        {
            get
            {
                return this._Borders;
            }
            set
            {
                this._Borders = value;
            }
        }
        /// <summary>
        /// Read-only and computed on each read; _Name plays no part in it.
        /// </summary>
        [Category("ظاهر")]
        [DisplayName("نام")]
        [Description("مشخص کننده نام متن")]
        public string نام
        {
            get
            {
                try
                {
                    // Concatenates the container's Name, a comma, and the Name read through a
                    // TTextBoxVIP cast of the same container.
                    return PContainer.Name + ',' + ((TTextBoxVIP)this.PContainer).Name;
                }
                catch
                {
                    // A null container, a container of another type, or any other exception yields
                    // an empty string.
                    return "";
                }
            }
        }

        /// <summary>
        /// Carries the same label as اجباری_باشد but holds a bool in _GetValue, separate from the
        /// string _isEjbari.
        /// </summary>
        [Category("کنترل")]
        [DisplayName("ورود مقدار اجباري")]
        [Description("آیا ورود مقدار اجباري باشد")]
        public bool GetValue
        {
            get
            {
                return this._GetValue;
            }
            set
            {
                this._GetValue = value;
            }
        }
        /// <summary>
        /// Also supplies the number appended to the default report header.
        /// </summary>
        [Category("کنترل")]
        [DisplayName("ترتیب در ورود اطلاعات")]
        [Description("ترتیب در ورود اطلاعات")]
        public int TabIndex
        {
            get
            {
                return this._TabIndex;
            }
            set
            {
                this._TabIndex = value;
            }
        }
        [Category("گزارشات")]
        [TypeConverterAttribute(typeof(LabelNameConvertor))]
        [Description("عنوانی که در گزارش نمایش داده می شود")]
        [DisplayName("عنوان در گزارشات")]
        public string عنون_گزارش
        {
            get
            {
                // The default is stored back into _Header, so it is fixed at the first read of an
                // empty header. For example, TabIndex 2 gives the prefix followed by 2, and later
                // TabIndex changes leave it as is. A null header skips this step.
                if (this._Header == "") this._Header = "فیلد-متنی" + this.TabIndex;
                return this._Header;
            }
            set
            {
                this._Header = value;
            }
        }
        [Category("کنترل")]
        [DisplayName("ورود مقدار اجباري")]
        [TypeConverterAttribute(typeof(TrueFalseConverter))]
        [Description("آیا ورود مقدار اجباري باشد")]
        public string اجباری_باشد
        {
            get
            {
                return this._isEjbari;
            }
            set
            {
                this._isEjbari = value;
            }
        }
        [Category("گزارشات")]
        [Description("در گزارش نمایش داده شود")]
        [DisplayName("نمایش در گزارشات")]
        [TypeConverterAttribute(typeof(TrueFalseConverter))]
        public string نمایش_در_گزارش
        {
            get
            {
                return this._ShowReport;
            }
            set
            {
                this._ShowReport = value;
            }
        }
        [Category("کنترل")]
        [DisplayName("نمایش در سبد انتخاب")]
        [TypeConverterAttribute(typeof(TrueFalseConverter))]
        [Description("در سبد انتخاب نمایش داده شود")]
        public string نمایش_در_سبد_انتخاب
        {
            get
            {
                return this._ShowInBasket;
            }
            set
            {
                this._ShowInBasket = value;
            }
        }
        [Category("گزارشات")]
        [DisplayName("نمایش در جستجو")]
        [TypeConverterAttribute(typeof(TrueFalseConverter))]
        [Description("در جستجو نمایش داده شود")]
        public string نمایش_در_جستجو
        {
            get
            {
                return this._ShowInSearch;
            }
            set
            {
                this._ShowInSearch = value;
            }
        }
        [Category("کنترل")]
        [DisplayName("چند خطی باشد")]
        [TypeConverterAttribute(typeof(TrueFalseConverter))]
        [Description("چند خطی باشد")]
        public string چند_خطی_باشد
        {
            get
            {
                return this._MultiLine;
            }
            set
            {
                this._MultiLine = value;
            }
        }
        /// <summary>
        /// Edited through DuplicateConverter; the property itself accepts any string.
        /// </summary>
        [Category("کنترل")]
        [DisplayName("در صورت تکراری بودن")]
        [TypeConverterAttribute(typeof(DuplicateConverter))]
        [Description("در صورت تکراری بودن")]
        public string تکراری_بودن
        {
            get
            {
                return this._DupDate;
            }
            set
            {
                this._DupDate = value;
            }
        }
        /// <summary>
        /// As a byte, the value wraps into the 0 to 255 range only through explicit casts by
        /// callers, not through anything here.
        /// </summary>
        [Category("کنترل")]
        [DisplayName("تعداد روز برای هشدار")]
        [Description("تعداد روز برای هشدار")]
        public byte تعداد_روز_برای_هشدار
        {
            get
            {
                return this._DayAlarm;
            }
            set
            {
                this._DayAlarm = value;
            }
        }
        /// <summary>
        /// Shares DuplicateConverter with تکراری_بودن for grid editing.
        /// </summary>
        [Category("کنترل")]
        [DisplayName("عنوان یادآوری")]
        [TypeConverterAttribute(typeof(DuplicateConverter))]
        [Description("عنوان یادآوری")]
        public string عنوان_یادآوری
        {
            get
            {
                return this._TitleAlarm;
            }
            set
            {
                this._TitleAlarm = value;
            }
        }
        /// <summary>
        /// Order is report header, value, show-in-report, show-in-basket, show-in-search,
        /// mandatory, multi-line. Callers index by position, so reordering changes their meaning.
        /// Reading the header may first store its default.
        /// </summary>
        public string[] GetValueTitles()
        {
            return new string[]
			{
				this.عنون_گزارش,
				this.مقدار,
				this.نمایش_در_گزارش,
				this.نمایش_در_سبد_انتخاب,
				this.نمایش_در_جستجو,
				this.اجباری_باشد,
				this.چند_خطی_باشد
			};
        }
    }
}
