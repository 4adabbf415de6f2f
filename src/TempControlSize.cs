/*
 * Holds a width and a height in centimetres, exposed under Persian property names. A type
 * converter lets it be edited as one property in a property grid.
 */
namespace Elsanex
{
    using System.ComponentModel;

    [Browsable(true)]
    [TypeConverter(typeof(TempControlSizeConverter))]
    [Description("اندازه بر حسب سانتیمتر")]
    public class TempControlSize
    {
        private float _width;
        private float _height;

        /// <summary>
        /// Leaves both dimensions at zero.
        /// </summary>
        public TempControlSize()
        {
        }

        public TempControlSize(float width, float height)
        {
            _width = width;
            _height = height;
        }

        [Description("پهنا بر حسب سانتیمتر")]
        public float پهنا
        {
            get { return _width; }
            set { _width = value; }
        }

        [Description("ارتفاع بر حسب سانتیمتر")]
        public float ارتفاع
        {
            get { return _height; }
            set { _height = value; }
        }
    }
}
