using System;
using System.Threading;

namespace Utilities
{
    /// <summary>Runs work off the screens' thread.</summary>
    public static class CThread
    {
        /// <summary>Runs the work on a background thread, after waiting that many milliseconds.</summary>
        public static Thread RunThread(Action work, int delay)
        {
            var thread = new Thread(() =>
            {
                if (delay > 0)
                    Thread.Sleep(delay);
                work();
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }
    }
}
