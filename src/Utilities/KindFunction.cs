namespace Utilities
{
    /// <summary>Conversions of the dates that records store as text.</summary>
    public static class KindFunction
    {
        /// <summary>A stored date ("13990105") as it is shown ("1399/01/05"); text that is no date stays as it is.</summary>
        public static string Str2Date(string text)
            => text.DateIntToStr();
    }
}
