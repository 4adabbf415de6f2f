/*
 * Holds a sheet's size and background colour. The display names, categories and descriptions group
 * them in a property grid.
 */
namespace Elsanex
{
    using System.ComponentModel;
    using System.Drawing;

    public class clsTempChart
    {
        private Size _Size;
        private Color _BackgroundColor;

        /// <summary>
        /// Leaves the size empty and the colour as Color.Empty.
        /// </summary>
        public clsTempChart()
        {
        }

        [DisplayName("اندازه")]
        [Category("طرح بندی")]
        [Description("مشخص کننده اندازه برگه")]
        public Size اندازه
        {
            get { return _Size; }
            set { _Size = value; }
        }

        [DisplayName("رنگ پس زمینه")]
        [Category("ظاهر")]
        [Description("مشخص کننده رنگ پس زمینه برگه")]
        public Color رنگ0پس0زمینه
        {
            get { return _BackgroundColor; }
            set { _BackgroundColor = value; }
        }
    }
}
