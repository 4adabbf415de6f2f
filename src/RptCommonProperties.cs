namespace Elsanex
{
    /// <summary>The values printed on every report's heading and footer: program version, computer, user and totals.</summary>
    public class RptCommonProperties
    {
        public string lblToolVersionValue { get; set; }
        public string lblPcNameChestValue { get; set; }
        public string lblCurrentUserChestValue { get; set; }
        public string lblMablaghVagheiTotal { get; set; }
        public string lblMablaghPesbiniTotal { get; set; }
        public string lblMablaghEnHerafTotal { get; set; }
    }
}
