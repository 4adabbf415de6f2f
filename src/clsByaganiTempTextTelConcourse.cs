/*
 * Holds the settings of one text element placed on a container control, as attributed properties
 * that a property grid groups under its categories and edits. Each setter writes its backing field
 * and then calls Invalidate on the container passed to the constructor, so every change is
 * followed by a repaint request. Beyond layout, colors and alignment, it keeps string options for
 * required entry, reports, basket, search, multi-line and duplicates, plus a byte day count and a
 * title string for an alarm. The public underscore fields can also be read or written directly,
 * and that path skips the Invalidate call.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elsanex
{
	public partial class clsByaganiTempTextTelConcourse
	{
		public string _Name;

		/// <summary>
		/// _Header starts as an empty string, so عنون_گزارش never returns null until something
		/// assigns null.
		/// </summary>
		public string _Header = "";

		/// <summary>
		/// _GetValue defaults to true, so GetValue is true for a new instance.
		/// </summary>
		public bool _GetValue = true;

		public int _TabIndex;

		public string _Value = "";

		/// <summary>
		/// These option fields are strings rather than bools; they start empty and hold whatever
		/// text their converters write through the matching properties.
		/// </summary>
		public string _isEjbari = "";

		public string _ShowReport = "";

		public string _ShowInBasket = "";

		public string _ShowInSearch = "";

		public string _MultiLine = "";

		public string _DupDate = "";

		/// <summary>
		/// _DayAlarm is a byte, so تعداد_روز_برای_هشدار holds 0 to 255 and starts at 0; a grid
		/// entry such as 300 fails byte conversion before the setter runs.
		/// </summary>
		public byte _DayAlarm;

		public string _TitleAlarm = "";

		/// <summary>
		/// PContainer is the control passed to the constructor; every setter and the Borders getter
		/// dereference it, so it must be non-null before any property is set.
		/// </summary>
		private Control PContainer;

		private Size _Size;

		private Point _Location;

		/// <summary>
		/// _Borders stays null until the Borders getter first runs.
		/// </summary>
		private clsBorder _Borders;

		private TTextAlign _TextAlign;

		private VerticalAlign _VerticalAlign;

		private Color _BackgroundColor;

		private Color _ForeColor;

		private Font _Font;

		/// <summary>
		/// Category, DisplayName and Description decide the group, label and help text a
		/// PropertyGrid shows for this property.
		/// </summary>
		[Category("طرح بندی")]
		[Description("مشخص کننده اندازه متن")]
		[DisplayName("اندازه")]
		public Size اندازه
		{
			get
			{
				return _Size;
			}
			set
			{
				_Size = value;
				// Invalidating right after the store means the next paint of the container uses
				// the new size.
				PContainer.Invalidate();
			}
		}

		[DisplayName("تراز افقی")]
		[Category("ظاهر")]
		[Description("مشخص کننده تراز افقی راست - میان - چپ")]
		public TTextAlign تراز
		{
			get
			{
				return _TextAlign;
			}
			set
			{
				_TextAlign = value;
				PContainer.Invalidate();
			}
		}

		[Category("ظاهر")]
		[Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
		[DisplayName("تراز عمودی")]
		public VerticalAlign تراز0عمودی
		{
			get
			{
				return _VerticalAlign;
			}
			set
			{
				_VerticalAlign = value;
				PContainer.Invalidate();
			}
		}

		[Description("مشخص کننده رنگ پس زمینه متن")]
		[DisplayName("رنگ پس زمینه")]
		[Category("ظاهر")]
		public Color رنگ0پس0زمینه
		{
			get
			{
				return _BackgroundColor;
			}
			set
			{
				_BackgroundColor = value;
				PContainer.Invalidate();
			}
		}

		[Category("ظاهر")]
		[Description("مشخص کننده رنگ نوشته متن")]
		[DisplayName("رنگ نوشته")]
		public Color رنگ0نوشته
		{
			get
			{
				return _ForeColor;
			}
			set
			{
				_ForeColor = value;
				PContainer.Invalidate();
			}
		}

		[Description("مشخص کننده فونت متن")]
		[Category("ظاهر")]
		[DisplayName("فونت")]
		public Font فونت
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
		[Description("مشخص کننده مقدار متن")]
		[Category("ظاهر")]
		[DisplayName("مقدار")]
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

		[Description("مشخص کننده موقعیت متن")]
		[Category("طرح بندی")]
		[DisplayName("موقعیت")]
		public Point موقعیت
		{
			get
			{
				return _Location;
			}
			set
			{
				_Location = value;
				PContainer.Invalidate();
			}
		}

		[Category("ظاهر")]
		[Description("ترسیم کادر")]
		[DisplayName("ترسیم کادر")]
		public clsBorder Borders
		{
			get
			{
				// The first read creates a single clsBorder with the container and a BorderView
				// delegate bound to its Invalidate; later reads reuse that instance.
				if (_Borders == null)
				{
					_Borders = new clsBorder(PContainer, new clsBorder.BorderView(PContainer.Invalidate));
				}
				return _Borders;
			}
			set
			{
			}
		}

		[Category("ظاهر")]
		[Description("مشخص کننده نام متن")]
		[DisplayName("نام")]
		public string نام => null;

		[Category("کنترل")]
		[Description("آیا ورود مقدار اجباري باشد")]
		[DisplayName("ورود مقدار اجباري")]
		public bool GetValue
		{
			get
			{
				return _GetValue;
			}
			set
			{
				_GetValue = value;
				PContainer.Invalidate();
			}
		}

		[DisplayName("ترتیب در ورود اطلاعات")]
		[Description("ترتیب در ورود اطلاعات")]
		[Category("کنترل")]
		public int TabIndex
		{
			get
			{
				return _TabIndex;
			}
			set
			{
				_TabIndex = value;
				PContainer.Invalidate();
			}
		}

		/// <summary>
		/// LabelNameConvertor governs conversion for this string in the grid, and the setter stores
		/// the result in _Header.
		/// </summary>
		[Description("عنوانی که در گزارش نمایش داده می شود")]
		[DisplayName("عنوان در گزارشات")]
		[TypeConverter(typeof(LabelNameConvertor))]
		[Category("گزارشات")]
		public string عنون_گزارش
		{
			get
			{
				return _Header;
			}
			set
			{
				_Header = value;
				PContainer.Invalidate();
			}
		}

		[DisplayName("ورود مقدار اجباري")]
		[TypeConverter(typeof(TrueFalseConverter))]
		[Category("کنترل")]
		[Description("آیا ورود مقدار اجباري باشد")]
		public string اجباری_باشد
		{
			get
			{
				return _isEjbari;
			}
			set
			{
				_isEjbari = value;
				PContainer.Invalidate();
			}
		}

		[Description("در گزارش نمایش داده شود")]
		[TypeConverter(typeof(TrueFalseConverter))]
		[Category("گزارشات")]
		[DisplayName("نمایش در گزارشات")]
		public string نمایش_در_گزارش
		{
			get
			{
				return _ShowReport;
			}
			set
			{
				_ShowReport = value;
				PContainer.Invalidate();
			}
		}

		[DisplayName("نمایش در سبد انتخاب")]
		[Category("کنترل")]
		[TypeConverter(typeof(TrueFalseConverter))]
		[Description("در سبد انتخاب نمایش داده شود")]
		public string نمایش_در_سبد_انتخاب
		{
			get
			{
				return _ShowInBasket;
			}
			set
			{
				_ShowInBasket = value;
				PContainer.Invalidate();
			}
		}

		[Category("گزارشات")]
		[TypeConverter(typeof(TrueFalseConverter))]
		[DisplayName("نمایش در جستجو")]
		[Description("در جستجو نمایش داده شود")]
		public string نمایش_در_جستجو
		{
			get
			{
				return _ShowInSearch;
			}
			set
			{
				_ShowInSearch = value;
				PContainer.Invalidate();
			}
		}

		/// <summary>
		/// چند_خطی_باشد is a string option edited through TrueFalseConverter, stored as given in
		/// _MultiLine.
		/// </summary>
		[DisplayName("چند خطی باشد")]
		[Category("کنترل")]
		[Description("چند خطی باشد")]
		[TypeConverter(typeof(TrueFalseConverter))]
		public string چند_خطی_باشد
		{
			get
			{
				return _MultiLine;
			}
			set
			{
				_MultiLine = value;
				PContainer.Invalidate();
			}
		}

		[DisplayName("در صورت تکراری بودن")]
		[Category("کنترل")]
		[Description("در صورت تکراری بودن")]
		[TypeConverter(typeof(DuplicateConverter))]
		public string تکراری_بودن
		{
			get
			{
				return _DupDate;
			}
			set
			{
				_DupDate = value;
				PContainer.Invalidate();
			}
		}

		/// <summary>
		/// The day count is a byte, so unlike the string options it defaults to 0 rather than an
		/// empty string.
		/// </summary>
		[Category("کنترل")]
		[Description("تعداد روز برای هشدار")]
		[DisplayName("تعداد روز برای هشدار")]
		public byte تعداد_روز_برای_هشدار
		{
			get
			{
				return _DayAlarm;
			}
			set
			{
				_DayAlarm = value;
				PContainer.Invalidate();
			}
		}

		/// <summary>
		/// عنوان_یادآوری uses DuplicateConverter, the same converter as تکراری_بودن, but writes
		/// only to its own field _TitleAlarm.
		/// </summary>
		[Category("کنترل")]
		[DisplayName("عنوان یادآوری")]
		[TypeConverter(typeof(DuplicateConverter))]
		[Description("عنوان یادآوری")]
		public string عنوان_یادآوری
		{
			get
			{
				return _TitleAlarm;
			}
			set
			{
				_TitleAlarm = value;
				PContainer.Invalidate();
			}
		}

		/// <summary>
		/// Only the container is stored; all other settings keep their field defaults until
		/// assigned.
		/// </summary>
		public clsByaganiTempTextTelConcourse(Control ppContainer)
		{
			PContainer = ppContainer;
		}

		public string[] GetValueTitles()
		{
			return null;
		}
	}
}
