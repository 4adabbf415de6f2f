using System.Drawing;

namespace Utilities
{
    /// <summary>
    /// The look that a screen gives a group of its grid's columns: the colour of the cells that can be edited,
    /// whether the columns start read-only, and the places of the titles above merged columns.
    /// </summary>
    public class StyleGrid
    {
        public Color EditColor { get; set; }
        public bool ReadOnly { get; set; }
        public int TopTitle { get; set; }
        public int TopRedioTitle { get; set; }
        public int MergeGap { get; set; }
        public int MergeYPostion { get; set; }
    }
}
