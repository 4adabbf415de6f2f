// Plain stand-in for Infragistics' UltraWinGrid (Infragistics.Win.UltraWinGrid): the enumerations a screen
// names when it sets its grid's columns (a column's alignment and its cell style), with the values it uses.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>How a column's cells are aligned.</summary>
    public enum HAlign { Default, Left, Center, Right }

    public class UltraGridColumn
    {
        /// <summary>How a column's cells are edited.</summary>
        public enum UltraGridColumnStyle { Default, Edit }
    }
}
