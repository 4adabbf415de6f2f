/*
 * Describes the settings of one text element as properties for a Windows Forms PropertyGrid, with
 * the same members and attributes as clsByaganiTempTextTelCodeAgh. Persian Category, DisplayName
 * and Description attributes tell the grid how to group, label and explain each entry. Editor and
 * TypeConverter attributes on some properties hand editing and text conversion to other types. The
 * getters return fixed values, and the grid gets every value it displays from them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// Pass an instance to PropertyGrid.SelectedObject to edit it. The public fields below are left
    /// out of the grid, because only properties are listed.
    /// </summary>
    public class clsByaganiTempTextTelEnName
    {
        private Control PContainer;
        private Size _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private Color _BackgroundColor;
        private Color _ForeColor;
        private Font _Font;
        /// <summary>
        /// Public fields like this can be reached directly by other code, but the grid does not
        /// show them.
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

        public clsByaganiTempTextTelEnName(Control ppContainer)
        {
        }

        /// <summary>
        /// The getter returns default(Size), so the grid shows 0 by 0 under the "طرح بندی"
        /// category.
        /// </summary>
        [Category("طرح بندی"), DisplayName("اندازه"), Description("مشخص کننده اندازه متن")]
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
        /// Attributes split across two bracket lists are equivalent to one list. Category still
        /// puts this entry under "ظاهر".
        /// </summary>
        [DisplayName("تراز افقی"), Description("مشخص کننده تراز افقی راست - میان - چپ")]
        [Category("ظاهر")]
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

        [DisplayName("تراز عمودی"), Category("ظاهر"), Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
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

        [Category("ظاهر"), DisplayName("رنگ پس زمینه"), Description("مشخص کننده رنگ پس زمینه متن")]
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

        [DisplayName("رنگ نوشته"), Description("مشخص کننده رنگ نوشته متن"), Category("ظاهر")]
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
        /// MultilineStringEditor gives this string a drop-down multi-line text box in the grid,
        /// allowing line breaks in the value.
        /// </summary>
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor)), DisplayName("مقدار"), Category("ظاهر"), Description("مشخص کننده مقدار متن")]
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

        [Description("مشخص کننده موقعیت متن"), DisplayName("موقعیت"), Category("طرح بندی")]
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
        /// The grid can only expand clsBorder into sub-entries if that type supplies an expandable
        /// converter. This getter returns null.
        /// </summary>
        [Category("ظاهر"), DisplayName("ترسیم کادر"), Description("ترسیم کادر")]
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
        /// A getter-only property appears read-only in the grid. It reports null.
        /// </summary>
        [Description("مشخص کننده نام متن"), DisplayName("نام"), Category("ظاهر")]
        public string نام
        {
            get
            {
                return default(string);
            }
        }

        /// <summary>
        /// The getter always returns true, so after the user chooses False the grid reads True
        /// back.
        /// </summary>
        [Category("کنترل"), Description("آیا ورود مقدار اجباري باشد"), DisplayName("ورود مقدار اجباري")]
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
        /// This TabIndex belongs to this class, not to a WinForms control, and reports 0.
        /// </summary>
        [Description("ترتیب در ورود اطلاعات"), DisplayName("ترتیب در ورود اطلاعات"), Category("کنترل")]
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
        /// LabelNameConvertor converts between the grid's text and this string.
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
        /// This shares the "ورود مقدار اجباري" label and "کنترل" category with GetValue, so two
        /// entries carry the same label. TrueFalseConverter handles this string.
        /// </summary>
        [Category("کنترل"), DisplayName("ورود مقدار اجباري"), Description("آیا ورود مقدار اجباري باشد"), TypeConverter(typeof(TrueFalseConverter))]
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

        [Description("در گزارش نمایش داده شود"), TypeConverter(typeof(TrueFalseConverter)), DisplayName("نمایش در گزارشات"), Category("گزارشات")]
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
        /// This visibility entry is filed under "کنترل", while the report and search entries are
        /// under "گزارشات".
        /// </summary>
        [Category("کنترل"), Description("در سبد انتخاب نمایش داده شود"), DisplayName("نمایش در سبد انتخاب"), TypeConverter(typeof(TrueFalseConverter))]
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

        [DisplayName("نمایش در جستجو"), Category("گزارشات"), Description("در جستجو نمایش داده شود"), TypeConverter(typeof(TrueFalseConverter))]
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
        /// DuplicateConverter governs how the grid shows and parses this string.
        /// </summary>
        [DisplayName("در صورت تکراری بودن"), Category("کنترل"), Description("در صورت تکراری بودن"), TypeConverter(typeof(DuplicateConverter))]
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
        /// Returns null, so callers must check for null before using the array.
        /// </summary>
        public string[] GetValueTitles()
        {
            return default(string[]);
        }
    }
}
