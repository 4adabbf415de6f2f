namespace Utilities
{
    /// <summary>Conversions of the dates that records store as text.</summary>
    public static class KindFunction
    {
        /// <summary>A stored date ("13990105" or "1399/1/5") as "yyyy/MM/dd"; text that is no date stays as it is.</summary>
        public static string Str2Date(string text)
            => PersianDate.TryParse(text, out var d) ? d.ToString() : text;
    }
}
