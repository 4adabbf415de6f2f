/*
 * Describes a label's editable settings for display in a property grid, where each public property
 * is captioned, grouped and explained through Category, DisplayName and Description attributes.
 * The auto-implemented properties store the size, horizontal and vertical alignment, background
 * and text colors, text value and location assigned to them. The other properties have
 * hand-written accessors, and the name property has no setter.
 */
using System.Drawing;
using DevComponents.DotNetBar.Controls;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace Elsanex
{
    public class clsByaganiTempLabel
    {
        Size _Size;
        TTextAlign _TextAlign;
        VerticalAlign _VerticalAlign;
        Color _BackgroundColor;
        Color _ForeColor;
        Font _Font;
        public string _Value;
        Point _Location;
        clsBorder _Borders;
        public string _Name;
        public int _TabIndex;
        /// <summary>
        /// Category sets the heading a property grid files this row under, DisplayName replaces the
        /// member name as the row caption, and Description is the text shown in the grid's help
        /// area; every property below carries the same three attributes.
        /// </summary>
        [Category("طرح بندی")]
        [DisplayName("اندازه")]
        [Description("مشخص کننده اندازه برچسب")]
        
        public Size اندازه
        {
            get;
            set;
        }

        [Category("ظاهر")]
        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        [DisplayName("تراز افقی")]
        public TTextAlign تراز
        {
            get;
            set;
        }

        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        [DisplayName("تراز عمودی")]
        [Category("ظاهر")]
        public VerticalAlign تراز0عمودی
        {
            get;
            set;
        }

        [DisplayName("رنگ پس زمینه")]
        [Category("ظاهر")]
        [Description("مشخص کننده رنگ پس زمینه برچسب")]
        public Color رنگ0پس0زمینه
        {
            get;
            set;
        }

        [Category("ظاهر")]
        [Description("مشخص کننده رنگ نوشته برچسب")]
        [DisplayName("رنگ نوشته")]
        
        public Color رنگ0نوشته
        {
            get;
            set;
        }

        [Category("ظاهر")]
        [DisplayName("فونت")]
        [Description("مشخص کننده فونت برچسب")]
        
        public Font فونت
        {
            get{ return null; }
            set{}
        }

        /// <summary>
        /// The Editor attribute makes a property grid open the multi-line string editor for this
        /// value, so text with line breaks can be typed in.
        /// </summary>
        [Description("مشخص کننده مقدار برچسب")]
        [DisplayName("مقدار")]
        [Category("ظاهر")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string مقدار
        {
            get;
            set;
        }

        [DisplayName("موقعیت")]
        [Category("طرح بندی")]
        [Description("مشخص کننده موقعیت برچسب")]
        public Point موقعیت
        {
            get;
            set;
        }

        [DisplayName("ترسیم کادر")]
        [Description("ترسیم کادر")]
        [Category("ظاهر")]
        public clsBorder Borders
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// With only a getter, a property grid shows this row as read-only.
        /// </summary>
        [Category("ظاهر")]
        [Description("مشخص کننده نام برچسب")]
        [DisplayName("نام")]
        
        public string نام
        {
            get { return null; }

        }
        [Description("ترتیب در ورود اطلاعات")]
        [Category("کنترل")]
        [DisplayName("ترتیب در ورود اطلاعات")]
        
        public int TabIndex
        {
            get{return 0;}
            set { }
        }

    }
}
