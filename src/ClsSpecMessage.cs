namespace Elsanex
{
    /// <summary>The questions the list screens ask before they change records.</summary>
    public static class ClsSpecMessage
    {
        public const string mesDelete = "آیا از حذف مطمئن هستید ";
    }

    /// <summary>Whether a list screen's work on a record may go on.</summary>
    public static class ClsToolCanProccess
    {
        /// <summary>True when there is no record to go on with.</summary>
        public static bool NotExit(object record)
        {
            return record == null;
        }
    }
}
