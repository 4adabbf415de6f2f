using System;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The company settings the screens read.</summary>
    public static class WorkingCompany
    {
        /// <summary>How many days back a search starts by default (0: from the start).</summary>
        public static int ADefaultFromDateSearch { get; set; }
    }

    /// <summary>Days counted from the start of the Gregorian calendar, as the CRM screens count dates.</summary>
    public static class DateAndTime
    {
        /// <summary>Today's day number.</summary>
        public static long DayCount { get { return DateTime.Today.Ticks / TimeSpan.TicksPerDay; } }
    }

    /// <summary>Dates of this machine, as Persian dates.</summary>
    public static class LocalMachine
    {
        /// <summary>Today.</summary>
        public static string GetDate()
        {
            return Utilities.PersianDate.TodayString;
        }

        /// <summary>The date of that day number (see DateAndTime.DayCount).</summary>
        public static string GetDate(int dayCount)
        {
            return new Utilities.PersianDate(new DateTime(dayCount * TimeSpan.TicksPerDay)).ToString();
        }
    }

    /// <summary>The main window's shared images.</summary>
    public static class Elsanex_Main
    {
        public static ImageList ImlResource { get; } = new ImageList();

        /// <summary>The workflow diagram the main window shows (the task inbox hands the chosen task's flow here).</summary>
        public static WorkflowDiagram workflowDiagram { get; set; } = new WorkflowDiagram();
    }

    /// <summary>Shows the wait cursor until disposed.</summary>
    public sealed class SetWaitCursor : IDisposable
    {
        private readonly Cursor previous = Cursor.Current;

        public SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = previous;
        }
    }
}
