// Stand-in for the memory-debugging helper of ClassLibrary1 (ClassLibrary1.DebugMemory): screens call it as they
// open to report the method they are in; here it raises an event with that method's name for whoever listens.
using System;
using System.Diagnostics;

namespace ClassLibrary1.DebugMemory
{
    public static class DebugMemoryInfo
    {
        /// <summary>Raised with the name of the method that called FireEventCurrentMethodName.</summary>
        public static event Action<string> CurrentMethodName;

        public static void FireEventCurrentMethodName()
        {
            var handler = CurrentMethodName;
            if (handler != null)
                handler(new StackFrame(1).GetMethod().Name);
        }
    }
}
