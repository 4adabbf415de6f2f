/*
 * Describes one text field of a form template as a set of properties shown in a Windows Forms
 * PropertyGrid. The Category, Description and DisplayName attributes group and label each
 * property, and the TypeConverter or Editor attributes choose how the grid edits it. Most
 * properties just read and write a backing field, so other code can fill the object through the
 * properties or by setting the public underscore fields directly. A few properties return fixed
 * values and drop whatever is assigned. GetValueTitles reads a caret-separated list from the field
 * configuration and falls back to a one-item array when that read fails.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Utilities;
namespace Elsanex
{
    public class clsByaganiTempTextTelEmail
    {
        System.Windows.Forms.Control PContainer;
        Size _Size;
        TTextAlign _TextAlign;
        VerticalAlign _VerticalAlign;
        Color _BackgroundColor;
        Color _ForeColor;
        Font _Font;
        public string _Value;
        Point _Location;
        clsBorder _Borders;
        /// <summary>
        /// This field is the only way to set the name, because the نام property has a getter and no
        /// setter.
        /// </summary>
        public string _Name;
        public bool _GetValue;
        public int _TabIndex;
        public string _Header;
        /// <summary>
        /// These string fields hold flags edited through TrueFalseConverter rather than bool, so
        /// each one holds whatever text that converter produces and stays null until assigned.
        /// </summary>
        public string _isEjbari;
        public string _ShowReport;
        public string _ShowInBasket;
        public string _ShowInSearch;
        public string _MultiLine;
        public string _DupDate;
        /// <summary>
        /// Being a byte, the warning day count can only range from 0 to 255 and defaults to 0.
        /// </summary>
        public byte _DayAlarm;
        public string _TitleAlarm;
        public clsByaganiTempTextTelEmail(System.Windows.Forms.Control ppContainer)
        {
            PContainer = ppContainer;
        }
        /// <summary>
        /// Layout and appearance properties are plain pass-through accessors, and the grid lists
        /// each one under the heading given in CategoryAttribute.
        /// </summary>
        [CategoryAttribute("طرح بندی")]
        [Description("مشخص کننده اندازه متن")]
        [DisplayName("اندازه")]
        public Size اندازه { get { return _Size; } set { _Size = value; } }
        [CategoryAttribute("ظاهر")]
        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        [DisplayName("تراز افقی")]
        public TTextAlign تراز { get { return _TextAlign; } set { _TextAlign = value; } }
        [CategoryAttribute("ظاهر")]
        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        [DisplayName("تراز عمودی")]
        public VerticalAlign تراز0عمودی { get { return _VerticalAlign; } set { _VerticalAlign = value; } }
        [CategoryAttribute("ظاهر")]
        [Description("مشخص کننده رنگ پس زمینه متن")]
        [DisplayName("رنگ پس زمینه")]
        public Color رنگ0پس0زمینه { get { return _BackgroundColor; } set { _BackgroundColor = value; } }
        [CategoryAttribute("ظاهر")]
        [Description("مشخص کننده رنگ نوشته متن")]
        [DisplayName("رنگ نوشته")]
        public Color رنگ0نوشته { get { return _ForeColor; } set { _ForeColor = value; } }
        [CategoryAttribute("ظاهر")]
        [Description("مشخص کننده فونت متن")]
        [DisplayName("فونت")]
        public Font فونت { get { return _Font; } set { _Font = value; } }
        /// <summary>
        /// The getter returns null and the setter discards its value, so this property stores
        /// nothing; text typed in the multi-line editor is not kept in this object or in _Value.
        /// </summary>
        [CategoryAttribute("ظاهر")]
        [Description("مشخص کننده مقدار متن")]
        [EditorAttribute(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        [DisplayName("مقدار")]
        public string مقدار { get { return null; } set { } }
        [CategoryAttribute("طرح بندی")]
        [Description("مشخص کننده موقعیت متن")]
        [DisplayName("موقعیت")]
        public Point موقعیت { get { return _Location; } set { _Location = value; } }
        [CategoryAttribute("ظاهر")]
        [Description("ترسیم کادر")]
        [DisplayName("ترسیم کادر")]
        public clsBorder Borders { get { return _Borders; } set { _Borders = value; } }
        /// <summary>
        /// With no setter the PropertyGrid shows this property as read-only, so _Name has to be
        /// assigned directly.
        /// </summary>
        [CategoryAttribute("ظاهر")]
        [Description("مشخص کننده نام متن")]
        [DisplayName("نام")]
        public string نام { get { return _Name; } }
        /// <summary>
        /// This property returns true and ignores assignments, so the grid shows it fixed at true;
        /// it neither reads nor writes _GetValue.
        /// </summary>
        [CategoryAttribute("کنترل")]
        [Description("آیا ورود مقدار اجباري باشد")]
        [DisplayName("ورود مقدار اجباري")]
        public bool GetValue { get { return true; } set { } }
        [CategoryAttribute("کنترل")]
        [Description("ترتیب در ورود اطلاعات")]
        [DisplayName("ترتیب در ورود اطلاعات")]
        public int TabIndex { get { return _TabIndex; } set { _TabIndex = value; } }

        [CategoryAttribute("کنترل")]
        [Description("عنوان یادآوری")]
        [DisplayName("عنوان یادآوری")]
        [TypeConverter(typeof(DuplicateConverter))]
        public string عنوان_یادآوری { get { return _TitleAlarm; } set { _TitleAlarm = value; } }
        /// <summary>
        /// The grid's byte conversion rejects any entry outside 0 to 255 before the setter runs.
        /// </summary>
        [CategoryAttribute("کنترل")]
        [Description("تعداد روز برای هشدار")]
        [DisplayName("تعداد روز برای هشدار")]
        public byte تعداد_روز_برای_هشدار
        {
            get { return _DayAlarm; }
            set { _DayAlarm = value; }
        }
        [CategoryAttribute("کنترل")]
        [DisplayName("در صورت تکراری بودن")]
        [Description("در صورت تکراری بودن")]
        [TypeConverter(typeof(DuplicateConverter))]
        public string تکراری_بودن
        {
            get { return _DupDate; }
            set { _DupDate = value; }
        }
        [CategoryAttribute("کنترل")]
        [Description("چند خطی باشد")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [DisplayName("چند خطی باشد")]
        public string چند_خطی_باشد
        {
            get { return _MultiLine; }
            set { _MultiLine = value; }
        }
        [CategoryAttribute("کنترل")]
        [Description("در سبد انتخاب نمایش داده شود")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [DisplayName("نمایش در سبد انتخاب")]
        public string نمایش_در_سبد_انتخاب
        {
            get { return _ShowInBasket; }
            set { _ShowInBasket = value; }
        }
        [CategoryAttribute("گزارشات")]
        [Description("در جستجو نمایش داده شود")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [DisplayName("نمایش در جستجو")]
        public string نمایش_در_جستجو
        {
            get { return _ShowInSearch; }
            set { _ShowInSearch = value; }
        }
        [CategoryAttribute("گزارشات")]
        [Description("در گزارش نمایش داده شود")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [DisplayName("نمایش در گزارشات")]
        public string نمایش_در_گزارش
        {
            get { return _ShowReport; }
            set { _ShowReport = value; }
        }
        [CategoryAttribute("گزارشات")]
        [Description("عنوانی که در گزارش نمایش داده می شود")]
        [TypeConverter(typeof(LabelNameConvertor))]
        [DisplayName("عنوان در گزارشات")]
        public string عنون_گزارش
        {
            get { return _Header; }
            set { _Header = value; }
        }
        /// <summary>
        /// This property is separate from the bool GetValue property even though both carry the
        /// same Description and DisplayName; it keeps its string in _isEjbari.
        /// </summary>
        [CategoryAttribute("کنترل")]
        [Description("آیا ورود مقدار اجباري باشد")]
        [TypeConverter(typeof(TrueFalseConverter))]
        [DisplayName("ورود مقدار اجباري")]
        public string اجباری_باشد
        {
            get { return _isEjbari; }
            set { _isEjbari = value; }
        }
        /// <summary>
        /// Takes entry 11 of the array returned by DBController.FillFieldConfig(1) and splits it on
        /// "^" with empty parts kept, so "A^^B" gives the three items "A", "" and "B", and a
        /// trailing "^" adds an empty last item.
        /// </summary>
        public string[] GetValueTitles()
        {
            try
            { return DBController.FillFieldConfig(1)[11].Split(new string[] { "^" }, StringSplitOptions.None); }
            catch
            { return new string[1] { "نامشخص" }; }
        }

        
    }
}
