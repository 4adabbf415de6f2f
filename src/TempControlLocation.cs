/*
 * Holds a horizontal and a vertical position in centimetres. A type converter lets it be shown and
 * edited as one property in a property grid.
 */
namespace Elsanex
{
    using System.ComponentModel;

    [Description("موقعیت بر حسب سانتیمتر")]
    [TypeConverter(typeof(TempControlLocationConverter))]
    [Browsable(true)]
    public class TempControlLocation
    {
        private float _x;
        private float _y;

        /// <summary>
        /// Leaves both coordinates at zero.
        /// </summary>
        public TempControlLocation()
        {
        }

        public TempControlLocation(float x, float y)
        {
            _x = x;
            _y = y;
        }

        [Description("موقعیت افقی بر حسب سانتیمتر")]
        public float X
        {
            get { return _x; }
            set { _x = value; }
        }

        [Description("موقعیت عمودی بر حسب سانتیمتر")]
        public float Y
        {
            get { return _y; }
            set { _y = value; }
        }
    }
}
