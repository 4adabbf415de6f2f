namespace Utilities
{
    /// <summary>How a grid column shows its values: as they are, or as numbers with group separators.</summary>
    public enum enStringFormat
    {
        None,
        Numaric
    }

    /// <summary>Which lines a grid column draws between its cells.</summary>
    public enum GridLines
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}

namespace Utilities
{
    /// <summary>The kind of a grid column: text, whole numbers, amounts (up to three decimals) or a Persian date.</summary>
    public enum GridviewColumnType_Str
    {
        DgvStringColumn,
        DgvIntegerColumn,
        DgvDecimalColumn3,
        DgvPDatePickerColumn
    }
}
