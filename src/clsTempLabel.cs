/*
 * Holds the editable settings of one label on a template, shown in a property grid. Each public
 * property has a Persian display name, a description and a category, and the grid groups layout
 * settings apart from appearance settings. Size and position use the Utilities types
 * TempControlSize and TempControlLocation, and alignment uses TTextAlign and VerticalAlign. The
 * name is read-only in the grid, and the image is the only property that states a default.
 */
using System.ComponentModel;
using Utilities;
using System.Drawing;

namespace Elsanex
{
    public class clsTempLabel
    {
        private TempControlSize _Size=new TempControlSize();
        TTextAlign _TextAlign;
        VerticalAlign _VerticalAlign;
        System.Drawing.Color _BackgroundColor;
        System.Drawing.Color _ForeColor;
        System.Drawing.Font _Font;
        string _Value;
        TempControlLocation _Location=new TempControlLocation();
        bool _DrawBorder;
        /// <summary>
        /// Public so owning code can assign the name directly. The نام property only reads it, so
        /// it stays read-only in the grid.
        /// </summary>
        public string _Name;
        Image _Image;

        [Category("طرح بندی")]
        [DisplayName("اندازه")]
        [Description("مشخص کننده اندازه برچسب")]
        public TempControlSize اندازه {get;set; }

        [Category("ظاهر")]
        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        [DisplayName("تراز افقی")]
        public TTextAlign تراز { get; set; }

        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        [DisplayName("تراز عمودی")]
        [Category("ظاهر")]
        public VerticalAlign تراز0عمودی { get; set; }

        [Description("مشخص کننده رنگ پس زمینه برچسب")]
        [DisplayName("رنگ پس زمینه")]
        [Category("ظاهر")]
        public System.Drawing.Color رنگ0پس0زمینه { get; set; }

        [DisplayName("رنگ نوشته")]
        [Category("ظاهر")]
        [Description("مشخص کننده رنگ نوشته برچسب")]
        public System.Drawing.Color رنگ0نوشته { get; set; }

        [DisplayName("فونت")]
        [Description("مشخص کننده فونت برچسب")]
        [Category("ظاهر")]
        public System.Drawing.Font فونت { get; set; }

        [DisplayName("مقدار")]
        [Category("ظاهر")]
        [Description("مشخص کننده مقدار برچسب")]
        public string مقدار { get; set; }

        [Category("طرح بندی")]
        [Description("مشخص کننده موقعیت برچسب")]
        [DisplayName("موقعیت")]
        public TempControlLocation موقعیت { get; set; }

        [Description("آیا کادر ترسیم شود")]
        [DisplayName("ترسیم کادر")]
        [Category("ظاهر")]
        public bool DrawBorder { get; set; }

        [Category("ظاهر")]
        [DisplayName("نام")]
        [Description("مشخص کننده نام برچسب")]
        public string نام
        {
            get
            {
                return _Name;
            }
        }

        [Category("ظاهر")]
        [DefaultValue(typeof(Image), "null")]
        [Description("مشخص کننده تصویر برچسب")]
        [DisplayName("تصویر")]
        public System.Drawing.Image تصویر
        {
            get
            {
                return _Image;
            }
            set
            {
                // Stores the reference as given, without copying it or disposing the previous
                // image, so the caller keeps ownership of both.
                _Image = value;
            }
        }
    }
}
