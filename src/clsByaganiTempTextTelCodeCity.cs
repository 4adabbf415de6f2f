/*
 * Keeps the design-time settings of one text box used as a city-code field and shows them in a
 * property grid, where the DisplayName, Description and Category attributes give each entry its
 * label, help text and group. The colour, font, horizontal alignment and position setters write
 * straight through to the wrapped control, which is reached by casting the container to TextBox.
 * Vertical alignment and size are stored and then turned into a Y position for the text box. The
 * remaining entries are only stored, for other code to read through the properties or the public
 * fields. GetValueTitles builds pairs of labels from a list of text box types.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DataBaseControlers;
using Utilities;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Elsanex
{
    public partial class clsByaganiTempTextTelCodeCity
    {

        /// <summary>
        /// The control these settings belong to. Every setter that reaches the text box casts this
        /// to TextBox, so a container of another type throws InvalidCastException on the first such
        /// setter rather than in the constructor.
        /// </summary>
        Control PContainer;

        /// <summary>
        /// Each public field here backs a property whose setter only stores the value, so assigning
        /// the field directly has the same effect. The appearance fields stay private, so their
        /// control updates cannot be skipped.
        /// </summary>
        public string _Value;
        /// <summary>
        /// Used only to compute vertical positions. No setter resizes the text box with it.
        /// </summary>
        Size _Size;
        TTextAlign _TextAlign;
        VerticalAlign _VerticalAlign;
        Color _BackgroundColor;
        Color _ForeColor;
        Font _Font;
        Point _Location;
        clsBorder _Borders;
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
        public byte _DayAlarm;
        public string _TitleAlarm;

        public clsByaganiTempTextTelCodeCity(Control ppContainer)
        {
            PContainer = ppContainer;
            // The defaults are 100×22, centred both ways, black on white, in 9.75 pt generic sans
            // serif. None of them is applied to the text box here, so the control keeps its own
            // look until the matching setter runs.
            _Size = new System.Drawing.Size(100, 22);
            _TextAlign = TTextAlign.Center;
            _VerticalAlign = VerticalAlign.Center;
            _BackgroundColor = System.Drawing.Color.White;
            _ForeColor = System.Drawing.Color.Black;
            _Font = new Font(System.Drawing.FontFamily.GenericSansSerif, 9.75f, FontStyle.Regular);
            _Value = "";

            // The border helper receives the container in both of its arguments.
            _Borders = new clsBorder(PContainer, PContainer);
        }
        /// <summary>
        /// Storing a new size re-centres the text box only when vertical alignment is Center, using
        /// the same formula as تراز0عمودی. Under Top or Bottom alignment the position stays as it
        /// is until that alignment is set again.
        /// </summary>
        [DisplayName("اندازه")]
        [Description("مشخص کننده اندازه متن")]
        [Category("طرح بندی")]
        public System.Drawing.Size اندازه
        {
            get { return _Size; }
            set
            {
                _Size = value;
                if (_VerticalAlign == VerticalAlign.Center)
                    موقعیت = new Point(موقعیت.X, این_کنترل.Size.Height / 2 - اندازه.Height / 2);
            }
        }

        /// <summary>
        /// The cast to HorizontalAlignment keeps the underlying number, so each TTextAlign member
        /// must have the same numeric value as the HorizontalAlignment member it stands for.
        /// </summary>
        [DisplayName("تراز افقی")]
        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        [Category("ظاهر")]
        public TTextAlign تراز
        {
            get { return _TextAlign; }
            set
            {
                _TextAlign = value;
                this.این_کنترل.TextAlign = (HorizontalAlignment)_TextAlign;
            }
        }
        [DisplayName("تراز عمودی")]
        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        [Category("ظاهر")]
        public VerticalAlign تراز0عمودی
        {
            get { return _VerticalAlign; }
            set
            {
                _VerticalAlign = value;
                // Turns the alignment into a Y coordinate through موقعیت, which also moves the
                // text box, and keeps X unchanged. For a text box 30 pixels high and a stored
                // height of 22, Top gives 1, Center gives 30/2 - 22/2 = 15 - 11 = 4, and Bottom
                // gives 30 - 22 = 8. Integer division drops halves, so heights of 23 and 22 give
                // 11 - 11 = 0. Any other value stores the alignment and leaves the position
                // unchanged.
                switch (_VerticalAlign)
                {
                    case VerticalAlign.Top:
                        موقعیت = new System.Drawing.Point(موقعیت.X, 1);
                        break;
                    case VerticalAlign.Center:
                        موقعیت = new System.Drawing.Point(موقعیت.X, این_کنترل.Size.Height / 2 - اندازه.Height / 2);
                        break;
                    case VerticalAlign.Bottom:
                        موقعیت = new System.Drawing.Point(موقعیت.X, این_کنترل.Size.Height - اندازه.Height);
                        break;
                    default:
                        break;
                }
            }
        }
        [DisplayName("رنگ پس زمینه")]
        [Description("مشخص کننده رنگ پس زمینه متن")]
        [Category("ظاهر")]
        public System.Drawing.Color رنگ0پس0زمینه
        {
            get { return _BackgroundColor; }
            set
            {
                _BackgroundColor = value;
                this.این_کنترل.BackColor = _BackgroundColor;
            }
        }
        [DisplayName("رنگ نوشته")]
        [Description("مشخص کننده رنگ نوشته متن")]
        [Category("ظاهر")]
        public System.Drawing.Color رنگ0نوشته
        {
            get { return _ForeColor; }
            set
            {
                _ForeColor = value;
                this.این_کنترل.ForeColor = _ForeColor;
            }
        }
        [DisplayName("فونت")]
        [Description("مشخص کننده فونت متن")]
        [Category("ظاهر")]
        public System.Drawing.Font فونت
        {
            get { return _Font; }
            set
            {
                _Font = value;
                this.این_کنترل.Font = _Font;
            }
        }
        /// <summary>
        /// The multiline string editor lets the grid take text with line breaks. The value is only
        /// stored and is not copied to the text box's Text.
        /// </summary>
        [DisplayName("مقدار")]
        [Description("مشخص کننده مقدار متن")]
        [Category("ظاهر")]
        [System.ComponentModel.Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        public string مقدار
        {
            get { return _Value; }
            set
            {
                _Value = value;
            }
        }
        /// <summary>
        /// Every position change moves the text box immediately, including the changes made by the
        /// size and alignment setters.
        /// </summary>
        [DisplayName("موقعیت")]
        [Description("مشخص کننده موقعیت متن")]
        [Category("طرح بندی")]
        public System.Drawing.Point موقعیت
        {
            get { return _Location; }
            set
            {
                _Location = value;
                this.این_کنترل.Location = _Location;
            }
        }
        [DisplayName("ترسیم کادر")]
        [Description("ترسیم کادر")]
        [Category("ظاهر")]
        public clsBorder Borders
        {
            get { return _Borders; }
            set { _Borders = value; }
        }
        /// <summary>
        /// This entry has no setter, so the grid shows it read-only and only the public _Name field
        /// can change it.
        /// </summary>
        [DisplayName("نام")]
        [Description("مشخص کننده نام متن")]
        [Category("ظاهر")]
        public string نام
        {
            get { return _Name; }
        }
        [DisplayName("ورود مقدار اجباري")]
        [Description("آیا ورود مقدار اجباري باشد")]
        [Category("کنترل")]
        public bool GetValue
        {
            get { return _GetValue; }
            set { _GetValue = value; }
        }
        [DisplayName("ترتیب در ورود اطلاعات")]
        [Description("ترتیب در ورود اطلاعات")]
        [Category("کنترل")]
        public int TabIndex
        {
            get { return _TabIndex; }
            set { _TabIndex = value; }
        }
        [DisplayName("عنوان در گزارشات")]
        [Description("عنوانی که در گزارش نمایش داده می شود")]
        [Category("گزارشات")]
        [TypeConverter(typeof(LabelNameConvertor))]
        public string عنون_گزارش
        {
            get { return _Header; }
            set { _Header = value; }
        }
        /// <summary>
        /// These string flags are edited through the converters named in their attributes. This
        /// class stores whatever string arrives and never reads the flags itself.
        /// </summary>
        [DisplayName("ورود مقدار اجباري")]
        [Description("آیا ورود مقدار اجباري باشد")]
        [Category("کنترل")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string اجباری_باشد
        {
            get { return _isEjbari; }
            set { _isEjbari = value; }
        }
        [DisplayName("نمایش در گزارشات")]
        [Description("در گزارش نمایش داده شود")]
        [Category("گزارشات")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_گزارش
        {
            get { return _ShowReport; }
            set { _ShowReport = value; }
        }
        [DisplayName("نمایش در سبد انتخاب")]
        [Description("در سبد انتخاب نمایش داده شود")]
        [Category("کنترل")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_سبد_انتخاب
        {
            get { return _ShowInBasket; }
            set { _ShowInBasket = value; }
        }
        [DisplayName("نمایش در جستجو")]
        [Description("در جستجو نمایش داده شود")]
        [Category("گزارشات")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_جستجو
        {
            get { return _ShowInSearch; }
            set { _ShowInSearch = value; }
        }
        [DisplayName("چند خطی باشد")]
        [Description("چند خطی باشد")]
        [Category("کنترل")]
        [TypeConverter(typeof(TrueFalseConverter))]
        public string چند_خطی_باشد
        {
            get { return _MultiLine; }
            set { _MultiLine = value; }
        }
        [DisplayName("در صورت تکراری بودن")]
        [Description("در صورت تکراری بودن")]
        [Category("کنترل")]
        [TypeConverter(typeof(DuplicateConverter))]
        public string تکراری_بودن
        {
            get { return _DupDate; }
            set { _DupDate = value; }
        }
        /// <summary>
        /// As a byte, the day count stays within 0 to 255.
        /// </summary>
        [DisplayName("تعداد روز برای هشدار")]
        [Description("تعداد روز برای هشدار")]
        [Category("کنترل")]
        public byte تعداد_روز_برای_هشدار
        {
            get { return _DayAlarm; }
            set { _DayAlarm = value; }
        }
        [DisplayName("عنوان یادآوری")]
        [Description("عنوان یادآوری")]
        [Category("کنترل")]
        [TypeConverter(typeof(DuplicateConverter))]
        public string عنوان_یادآوری
        {
            get { return _TitleAlarm; }
            set { _TitleAlarm = value; }
        }
        /// <summary>
        /// Returns two slots for each input type: a city-code label at 2i and a type label at 2i+1.
        /// Both slots are filled only for آرایه and عدد; any other type leaves them null. For
        /// example, [آرایه, another type] with the default converter type gives four slots, with 0
        /// and 1 set and 2 and 3 null. An empty list gives an empty array, a null list throws, and
        /// a converter type other than متن or یعنی returns null.
        /// </summary>
        public string[] GetValueTitles(List<TextBoxType> txtType, EnLabelConverterType ELabelConverterType = EnLabelConverterType.متن)
        {
            if (ELabelConverterType == EnLabelConverterType.متن)
            {
                string[] arr = new string[txtType.Count * 2];

                for (int i = 0; i < txtType.Count; i++)
                {
                    if (txtType[i] == TextBoxType.آرایه)
                    {
                        // In the متن branch the second slot holds the raw type text, while the
                        // یعنی branch below passes it through BaseTools.ConvertLabel. In both
                        // branches the first slot goes through ConvertLabel with یعنی.
                        arr[i * 2] = BaseTools.ConvertLabel("کد شهر", EnLabelConverterType.یعنی);
                        arr[i * 2 + 1] = "عدد";
                        // The continue skips the second check, since an entry can match at most
                        // one type.
                        continue;
                    }
                    if (txtType[i] == TextBoxType.عدد)
                    {
                        arr[i * 2] = BaseTools.ConvertLabel("کد شهر", EnLabelConverterType.یعنی);
                        arr[i * 2 + 1] = "آرایه";
                        continue;
                    }
                }

                return arr;
            }
            else if (ELabelConverterType == EnLabelConverterType.یعنی)
            {
                string[] arr = new string[txtType.Count * 2];

                for (int i = 0; i < txtType.Count; i++)
                {
                    if (txtType[i] == TextBoxType.آرایه)
                    {
                        arr[i * 2] = BaseTools.ConvertLabel("کد شهر", EnLabelConverterType.یعنی);
                        arr[i * 2 + 1] = BaseTools.ConvertLabel("عدد", EnLabelConverterType.یعنی);
                        continue;
                    }
                    if (txtType[i] == TextBoxType.عدد)
                    {
                        arr[i * 2] = BaseTools.ConvertLabel("کد شهر", EnLabelConverterType.یعنی);
                        arr[i * 2 + 1] = BaseTools.ConvertLabel("آرایه", EnLabelConverterType.یعنی);
                        continue;
                    }
                }

                return arr;

            }

            return null;
        }

        /// <summary>The text box whose look these settings set.</summary>
        TextBox این_کنترل { get { return (TextBox)PContainer; } }
    }
}
