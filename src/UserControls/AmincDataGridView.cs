namespace Elsanex
{
    /// <summary>The kinds a grid's columns are added with (ColumnAdd) and the event that asks a screen for its totals.</summary>
    public static class AmincDataGridView
    {
        /// <summary>How the user's text filters a column.</summary>
        public enum enmFilterOperand { Contains, StartsWith, Equals }

        /// <summary>What a column shows: text, or a whole number shown with thousands separators.</summary>
        public enum enmColumnType { TextColumn, Integer }

        public delegate void OnSetSumLabels(Utilities.EnGridSummaryCall CallAs);
    }
}
