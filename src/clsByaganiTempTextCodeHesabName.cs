/*
 * Holds the settings of one text element placed on a container control, as attributed properties
 * that a property grid can group, label and edit. Each setter stores the new value in its backing
 * field and then calls Invalidate on the container given to the constructor, so the container
 * repaints after every change. Layout and appearance values live in private fields behind the
 * properties. Entry, report, basket, search and duplicate options live in public underscore fields
 * that outside code can also read or write directly.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elsanex
{
	public partial class clsByaganiTempTextCodeHesabName
	{
		public string _Name;

		/// <summary>
		/// _Header starts as an empty string, so reading عنون_گزارش before any assignment gives ""
		/// rather than null.
		/// </summary>
		public string _Header = "";

		/// <summary>
		/// _GetValue defaults to true, so GetValue reports true on a newly built instance.
		/// </summary>
		public bool _GetValue = true;

		public int _TabIndex;

		public string _Value = "";

		/// <summary>
		/// These option fields are strings rather than bools; they start as empty strings and keep
		/// whatever text their converters write through the properties below.
		/// </summary>
		public string _isEjbari = "";

		public string _ShowReport = "";

		public string _ShowInBasket = "";

		public string _ShowInSearch = "";

		public string _DupDate = "";

		/// <summary>
		/// PContainer is the control passed to the constructor; every setter and the Borders getter
		/// dereference it, so it must be non-null before any property is set or Borders is read.
		/// </summary>
		private Control PContainer;

		private Size _Size;

		private Point _Location;

		/// <summary>
		/// _Borders stays null until the Borders getter first runs and creates it.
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
		[DisplayName("اندازه")]
		[Description("مشخص کننده اندازه متن")]
		public Size اندازه
		{
			get
			{
				return _Size;
			}
			set
			{
				_Size = value;
				// Invalidating after the store means the container's next paint sees the new size;
				// without it the change would appear only on some later unrelated repaint.
				PContainer.Invalidate();
			}
		}

		[Category("ظاهر")]
		[Description("مشخص کننده تراز افقی راست - میان - چپ")]
		[DisplayName("تراز افقی")]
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

		[DisplayName("تراز عمودی")]
		[Category("ظاهر")]
		[Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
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
		[Category("ظاهر")]
		[DisplayName("رنگ پس زمینه")]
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

		[DisplayName("رنگ نوشته")]
		[Description("مشخص کننده رنگ نوشته متن")]
		[Category("ظاهر")]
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

		[DisplayName("فونت")]
		[Description("مشخص کننده فونت متن")]
		[Category("ظاهر")]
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

		[Description("مشخص کننده مقدار متن")]
		[Category("ظاهر")]
		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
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

		[Category("طرح بندی")]
		[Description("مشخص کننده موقعیت متن")]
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

		[DisplayName("ترسیم کادر")]
		[Category("ظاهر")]
		[Description("ترسیم کادر")]
		public clsBorder Borders
		{
			get
			{
				// The first read builds one clsBorder with the container and a BorderView delegate
				// bound to the container's Invalidate; later reads return that same instance.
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

		[Description("آیا ورود مقدار اجباري باشد")]
		[Category("کنترل")]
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
		[Category("کنترل")]
		[Description("ترتیب در ورود اطلاعات")]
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
		/// LabelNameConvertor handles how the grid converts values for this string, and the setter
		/// stores the result unchanged in _Header.
		/// </summary>
		[TypeConverter(typeof(LabelNameConvertor))]
		[DisplayName("عنوان در گزارشات")]
		[Description("عنوانی که در گزارش نمایش داده می شود")]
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

		/// <summary>
		/// The string is edited through TrueFalseConverter, and whatever text the converter
		/// produces is stored as-is in _isEjbari.
		/// </summary>
		[Description("آیا ورود مقدار اجباري باشد")]
		[TypeConverter(typeof(TrueFalseConverter))]
		[Category("کنترل")]
		[DisplayName("ورود مقدار اجباري")]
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

		[DisplayName("نمایش در گزارشات")]
		[TypeConverter(typeof(TrueFalseConverter))]
		[Category("گزارشات")]
		[Description("در گزارش نمایش داده شود")]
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

		[Category("کنترل")]
		[Description("در سبد انتخاب نمایش داده شود")]
		[TypeConverter(typeof(TrueFalseConverter))]
		[DisplayName("نمایش در سبد انتخاب")]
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

		[TypeConverter(typeof(TrueFalseConverter))]
		[DisplayName("نمایش در جستجو")]
		[Category("گزارشات")]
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
		/// DuplicateConverter handles the editing of this string, which the setter stores in
		/// _DupDate before repainting.
		/// </summary>
		[Description("در صورت تکراری بودن")]
		[TypeConverter(typeof(DuplicateConverter))]
		[DisplayName("در صورت تکراری بودن")]
		[Category("کنترل")]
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
		/// Only the container is captured here; every other setting keeps its field default until
		/// assigned.
		/// </summary>
		public clsByaganiTempTextCodeHesabName(Control ppContainer)
		{
			PContainer = ppContainer;
		}

		public string[] GetValueTitles()
		{
			return null;
		}
	}
}
