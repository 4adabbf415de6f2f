/*
 * Describes a picture element's editable settings for a property grid in the same way as the label
 * settings class, with captioned and categorized properties for size, border drawing, location,
 * name and tab order. Size and location are auto-implemented properties that store what is
 * assigned to them.
 */
using System.Drawing;
using DevComponents.DotNetBar.Controls;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace Elsanex
{
    public class clsByaganiTempPicture
    {

        Size _Size;
        TTextAlign _TextAlign;
        VerticalAlign _VerticalAlign;
        Color _BackgroundColor;
        Color _ForeColor;
        Font _Font;
        Point _Location;
        clsBorder _Borders;
        public string _Name;
        public int _TabIndex;
        [Category("طرح بندی")]
        [Description("مشخص کننده اندازه برچسب")]
        [DisplayName("اندازه")]
        
        public Size اندازه
        {
            get;
            set;
        }

        [Description("ترسیم کادر")]
        [Category("ظاهر")]
        [DisplayName("ترسیم کادر")]
        public clsBorder Borders
        {
            get { return null; }
            set{ }
        }

        [DisplayName("موقعیت")]
        [Description("مشخص کننده موقعیت برچسب")]
        [Category("طرح بندی")]
        public Point موقعیت
        {
            get;
            set;
        }

        /// <summary>
        /// Having no setter, this row appears read-only in a property grid.
        /// </summary>
        [Category("ظاهر")]
        [DisplayName("نام")]
        [Description("مشخص کننده نام برچسب")]
        public string نام
        {
            get { return null; }

        }

        [Description("ترتیب در ورود اطلاعات")]
        [DisplayName("ترتیب در ورود اطلاعات")]
        [Category("کنترل")]
        public int TabIndex
        {
            get { return 0; }
            set { }
        }

    }
}
