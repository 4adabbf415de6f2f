/*
 * Stores the layout, appearance, control and report settings of a single text item so they can be
 * edited in a PropertyGrid, and builds the list of titles tied to its value. Properties mostly
 * just read and write their backing fields, with attributes choosing the grid category, label,
 * description, converter or editor. Nothing is checked on assignment, and no event fires when a
 * value changes. GetValueTitles depends on the control passed to the constructor, using its Tag as
 * the key of a database lookup whose result is joined with the report header.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Elsanex
{
    public class clsByaganiTempTextTelOnvan
    {
        /// <summary>
        /// The control whose Tag keys the titles query in GetValueTitles; it must not be null when
        /// that method is called.
        /// </summary>
        Control PContainer;
        private Size _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private Color _BackgroundColor;
        private Color _ForeColor;
        private Font _Font;
        /// <summary>
        /// Public backing fields like this one can be changed directly, bypassing the property
        /// setters.
        /// </summary>
        public string _Value;
        private Point _Location;
        private clsBorder _Borders;
        /// <summary>
        /// The read-only نام property returns this field, so assigning the field is the only way to
        /// set the name.
        /// </summary>
        public string _Name;
        public bool _GetValue;
        public int _TabIndex;
        public string _Header;
        public string _isEjbari;
        public string _ShowReport;
        public string _ShowInBasket;
        public string _ShowInSearch;
        public string _MultiLine;
        public string _DupDate;
        public Byte _DayAlarm;
        public string _TitleAlarm;
        /// <summary>
        /// Keeps the container and nothing else; all other fields stay at their defaults until
        /// assigned.
        /// </summary>
        public clsByaganiTempTextTelOnvan(Control ppContainer)
        {
            PContainer = ppContainer;
        }

        /// <summary>
        /// The attributes only steer how a PropertyGrid groups, labels and describes the property;
        /// the setter stores the size unchanged.
        /// </summary>
        [CategoryAttribute("طرح بندی"), Description("مشخص کننده اندازه متن"), DisplayName("اندازه")]
        public Size اندازه
        {
            get { return _Size; }
            set
            {
                _Size = value;
            }
        }

        [CategoryAttribute("ظاهر"), Description("مشخص کننده تراز افقی راست - میان - چپ"), DisplayName("تراز افقی")]
        public TTextAlign تراز
        {
            get { return _TextAlign; }
            set
            {
                _TextAlign = value;
            }

        }

        [CategoryAttribute("ظاهر"), Description("مشخص کننده تراز عمودی بالا - وسط - پایین"), DisplayName("تراز عمودی")]
        public VerticalAlign تراز0عمودی
        {
            get { return _VerticalAlign; }
            set
            { 
                _VerticalAlign = value;
            }
        }

        [CategoryAttribute("ظاهر"), Description("مشخص کننده رنگ پس زمینه متن"), DisplayName("رنگ پس زمینه")]
        public Color رنگ0پس0زمینه
        {
            get { return _BackgroundColor; }
            set
            {
                _BackgroundColor = value;
            }
        }

        [CategoryAttribute("ظاهر"), Description("مشخص کننده رنگ نوشته متن"), DisplayName("رنگ نوشته")]
        public Color رنگ0نوشته
        {
            get { return _ForeColor; }
            set
            {
                _ForeColor = value;
            }
        }

        [CategoryAttribute("ظاهر"), Description("مشخص کننده فونت متن"), DisplayName("فونت")]
        public Font فونت
        {
            get { return _Font; }
            set
            {
                _Font = value;
            }
        }

        /// <summary>
        /// The multi-line editor allows line breaks in the stored value.
        /// </summary>
        [CategoryAttribute("ظاهر"), Description("مشخص کننده مقدار متن"), DisplayName("مقدار")]
        [EditorAttribute(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string مقدار
        {
            get { return _Value; }
            set
            {
                _Value = value;
            }
        }

        [CategoryAttribute("طرح بندی"), Description("مشخص کننده موقعیت متن"), DisplayName("موقعیت")]
        public Point موقعیت
        {
            get { return _Location; }
            set 
            { 
                _Location = value;
            }
        }

        [CategoryAttribute("ظاهر"), Description("ترسیم کادر"), DisplayName("ترسیم کادر")]
        public clsBorder Borders
        {
            get
            {
                return _Borders;
            }
            set
            {
                _Borders = value;
            }
        }

        [CategoryAttribute("ظاهر"), Description("مشخص کننده نام متن"), DisplayName("نام")]
        public string نام
        {
            get { return _Name; }
        }



        [CategoryAttribute("کنترل"), Description("آیا ورود مقدار اجباري باشد"), DisplayName("ورود مقدار اجباري")]
        public bool GetValue
        {
            get { return true; }
            set
            {
                _GetValue = value;
            }
        }

        [CategoryAttribute("کنترل"), Description("ترتیب در ورود اطلاعات"), DisplayName("ترتیب در ورود اطلاعات")]
        public int TabIndex
        {
            get { return 0; }
            set
            {
                _TabIndex = value;
            }
        }

        /// <summary>
        /// The header chosen through LabelNameConvertor also ends every title list built by
        /// GetValueTitles.
        /// </summary>
        [CategoryAttribute("گزارشات"), Description("عنوانی که در گزارش نمایش داده می شود"),
        TypeConverter(typeof(LabelNameConvertor)), DisplayName("عنوان در گزارشات")]
        public string عنون_گزارش
        {
            get { return _Header; }
            set
            {
                _Header = value;
            }
        }

        /// <summary>
        /// Stored as a string, with TrueFalseConverter controlling its appearance in the grid; the
        /// setter itself accepts any text.
        /// </summary>
        [CategoryAttribute("کنترل"), Description("آیا ورود مقدار اجباري باشد"),
        TypeConverter(typeof(TrueFalseConverter)), DisplayName("ورود مقدار اجباري")]
        public string اجباری_باشد
        {
            get { return _isEjbari; }
            set
            {
                _isEjbari = value;
            }
        }

        [CategoryAttribute("گزارشات"), Description("در گزارش نمایش داده شود"),
        TypeConverter(typeof(TrueFalseConverter)), DisplayName("نمایش در گزارشات")]
        public string نمایش_در_گزارش
        {
            get { return _ShowReport; }
            set
            {
                _ShowReport = value;
            }
        }

        [CategoryAttribute("کنترل"), Description("در سبد انتخاب نمایش داده شود"),
        TypeConverter(typeof(TrueFalseConverter)), DisplayName("نمایش در سبد انتخاب")]
        public string نمایش_در_سبد_انتخاب
        {
            get { return _ShowInBasket; }
            set
            {
                _ShowInBasket = value;
            }
        }

        [CategoryAttribute("گزارشات"), Description("در جستجو نمایش داده شود"),
        TypeConverter(typeof(TrueFalseConverter)), DisplayName("نمایش در جستجو")]
        public string نمایش_در_جستجو
        {
            get { return _ShowInSearch; }
            set
            {
                _ShowInSearch = value;
            }
        }

        [CategoryAttribute("کنترل"), Description("چند خطی باشد"),
        TypeConverter(typeof(TrueFalseConverter)), DisplayName("چند خطی باشد")]
        public string چند_خطی_باشد
        {
            get { return _MultiLine; }
            set
            {
                _MultiLine = value;
            }
        }

        [CategoryAttribute("کنترل"), Description("در صورت تکراری بودن"),
        TypeConverter(typeof(DuplicateConverter)), DisplayName("در صورت تکراری بودن")]
        public string تکراری_بودن
        {
            get { return _DupDate; }
            set
            {
                _DupDate = value;
            }
        }

        /// <summary>
        /// Being a Byte, the day count cannot go below 0 or above 255.
        /// </summary>
        [CategoryAttribute("کنترل"), Description("تعداد روز برای هشدار"), DisplayName("تعداد روز برای هشدار")]
        public Byte تعداد_روز_برای_هشدار
        {
            get { return _DayAlarm; }
            set
            {
                _DayAlarm = value;
            }
        }

        [CategoryAttribute("کنترل"), Description("عنوان یادآوری"),
        TypeConverter(typeof(DuplicateConverter)), DisplayName("عنوان یادآوری")]
        public string عنوان_یادآوری
        {
            get { return _TitleAlarm; }
            set
            {
                _TitleAlarm = value;
            }
        }

        /// <summary>
        /// Builds the item's title list from the first stored titles row for the container's Tag
        /// plus the report header; with no row, returns the name and header as a two-entry array.
        /// </summary>
        public string[] GetValueTitles()
        {
            // The container's Tag fills the single ? parameter of the query.
            DataTable dtTitles = Utilities.ClsSdsQuery.i
                .Select("select titles from tbl_ViewOrders_Values_OrderTemp where TempValueId = ?",
                PContainer.Tag);
            // A null table or an empty one both lead to the unfiltered pair, which may hold null
            // entries.
            if (dtTitles == null || dtTitles.Rows.Count == 0)
                return new string[] { نام, عنون_گزارش };
            // Later rows, if any, are not read.
            string title = dtTitles.Rows[0].GetString(0);
            // With a null header this adds only a comma, and the empty piece it leaves is removed
            // by the split.
            title += "," + عنون_گزارش;
            // Example: "X,Y" with header "Z" becomes "X,Y,Z" and splits into three entries; a
            // titles value of "," with an empty header splits into an empty array.
            return title.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
