namespace mLib
{
    /// <summary>Conversions of values read from data rows.</summary>
    public static class mLib
    {
        /// <summary>True for "True" (any case), "1" and "-1"; false for anything else, empty included.</summary>
        public static bool TrueConvert(string value)
        {
            value = (value ?? string.Empty).Trim();
            return value == "1" || value == "-1" || string.Equals(value, bool.TrueString, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
