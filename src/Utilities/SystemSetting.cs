namespace Utilities
{
    /// <summary>The number formats the program shows amounts and numbers in.</summary>
    public static class SystemSetting
    {
        public static string FormatCurrency
        {
            get { return DataBaseControlers.Utility.DgvFormatCurrency; }
        }

        public static string SystemDigitFormat
        {
            get { return "#,##0"; }
        }
    }
}
