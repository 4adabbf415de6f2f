namespace Elsanex.Localized.LX
{
    /// <summary>The texts of the screens in the user's language.</summary>
    public static class LX
    {
        /// <summary>The text in the current language (Persian texts are the program's own).</summary>
        public static string _Dict(string text)
        {
            return Utilities.Language.Tranlate(text);
        }
    }
}
