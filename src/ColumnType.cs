namespace Elsanex
{
    /// <summary>The kind of values a chart field's column holds.</summary>
    public enum ColumnType
    {
        General,
        /// <summary>Numbers: typed digits show as Persian digits.</summary>
        عددی
    }
}
