/*
 * Five independent settings classes hold layout and appearance values for template items: two for
 * text, two for panels and one for a line. Each class exposes its fields through properties
 * decorated with System.ComponentModel attributes, so a PropertyGrid can group, label and describe
 * them. No class shares state, a base type or an interface with another. Every property accessor
 * only reads or writes one field, and nothing here validates, clamps or draws the values, so any
 * range or null rule must be enforced by the caller.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using System.Xml.Serialization;


namespace Elsanex
{
    /// <summary>
    /// Holds the settings of one text item. The constructor sets nothing, so until they are
    /// assigned the colors are Color.Empty, the font is null, DrawBorder is false and both strings
    /// are null.
    /// </summary>
    public class clsTempTextHoghough
    {
        private TempControlSize _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private System.Drawing.Color _BackgroundColor;
        private System.Drawing.Color _ForeColor;
        private System.Drawing.Font _Font;
        /// <summary>
        /// Public so callers can set the value, because the matching مقدار property below has no
        /// setter.
        /// </summary>
        public string _Value;
        private TempControlLocation _Location;
        private bool _DrawBorder;
        /// <summary>
        /// Public for the same reason as _Value, since نام only exposes it for reading.
        /// </summary>
        public string _Name;
        public clsTempTextHoghough()
        {
        }
        /// <summary>
        /// Category groups the property in a PropertyGrid, DisplayName replaces the member name as
        /// the shown label, and Description fills the grid's help area; every property in this file
        /// follows the same pattern.
        /// </summary>
        [Category("طرح بندی"), DisplayName("اندازه"), Description("مشخص کننده اندازه متن")]
        public TempControlSize اندازه
        {
            get { return _Size; }
            set { _Size = value; }
        }

        [Category("ظاهر"), DisplayName("تراز افقی"), Description("مشخص کننده تراز افقی راست - میان - چپ")]
        public TTextAlign تراز
        {
            get { return _TextAlign; }
            set { _TextAlign = value; }
        }

        [Category("ظاهر"), DisplayName("تراز عمودی"), Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        public VerticalAlign تراز0عمودی
        {
            get { return _VerticalAlign; }
            set { _VerticalAlign = value; }
        }

        [Category("ظاهر"), DisplayName("رنگ پس زمینه"), Description("مشخص کننده رنگ پس زمینه متن")]
        public System.Drawing.Color رنگ0پس0زمینه
        {
            get { return _BackgroundColor; }
            set { _BackgroundColor = value; }
        }

        [Category("ظاهر"), DisplayName("رنگ نوشته"), Description("مشخص کننده رنگ نوشته متن")]
        public System.Drawing.Color رنگ0نوشته
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        /// <summary>
        /// Only the Font reference is stored, so the caller and this object share the same
        /// instance, and null is accepted.
        /// </summary>
        [Category("ظاهر"), DisplayName("فونت"), Description("مشخص کننده فونت متن")]
        public System.Drawing.Font فونت
        {
            get { return _Font; }
            set { _Font = value; }
        }

        /// <summary>
        /// This property has a getter only, so a PropertyGrid shows it as read-only; to change the
        /// value, write to _Value directly.
        /// </summary>
        [Category("ظاهر"), DisplayName("مقدار"), Description("مشخص کننده مقدار متن")]
        public string مقدار
        {
            get { return _Value; }
        }

        [Category("طرح بندی"), DisplayName("موقعیت"), Description("مشخص کننده موقعیت متن")]
        public TempControlLocation موقعیت
        {
            get { return _Location; }
            set { _Location = value; }
        }

        /// <summary>
        /// The grid shows the DisplayName text rather than the member name DrawBorder, so renaming
        /// the property leaves the visible label unchanged.
        /// </summary>
        [Category("ظاهر"), DisplayName("ترسیم کادر"), Description("آیا کادر ترسیم شود")]
        public bool DrawBorder
        {
            get { return _DrawBorder; }
            set { _DrawBorder = value; }
        }

        [Category("ظاهر"), DisplayName("نام"), Description("مشخص کننده نام متن")]
        public string نام
        {
            get { return _Name; }
        }

    }

    /// <summary>
    /// Declares the same fields, properties and attributes as clsTempTextHoghough, but it is a
    /// separate type with no common base. A change made to one class does not reach the other, and
    /// an instance of one cannot be passed where the other is expected.
    /// </summary>
    public class clsTempText
    {
        private TempControlSize _Size;
        private TTextAlign _TextAlign;
        private VerticalAlign _VerticalAlign;
        private System.Drawing.Color _BackgroundColor;
        private System.Drawing.Color _ForeColor;
        private System.Drawing.Font _Font;
        /// <summary>
        /// Writable directly because مقدار has no setter.
        /// </summary>
        public string _Value;
        private TempControlLocation _Location;
        private bool _DrawBorder;
        public string _Name;
        public clsTempText()
        {
        }
        [Category("طرح بندی"), DisplayName("اندازه"), Description("مشخص کننده اندازه متن")]
        public TempControlSize اندازه
        {
            get { return _Size; }
            set { _Size = value; }
        }

        [Category("ظاهر"), DisplayName("تراز افقی"), Description("مشخص کننده تراز افقی راست - میان - چپ")]
        public TTextAlign تراز
        {
            get { return _TextAlign; }
            set { _TextAlign = value; }
        }

        [Category("ظاهر"), DisplayName("تراز عمودی"), Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        public VerticalAlign تراز0عمودی
        {
            get { return _VerticalAlign; }
            set { _VerticalAlign = value; }
        }

        [Category("ظاهر"), DisplayName("رنگ پس زمینه"), Description("مشخص کننده رنگ پس زمینه متن")]
        public System.Drawing.Color رنگ0پس0زمینه
        {
            get { return _BackgroundColor; }
            set { _BackgroundColor = value; }
        }

        [Category("ظاهر"), DisplayName("رنگ نوشته"), Description("مشخص کننده رنگ نوشته متن")]
        public System.Drawing.Color رنگ0نوشته
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        [Category("ظاهر"), DisplayName("فونت"), Description("مشخص کننده فونت متن")]
        public System.Drawing.Font فونت
        {
            get { return _Font; }
            set { _Font = value; }
        }

        /// <summary>
        /// Read-only in the grid for the same reason as in clsTempTextHoghough; update it through
        /// _Value.
        /// </summary>
        [Category("ظاهر"), DisplayName("مقدار"), Description("مشخص کننده مقدار متن")]
        public string مقدار
        {
            get { return _Value; }
        }

        [Category("طرح بندی"), DisplayName("موقعیت"), Description("مشخص کننده موقعیت متن")]
        public TempControlLocation موقعیت
        {
            get { return _Location; }
            set { _Location = value; }
        }

        [Category("ظاهر"), DisplayName("ترسیم کادر"), Description("آیا کادر ترسیم شود")]
        public bool DrawBorder
        {
            get { return _DrawBorder; }
            set { _DrawBorder = value; }
        }


        /// <summary>
        /// Read-only; assign the name through the public _Name field.
        /// </summary>
        [Category("ظاهر"), DisplayName("نام"), Description("مشخص کننده نام متن")]
        public string نام
        {
            get { return _Name; }
        }
    }

    /// <summary>
    /// Settings of one panel, a size and a background color, with the color left as Color.Empty
    /// until it is set.
    /// </summary>
    public class clsTempPanelHoghough
    {
        private TempControlSize _Size;
        private System.Drawing.Color _BackgroundColor;

        public clsTempPanelHoghough()
        {
        }

        [Category("طرح بندی"), DisplayName("اندازه"), Description("مشخص کننده اندازه برگه")]
        public TempControlSize اندازه
        {
            get { return _Size; }
            set { _Size = value; }
        }

        [Category("ظاهر"), DisplayName("رنگ پس زمینه"), Description("مشخص کننده رنگ پس زمینه برگه")]
        public System.Drawing.Color رنگ0پس0زمینه
        {
            get { return _BackgroundColor; }
            set { _BackgroundColor = value; }
        }
    }

    /// <summary>
    /// Has the same two members as clsTempPanelHoghough but is kept as an unrelated type.
    /// </summary>
    public class clsTempPanel
    {
        private TempControlSize _Size;
        private System.Drawing.Color _BackgroundColor;

        public clsTempPanel()
        {
        }
        [Category("طرح بندی"), DisplayName("اندازه"), Description("مشخص کننده اندازه برگه")]
        public TempControlSize اندازه
        {
            get { return _Size; }
            set { _Size = value; }
        }

        [Category("ظاهر"), DisplayName("رنگ پس زمینه"), Description("مشخص کننده رنگ پس زمینه برگه")]
        public System.Drawing.Color رنگ0پس0زمینه
        {
            get { return _BackgroundColor; }
            set { _BackgroundColor = value; }
        }
    }

    /// <summary>
    /// Settings of one line item; only the length, the location and the name are exposed as
    /// properties.
    /// </summary>
    public class clsTempLine
    {
        /// <summary>
        /// Stored as a float with no check, so zero or negative lengths are kept as given.
        /// </summary>
        private float _length;
        private System.Drawing.Color _BackgroundColor;
        private string _Value;
        private TempControlLocation _Location;
        private bool _DrawBorder;
        public string _Name;

        public clsTempLine()
        {
        }

        [Category("طرح بندی"), DisplayName("طول"), Description("مشخص کننده طول خط")]
        public float طول
        {
            get { return _length; }
            set { _length = value; }
        }
        [Category("طرح بندی"), DisplayName("موقعیت"), Description("مشخص کننده موقعیت برچسب")]
        public TempControlLocation موقعیت
        {
            get { return _Location; }
            set { _Location = value; }
        }
        /// <summary>
        /// Getter only; the name is assigned through the public _Name field.
        /// </summary>
        [Category("ظاهر"), DisplayName("نام"), Description("مشخص کننده نام برچسب")]
        public string نام
        {
            get { return _Name; }
        }

    }
}
