using System.Diagnostics;

namespace Utilities
{
    /// <summary>The program's error log: the screens write the errors they catch to the trace log.</summary>
    public class LogFile
    {
        public void WriteText(string text)
        {
            Trace.Write(text);
        }

        public void Flush()
        {
            Trace.Flush();
        }
    }
}
