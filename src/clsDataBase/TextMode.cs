namespace clsDataBase
{
    /// <summary>What a text box accepts: any text, or Persian text (dates typed the Persian way).</summary>
    public enum TextMode
    {
        ALL,
        Farsi,
    }
}
