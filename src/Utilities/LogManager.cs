namespace Utilities
{
    /// <summary>The log of the exceptions a screen caught: each goes to the program's log file with the method it came from.</summary>
    public static class LogManager
    {
        public static void AddToExceptionLog(string exception, string methodName)
        {
            Logging.Logger(new object[] { Logging.LogPath, methodName, exception });
        }
    }
}
