using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elsanex
{
    public class clsByaganiTempTextTelFax
    {

        private System.Windows.Forms.Control PContainer;
        private System.Drawing.Size _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private System.Drawing.Color _BackgroundColor;
        private System.Drawing.Color _ForeColor;
        private System.Drawing.Font _Font;
        public string _Value;
        private System.Drawing.Point _Location;
        private clsBorder _Borders;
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

        public clsByaganiTempTextTelFax(System.Windows.Forms.Control ppContainer)
        {
        }

        //------Properties

        [System.ComponentModel.DisplayName("اندازه")]
        [System.ComponentModel.Category("طرح بندی")]
        [System.ComponentModel.Description("مشخص کننده اندازه متن")]
        public System.Drawing.Size اندازه
        {
            get
            {
                return new System.Drawing.Size();
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("تراز افقی")]
        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("مشخص کننده تراز افقی راست - میان - چپ")]
        public TTextAlign تراز
        {
            get
            {
                return new TTextAlign();
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("تراز عمودی")]
        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        public VerticalAlign تراز0عمودی
        {
            get
            {
                return new VerticalAlign();
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("رنگ پس زمینه")]
        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("مشخص کننده رنگ پس زمینه متن")]
        public System.Drawing.Color رنگ0پس0زمینه
        {
            get
            {
                return new System.Drawing.Color();
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("رنگ نوشته")]
        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("مشخص کننده رنگ نوشته متن")]
        public System.Drawing.Color رنگ0نوشته
        {
            get
            {
                return new System.Drawing.Color();
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("فونت")]
        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("مشخص کننده فونت متن")]
        public System.Drawing.Font فونت
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("مقدار")]
        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("مشخص کننده مقدار متن")]
        [System.ComponentModel.Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string مقدار
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("موقعیت")]
        [System.ComponentModel.Category("طرح بندی")]
        [System.ComponentModel.Description("مشخص کننده موقعیت متن")]
        public System.Drawing.Point موقعیت
        {
            get
            {
                return new System.Drawing.Point();
            }
            set
            {
            }
        }

        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("ترسیم کادر")]
        [System.ComponentModel.DisplayName("ترسیم کادر")]
        public clsBorder Borders
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("نام")]
        [System.ComponentModel.Category("ظاهر")]
        [System.ComponentModel.Description("مشخص کننده نام متن")]
        public string نام
        {
            get
            {
                return null;
            }
        }

        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("آیا ورود مقدار اجباري باشد")]
        [System.ComponentModel.DisplayName("ورود مقدار اجباري")]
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

        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("ترتیب در ورود اطلاعات")]
        [System.ComponentModel.DisplayName("ترتیب در ورود اطلاعات")]
        public int TabIndex
        {
            get 
            {
                return 0;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("عنوان در گزارشات")]
        [System.ComponentModel.Category("گزارشات")]
        [System.ComponentModel.Description("عنوانی که در گزارش نمایش داده می شود")]
        [System.ComponentModel.TypeConverter(typeof(LabelNameConvertor))]
        public string عنون_گزارش
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("ورود مقدار اجباري")]
        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("آیا ورود مقدار اجباري باشد")]
        [System.ComponentModel.TypeConverter(typeof(TrueFalseConverter))]
        public string اجباری_باشد
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("نمایش در گزارشات")]
        [System.ComponentModel.Category("گزارشات")]
        [System.ComponentModel.Description("در گزارش نمایش داده شود")]
        [System.ComponentModel.TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_گزارش
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("نمایش در سبد انتخاب")]
        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("در سبد انتخاب نمایش داده شود")]
        [System.ComponentModel.TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_سبد_انتخاب
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("نمایش در جستجو")]
        [System.ComponentModel.Category("گزارشات")]
        [System.ComponentModel.Description("در جستجو نمایش داده شود")]
        [System.ComponentModel.TypeConverter(typeof(TrueFalseConverter))]
        public string نمایش_در_جستجو
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("چند خطی باشد")]
        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("چند خطی باشد")]
        [System.ComponentModel.TypeConverter(typeof(TrueFalseConverter))]
        public string چند_خطی_باشد
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("در صورت تکراری بودن")]
        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("در صورت تکراری بودن")]
        [System.ComponentModel.TypeConverter(typeof(DuplicateConverter))]
        public string تکراری_بودن
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("تعداد روز برای هشدار")]
        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("تعداد روز برای هشدار")]
        public byte تعداد_روز_برای_هشدار
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        [System.ComponentModel.DisplayName("عنوان یادآوری")]
        [System.ComponentModel.Category("کنترل")]
        [System.ComponentModel.Description("عنوان یادآوری")]
        [System.ComponentModel.TypeConverter(typeof(DuplicateConverter))]
        public string عنوان_یادآوری
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string[] GetValueTitles()
        {
            return null;
        }
    }
}
