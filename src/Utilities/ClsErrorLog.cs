using System;
using System.Diagnostics;

namespace Utilities
{
    /// <summary>One error of a screen, written to the program's trace log as it is made.</summary>
    public class ClsErrorLog
    {
        public ClsErrorLog(string source, string message, string detail, string form, DateTime time)
        {
            Trace.WriteLine(string.Join(" | ", time.ToString("yyyy-MM-dd HH:mm:ss"), form, source, message, detail));
        }
    }
}
