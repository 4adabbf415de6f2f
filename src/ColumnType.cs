namespace Elsanex
{
    /// <summary>The kind of values a chart field's column holds.</summary>
    public enum ColumnType
    {
        General
    }
}
