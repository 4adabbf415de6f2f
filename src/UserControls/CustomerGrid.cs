using System.Drawing;

namespace UserControls
{
    /// <summary>The widths a customer grid's columns take.</summary>
    public enum CustomerMobileAddGridViewDesignSize { SmallWidth }

    /// <summary>Which of a customer's details a customer grid shows.</summary>
    public enum CustomerTelInfoItemGrid { All }

    /// <summary>The colours of the program's screens.</summary>
    public static class UIColor
    {
        /// <summary>The colour of a grid's header and bar.</summary>
        public static readonly Color SwichColor = Color.FromArgb(219, 232, 249);
    }
}
