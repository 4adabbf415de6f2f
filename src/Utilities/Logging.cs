using System;
using System.IO;
using System.Linq;

namespace Utilities
{
    /// <summary>The log of what users did on the screens (a deletion, with who did it and what it took away).</summary>
    public static class Logging
    {
        /// <summary>The log file, in the program's folder of the user's application data.</summary>
        public static string LogPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex", "Elsanex.log"); }
        }

        /// <summary>Appends one line to the log file named first: the time, then the other values, separated by " | ".</summary>
        public static void Logger(object[] prams)
        {
            string path = (string)prams[0];
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, string.Join(" | ", new object[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }.Concat(prams.Skip(1))) + Environment.NewLine);
        }
    }

    /// <summary>The log of the errors a screen caught: the method, the user and the error.</summary>
    public static class LogException
    {
        public static void WriteLog(Exception exp, string methodName, string userName)
        {
            Logging.Logger(new object[] { Logging.LogPath, userName, methodName, exp.Message });
        }
    }

    /// <summary>The trace of a screen's steps while it is followed: a key and its value (the tiered discounts: the rows picked).</summary>
    public static class Tlog
    {
        public static void F(string key, string value)
        {
            System.Diagnostics.Trace.WriteLine(key + ": " + value, "Tlog");
        }
    }
}

namespace Utilities.Classes
{
    /// <summary>The entries of the users' log: what was done, on which screen, and whether it was done.</summary>
    public static class UserMessages
    {
        public enum MessageVoilations { DeleteNameGroup }
        public enum NameForm { Browse }
        public enum DoneMessage { Yes, No }
    }
}
