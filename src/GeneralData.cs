namespace Elsanex
{
    /// <summary>The e-mail (SMTP) settings the program sends through, as read from or saved to the settings table.</summary>
    public static class GeneralData
    {
        public static string SmptServer { get; set; }
        public static string SmptPort { get; set; }
        public static string SmptUser { get; set; }
        public static string SmptPass { get; set; }
    }
}
