/*
 * Holds the grid-editable settings of a label variant. It has the same size, position, alignment,
 * colour, font, text, border flag and name properties as clsTempLabel, but no image. Each property
 * has a Persian display name, a description and a category, and the grid groups properties by
 * category. The name has only a getter, so it is set through the public _Name field.
 */
using System.ComponentModel;
using Utilities;

namespace Elsanex
{
    public class clsTempLabelHoghough
    {
        private TempControlSize _Size=new TempControlSize();
        TTextAlign _TextAlign;
        VerticalAlign _VerticalAlign;
        System.Drawing.Color _BackgroundColor;
        System.Drawing.Color _ForeColor;
        System.Drawing.Font _Font;
        string _Value;
        TempControlLocation _Location = new TempControlLocation();
        bool _DrawBorder;
        /// <summary>
        /// Owning code writes the name here. The grid sees it only through the read-only نام
        /// property.
        /// </summary>
        public string _Name;

        [Category("طرح بندی")]
        [DisplayName("اندازه")]
        [Description("مشخص کننده اندازه برچسب")]
        public TempControlSize اندازه { get; set; }

        [DisplayName("تراز افقی")]
        [Category("ظاهر")]
        [Description("مشخص کننده تراز افقی راست - میان - چپ")]
        public TTextAlign تراز { get; set; }

        [Description("مشخص کننده تراز عمودی بالا - وسط - پایین")]
        [DisplayName("تراز عمودی")]
        [Category("ظاهر")]
        public VerticalAlign تراز0عمودی { get; set; }

        [Description("مشخص کننده رنگ پس زمینه برچسب")]
        [Category("ظاهر")]
        [DisplayName("رنگ پس زمینه")]
        public System.Drawing.Color رنگ0پس0زمینه { get; set; }

        [Description("مشخص کننده رنگ نوشته برچسب")]
        [Category("ظاهر")]
        [DisplayName("رنگ نوشته")]
        public System.Drawing.Color رنگ0نوشته { get; set; }

        /// <summary>
        /// Because it is a System.Drawing.Font, the grid offers the font dialog and expandable
        /// sub-properties.
        /// </summary>
        [DisplayName("فونت")]
        [Category("ظاهر")]
        [Description("مشخص کننده فونت برچسب")]
        public System.Drawing.Font فونت { get; set; }

        [Category("ظاهر")]
        [Description("مشخص کننده مقدار برچسب")]
        [DisplayName("مقدار")]
        public string مقدار { get; set; }

        [Description("مشخص کننده موقعیت برچسب")]
        [Category("طرح بندی")]
        [DisplayName("موقعیت")]
        public TempControlLocation موقعیت { get; set; }

        [Category("ظاهر")]
        [DisplayName("ترسیم کادر")]
        [Description("آیا کادر ترسیم شود")]
        public bool DrawBorder { get; set; }

        [Description("مشخص کننده نام برچسب")]
        [Category("ظاهر")]
        [DisplayName("نام")]
        public string نام
        {
            get
            {
                return _Name;
            }
        }
    }
}
