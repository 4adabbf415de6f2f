/*
 * Holds the four sides of a report field's frame so they can be edited in a property grid. Each
 * side is a Utilities.ReportBorderType, and every assignment to a side calls Changed, which runs
 * the redraw callback given at construction. Callers pass either a BorderView delegate or a
 * control whose Invalidate becomes that callback. BorderConverter is attached to clsBorder, and
 * TrueFalseConverter declares an exclusive list of standard string values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Printing;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// This attribute makes property grids use BorderConverter. Its ExpandableObjectConverter base
    /// lets the four sides show as nested rows under the property that holds the border.
    /// </summary>
    [TypeConverter(typeof(BorderConverter))]
    [Browsable(true)]
    public class clsBorder
    {
        private Utilities.ReportBorderType leftBorder;
        private Utilities.ReportBorderType topBorder;
        private Utilities.ReportBorderType rightBorder;
        private Utilities.ReportBorderType bottomBorder;

        [DisplayName("کادر چپ")]
        public Utilities.ReportBorderType LeftBorder { get { return leftBorder; } set { leftBorder = value; Changed(); } }

        [DisplayName("کادر بالا")]
        public Utilities.ReportBorderType TopBorder { get { return topBorder; } set { topBorder = value; Changed(); } }

        [DisplayName("کادر راست")]
        public Utilities.ReportBorderType RightBorder { get { return rightBorder; } set { rightBorder = value; Changed(); } }

        [DisplayName("کادر پائین")]
        public Utilities.ReportBorderType BottomBorder { get { return bottomBorder; } set { bottomBorder = value; Changed(); } }

        /// <summary>Called after a side changes, so the field's container redraws its frame.</summary>
        public delegate void BorderView();
        private readonly System.Windows.Forms.Control owner;
        private readonly BorderView redraw;

        /// <summary>
        /// Either argument may be null. With a null redraw, side changes are still stored but
        /// nothing repaints.
        /// </summary>
        public clsBorder(System.Windows.Forms.Control owner, BorderView redraw)
        {
            this.owner = owner;
            this.redraw = redraw;
        }

        /// <summary>
        /// Wraps view.Invalidate as the callback, so a side change marks that control for
        /// repainting. For example, new clsBorder(form, (Control)null) passes a null callback, so
        /// later changes are only stored.
        /// </summary>
        public clsBorder(System.Windows.Forms.Control owner, System.Windows.Forms.Control view)
            : this(owner, view == null ? null : new BorderView(view.Invalidate)) { }

        private void Changed()
        {
            if (redraw != null) redraw();
        }
    }

    public class BorderConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return null;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return null;
        }
    }

    public class TrueFalseConverter : StringConverter
    {
        /// <summary>
        /// Exclusive standard values make the grid show a drop-down and refuse typed text that is
        /// not in the list.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return null;
        }
    }
}
