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
