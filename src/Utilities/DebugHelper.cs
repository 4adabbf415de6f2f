using System;
using System.Diagnostics;

namespace Utilities
{
    /// <summary>
    /// Runs a piece of a screen's work so that a failure is written to the trace and does not stop the screen.
    /// </summary>
    public class DebugHelper
    {
        public static readonly DebugHelper Helper = new DebugHelper();

        /// <summary>The function's value; the type's default when it fails.</summary>
        public T ExecuteFunction<T>(Func<T> function)
        {
            try
            {
                return function();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return default(T);
            }
        }

        public void ExecuteMethod(Action method)
        {
            try
            {
                method();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
