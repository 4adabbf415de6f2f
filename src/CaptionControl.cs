namespace Elsanex
{
    /// <summary>The captions of printed reports and their columns, from the program's string resource (ClsMain.resx).</summary>
    public static class CaptionControl
    {
        /// <summary>The caption stored under key; the key itself where none is stored.</summary>
        public static string GetPrintCaption(string key)
        {
            return ClsMain.GetResourceStr(key);
        }
    }
}
